public class AuraTypeStruct : ViSealedData
{
}

public class AuraChannelStruct : ViSealedData
{
}
