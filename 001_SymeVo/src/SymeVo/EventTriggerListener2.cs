using LuaInterface;
using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// Pointer events of a UI object, as delegates; one kind also hands on a Lua table.
    /// </summary>
    public class EventTriggerListener2 : MonoBehaviour
    {
        public delegate void VoidDelegate(GameObject go);

        public delegate void DelegateWithParams(GameObject go, LuaTable param);
    }
}
