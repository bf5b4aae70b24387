/// <summary>
/// Start positions of the players, from the space's table row.
/// </summary>
public abstract partial class SpaceControllor
{
    /// <summary>
    /// Start of the playerIndex-th player (from 1) of the factionIndex-th faction (from 1): the
    /// table's ground position (X, Y) with height Z, and its yaw (milliradians) in degrees. False
    /// when the space has no such slot.
    /// </summary>
    public bool GetPlayerPosition(int factionIndex, int playerIndex, ref ViInt3 pos, ref int yaw)
    {
        if (_spaceInfo == null || factionIndex < 1 || factionIndex > _spaceInfo.FactionPosList.Length)
        {
            return false;
        }
        ViStaticArray<GeographicStruct> posList = _spaceInfo.FactionPosList[factionIndex - 1].EntityPosList;
        if (playerIndex < 1 || playerIndex > posList.Length)
        {
            return false;
        }

        GeographicStruct geographic = posList[playerIndex - 1];
        pos = new ViInt3(geographic.X, geographic.Z, geographic.Y);
        ViFactor yawRad = new ViFactor(geographic.Yaw, 1000);
        yaw = ViMath2D.Rad2Deg(ref yawRad);
        return true;
    }
}
