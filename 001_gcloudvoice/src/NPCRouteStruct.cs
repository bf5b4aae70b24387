/// <summary>
/// Route record that holds up to ten vector positions.
/// </summary>
public class NPCRouteStruct : ViSealedData
{
    public ViStaticArray<ViVector3Struct> PosList = new ViStaticArray<ViVector3Struct>(10);
}
