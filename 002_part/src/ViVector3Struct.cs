/*
 * Converts a plain X, Y, Z int triple into engine vector types, swapping Y and Z on the way.
 */
using System;


public struct ViVector3Struct
{
    public int X;
    public int Y;
    public int Z;

    public static implicit operator ViVector3(ViVector3Struct data)
    {
        return new ViVector3(ViInt.Convert(data.X), ViInt.Convert(data.Z), ViInt.Convert(data.Y));
    }
    public static implicit operator ViInt3(ViVector3Struct data)
    {
        // Y and Z change places, so (1, 2, 3) becomes ViInt3(1, 3, 2). The ViVector3 conversion
        // above swaps them the same way.
        return new ViInt3(data.X, data.Z, data.Y);
    }
}
