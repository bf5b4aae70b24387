/// <summary>
/// Tutorial space that checks the newbiePvPDragonBuff trigger on entry and, after the base setup,
/// sets the player's gold to 350000.
/// </summary>
public class AmateurJungleTutorialSpaceControllor : AmateurSpaceControllor
{
	public AmateurJungleTutorialSpaceControllor()
	{
	}
	protected override void OnEnterSpace()
	{
		base.OnEnterSpace();
		AmateurManager.Instance.CheckTriggerTime(AmateurTriggerTimeType.newbiePvPDragonBuff);
	}

	protected override void SetPlayerProperty(GameUnit player)
	{
		base.SetPlayerProperty(player);
		player.SetProperty(EntityPropertyDef.Gold, 350000);
	}
}
