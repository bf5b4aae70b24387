/*
 * Reads a whole file, located by ServerApplication.GetFilePath with "xml", parses it and hands its
 * Root element to ViConstValueReader; the section argument is not read.
 */
using System;
using System.IO;
using System.Xml;


public class ServerXMLDataLoader : SealedDataLoaderInterface
{
    public void Load(string fileName, string section)
    {
        FileStream fs = new FileStream(ServerApplication.GetFilePath(fileName, "xml"), FileMode.Open, FileAccess.Read);
        Byte[] binaryData = new Byte[fs.Length];
        fs.Read(binaryData, 0, binaryData.Length);
        fs.Close();

        MemoryStream ms = new MemoryStream(binaryData);
        XmlDocument xml = new XmlDocument();
        // A null resolver stops XmlDocument from fetching external DTDs or entities while loading.
        xml.XmlResolver = null;
        xml.Load(ms);
        ViConstValueReader.Load(xml["Root"]);
        ms.Close();
        // Emptied once the constants are read, since nothing keeps the document afterwards.
        xml.RemoveAll();
    }
}
