// Stand-in for Unity's UnityEngine.SceneManagement (the engine is not on this machine): a scene is what the
// builder that the host registered under its name creates; loading one (Single) destroys the objects of the
// scenes before it, except those kept with DontDestroyOnLoad.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public struct Scene
    {
        internal string m_Name;

        public string name
        {
            get { return m_Name; }
        }
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> s_Builders = new Dictionary<string, Action>();
        static Scene s_Active = new Scene { m_Name = "" };

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        /// <summary>The host registers how to build each scene that the code loads by name.</summary>
        public static void RegisterScene(string name, Action build)
        {
            s_Builders[name] = build;
        }

        public static Scene GetActiveScene()
        {
            return s_Active;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return LoadSceneAsync(sceneName, LoadSceneMode.Single);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            Action build;
            if (!s_Builders.TryGetValue(sceneName, out build))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return null;
            }
            AsyncOperation op = new AsyncOperation();
            PlayerLoop.Defer(op, () =>
            {
                Scene old = s_Active;
                Scene scene = new Scene { m_Name = sceneName };
                // A Single load destroys the root objects of the old scenes but raises no
                // sceneUnloaded for them. Unity raises sceneUnloaded for each scene that a Single
                // load replaces.
                if (mode == LoadSceneMode.Single)
                {
                    foreach (GameObject go in GameObject.s_All.ToArray())
                    {
                        if (go && go.transform.parent == null && !go.m_DontDestroyOnLoad)
                            go.DestroyNow();
                    }
                }
                s_Active = scene;
                build();
                if (mode == LoadSceneMode.Additive)
                    s_Active = old;
                if (sceneLoaded != null)
                    sceneLoaded(scene, mode);
                if (mode == LoadSceneMode.Single && activeSceneChanged != null)
                    activeSceneChanged(old, scene);
            });
            return op;
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            AsyncOperation op = new AsyncOperation();
            // Any name is accepted here, and sceneUnloaded fires even when no scene of that name
            // is loaded. Unity rejects a scene that is not loaded.
            PlayerLoop.Defer(op, () =>
            {
                foreach (GameObject go in GameObject.s_All.ToArray())
                {
                    if (go && go.transform.parent == null && go.m_Scene.m_Name == sceneName && !go.m_DontDestroyOnLoad)
                        go.DestroyNow();
                }
                if (sceneUnloaded != null)
                    sceneUnloaded(new Scene { m_Name = sceneName });
            });
            return op;
        }
    }
}
