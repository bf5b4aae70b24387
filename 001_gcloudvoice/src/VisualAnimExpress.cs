/*
 * Animation config: a single clip with a duration, and a row of crossfade times keyed by the next
 * animation, plus an ignore list.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct AnimStruct
{
	public bool IsEmpty()
	{
		return res == null || res == string.Empty;
	}
	
	public string res;
	public int duration;
}

[StructLayout(LayoutKind.Sequential)]
public class AnimCrossFadeStruct : ViSealedData
{
	[StructLayout( LayoutKind.Sequential )]
	public struct AnimValueStruct
	{
		public string Anim;
		public int Time;
	}
	public ViStaticArray<AnimValueStruct> Datas = new ViStaticArray<AnimValueStruct>(10);
	
	[StructLayout( LayoutKind.Sequential )]
	public struct IgnoreAnimStruct
	{
		public string AnimName;
	}
	public ViStaticArray<IgnoreAnimStruct> IgnoreDatas = new ViStaticArray<IgnoreAnimStruct>(10);

	public bool GetCrossFadeTime( string nextAnim, ref int time )
	{
		// Scans all 10 slots and returns the Time of the first exact, case-sensitive match. Equals
		// is called on each slot's Anim, so every slot reached before a match needs a non-null
		// Anim.
		for( int i=0; i< Datas.Length; i++ )
		{
			AnimValueStruct data = Datas[i];
			if( data.Anim.Equals( nextAnim ) )
			{
				time = data.Time;
				return true;
			}
		}				
		return false;
	}

	public bool ExistIgnoreList( string animName )
	{
		// Same whole-array scan, so every slot reached before a match needs a non-null AnimName.
		for( int i = 0; i < IgnoreDatas.Length; i++ )
		{
			if( IgnoreDatas[i].AnimName.Equals( animName ) )
			{
				return true;
			}
		}
		return false;
	}
}
