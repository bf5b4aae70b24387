/// <summary>
/// Tutorial space for a second talent pass: it gives large mana and energy recovery, turns on
/// SkillSpell.CancelCD and adds DIS_PHYSICS_DAMAGED. On entry it moves the player to 0,0, closes
/// quick chat and checks newbieTalentSecondTime.
/// </summary>
public class AmateurSeniorTutorialSpaceControllor : AmateurSpaceControllor
{
	public AmateurSeniorTutorialSpaceControllor()
	{
	}

	protected override void SetPlayerProperty(GameUnit player)
	{
		base.SetPlayerProperty(player);
		player.SetProperty(EntityPropertyDef.MPRecoverPerc, 100);
		player.SetProperty(EntityPropertyDef.MPRecoverValue, 500000);

		player.SetProperty(EntityPropertyDef.EnergyRecoverPerc, 100);
		player.SetProperty(EntityPropertyDef.EnergyRecoverValue, 500000);
		SkillSpell.CancelCD = true;
		PlayerLogic.AddState(ActionState.DIS_PHYSICS_DAMAGED);

    }
	protected override void OnNotifierHP(int param0, int param1)
	{
		base.OnNotifierHP(param0, param1);

		int maxHP = (int)PlayerLogic.Property.MaxHP;
		// HP below 30% of MaxHP adds invincibility when none is active, so with MaxHP 2000 a
		// param1 of 599 calls AddInvin.
		if (param1 < maxHP * 0.3f && !PlayerLogic.IsDisDmgedInvincibility())
		{
			PlayerLogic.AddInvin();
		}
	}
	protected override void OnEnterSpace()
	{
		base.OnEnterSpace();

		SetPlayerPosition(0, 0);

        ViewControllerManager.ViewGameManager.GetViewController<QuickChatViewController>().Close();

        AmateurManager.Instance.CheckTriggerTime(AmateurTriggerTimeType.newbieTalentSecondTime);
	}
}
