using UnityEngine;

namespace PelnoLor
{
    /// <summary>
    /// A component whose Lua side is the module named after its object: events of the object go to
    /// that module's functions.
    /// </summary>
    public class BaseLua : MonoBehaviour
    {
        /// <summary>
        /// The object's show or hide animation ended (UIAnimationCtrl): Lua's module.UIAnimationEnd(animName).
        /// </summary>
        public void UIAnimationEnd(string animName)
        {
            UGUtil.CallMethod(name, "UIAnimationEnd", animName);
        }
    }
}
