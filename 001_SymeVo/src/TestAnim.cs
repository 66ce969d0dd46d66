/*
 * Animation test harness. Two IMGUI buttons play "DuelWieldRun" or "StandIdle" on the target's
 * Animator. Pressing StandIdle also sets a flag; the next Update then logs which of the two states
 * is current and restarts "DuelWieldRun" from its beginning. target falls back to this GameObject
 * when left unassigned.
 */
using UnityEngine;

public class TestAnim : MonoBehaviour
{
    public GameObject target;
    public string AnimName;
    private AnimationState curState;

    private bool isPress = false;

    void Start()
    {
        if (target == null)
        {
            target = this.gameObject;
        }
    }

    void OnGUI()
    {

        if (GUI.Button(new Rect(0, 0, 100, 100), "DuelWieldRun"))
        {
            string AnimName = "DuelWieldRun";
            Animator animator = target.GetComponent<Animator>();
            if (animator != null)
            {
                animator.Play(AnimName);
            }
        }

        if (GUI.Button(new Rect(0, 110, 100, 100), "StandIdle"))
        {
            string AnimName = "StandIdle";
            Animator animator = target.GetComponent<Animator>();
            if (animator != null)
            {
                animator.Play(AnimName);
            }
            isPress = true;
        }

    }

    void Update()
    {
       if (isPress)
        {
            string AnimName = "DuelWieldRun";
            Animator animator =  target.GetComponent<Animator>();

            var state = animator.GetCurrentAnimatorStateInfo(0);
            
            if (state.IsName("StandIdle"))
            {
                Debug.Log("StandIdle");
            }
            if (state.IsName("DuelWieldRun"))
            {
                Debug.Log("DuelWieldRun");
            }
            if (animator != null)
            {
                // Layer -1 lets Animator.Play find the state on any layer, and normalized time 0
                // restarts it even if it is already playing.
                animator.Play(AnimName, -1, 0f);
            }
            isPress = false;
        }
        
    }
}
