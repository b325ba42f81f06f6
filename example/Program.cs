// Plays the engine's part: builds the scene, sets the serialized fields as the editor would, and sends the messages and events.
using System.Reflection;
using Invector;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static PlayerLookManager player;
    public static MonsterSkillManager monster;
    public static v_AIController nearEnemy, farEnemy;
    public static PauseMenu menu;

    /// <summary>
    /// GetField looks only at non-public instance fields of the target's own type, so a wrong name
    /// makes it return null and SetValue then throws NullReferenceException.
    /// </summary>
    static void SetField(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);

    /// <summary>
    /// Each enemy gets a Collider because the stub OverlapSphere scans Colliders and measures from
    /// their transform position, so z sets the enemy's distance from the origin.
    /// </summary>
    static v_AIController AddEnemy(float z)
    {
        var enemy = new GameObject("Enemy") { transform = { position = new Vector3(0, 0, z) } };
        enemy.AddComponent<Collider>();
        enemy.AddComponent<Rigidbody>();
        return enemy.AddComponent<v_AIController>();
    }

    public static void Build()
    {
        // These objects are created first so that the scene searches behind the Instance
        // properties and Camera.main find them.
        new GameObject("InGameController").AddComponent<ah_InGameController>();
        new GameObject("IntegrationManager").AddComponent<IntegrationManager>();
        new GameObject("Main Camera").AddComponent<Camera>().gameObject.AddComponent<v3rdPersonCamera>();
        player = new GameObject("Player").AddComponent<PlayerLookManager>();
        SetField(player, "anim", player.gameObject.AddComponent<Animator>());
        monster = new GameObject("Monster").AddComponent<MonsterSkillManager>();
        // The point stays at the origin, so with area 2 the stub OverlapSphere (distance ≤ radius)
        // reaches the enemy at z 2 but not the one at z 8.
        SetField(monster, "punchForcePoint", new GameObject("PunchForcePoint").transform);
        SetField(monster, "punchForceArea", 2f);
        SetField(monster, "jumpForceArea", 10f);
        foreach (var effect in new[] { "punchEffect", "jumpEffect", "jumpRingEffect" })
        {
            SetField(monster, effect, new GameObject(effect));
        }
        nearEnemy = AddEnemy(2);
        farEnemy = AddEnemy(8);
        menu = new GameObject("PauseMenu").AddComponent<PauseMenu>();
        menu.gameObject.AddComponent<AudioSource>();
        menu.slider = menu.gameObject.AddComponent<Slider>();
        menu.click = new AudioClip();
        // Start is sent by hand, and only after the slider, AudioSource and clip are attached.
        menu.gameObject.SendMessage("Start");
    }

    public static void Main()
    {
        Build();
        PlayerPrefs.SetString("Sounds", "True");
        // Update is sent before OnAnimatorIK, as in the engine's frame.
        player.gameObject.SendMessage("Update");
        player.gameObject.SendMessage("OnAnimatorIK");
        monster.PunchEffect();
        monster.ShowJumpCrack();
        // The stub Slider raises no change event, so SetSliderValue is called by hand after the
        // value is set.
        menu.slider.value = 5;
        menu.SetSliderValue();
        menu.ClickButton("replay");
        Debug.Log($"look at {player.GetComponent<Animator>().lookAtPosition}, health {nearEnemy.currentHealth} {farEnemy.currentHealth}, sensitivity {PlayerPrefs.GetFloat("sens_xMouseSensitivity")}, scene {SceneManager.activeScene}, menu open {(bool)menu}");
    }
}
