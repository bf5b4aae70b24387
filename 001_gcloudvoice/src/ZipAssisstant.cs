/*
 * Extracts zip archives, held in memory or on disk, into a directory on a background thread, and
 * packs a directory tree into a zip file. Each Asyn method creates the destination, clears
 * Finished and starts a Thread that runs UnpackBytes or UnpackFiles. Both feed a ZipInputStream to
 * UnpackStream, which writes each entry and updates the shared static Percent and Finished. They
 * then hand FinishCallback to Dispatcher.instance.ToMainThread. ZipDir collects files through
 * getAllFies and writes the archive synchronously on the caller's thread.
 */
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections;
using System.IO;
using System.Threading;
using U3D.Threading;
using UnityEngine;

public static class ZipAssisstant
{
    /// <summary>
    /// Shared by all unpack calls: an Asyn call clears Finished when it starts, and UnpackStream
    /// sets it true once its entry loop ends. The worker thread writes both fields.
    /// </summary>
    public static bool Finished;
    public static float Percent;

    #region Unpack ZIP bytes to directory
    /// <summary>
    /// Holds only the most recently started worker, because each Asyn call replaces it.
    /// </summary>
    static Thread thread = null;

    /// <summary>
    /// Asyn unpack zip file from bytes to the given directory 
    /// </summary>
    /// <param name="fileBytes">The data</param>
    /// <param name="destDir">The dest directory</param>
    /// <param name="FinishCallback"> Call back when unpack finished</param>
    public static void AsynUnpackBytes(byte[] fileBytes, string destDir, Action FinishCallback)
    {
        if (!Directory.Exists(destDir))
        {
            Directory.CreateDirectory(destDir);
        }

        Finished = false;
        // Passes -1 as the file count, so UnpackStream reports no progress for this overload and
        // only FinishCallback is dispatched.
        thread = new Thread(() => 
        {
             UnpackBytes(fileBytes, destDir, -1, FinishCallback);
        });
        thread.Start();
    }

    public static void AsynUnpackBytes(byte[] fileBytes, string destDir, int fileCount, Action FinishCallback, Action<float> PercentCallback)
    {
        if (!Directory.Exists(destDir))
        {
            Directory.CreateDirectory(destDir);
        }

        Finished = false;
        // Runs directly on the caller's thread before the worker starts, so PercentCallback must
        // not be null and the caller sees a small nonzero value at once.
        PercentCallback(0.01f);

        thread = new Thread(() =>
        {
            UnpackBytes(fileBytes, destDir, fileCount, FinishCallback, PercentCallback);
        });
        thread.Start();
    }

    public static void AsynUnpackFiles(string srcPath, string destDir, int fileCount, Action FinishCallback, Action<float> PercentCallback)
    {
        if (!Directory.Exists(destDir))
        {
            Directory.CreateDirectory(destDir);
        }

        Finished = false;
        PercentCallback(0.01f);

        thread = new Thread(() =>
        {
            UnpackFiles(srcPath, destDir, fileCount, FinishCallback, PercentCallback);
        });
        thread.Start();         
    }

    static void UnpackBytes(byte[] fileBytes, string destDir, int fileCount, Action FinishCallback, Action<float> PercentCallback = null)
    {
        ZipInputStream s = new ZipInputStream(new MemoryStream(fileBytes));
        UnpackStream(s, destDir, PercentCallback, fileCount);
        s.Close();

        // Queued only after UnpackStream returns. If extraction throws, the worker ends and
        // FinishCallback is never dispatched.
        Dispatcher.instance.ToMainThread(FinishCallback);
    }

    static void UnpackFiles(string file, string dir, int fileCount, Action FinishCallback, Action<float> PercentCallback)
    {
        Stream fileStream = File.OpenRead(file);
        ZipInputStream zipStream = new ZipInputStream(fileStream);
        UnpackStream(zipStream, dir, PercentCallback, fileCount);
        zipStream.Close();
        fileStream.Close();

        Dispatcher.instance.ToMainThread(FinishCallback);
    }


