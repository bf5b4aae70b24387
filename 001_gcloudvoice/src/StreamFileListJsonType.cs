/*
 * Serializable listing of a resource version with file paths, MD5 values and directories.
 */
using System;
using System.Collections.Generic;
[Serializable]
public class StreamFileListJsonType
{
    public string resVersion;
    public List<string> fileList= new List<string>();
    public List<string> fileMD5List= new List<string>();
    public List<string> dirList = new List<string>();
}
