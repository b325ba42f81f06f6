/*
 * Checks the game scripts against the stub engine with xUnit. The static constructor builds one
 * scene that all tests share, and each test reads the values the stubs record.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Program;

public class JobTests
{
    static JobTests() => Build();

    [Fact]
    public void MonsterAttacksHurtEnemiesInReach()
    {
        // Health is read first because the scene is shared. The asserts expect the punch to reach
        // only the enemy at z 2 and the jump to reach both.
        float near = nearEnemy.currentHealth, far = farEnemy.currentHealth;
        monster.PunchEffect();
        Assert.Equal((near - 5, far), (nearEnemy.currentHealth, farEnemy.currentHealth));
        monster.ShowJumpCrack();
        Assert.Equal((near - 20, far - 15), (nearEnemy.currentHealth, farEnemy.currentHealth));
    }

    [Fact]
    public void PlayerLooksAlongTheCamera()
    {
        var camera = Camera.main.transform;
        camera.position = new Vector3(1, 2, 3);
        camera.forward = new Vector3(0, 1, 0);
        player.gameObject.SendMessage("Update");
        player.gameObject.SendMessage("OnAnimatorIK");
        // The expected point is 15 units along the camera's forward: (1, 2 + 1 × 15, 3).
        Assert.Equal(new Vector3(1, 17, 3), player.GetComponent<Animator>().lookAtPosition);
    }

    [Fact]
    public void PauseMenuSliderAndMainButton()
    {
        var camera = Camera.main.GetComponent<v3rdPersonCamera>();
        Assert.Equal(camera.xMouseSensitivity, menu.slider.value);
        menu.slider.value = 7;
        menu.SetSliderValue();
        Assert.Equal((7f, 7f, 7f), (camera.xMouseSensitivity, camera.yMouseSensitivity, PlayerPrefs.GetFloat("sens_xMouseSensitivity")));
        PlayerPrefs.SetString("Sounds", "True");
        Time.timeScale = 0;
        menu.ClickButton("main");
        Assert.Equal(menu.click, menu.GetComponent<AudioSource>().played);
        // The menu tests false at once when it or its GameObject is destroyed with no delay, since
        // Time.time < Time.time + 0 fails.
        Assert.Equal((1f, "WWWMainMenu", false), (Time.timeScale, SceneManager.activeScene, (bool)menu));
    }
}