    /// <summary>
    /// Reads entries in archive order and skips any whose resolved path leaves destDir. For the
    /// rest it creates directories and copies file data in 2048-byte chunks.
    /// </summary>
    static void UnpackStream(ZipInputStream s, string destDir, Action<float>PercentCallback, int Count = -1)
    {
        int PrevPercentInt = 0;
        Percent = 0f;
        Finished = false;
        ZipEntry entry;
        int FileCounter = 0;
        // Made absolute and ended with a separator so that IsUnderRoot can compare by prefix. An
        // empty or null destDir means the current directory.
        string destRoot = Path.GetFullPath(string.IsNullOrEmpty(destDir) ? "." : destDir);
        if (!destRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            destRoot += Path.DirectorySeparatorChar;
        }
        while ((entry = s.GetNextEntry()) != null)
        {
            string name = "";
            // On mobile platforms, backslashes in entry names become '/' so that nested paths
            // resolve to subdirectories.
            if (GameApplication.MobilePlatform)
            {
                name = entry.Name.Replace('\\', '/');
            }
            else
            {
                name = entry.Name;
            }

            string targetPath = Path.Combine(destDir, name);
            // Example: with root /data/out/, an entry named ../x.txt resolves to /data/x.txt, so
            // it is skipped and nothing is written for it.
            if (!IsUnderRoot(destRoot, targetPath))
            {
                continue;
            }

            string directoryName = Path.GetDirectoryName(name);
            string fileName = Path.GetFileName(name);
            // An entry such as a/b/ has an empty file name, so only its directories are created.
            // An entry a/b/c.txt creates a/b and then writes the file.
            if (directoryName != String.Empty)
            {
                Directory.CreateDirectory(Path.Combine(destDir, directoryName));
            }

            if (fileName != String.Empty)
            {
                FileStream streamWriter = File.Create(targetPath);

                int size = 2048;
                byte[] data = new byte[2048];
                while (true)
                {
                    // Read returns 0 at the end of the current entry, which ends the copy.
                    size = s.Read(data, 0, data.Length);
                    if (size > 0)
                    {
                        streamWriter.Write(data, 0, size);

                    }
                    else
                    {
                        break;
                    }
                }
                streamWriter.Close();
                // Files are counted only when a positive Count was given. Directory entries never
                // count.
                if (Count > 0)
                {
                    FileCounter ++;
                    Percent = (float)FileCounter / (float)Count;
                    int NewPercentInt = (int)(100 * Percent);

                    // Reports fire only when the whole percentage rises. Example: with Count 250,
                    // after 3 files Percent is 0.012 and NewPercentInt is 1, so a report fires;
                    // after 4 files it is still 1 and nothing is sent.
                    if (NewPercentInt - PrevPercentInt > 0)
                    {
                        PrevPercentInt = NewPercentInt;                        
                        Dispatcher.instance.ToMainThread(() =>
                        {
                            Debug.Log("Percent=" + Percent);
                        });
                        
                        if (PercentCallback != null)
                        {
                            Dispatcher.instance.ToMainThread(() =>
                            {
                                // The lambda reads the static Percent when it runs, which may be
                                // later than when it was queued.
                                PercentCallback(Percent);
                            });
                        }
                    }
                }
            }
        }

        s.Close();
        // Reached only if no exception occurred during extraction.
        Finished = true;
    }

    /// <summary>
    /// Appending a separator before the prefix test stops /data/outer from matching root
    /// /data/out/, and lets a path equal to the root itself pass.
    /// </summary>
    private static bool IsUnderRoot(string root, string path)
    {
        string full = Path.GetFullPath(path);
        if (!full.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            full += Path.DirectorySeparatorChar;
        }
        return full.StartsWith(root, StringComparison.Ordinal);
    }
    #endregion

