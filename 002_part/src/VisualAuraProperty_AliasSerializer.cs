/*
 * Serializes a VisualAuraProperty_Alias as Effect (UInt32), EndTime (Int64), Level (SByte) and
 * Caster (UInt64), in that fixed order. It uses a binary pair, a fallible string parse and a keyed
 * dictionary pair. Level is signed, so it holds -128 to 127, and readers must use the same types
 * and order as the writers.
 */
using System;

public static class VisualAuraProperty_AliasSerializer
{
	#region Append
	public static void Append(ViOStream OS, VisualAuraProperty_Alias value)
	{
		ViSerializer<UInt32>.Append(OS, value.Effect);
		ViSerializer<Int64>.Append(OS, value.EndTime);
		ViSerializer<SByte>.Append(OS, value.Level);
		ViSerializer<UInt64>.Append(OS, value.Caster);
	}
	#endregion
	#region Read
	public static void Read(ViIStream IS, out VisualAuraProperty_Alias value)
	{
		ViSerializer<UInt32>.Read(IS, out value.Effect);
		ViSerializer<Int64>.Read(IS, out value.EndTime);
		ViSerializer<SByte>.Read(IS, out value.Level);
		ViSerializer<UInt64>.Read(IS, out value.Caster);
	}
	public static bool Read(ViStringIStream IS, out VisualAuraProperty_Alias value)
	{
		// Default comes first. A failure on Level returns false with Effect and EndTime already
		// read and Caster left at 0.
		value = default(VisualAuraProperty_Alias);
		if(false == ViSerializer<UInt32>.Read(IS, out value.Effect))
			return false;
		if(false == ViSerializer<Int64>.Read(IS, out value.EndTime))
			return false;
		if(false == ViSerializer<SByte>.Read(IS, out value.Level))
			return false;
		if(false == ViSerializer<UInt64>.Read(IS, out value.Caster))
			return false;
		return true;
	}
	#endregion
	#region Append Read
	public static void Append(ViStringDictionaryStream OS,string head, VisualAuraProperty_Alias value)
	{ 
		// With head "Aura", the keys are "Aura.Effect", "Aura.EndTime", "Aura.Level" and
		// "Aura.Caster".
		ViSerializer<UInt32>.Append(OS,head+".Effect",value.Effect);
		ViSerializer<Int64>.Append(OS,head+".EndTime",value.EndTime);
		ViSerializer<SByte>.Append(OS,head+".Level",value.Level);
		ViSerializer<UInt64>.Append(OS,head+".Caster",value.Caster);
	}
	public static void Read(ViStringDictionaryStream IS,string head, out VisualAuraProperty_Alias value)
	{
		value = new VisualAuraProperty_Alias();
		ViSerializer<UInt32>.Read(IS,head,out value.Effect);
		ViSerializer<Int64>.Read(IS,head,out value.EndTime);
		ViSerializer<SByte>.Read(IS,head,out value.Level);
		ViSerializer<UInt64>.Read(IS,head,out value.Caster);
	}
	#endregion
}
