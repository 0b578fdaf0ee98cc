// Stands in for the Unity engine: only the members the game calls, each doing its plain work.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class SerializeField : System.Attribute
    {
    }

    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            this.activeSelf = value;
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return Random.random.Next(min, max);
        }
    }

    public static class Application
    {
        public static bool quitting { get; private set; }

        /// <summary>
        /// Unity ends the player; this stub just sets quitting.
        /// </summary>
        public static void Quit()
        {
            Application.quitting = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loading;

        /// <summary>
        /// Unity loads the scene; this stub just stores its name.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            SceneManager.loading = sceneName;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }

    public class InputField
    {
        public string text;
    }

    public class Button
    {
        public bool interactable = true;
    }
}
