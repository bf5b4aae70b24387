using UnityEngine;
using ViGame.AI;
using ViGame.Manager;
using ViLib;

/// <summary>
/// Spawns a 1500000-HP unit of type 10010 for the player to kill. On completion, the player's
/// Energy property is set to 1000000.
/// </summary>
public class AmateurSkillAllKillYaSe : AmateurFuncSkillKillMission
{
    protected override bool IsDelegateClickEvent()
    {
        return false;
    }

    protected override bool IsShowGuideMask()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();
        HP = 1500000;
        AddUnit(10010, UnitNature.SOLDIER, false, false, new ViInt3(5000, 0, 5000));
    }

    public override void CompleteHandler()
    {
        base.CompleteHandler();
        PlayerController.Instance.EntityControllor.LogicEntity.SetProperty(EntityPropertyDef.Energy, 1000000);
    }
}
