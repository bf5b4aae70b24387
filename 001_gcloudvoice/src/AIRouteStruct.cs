/*
 * Data record pairing a faction index with a ten-slot array of route positions.
 */
using UnityEngine;

public class AIRouteStruct : ViSealedData
{
    public int FactionIndex;
    public ViStaticArray<ViVector3Struct> PosList           = new ViStaticArray<ViVector3Struct>(10);
}
