/// <summary>
/// Unit of a download speed; the name is printed after the value ("512.0KB/s").
/// </summary>
public enum NetworkSpeedType
{
    B = 0,
    KB,
    MB,
}
