// Stand-in for UnityEngine.SceneManagement: scenes are built by code the host registers per scene name (Engine.RegisterScene).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal string m_name;

        public string name => m_name ?? "";
    }

    public class SceneManager
    {
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<SceneLoad> loads = new List<SceneLoad>();
        static string activeScene = "";

        class SceneLoad : AsyncOperation
        {
            internal string sceneName;
        }

        public static Scene GetActiveScene() => new Scene { m_name = activeScene };

        // Loads over the next frames: progress climbs to 0.9, then the scene activates once allowSceneActivation is true.
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new SceneLoad { sceneName = sceneName };
            loads.Add(op);
            return op;
        }

        // For the host: loads at once.
        public static void LoadScene(string sceneName) => Activate(sceneName);

        internal static void Step()
        {
            if (loads.Count == 0) return;
            SceneLoad op = loads[0];
            if (op.m_progress < 0.9f)
                op.m_progress = Math.Min(0.9f, op.m_progress + 0.3f);
            else if (op.allowSceneActivation)
            {
                loads.RemoveAt(0);
                Activate(op.sceneName);
                op.m_progress = 1;
                op.m_isDone = true;
            }
        }

        // Destroys every root not kept by DontDestroyOnLoad, names the new scene active, then runs its builder.
        static void Activate(string sceneName)
        {
            Engine.DestroySceneObjects();
            activeScene = sceneName;
            if (!builders.TryGetValue(sceneName, out Action build))
            {
                Debug.LogWarning("No builder registered for scene " + sceneName);
                return;
            }
            Engine.BuildScene(build);
        }
    }
}
