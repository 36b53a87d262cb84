// Stand-in for Unity's engine: scene loading (SceneManager, Scene); the host registers a builder per scene name.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; }

        internal Scene(string name) { this.name = name; }
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the current frame.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;

        public static Scene GetActiveScene() => new Scene(Engine.activeScene);
    }
}
