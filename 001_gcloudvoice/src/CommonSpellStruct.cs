/*
 * Holds up to five spell foreign keys as a shared skill list.
 */
using UnityEngine;

public class CommonSpellStruct
{
    public ViStaticArray<ViForeignKeyStruct<SpellStruct>> SkillList = new ViStaticArray<ViForeignKeyStruct<SpellStruct>>(5);
}
