/*
 * Entity controller used off the client: SetActive does nothing, and update and movement calls go
 * straight to LogicEntity (MoveTo for one point or a point list, StopMove).
 */
using System.Collections.Generic;

public class LogicEntityControllor : EntityControllor
{
    public LogicEntityControllor() : base() { }

    public override void SetActive(bool active)
    {
    }

    public override void OnLogicUpdate(int deltaTime)
    {
        LogicEntity.OnLogicUpdate(deltaTime);
    }

    public override void Move(ViInt3 pos)
    {
        LogicEntity.MoveTo(pos);
    }

    public override void Move(List<ViInt3> posList)
    {
        LogicEntity.MoveTo(posList);
    }

    public override void StopMove()
    {
        LogicEntity.StopMove();
    }
};
