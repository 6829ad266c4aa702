// Stand-in for Unity's scene management (SceneManager, SceneUtility, Scene, LoadSceneMode) and AsyncOperation: scenes are names from the host's build list, without contents.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>An operation that completes later; a coroutine that yields it resumes once it is done.</summary>
    public class AsyncOperation : YieldInstruction
    {
        internal bool done;

        public virtual bool isDone => done;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        private static readonly List<(AsyncOperation operation, Scene scene)> pendingLoads = new List<(AsyncOperation, Scene)>();
        private static Scene activeScene;

        public static int sceneCountInBuildSettings => EngineHost.ScenesInBuild.Length;

        public static Scene GetActiveScene() => activeScene;

        /// <summary>Finds the scene by name or path in the build; it is loaded at the start of the next frame.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            foreach (string path in EngineHost.ScenesInBuild)
            {
                string name = Path.GetFileNameWithoutExtension(path);
                if (sceneName == name || sceneName == path)
                {
                    var operation = new AsyncOperation();
                    pendingLoads.Add((operation, new Scene { name = name }));
                    return operation;
                }
            }
            Debug.LogError($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings");
            return null;
        }

        /// <summary>Completes the loads asked for before this frame; each (single) load makes its scene the active one.</summary>
        internal static void FinishLoads()
        {
            foreach (var load in pendingLoads)
            {
                activeScene = load.scene;
                load.operation.done = true;
            }
            pendingLoads.Clear();
        }

        internal static void Reset()
        {
            pendingLoads.Clear();
            activeScene = default;
        }
    }

    public static class SceneUtility
    {
        public static string GetScenePathByBuildIndex(int buildIndex) => EngineHost.ScenesInBuild[buildIndex];
    }
}
