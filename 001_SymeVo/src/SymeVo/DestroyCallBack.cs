using LuaInterface;
using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// Hands a pooled instance back instead of destroying it: TimeOut seconds after BeginNow (never
    /// when TimeOut is 0 or less), or at once on DestroyBack, the object is deactivated and passed
    /// with Key to destroyDelegate and DestroyDelegateLua; with neither set it is destroyed.
    /// TimeOut may change while the countdown runs (FX_SpeedChanger scales it).
    /// </summary>
    public class DestroyCallBack : MonoBehaviour
    {
        public delegate void DestroyDelegate(string key, GameObject go);

        public float TimeOut;
        public string Key;
        public DestroyDelegate destroyDelegate;
        public LuaFunction DestroyDelegateLua;

        bool m_counting;
        float m_elapsed;

        public void BeginNow()
        {
            m_elapsed = 0f;
            m_counting = TimeOut > 0f;
        }

        public void DestroyBack()
        {
            m_counting = false;
            if (destroyDelegate == null && DestroyDelegateLua == null)
            {
                Destroy(gameObject);
                return;
            }
            gameObject.SetActive(false);
            if (destroyDelegate != null)
            {
                destroyDelegate(Key, gameObject);
            }
            if (DestroyDelegateLua != null)
            {
                DestroyDelegateLua.Call(Key, gameObject);
            }
        }

        void Update()
        {
            if (!m_counting)
            {
                return;
            }
            m_elapsed += Time.deltaTime;
            if (m_elapsed >= TimeOut)
            {
                DestroyBack();
            }
        }
    }
}
