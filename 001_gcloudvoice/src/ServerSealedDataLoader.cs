/*
 * Reads a whole file, located by ServerApplication.GetFilePath with "vib", into a byte array and
 * loads it through a ViIStream into the sealed table for T; the section argument is not read.
 */
using System;
using System.IO;


public class ServerSealedDataLoader<T> : SealedDataLoaderInterface where T : ViSealedData, new()
{
    public void Load(string fileName, string section)
    {
        {
            FileStream fs = new FileStream(ServerApplication.GetFilePath(fileName, "vib"), FileMode.Open, FileAccess.Read);
            // The buffer is sized to the full file length before a single Read call fills it.
            Byte[] binaryData = new Byte[fs.Length];
            fs.Read(binaryData, 0, binaryData.Length);
            fs.Close();

            ViIStream istrm = new ViIStream();
            istrm.Init(binaryData, 0, binaryData.Length);
            ViSealedDB<T>.Load(istrm, false);
        }
    }
};
