// A stand-in for Unity's UI slider and scene loading.
namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string activeScene;

        public static void LoadScene(string sceneName) => activeScene = sceneName;
    }
}
