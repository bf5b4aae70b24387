/*
 * NPC spawn point: space, location, faction, unit type and entity, AI group, a center flag with a
 * radius, optional route and loot links, and a passive-attack flag.
 */
using System;

public class NPCBirthPositionStruct : ViSealedData
{
    public ViForeignKey<SpaceStruct> Space;

    public GeographicStruct Geographic;
    public ViEnum32<FactionType> Faction;
    public ViEnum32<UnitNature> Type;
    public ViForeignKey<EntityStruct> Entity;
    public int AIGroup;

    public ViEnum32<BoolValue> Center;
    public int Radius;

    public ViForeignKey<NPCRouteStruct> Route;

    public ViForeignKey<SpaceLootStruct> SpaceLoot;

    public ViEnum32<BoolValue> PassiveAtk;
}
