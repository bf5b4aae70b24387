using System;
using System.IO;
using UnityEngine;
using System.Xml.Serialization;

/// <summary>
/// Holds a serialized block of binary data
/// </summary>
public class BlobStream : MonoBehaviour
{

    /// <summary>
    /// Access the length of the current data with this field, and don't change it
    /// </summary>
    public Int64 DataSize;
    /// <summary>
    /// [For-NotAccess] Existing data blocks
    /// </summary>

    #region some

    [SerializeField, HideInInspector]
    private byte[] _data = null;
    
    #endregion

    /// <summary>
    /// Reset field length
    /// </summary>
    public void Reset()
    {
        // Only DataSize is cleared, and _data is kept. Unity also calls Reset when the component
        // is added or reset in the editor.
        DataSize = 0;
    }
    /// <summary>
    /// The data inside will be WriteToFile
    /// </summary>
    /// <param name="fileName">File save address</param>
    public void SaveFile(string fileName)
    {
        // File.Create overwrites an existing file, and it throws instead of returning null.
        FileStream fs = File.Create(fileName);
        if (fs != null)
        {
            fs.Write(_data, 0, _data.Length);
            fs.Close();
        }
    }

    public byte[] GetData()
    {
        return _data;
    }

    public void SetData(byte[] data)
    {
        // The array is stored by reference, so later changes by the caller show up in GetData.
        _data = data;
        DataSize = data.Length;
    }
}
