public class ViReceiveDataUInt32 : ViReceiveData<uint>
{
    /// <summary>
    /// For the callers that cast an ID or count straight to int (a sealed-data ID).
    /// </summary>
    public static explicit operator int(ViReceiveDataUInt32 data)
    {
        return (int)data.Value;
    }
}
