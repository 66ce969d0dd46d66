using System.Collections;
using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// Starts coroutines for code that is no MonoBehaviour. They run on the behaviour given to Init;
    /// before Init, after that behaviour is destroyed, or when asked to outlive scene loads, they run
    /// on a hidden object of the manager's own that is kept across scene loads.
    /// </summary>
    public static class CoroutineManager
    {
        class Runner : MonoBehaviour
        {
        }

        static MonoBehaviour s_mono;
        static Runner s_runner;

        public static void Init(MonoBehaviour mono)
        {
            s_mono = mono;
        }

        public static Coroutine StartCoroutine(IEnumerator routine, bool dontDestroyOnLoad = false)
        {
            if (!dontDestroyOnLoad && s_mono)
            {
                return s_mono.StartCoroutine(routine);
            }
            if (!s_runner)
            {
                GameObject go = new GameObject("CoroutineManager");
                Object.DontDestroyOnLoad(go);
                s_runner = go.AddComponent<Runner>();
            }
            return s_runner.StartCoroutine(routine);
        }
    }
}
