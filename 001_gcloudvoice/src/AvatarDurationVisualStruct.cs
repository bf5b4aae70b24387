/*
 * Config row giving duration, effect type and weight for avatar visuals.
 */
using System.Runtime.InteropServices;

[StructLayout( LayoutKind.Sequential )]
public class AvatarDurationVisualStruct : ViSealedData
{
	public int Duration;
	public int EffectType;
	public int Weight;
}
