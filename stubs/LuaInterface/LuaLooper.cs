// Stands in for ToLua's LuaInterface.LuaLooper (over KeraLua): calls the Lua globals Update and LateUpdate each frame.
using UnityEngine;

namespace LuaInterface
{
    public class LuaLooper : MonoBehaviour
    {
        public LuaState luaState;

        void Update()
        {
            CallGlobal("Update", Time.deltaTime, Time.unscaledDeltaTime);
        }

        void LateUpdate()
        {
            CallGlobal("LateUpdate");
            if (luaState != null)
                luaState.Collect(); // the references handed to DelayDispose
        }

        void CallGlobal(string name, params object[] args)
        {
            if (luaState == null)
                return;
            LuaFunction f = luaState.GetFunction(name, false);
            if (f == null)
                return;
            try
            {
                f.Call(args);
            }
            finally
            {
                f.Dispose();
            }
        }
    }
}
