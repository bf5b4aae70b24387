/*
 * Skill level pips: Initialize hides all of them, and SetSkillLevel reveals the pip at level minus
 * one (level 2 shows index 1) and ignores levels below 1.
 */
using UnityEngine;

public class SkillPoint : MonoBehaviour
{
	public GameObject[] SkillLevelPoints;
    public UISprite SkillLevelBg;

    public void Initialize()
    {
        UIHelp.UpdateObjectsVisible(SkillLevelPoints, false);
        SetSkillBgAlpha(0);
    }

    public void SetSkillLevel(int skillLevel)
	{
        if (skillLevel >= 1)
        {
            UIHelp.UpdateObjectVisible(SkillLevelPoints[skillLevel - 1], true);

            SetSkillBgAlpha((float)skillLevel / (float)3);            
        }
	}

    private void SetSkillBgAlpha(float alpha)
    {
    }
}
