/*
 * Converts between Unity Vector3 and the Vi vector types; ToInt3 and the ref overload scale each
 * component by 1000 into integers.
 */
using UnityEngine;
using System;
using System.Text;
public static class MathConvert
{

	public static Vector3 Convert( this ViVector3 vector3 )
	{
		return new Vector3( vector3.x, vector3.y, vector3.z );
	}

	public static ViVector3 Convert( this Vector3 vector3 )
	{
		return new ViVector3( vector3.x, vector3.y, vector3.z );
	}

	public static ViInt3 ToInt3(this Vector3 vector3)
	{
		// Casting truncates toward zero: x = 1.2345 becomes 1234, and x = -0.0009 becomes 0.
		return new ViInt3((int)(vector3.x * 1000), (int)(vector3.y * 1000), (int)(vector3.z * 1000));
	}


    public static Vector3 Convert(this ViInt3 vector3)
	{
		return new Vector3( ViInt.Convert( vector3.x ), ViInt.Convert( vector3.y ), ViInt.Convert( vector3.z ) );
	}

	public static void Convert(Vector3 vector3, ref ViInt3 vec)
	{
		// Same scaling as ToInt3, written into the caller's variable instead of returned.
		vec = new ViInt3((int)(vector3.x*1000), (int)(vector3.y*1000), (int)(vector3.z*1000));
	}


}
