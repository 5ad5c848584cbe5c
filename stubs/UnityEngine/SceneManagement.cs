// Plain stand-in for the Unity engine: scenes are builders registered by the host (Host.RegisterScene);
// a load replaces the loaded scene's objects at the next frame.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal sealed class Data
        {
            internal string name;
        }

        internal readonly Data data;
        internal Scene(Data data) { this.data = data; }
    }

    public static class SceneManager
    {
        internal static Scene.Data active;
        // Only the loaded scene answers; the name is matched ignoring case.
        public static Scene GetSceneByName(string name) =>
            active != null && string.Equals(active.name, name, StringComparison.OrdinalIgnoreCase) ? new Scene(active) : default;
        public static bool SetActiveScene(Scene scene)
        {
            if (scene.data == null) return false;
            active = scene.data;
            return true;
        }
        public static void LoadScene(string sceneName) => Host.RequestScene(sceneName, new AsyncOperation());
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            Host.RequestScene(sceneName, op);
            return op;
        }
    }
}
