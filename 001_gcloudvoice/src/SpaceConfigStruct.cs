/// <summary>
/// Space configuration: navigation, shelter and resource file paths, a start time, an icon, a
/// rectangle given by its minimum corner and widths, and ten misc values. Inside this class the
/// name AreaStruct means the nested rectangle, not the top-level range struct.
/// </summary>
public class SpaceConfigStruct : ViSealedData
{
    public PathFileStruct NavMap; // 寻路图
    public PathFileStruct ShelterMap; // 遮蔽图
    public PathFileStruct Resource;
    public int StartTime;
    public string Icon;

    public struct AreaStruct
    {
        public int MinX;
        public int MinY;
        public int WidthX;
        public int WidthY;
    }
    public AreaStruct Area;

    public int Reserve_5;
    public int Reserve_6;
    public int Reserve_7;
    public int Reserve_8;
    public int Reserve_9;

    public ViStaticArray<ViMiscInt32> MiscValue = new ViStaticArray<ViMiscInt32>(10);
}
