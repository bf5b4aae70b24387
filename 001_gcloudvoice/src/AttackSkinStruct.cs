/*
 * Three skin slots, each holding four attack foreign keys.
 */
using UnityEngine;

public class AttackSkinStruct
{
    public class SkinSlotStruct
    {
        public ViStaticArray<ViForeignKeyStruct<AttackStruct>>  AttackFkey = new ViStaticArray<ViForeignKeyStruct<AttackStruct>>(4);
    }

	public ViStaticArray<SkinSlotStruct>	AttackSkins     = new ViStaticArray<SkinSlotStruct>(3);
}
