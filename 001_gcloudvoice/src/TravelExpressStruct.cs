/*
 * Travelling visual config from srcPos to destPos; empty when res reports empty.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public class TravelExpressStruct
{
	public bool IsEmpty()
	{
		return res.IsEmpty();
	}

	public int srcPos;
	public int destPos;
	public int gravity;
	public int height;
	public PathFileStruct res;
	public int Reserve_1;
	public int Reserve_2;
}
