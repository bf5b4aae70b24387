/*
 * Nested AI path data: each AI record holds five path entries, and each entry pairs a space key
 * with three faction path sets of five route keys.
 */
using UnityEngine;

public class PathIndexStruct
{
	public ViStaticArray<ViForeignKeyStruct<NPCRouteStruct>> Path   = new ViStaticArray<ViForeignKeyStruct<NPCRouteStruct>>(5);
}

public class AIPathStruct
{
    public ViForeignKey<SpaceStruct>            Space;
	public ViStaticArray<PathIndexStruct>		FactionPaths    = new ViStaticArray<PathIndexStruct>(3);
}

public class AIStruct:ViSealedData
{
	public ViStaticArray<AIPathStruct>		    PathList        = new ViStaticArray<AIPathStruct>(5);
}
