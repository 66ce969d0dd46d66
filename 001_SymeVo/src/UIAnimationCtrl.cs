/*
 * Animator state behaviour that reports the end of a state named showAnim or hideAnim to the
 * BaseLua component on the animator's object through UIAnimationEnd, once per entry into the
 * state.
 */
using UnityEngine;
using LuaInterface;

public class UIAnimationCtrl : StateMachineBehaviour
{
    private GameObject m_Parent = null;
    private PelnoLor.BaseLua m_BaseLua = null;
    private string lastAnim = string.Empty;  

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // The object and component are looked up on the first entered state and then cached.
        if (m_Parent == null)
        {
            m_Parent = animator.gameObject;
        }
        if (m_BaseLua == null)
        {
            m_BaseLua = m_Parent.GetComponent<PelnoLor.BaseLua>();
        }

        if(stateInfo.IsName("showAnim"))
        {
            lastAnim = "showAnim";
        }
        else if(stateInfo.IsName("hideAnim"))
        {
            lastAnim = "hideAnim";
        }
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // lastAnim is cleared after the report, so later updates of the same state, whose
        // normalizedTime stays at or above 1, do not report again.
        if(stateInfo.normalizedTime >= 1.0f && lastAnim != string.Empty)
        {
            if(stateInfo.IsName(lastAnim))
            {
                if (m_BaseLua)
                {
                    m_BaseLua.UIAnimationEnd(lastAnim);
                }
                lastAnim = string.Empty;
            }
        }
    }
}
