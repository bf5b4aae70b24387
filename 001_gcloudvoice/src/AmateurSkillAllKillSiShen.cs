using UnityEngine;
using ViGame.Manager;
using ViLib;
using Vector3 = UnityEngine.Vector3;

/// <summary>
/// Points the player at skill 3 with a "click here" marker and spawns a hero with 1500000 HP. The
/// marker is removed on the first release of skill 3.
/// </summary>
public class AmateurSkillAllKillSiShen :AmateurFuncSkillKillMission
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
        SpellWindow.SpellHint3.OnSpellReleasedCallback += _OnRelease;
        Vector3 pos = AmateurBaseScript.GetUIRelativePosition(SpellWindow.SpellHint3.transform.position);
        AmateurManager.Instance.Guide.WindowScript.ShowClickHere(pos);
        HP = 1500000;
        AddUnit(10030, UnitNature.HERO, false, false, new ViInt3(5000, 0, 5000));
    }

    public void _OnRelease(int i)
    {
        AmateurManager.Instance.Guide.WindowScript.HideClickHere();
        // The handler removes itself, so it only acts on the first release.
        SpellWindow.SpellHint3.OnSpellReleasedCallback -= _OnRelease;
    }
}
