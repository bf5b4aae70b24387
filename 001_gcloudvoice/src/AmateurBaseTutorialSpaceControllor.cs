/// <summary>
/// Tutorial space that sets fixed mana and energy recovery values and 30000 gold on the player,
/// adds the DIS_DEAD state, checks the newbieTalent trigger on entry, and makes low HP updates add
/// invincibility.
/// </summary>
public class AmateurBaseTutorialSpaceControllor : AmateurSpaceControllor
{
    public AmateurBaseTutorialSpaceControllor()
    {
    }

	protected override void SetPlayerProperty(GameUnit player)
	{
		base.SetPlayerProperty(player);
		player.SetProperty(EntityPropertyDef.MPRecoverPerc, 1000);
		player.SetProperty(EntityPropertyDef.MPRecoverValue, 5000);

		player.SetProperty(EntityPropertyDef.EnergyRecoverPerc, 0);
		player.SetProperty(EntityPropertyDef.EnergyRecoverValue, 0);
		player.SetProperty(EntityPropertyDef.Gold, 30000);
		PlayerLogic.AddState(ActionState.DIS_DEAD);
    }
	protected override void OnNotifierHP(int param0, int param1)
	{
		base.OnNotifierHP(param0, param1);

		int maxHP = (int)PlayerLogic.Property.MaxHP;
		// With MaxHP 1000 the limit is 300, so a param1 of 299 calls AddInvin unless
		// IsDisDmgedInvincibility already reports true.
		if (param1 < maxHP * 0.3f && !PlayerLogic.IsDisDmgedInvincibility())
		{
			PlayerLogic.AddInvin();
		}
	}
	protected override void OnEnterSpace()
	{
		base.OnEnterSpace();
		AmateurManager.Instance.CheckTriggerTime(AmateurTriggerTimeType.newbieTalent);
	}
}
