/*
 * Plays a three-step attack chain on the player avatar: Attack01 at once, Attack02 after time1,
 * and Attack03 after a further time2, each with a 0.3 crossfade. One timer node is reused, and
 * each step schedules the next from its callback.
 */
using System;
using SGTY.Protocal;
using UnityEngine;

public class PlayContinueAttackAnimCommandHandle : CommandHandle
{
    public PlayContinueAttackAnimCommandHandle() { }

    int time1;
    int time2;
    ViTimeNode1 _timeNode = new ViTimeNode1();
    /// <summary>
    /// The delays are stored in fields because the timer callbacks read them later.
    /// </summary>
    public void Exec(string[] paramList)
    {
        time1 = Convert.ToInt32(paramList[0]);
        time2 = Convert.ToInt32(paramList[1]);

        OnAnimEndCallback1(null);
    }

    void OnAnimEndCallback1(ViTimeNodeInterface node)
    {
        VisualSpaceEntity visualSpaceEntity = PlayerController.Instance.EntityControllor.VisualEntity as VisualSpaceEntity;
        // Idle weight is set to 0 for the chain and raised to 0.1 on the last step.
        visualSpaceEntity.Avatar.Anim["Idle"].weight = 0;
        visualSpaceEntity.Avatar.Anim.CrossFade("Attack01",0.3f);
        VisualTimer.Instance.SetTime(_timeNode, time1, OnAnimEndCallback2);
    }
    void OnAnimEndCallback2(ViTimeNodeInterface node)
    {
        VisualSpaceEntity visualSpaceEntity = PlayerController.Instance.EntityControllor.VisualEntity as VisualSpaceEntity;
        visualSpaceEntity.Avatar.Anim.CrossFade("Attack02", 0.3f);
        VisualTimer.Instance.SetTime(_timeNode, time2, OnAnimEndCallback3);
    }
    void OnAnimEndCallback3(ViTimeNodeInterface node)
    {
        VisualSpaceEntity visualSpaceEntity = PlayerController.Instance.EntityControllor.VisualEntity as VisualSpaceEntity;
        visualSpaceEntity.Avatar.Anim["Idle"].weight = 0.1f;
        visualSpaceEntity.Avatar.Anim.CrossFade("Attack03", 0.3f);
    }
}
