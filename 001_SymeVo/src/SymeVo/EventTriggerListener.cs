using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// Pointer events of a UI object, as delegates.
    /// </summary>
    public class EventTriggerListener : MonoBehaviour
    {
        public delegate void VoidDelegate(GameObject go);

        public delegate void VoidDelegate2(GameObject go, bool state);
    }
}
