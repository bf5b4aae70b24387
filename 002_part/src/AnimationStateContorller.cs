using UnityEngine;

/// <summary>
/// Animator.speed is shared by the whole animator, so this reset affects every layer.
/// </summary>
public class AnimationStateContorller : StateMachineBehaviour
{
    // OnStateExit is called before OnStateExit is called on any state inside this state machine
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        
        //如果退出的动作是Idle，Run或Die，等着下个状态处理这项工作
        
        if (stateInfo.IsName("Idle") || stateInfo.IsName("Run") || stateInfo.IsName("Die"))
        {
            return;
        }

        //其他情况下都将速度重置为1
        animator.speed = 1f;
    }
}
