/*
 * Sequential-layout range record pairing an area type with a minimum and maximum range; a zero
 * type marks it empty.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct AreaStruct
{
    public ViEnum32<AreaType> Type;

    public int MinRange;
    public int MaxRange;

    public bool IsEmpty()
    {
        return Type.Value == 0;
    }
};
