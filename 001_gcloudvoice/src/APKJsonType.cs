/// <summary>
/// Plain holder of a version string, package size and MD5 value.
/// </summary>
public class APKJsonType
{
    public string version;
    public int packageSize;
    public string MD5Value;
}
