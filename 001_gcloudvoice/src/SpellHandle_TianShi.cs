/// <summary>
/// Every spell hook has an empty body, so casting this spell does nothing.
/// </summary>
public class SpellHandle_TianShi : SpellHandleInterface
{
	public SpellHandle_TianShi()
	{
	}

	public override void Destroy()
	{
	}

	public override void OnEnd()
	{
	}

	public override void OnStart()
	{
	}
}
