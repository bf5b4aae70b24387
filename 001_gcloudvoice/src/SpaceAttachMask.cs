/// <summary>
/// Where a hit effect's express is attached: in the space (not to the avatar), in world axes.
/// </summary>
public enum SpaceAttachMask
{
    SPACE = 1,
    WORLD = 1 << 1,
}
