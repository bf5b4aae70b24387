//-----------------------------------------------------------
// 击中效果
//-----------------------------------------------------------
public class UnitHitEffect_CloseAuraBySign : UnitHitEffect
{
    public UnitHitEffect_CloseAuraBySign()
    {

    }

	public override void OnHitEffect()
	{
		int auraSign = 0;
		// Without an AuraSign misc value nothing is closed; a present value of 0 is still passed
		// on.
		if (GetMiscValue("AuraSign", ref auraSign))
		{
			Target.CloseAuraBySign(auraSign);
		}
	}
}
