// Stand-in for the Unity engine (not Unity itself): no scene files; a load renames the active scene
// and, at the end of the frame, removes every object not kept by DontDestroyOnLoad.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Host.sceneName };

        public static void LoadScene(string sceneName)
        {
            Host.sceneName = sceneName;
            Host.sceneLoaded = true;
        }
    }
}
