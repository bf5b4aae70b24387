/*
 * Record that links to one hero entity through a foreign key.
 */
using UnityEngine;

public class FreeHeroStruct : ViSealedData
{
	public ViForeignKey<EntityStruct> HeroFKey;										// 英雄实体
}
