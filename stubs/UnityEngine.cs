// A stand-in for the Unity engine: the members that the scripts call.
using System.Reflection;

namespace UnityEngine;

public class RangeAttribute : Attribute
{
    public RangeAttribute(float min, float max) { }
}

public class SerializeField : Attribute { }

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static float Distance(Vector3 a, Vector3 b) => new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();
    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion
{
    public static Quaternion Euler(float x, float y, float z) => new();
}

/// <summary>
/// Direction is not normalized here, unlike Unity's Ray, so GetPoint scales by its length.
/// </summary>
public struct Ray(Vector3 origin, Vector3 direction)
{
    public Vector3 GetPoint(float distance) => origin + direction * distance;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Time
{
    public static float time, timeScale = 1;
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, object> prefs = new();
    public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
    public static void SetString(string key, string value) => prefs[key] = value;
    public static float GetFloat(string key) => prefs.GetValueOrDefault(key) as float? ?? 0;
    public static void SetFloat(string key, float value) => prefs[key] = value;
}

public class Object
{
    public string name;
    float destroyTime = float.PositiveInfinity;

    public static implicit operator bool(Object obj) =>
        obj is not null && Time.time < obj.destroyTime && (obj is not Component component || component.gameObject);

    public static void Destroy(Object obj, float t = 0) => obj.destroyTime = Time.time + t;

    internal static IEnumerable<T> FindObjectsOfType<T>() where T : Object =>
        GameObject.scene.SelectMany(gameObject => gameObject.components).OfType<T>().Where(obj => obj);

    public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

    /// <summary>
    /// Makes only a named object with a Transform at position and ignores rotation, unlike Unity,
    /// which copies the original's components.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
        new(original.name + "(Clone)") { transform = { position = position } };
}

public class GameObject : Object
{
    internal static readonly List<GameObject> scene = new();
    internal readonly List<Component> components = new();
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName)
    {
        components.ForEach(component =>
            component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null));
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position, forward = new(0, 0, 1);
}

public class Collider : Component { }

public class Rigidbody : Component { }

public class AudioClip : Object { }

public class AudioSource : Component
{
    public AudioClip played;
    public void PlayOneShot(AudioClip clip) => played = clip;
}

public class Camera : Component
{
    /// <summary>
    /// Returns the first Camera, whatever its tag, unlike Unity, which wants one tagged MainCamera.
    /// </summary>
    public static Camera main => FindObjectOfType<Camera>();
}

public class Animator : Component
{
    public Vector3 lookAtPosition;
    public void SetLookAtWeight(float weight, float bodyWeight, float headWeight, float eyesWeight, float clampWeight) { }
    public void SetLookAtPosition(Vector3 lookAtPosition) => this.lookAtPosition = lookAtPosition;
}

public static class Physics
{
    /// <summary>
    /// Tests each collider's transform position against the radius, not its bounds as Unity does.
    /// </summary>
    public static Collider[] OverlapSphere(Vector3 position, float radius) =>
        Object.FindObjectsOfType<Collider>().Where(collider => Vector3.Distance(collider.transform.position, position) <= radius).ToArray();
}
