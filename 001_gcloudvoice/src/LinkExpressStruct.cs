/*
 * Link visual config between two positions; Scale treats a stored 0 as 1 and passes other values
 * through ViInt.Convert.
 */
using System;
using System.Runtime.InteropServices;
 
[StructLayout(LayoutKind.Sequential)]
public struct LinkExpressStruct
{
	public bool IsEmpty()
	{
		return res.IsEmpty();
	}

	public int fromPos;
	public PathFileStruct res;
	public int scale;
	public int toPos;
	public float Scale{ get { return scale == 0 ? 1 : ViInt.Convert( scale ); } }
}
