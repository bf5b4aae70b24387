/*
 * When any state other than Idle, Run or Die exits, this puts the Animator's integer State
 * parameter back to 0 if it holds a value from 3 through 8.
 */
using UnityEngine;

public class AnimationStateContorller : StateMachineBehaviour
{
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (stateInfo.IsName("Idle")
            || stateInfo.IsName("Run")
            || stateInfo.IsName("Die")
            )
            return;
        int state = animator.GetInteger("State");
        if (state > 2 && state < 9)
        {
            animator.SetInteger("State", 0);
        }
    }
}
