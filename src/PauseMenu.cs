/*
 * Pause-menu handler: each button optionally plays a click, resets time scale, may load a scene,
 * then destroys the menu. The slider drives camera mouse sensitivity, so Start must find the
 * camera first.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseMenu : MonoBehaviour {
	public AudioClip click;
	v3rdPersonCamera cameraRef;
	public Slider slider;
	void Start ()
	{
		cameraRef = FindObjectOfType<v3rdPersonCamera> ();
		slider.value = cameraRef.xMouseSensitivity;
	}

	public void ClickButton(string name)
	{
		// The click plays only when the stored "Sounds" preference is exactly "True".
		if(PlayerPrefs.GetString("Sounds").Equals("True") )
		{
			GetComponent<AudioSource>().PlayOneShot(click);
		}
		if(name.Equals("resume"))
		{
			Time.timeScale = 1;
		}
		else if(name.Equals("replay"))
		{
			Time.timeScale = 1;
			ah_InGameController.Instance.LoadingScreen("WWWFighter");
			if(IntegrationManager.Instance) IntegrationManager.Instance.ReplayButton ();
		}
		else if(name.Equals("main"))
		{
			Time.timeScale = 1;
			ah_InGameController.Instance.LoadingScreen("WWWMainMenu");
			if(IntegrationManager.Instance) IntegrationManager.Instance.HomeButton ();
		}
		// Runs for every name, so the menu closes even when no branch matched.
		Destroy (gameObject);
	}
	public void SetSliderValue()
	{
		// One slider value sets both axes, but only the X sensitivity is saved.
		cameraRef.xMouseSensitivity = slider.value;
		cameraRef.yMouseSensitivity = slider.value;
		PlayerPrefs.SetFloat ("sens_xMouseSensitivity", slider.value);

	}
}
