/*
 * Config row of camera shake duration, intensity and look-at scale.
 */
using System.Runtime.InteropServices;

[StructLayout( LayoutKind.Sequential )]
public class CameraShakeStruct :ViSealedData
{
	public int Duration;
	public int Intensity;
	public int LookAtScale;
	public int Reserve;
}
