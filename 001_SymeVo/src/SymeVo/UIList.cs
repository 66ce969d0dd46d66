using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// A group of LuaButtons under this object, of which one is selected at a time.
    /// </summary>
    public class UIList : MonoBehaviour
    {
        /// <summary>
        /// Shows the target graphic of selected and hides those of the other grouped buttons.
        /// </summary>
        public void SetAllChildStatus(LuaButton selected)
        {
            foreach (LuaButton button in GetComponentsInChildren<LuaButton>(true))
            {
                if (button.targetGraphic == null)
                {
                    continue;
                }
                if (button == selected)
                {
                    button.targetGraphic.gameObject.SetActive(true);
                }
                else if (button.isGroup)
                {
                    button.SetUnSelected();
                }
            }
        }
    }
}
