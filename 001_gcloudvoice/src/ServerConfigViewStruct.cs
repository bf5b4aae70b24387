/// <summary>
/// Server entry with a base address and port, and a key to another entry of this type.
/// </summary>
public class ServerConfigViewStruct : ViSealedData
{
    public string BaseIP;
    public int BasePort;
    public ViForeignKey<ServerConfigViewStruct> Merge;
}
