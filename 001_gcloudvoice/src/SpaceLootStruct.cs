/// <summary>
/// Loot record with a probability, a location and four aura keys.
/// </summary>
public class SpaceLootStruct : ViSealedData
{
    public int Probability;
    public GeographicStruct Geographic;
    public ViForeignKey<AuraStruct> Same;
    public ViForeignKey<AuraStruct> Different;
    public ViForeignKey<AuraStruct> Special;
    public ViForeignKey<AuraStruct> SpaceLoot;
}
