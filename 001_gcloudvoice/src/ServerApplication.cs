/// <summary>
/// Singleton holding a data path; GetFilePath joins DataPath, a slash, the name, a dot and the
/// postfix, so map and bin give DataPath followed by /map.bin.
/// </summary>
public class ServerApplication
{
    static ServerApplication _instance = new ServerApplication();
    static string _dataPath = string.Empty;

    #region 属性
    public static ServerApplication Instance => _instance;
    public static string DataPath => _dataPath;
    #endregion

    #region 文件路径
    public static string GetFilePath(string fileName, string postfix)
    {
        string filePath = DataPath + "/" + fileName + "." + postfix;
        return filePath;
    }
    #endregion

}
