/// <summary>
/// One spawn of an NPC birth controller: where, and how many.
/// </summary>
public class NPCBirthStruct
{
    public ViForeignKey<NPCBirthPositionStruct> BirthPosition;
    public int Count;
}
