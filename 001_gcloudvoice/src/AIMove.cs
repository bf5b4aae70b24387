/*
 * Action node whose only override is an empty Exit.
 */
using UnityEngine;

/// <summary>
/// AI移动
/// </summary>
public class AIMove : AIBTActionNode
{
    public AIMove(BTPrecondition precondition = null) : base(precondition) { }

    protected override void Exit(){

    }
}
