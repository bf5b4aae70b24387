/*
 * Effect resource entries, and two preload rows, NormalPreLoadingStruct and HerolPreLoadingStruct,
 * each with 20 effect slots.
 */
using System.Runtime.InteropServices;

[StructLayout( LayoutKind.Sequential )]
public struct EffectStruct
{
	public string ResName;
	public PathFileStruct Res;

	public bool IsEmpty()
	{
		// Only Res.File decides emptiness; ResName plays no part.
		return Res.File == string.Empty;
	}
}

[StructLayout( LayoutKind.Sequential )]
public class NormalPreLoadingStruct : ViSealedData
{
	public static readonly ushort EFFECT_MAX = 20;

	public ViStaticArray<EffectStruct> PreResStruct = new ViStaticArray<EffectStruct>( EFFECT_MAX );
}

[StructLayout( LayoutKind.Sequential )]
public class HerolPreLoadingStruct : ViSealedData
{
	public static readonly ushort EFFECT_MAX = 20;

	public ViStaticArray<EffectStruct> PreResStruct = new ViStaticArray<EffectStruct>( EFFECT_MAX );
}