    #region ZIP Dir

    /// <summary>
    /// Adds only the files directly inside dir, keyed by full path, with their last write time as
    /// the value.
    /// </summary>
    static void getAllDirFiles(DirectoryInfo dir, Hashtable filesList)
    {
        FileInfo[] allFile = dir.GetFiles("*.*"); foreach (FileInfo fi in allFile)
        {
            filesList.Add(fi.FullName, fi.LastWriteTime);

        }
    }

    /// <summary>
    /// Recurses depth-first into every subdirectory. Hashtable.Add throws if the same full path is
    /// added twice.
    /// </summary>
    static void getAllDirsFiles(DirectoryInfo[] dirs, Hashtable filesList)
    {
        foreach (DirectoryInfo d in dirs)
        {
            FileInfo[] allFile = d.GetFiles("*.*");
            foreach (FileInfo fi in allFile)
            {
                filesList.Add(fi.FullName, fi.LastWriteTime);
            }
            getAllDirsFiles(d.GetDirectories(), filesList);
        }
    }

    static Hashtable getAllFies(string dir)
    {
        Hashtable filesList = new Hashtable();
        DirectoryInfo fileDire = new DirectoryInfo(dir);
        if (!fileDire.Exists)
        {
            // Thrown to the caller. In ZipDir this happens after the output file has already been
            // created.
            throw new FileNotFoundException("目录:" + fileDire.FullName + "没有找到!");
        }
        getAllDirFiles(fileDire, filesList);
        getAllDirsFiles(fileDire.GetDirectories(), filesList);
        return filesList;
    }

    /// <summary>
    /// 压缩文件夹
    /// </summary>
    /// <param name="DirToZip">要压缩的文件夹路径</param>
    /// <param name="ZipedFile">压缩文件完整路径</param>
    /// <param name="CompressionLevel">压缩品质级别（0~9）</param>
    public static void ZipDir(string DirToZip, string ZipedFile, int CompressionLevel)
    {
        // Example: DirToZip assets/res gives the name res and ZipedFile assets//res.zip, beside
        // the folder.
        if (ZipedFile == string.Empty)
        {
            ZipedFile = DirToZip.Substring(DirToZip.LastIndexOf("/") + 1);
            ZipedFile = DirToZip.Substring(0, DirToZip.LastIndexOf("/")) + "//" + ZipedFile + ".zip";
        }
        // Any other extension is kept and .zip is appended, so out.bin becomes out.bin.zip.
        if (Path.GetExtension(ZipedFile) != ".zip")
            ZipedFile += ".zip";
        //压缩文件为空时默认与压缩文件夹同一级目录

        using (ZipOutputStream s = new ZipOutputStream(File.Create(ZipedFile)))
        {
            s.SetLevel(CompressionLevel);   //压缩级别 0-9
            Crc32 crc = new Crc32();
            Hashtable filesList = getAllFies(DirToZip);
            // Hashtable enumeration order is unspecified, so entries are not written in a fixed
            // order.
            foreach (DictionaryEntry item in filesList)
            {
                FileStream fs = File.OpenRead(item.Key.ToString());
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                // The entry name is the path with the full path of DirToZip and one separator removed.
                ZipEntry entry = new ZipEntry(item.Key.ToString().Substring(Path.GetFullPath(DirToZip).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Length + 1));
                entry.DateTime = (DateTime)item.Value;
                entry.Size = fs.Length;
                fs.Close();
                // The single Crc32 is reused across files, so it is reset for each one; without
                // the reset, each CRC would also cover the earlier files.
                crc.Reset();
                crc.Update(buffer);
                entry.Crc = crc.Value;
                // Size and Crc are set from the full in-memory buffer before PutNextEntry writes
                // the entry header.
                s.PutNextEntry(entry);
                s.Write(buffer, 0, buffer.Length);
            }
        }
    }

    #endregion
}
