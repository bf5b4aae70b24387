/*
 * Step visual and audio config: attached effects, sounds that reference SoundResStruct rows, and a
 * sound resource with a default path plus up to 20 replacements, each with a delay.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout( LayoutKind.Sequential )]
public struct AttachExpressStruct
{
	public bool IsEmpty()
	{
		return res.IsEmpty();
	}
	public int delayTime;
	public int duration;
	public int fadeTime;
	public int fadeType;
	public int scale;
	public ViEnum32<VisualAutoScale> AutoScale;
	public string Reserve_0;
	public PathFileStruct res;
	public int attachPos;
	public int attachMask;
	public ViEnum32<BoolValue> notBroadcast;

	public float Scale
	{
		get
		{ 
			// A stored scale of 0 means 1, so an unset row keeps scale 1. Any other value is
			// passed through ViInt.Convert.
			return scale == 0 ? 1 : ViInt.Convert( scale );
		} 
	}
}
    
[StructLayout( LayoutKind.Sequential )]
public struct SoundStruct
{
	public bool IsEmpty()
	{
		// The sound counts as empty when its Resource key converts to 0.
		return (int)Resource == 0;
	}

	public int delayTime;
	public int duration;
	public ViForeignKey<SoundResStruct> Resource;
	public ViEnum32<BoolValue> Broadcast;
	public int Reserve_0;
	public int Reserve_1;
}

[StructLayout( LayoutKind.Sequential )]
public class SoundResStruct : ViSealedData
{
	[StructLayout( LayoutKind.Sequential )]
	public struct ReplaceStruct
	{
		public PathFileStruct Value;
		public int delayTime;
		public int Reserve_1;
	}
	
	public PathFileStruct Default;
	public ViStaticArray<ReplaceStruct> Replace = new ViStaticArray<ReplaceStruct>( 20 );
}
