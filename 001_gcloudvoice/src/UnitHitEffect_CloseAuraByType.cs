//-----------------------------------------------------------
// 击中效果
//-----------------------------------------------------------
public class UnitHitEffect_CloseAuraByType : UnitHitEffect
{
    public UnitHitEffect_CloseAuraByType()
    {

    }

	public override void OnHitEffect()
	{
		int auraType = 0;
		if (GetMiscValue("AuraType", ref auraType))
		{
			// The AuraType misc value is an ID looked up in the AuraTypeStruct table, and it is
			// read only when present.
			Target.CloseAuraByType(ViSealedDB<AuraTypeStruct>.Data(auraType));
		}
	}
}
