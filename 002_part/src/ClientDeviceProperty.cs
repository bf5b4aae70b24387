/// <summary>
/// Protocol record; ClientDevicePropertySerializer writes and reads its fields in this order.
/// </summary>
public struct ClientDeviceProperty
{
    public string DeviceName;
    public string DeviceModel;
    public string DeviceUniqueIdentifier;
    public int SystemMemorySize;
    public string OperatingSystem;
    public string ProcessorType;
    public string GraphicsDeviceName;
    public string GraphicsDeviceVendor;
    public string GraphicsDeviceVersion;
    public int GraphicsMemorySize;
    public short ScreenX;
    public short ScreenY;
}
