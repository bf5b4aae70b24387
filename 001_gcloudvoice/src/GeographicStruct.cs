/// <summary>
/// A placement in a config table: ground position (X, Y), height Z and yaw in milliradians.
/// </summary>
public struct GeographicStruct
{
    public int X;
    public int Y;
    public int Z;
    public int Yaw;
}
