/*
 * Skill visual config built from fixed-size arrays of steps. Each VisualSpellProcStruct step holds
 * up to 3 animations, 6 attached effects, 2 sounds and a camera shake with a delay. Skill rows add
 * 2 steps, 3 travellers, 3 links and an assistant. Spell rows hold only 2 steps, and hit effect
 * rows hold 3 steps.
 */
using System.Runtime.InteropServices;
	
[StructLayout( LayoutKind.Sequential )]
public class VisualHitEffectStruct : ViSealedData
{
	public ViStaticArray<VisualSpellProcStruct> Proc = new ViStaticArray<VisualSpellProcStruct>( 3 );
}

[StructLayout( LayoutKind.Sequential )]
public class VisualSpellProcStruct
{
	public ViStaticArray<AnimStruct>   Anim   = new ViStaticArray<AnimStruct>( 3 );
	public ViStaticArray<AttachExpressStruct> Express = new ViStaticArray<AttachExpressStruct>( 6 );
	public ViStaticArray<SoundStruct> sound = new ViStaticArray<SoundStruct>( 2 );

	[StructLayout( LayoutKind.Sequential )]
	public class CameraShakeEx
	{
		public int DelayTime;
		public ViForeignKey<CameraShakeStruct> CameraShake;
	}
	public CameraShakeEx CameraShake = new CameraShakeEx();
}

[StructLayout( LayoutKind.Sequential )]
public class VisualSkillStruct : ViSealedData
{
	static readonly uint MAX_PROC = 2;
	static readonly uint MAX_TRAVEL = 3;
	public string Description;
	public string Icon;

	public ViStaticArray<VisualSpellProcStruct> Proc = new ViStaticArray<VisualSpellProcStruct>( MAX_PROC );
	public ViStaticArray<TravelExpressStruct> Traveller = new ViStaticArray<TravelExpressStruct>( MAX_TRAVEL );
	public ViStaticArray<LinkExpressStruct> linkExpress = new ViStaticArray<LinkExpressStruct>( 3 );
	/// <summary>
	/// Assisstant starts as the default value of its type.
	/// </summary>
	public VisualSpellAssisstant Assisstant = default( VisualSpellAssisstant );
}

[StructLayout( LayoutKind.Sequential )]
public class VisualSpellStruct : ViSealedData
{
	static readonly uint MAX_PROC = 2;
	public ViStaticArray<VisualSpellProcStruct> Proc = new ViStaticArray<VisualSpellProcStruct>( MAX_PROC );
}
