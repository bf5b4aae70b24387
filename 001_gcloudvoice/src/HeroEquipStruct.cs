/// <summary>
/// Hero equipment record made of four item sets, each holding six space-item foreign keys.
/// </summary>
public class HeroEquipStruct : ViSealedData
{
    public class EquipsStruct
    {
        public ViStaticArray<ViForeignKeyStruct<SpaceItemStruct>> Equips = new ViStaticArray<ViForeignKeyStruct<SpaceItemStruct>>(6);
    }

    public ViStaticArray<EquipsStruct> HeroItems = new ViStaticArray<EquipsStruct>(4);
}
