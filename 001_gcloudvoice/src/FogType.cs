/// <summary>
/// Fog mode of a space (SpaceStruct.Fog); any value but NoneFog gives the space a fog of war.
/// </summary>
public enum FogType
{
    NoneFog = 0,
}
