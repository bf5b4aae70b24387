using UnityEngine;

public class PersonalSpellStruct
{
    public class UnitSpellStruct
    {
        /// <summary>
        /// Three spells for each unit, with room for five units.
        /// </summary>
        public ViStaticArray<ViForeignKeyStruct<SpellStruct>> SkillList = new ViStaticArray<ViForeignKeyStruct<SpellStruct>>(3);
    }

	public ViStaticArray<UnitSpellStruct>						Spells	= new ViStaticArray<UnitSpellStruct>(5);
}
