/*
 * Loads scenes by name through SceneManager, and its Instance property searches the scene again on
 * every access.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ah_InGameController : MonoBehaviour
{
    public static ah_InGameController Instance => FindObjectOfType<ah_InGameController>();

    public void LoadingScreen(string sceneName) { SceneManager.LoadScene(sceneName); }
}
