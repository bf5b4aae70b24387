/*
 * Data record holding up to fifteen growth values.
 */
using UnityEngine;

public class GrowthStruct : ViSealedData
{
    public static uint MaxGrowthSize = 15;
	public ViStaticArray<GrowthValue>	GrowthList   	= new ViStaticArray<GrowthValue>(MaxGrowthSize);
}
