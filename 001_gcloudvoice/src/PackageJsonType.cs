/*
 * Serializable record of an update package: old and new version, size, MD5 and assets to delete.
 */
using System;
using System.Collections.Generic;
[Serializable]
public class PackageJsonType
{
    public string oldVersion;
    public string newVersion;
    public int packageSize;
    public string MD5Value;
    public List<string> deleteAssets;
}
