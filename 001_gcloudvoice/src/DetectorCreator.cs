/*
 * Builds FreeDetector objects that look for entities of the current game space inside a round,
 * probe-rectangle or sector area. Each shape has four overloads: the center comes from a position
 * provider or from fixed x/z, each with or without an explicit angle. The angle-less forms forward
 * refEntity.Yaw. Every builder follows the same steps: create the detector, Init it with the space
 * and area, then set the reference entity, the direction and the entity mask.
 */
using LuaInterface;
using SimpleJson.Reflection;
using ViLib;

public class DetectorCreator
{    
    /// <summary>
    /// Because all size arguments are ints, the number of ints before the long mask picks the
    /// shape: two gives a circle (radius, inner radius), three a probe rectangle (front, half
    /// width, inner radius), four a sector (radius, two angle bounds, inner radius).
    /// </summary>
    public static FreeDetector GetDetector(int radius, int innerRaidus, long mask, GameUnit refEntity, ViProvider<ViInt3> providerPos)
    {
        // Direction defaults to the reference entity's Yaw, so refEntity is dereferenced here and
        // must not be null.
        return GetDetector(radius, innerRaidus, mask, refEntity, providerPos, refEntity.Yaw);
    }

    public static FreeDetector GetDetector(int radius, int innerRaidus, long mask, GameUnit refEntity, ViProvider<ViInt3> providerPos, int angle)
    {
        FreeDetector detector = new FreeDetector();
        // The space is taken from SpaceControllor.CurrentSpace when the detector is built, so the
        // detector is tied to the space active at that moment.
        ViSpace space = SpaceControllor.CurrentSpace.GameSpace;
        // The provider itself is handed to the area rather than one sampled position.
        ViAreaInterface area = new ViRoundArea(providerPos, radius, innerRaidus);
        // Init with space and area comes before the setters in every overload.
        detector.Init(space, area);
        detector.SetRefEntity(refEntity);
        detector.SetDir(angle);
        detector.SetEntityMask(mask);

        return detector;
    }

    /// <summary>
    /// Fixed-point form: the round area is centered on the given x and z instead of a provider.
    /// </summary>
    public static FreeDetector GetDetector(int radius, int innerRaidus, long mask, GameUnit refEntity, int x, int z)
    {
        return GetDetector(radius, innerRaidus, mask, refEntity, x, z, refEntity.Yaw);
    }

    public static FreeDetector GetDetector(int radius, int innerRaidus, long mask, GameUnit refEntity, int x, int z, int angle)
    {
        FreeDetector detector = new FreeDetector();
        ViSpace space = SpaceControllor.CurrentSpace.GameSpace;
        ViAreaInterface area = new ViRoundArea(x, z, radius, innerRaidus);
        detector.Init(space, area);
        detector.SetRefEntity(refEntity);
        detector.SetDir(angle);
        detector.SetEntityMask(mask);

        return detector;
    }

    /// <summary>
    /// Probe rectangle built from a forward length and a half width; the inner radius is passed
    /// through to ViProbeRectArea as well.
    /// </summary>
    public static FreeDetector GetDetector(int front, int halfWidth, int innerRaidus, long mask, GameUnit refEntity, ViProvider<ViInt3> providerPos)
    {
        return GetDetector(front, halfWidth, innerRaidus, mask, refEntity, providerPos, refEntity.Yaw);
    }

    public static FreeDetector GetDetector(int front, int halfWidth, int innerRaidus, long mask, GameUnit refEntity, ViProvider<ViInt3> providerPos, int angle)
    {
        FreeDetector detector = new FreeDetector();
        ViSpace space = SpaceControllor.CurrentSpace.GameSpace;
        // Argument order changes here: the area takes front and halfWidth first, then innerRaidus,
        // matching the overload's parameter order.
        ViAreaInterface area = new ViProbeRectArea(providerPos, front, halfWidth, innerRaidus);
        detector.Init(space, area);
        detector.SetRefEntity(refEntity);
        detector.SetDir(angle);
        detector.SetEntityMask(mask);

        return detector;
    }

    public static FreeDetector GetDetector(int front, int halfWidth, int innerRaidus, long mask, GameUnit refEntity, int x, int z)
    {
        return GetDetector(front, halfWidth, innerRaidus, mask, refEntity, x, z, refEntity.Yaw);
    }

    public static FreeDetector GetDetector(int front, int halfWidth, int innerRaidus, long mask, GameUnit refEntity, int x, int z, int angle)
    {
        FreeDetector detector = new FreeDetector();
        ViSpace space = SpaceControllor.CurrentSpace.GameSpace;
        ViAreaInterface area = new ViProbeRectArea(x, z, front, halfWidth, innerRaidus);
        detector.Init(space, area);
        detector.SetRefEntity(refEntity);
        detector.SetDir(angle);
        detector.SetEntityMask(mask);

        return detector;
    }

    /// <summary>
    /// angleInf and angleSup are passed unchanged to ViSectorArea, and the explicit or Yaw-derived
    /// angle is applied separately through SetDir.
    /// </summary>
    public static FreeDetector GetDetector(int raidus, int angleInf, int angleSup, int innerRaidus, long mask, GameUnit refEntity, ViProvider<ViInt3> providerPos)
    {
        return GetDetector(raidus, angleInf, angleSup, innerRaidus, mask, refEntity, providerPos, refEntity.Yaw);
    }

    public static FreeDetector GetDetector(int raidus, int angleInf, int angleSup, int innerRaidus, long mask, GameUnit refEntity, ViProvider<ViInt3> providerPos, int angle)
    {
        FreeDetector detector = new FreeDetector();
        ViSpace space = SpaceControllor.CurrentSpace.GameSpace;
        ViAreaInterface area = new ViSectorArea(providerPos, raidus, angleInf, angleSup, innerRaidus);
        detector.Init(space, area);
        detector.SetRefEntity(refEntity);
        detector.SetDir(angle);
        detector.SetEntityMask(mask);

        return detector;
    }

    /// <summary>
    /// Sector with fixed x and z; direction defaults to refEntity.Yaw as in the other short forms.
    /// </summary>
    public static FreeDetector GetDetector(int raidus, int angleInf, int angleSup, int innerRaidus, long mask, GameUnit refEntity, int x, int z)
    {
        return GetDetector(raidus, angleInf, angleSup, innerRaidus, mask, refEntity, x, z, refEntity.Yaw);
    }

    public static FreeDetector GetDetector(int raidus, int angleInf, int angleSup, int innerRaidus, long mask, GameUnit refEntity, int x, int z, int angle)
    {
        FreeDetector detector = new FreeDetector();
        ViSpace space = SpaceControllor.CurrentSpace.GameSpace;
        ViAreaInterface area = new ViSectorArea(x, z, raidus, angleInf, angleSup, innerRaidus);
        detector.Init(space, area);
        detector.SetRefEntity(refEntity);
        detector.SetDir(angle);
        detector.SetEntityMask(mask);

        return detector;
    }
}
