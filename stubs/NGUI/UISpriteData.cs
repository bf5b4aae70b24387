// Stands in for NGUI's UISpriteData: one sprite's name and size inside an atlas.
public class UISpriteData
{
    public string name;
    public int width;
    public int height;
}
