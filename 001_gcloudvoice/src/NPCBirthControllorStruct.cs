/// <summary>
/// Per-space record that holds three NPC birth entries.
/// </summary>
public class NPCBirthControllorStruct : ViSealedData
{
    public ViForeignKey<SpaceStruct> Space;
    public ViStaticArray<NPCBirthStruct> NPCBirthList = new ViStaticArray<NPCBirthStruct>(3);
}
