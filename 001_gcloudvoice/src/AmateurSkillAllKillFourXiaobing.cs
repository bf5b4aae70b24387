using UnityEngine;
using ViGame.Manager;
using ViLib;

/// <summary>
/// Spawns four soldiers of type 20031 at positive offsets from the player, with HP set to 300000,
/// for a free kill step that has no guide mask and no delegated click.
/// </summary>
public class AmateurSkillAllKillFourXiaobing : AmateurFuncSkillKillMission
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
        HP = 300000;
        AddUnit(20031, UnitNature.SOLDIER, false, false, new ViInt3(3000, 0, 3000), new ViInt3(3000, 0, 1500), new ViInt3(1500, 0, 3000), new ViInt3(3000, 0, 1500));
    }
}
