/*
 * Packs a set of files into one archive and unpacks it again. Combine writes a file count, then
 * for each file its UTF-8 relative name, its byte length and its raw bytes, with every integer in
 * the four-byte form BitConverter gives. Split and SplitThread read the same layout back and write
 * each entry under a base directory. For each entry they record the name through
 * AssetBundleFileManager.AddHashSet, store an eight-character MD5 tag through AutoSaveDict, and
 * publish progress as a fraction. Reads wait for the archive to grow, so unpacking can start
 * before the archive is complete.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using SymeVo;

namespace PelnoLor
{
    public static class CombineFiles
    {
        /// <summary>
        /// Progress of the static Split, from 0 to 1; GetCompressCount returns it.
        /// </summary>
        private static float m_fCompressProgress = 0.0f;

        /// <summary>
        /// 将指定文件夹压缩成一个文件
        /// </summary>
        /// <param name="baseDir">要压缩的文件夹</param>
        /// <param name="files">要压缩的文件集合</param>
        /// <param name="outputPath">输出文件名称</param>
        public static void Combine(string baseDir, string[] files, string outputPath)
        {
            FileInfo info = new FileInfo(outputPath);
            if (!info.Directory.Exists)
            {
                info.Directory.Create();
            }
            FileStream stream = File.Open(outputPath, FileMode.Create);
            byte[] tempBuffer = new byte[10240];

            // Layout example: one file "a.txt" of 3 bytes gives 4 bytes of count, 4 + 5 for the
            // name, 4 for the size and 3 of data, 20 bytes in all.
            WriteInt(stream, files.Length);
            foreach (string item in files)
            {
                FileInfo fileInfo = new FileInfo(Path.Combine(baseDir, item));
                if (!fileInfo.Exists)
                {
                    throw new FileNotFoundException(item);
                }
                WriteString(stream, item);
                WriteInt(stream, (int)fileInfo.Length);
                FileStream fs = fileInfo.OpenRead();
                WriteStream(stream, fs, (int)fileInfo.Length, tempBuffer);
                fs.Close();
            }
            stream.Close();
        }

        private static void WriteStream(Stream outputStream, Stream inputStream, int length, byte[] tempBuffer)
        {
            int readOffset = 0;
            while (readOffset < length)
            {
                // Each read is capped at the buffer size and at the bytes still owed, so the copy
                // never runs past this entry into the next one's header.
                int read = inputStream.Read(tempBuffer, 0, Math.Min(tempBuffer.Length, length - readOffset));
                outputStream.Write(tempBuffer, 0, read);
                readOffset += read;
            }
        }

        private static string GetEntryPath(string baseDir, string entry)
        {
            // Both paths are made absolute and the root gets a trailing separator, so "base" does
            // not count as containing "base2/x". An entry such as "../x" resolves outside the root
            // and is rejected.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            string fullPath = Path.GetFullPath(Path.Combine(root, entry));
            string prefix = root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(prefix, StringComparison.Ordinal))
            {
                throw new IOException("entry path is outside the base directory: " + entry);
            }
            // The returned path is built from the given baseDir, not from the absolute root used
            // for the check.
            return Path.Combine(baseDir, entry);
        }

        private static void WriteInt(Stream stream, int value)
        {
            // Writes four bytes in the machine's byte order, so the archive reads back correctly
            // only on a machine with the same order.
            byte[] bs = BitConverter.GetBytes(value);
            stream.Write(bs, 0, bs.Length);
        }

        private static void WriteString(Stream stream, string value)
        {
            byte[] bs = Encoding.UTF8.GetBytes(value);
            // The length prefix counts UTF-8 bytes, not characters: "é" is one char but writes 2
            // bytes here.
            WriteInt(stream, bs.Length);
            stream.Write(bs, 0, bs.Length);
        }

        public static void Split(string inputPath, string baseDir)
        {
            Debugger.Log("static split begin");
            FileStream inputStream = null;
            FileStream outputStream = null;
            try
            {
                if (!File.Exists(inputPath))
                {
                    throw new FileNotFoundException(inputPath);
                }
                Debugger.Log("inputPath: " + inputPath + "is Exist");
                DirectoryInfo dir = new DirectoryInfo(baseDir);
                if (!dir.Exists)
                {
                    dir.Create();
                }
                // FileShare.ReadWrite lets another writer keep appending to the archive while it
                // is read.
                inputStream = File.Open(inputPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                m_fCompressProgress = 0;
                int num = ReadInt(inputStream);
                byte[] tempBuffer = new byte[10240];
                Debugger.Log("Split Step 1");
                for (int i = 0; i < num; i++)
                {
                    string s = ReadString(inputStream);
                    int size = ReadInt(inputStream);
                    // Rejects entry names that resolve outside baseDir before any directory or
                    // file is created.
                    string path = GetEntryPath(baseDir, s);
                    FileInfo info = new FileInfo(path);
                    if (!info.Directory.Exists)
                    {
                        info.Directory.Create();
                    }


                    AssetBundleFileManager.AddHashSet(s);
                    try
                    {
                        outputStream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                    }
                    catch (Exception ex)
                    {
                        outputStream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                        Debugger.LogError("{0} Open split thread error:{1}", path, ex);
                    }
                    // Blocks until the whole entry body is present in the archive, so WriteStream
                    // can copy the full size.
                    WaitStream(inputStream, size);
                    WriteStream(outputStream, inputStream, size, tempBuffer);

                    // Rewinds the freshly written file so the hash covers its whole contents.
                    outputStream.Seek(0, SeekOrigin.Begin);

                    MD5 md5 = new MD5CryptoServiceProvider();
                    byte[] result = md5.ComputeHash(outputStream);
                    string fileMD5 = BitConverter.ToString(result).Replace("-", System.String.Empty).ToLower();
                    // Keeps the first four and last four hex digits of the 32-character lowercase
                    // digest, giving an 8-character tag stored under the entry name.
                    string shortMD5 = (fileMD5.Substring(0, 4) + fileMD5.Substring(fileMD5.Length - 4));
                    AutoSaveDict.SetString(s, shortMD5);

                    outputStream.Close();
                    outputStream = null;
                    // Example: with num = 4, progress reads 0.25, 0.5, 0.75 and then exactly 1;
                    // with num = 0 the loop never runs and progress stays 0.
                    if (i + 1 >= num)
                    {
                        m_fCompressProgress = 1;
                    }
                    else
                    {
                        m_fCompressProgress = (i + 1) / (float)num;
                    }
                }
                Debugger.Log("Split Step 2");
                inputStream.Close();
                inputStream = null;
            }
            catch (Exception e)
            {
                // Errors are only logged here, not rethrown to the caller.
                Debugger.LogError("split thread error:{0}", e);
            }
            finally
            {
                if (inputStream != null)
                {
                    inputStream.Close();
                }
                if (outputStream != null)
                {
                    outputStream.Close();
                }
            }
            Debugger.Log("static split End");
        }

        private static string ReadString(Stream inputStream)
        {
            int size = ReadInt(inputStream);
            WaitStream(inputStream, size);
            byte[] bs = new byte[size];
            int readSize = 0;
            while (readSize < size)
            {
                // Read may return fewer bytes than asked, so this loops until the full length has
                // arrived.
                readSize += inputStream.Read(bs, readSize, size - readSize);
            }
            return Encoding.UTF8.GetString(bs);
        }

        private static int ReadInt(Stream inputStream)
        {
            byte[] bs = new byte[4];
            WaitStream(inputStream, 4);
            // A short read after the wait throws rather than returning a partial value.
            if (inputStream.Read(bs, 0, bs.Length) != 4)
            {
                throw new Exception("can not read int value");
            }
            return BitConverter.ToInt32(bs, 0);
        }

        private static void WaitStream(Stream stream, int size)
        {
            // Polls every 100 ms until enough unread bytes exist past the current position; on an
            // abandoned SplitThread the abort check throws instead of waiting further.
            while (stream.Length - stream.Position < size)
            {
                SplitThread.StopIfAborted();
                Thread.Sleep(100);
            }
        }

        public static float GetCompressCount()
        {
            return m_fCompressProgress;
        }

        /// <summary>
        /// Runs the same unpacking as the static Split on its own thread, keeping progress and any
        /// caught exception per instance instead of in the shared static field.
        /// </summary>
        public class SplitThread
        {
            // Abort and a new Begin let the thread go (m_thread no longer names it); the thread ends at its next
            // wait with ThreadInterruptedException, which Split catches and keeps as its exception.
            [ThreadStatic] static SplitThread t_running;
            Thread m_thread;
            string m_filePath;
            string m_baseDir;
            long m_fileSize;

            /// <summary>
            /// Volatile because the worker writes it while other threads read Progress.
            /// </summary>
            volatile float m_fProgress;
            Exception m_e;

            public SplitThread(string inputPath, string baseDir, long fileSize)
            {
                m_filePath = inputPath;
                m_baseDir = baseDir;
                m_fileSize = fileSize;
            }

            public void Begin()
            {
                m_thread = new Thread(Split);
                m_thread.Start();
            }

            internal static void StopIfAborted()
            {
                // t_running is null on any thread that never ran SplitThread.Split, so there the
                // check never throws.
                if (t_running != null && t_running.m_thread != Thread.CurrentThread)
                    throw new ThreadInterruptedException("split thread aborted");
            }

            private void Split()
            {
                // Marks this worker thread as running this instance, which StopIfAborted uses to
                // detect an abandoned run.
                t_running = this;
                Debugger.Log("split begin");
                m_e = null;
                FileStream inputStream = null;
                FileStream outputStream = null;
                try
                {
                    Debugger.Log("split begin in try");
                    // Waits for the archive to appear, checking every 10 ms and stopping early
                    // only through the abort check.
                    while (!File.Exists(m_filePath))
                    {
                        StopIfAborted();
                        Thread.Sleep(10);
                    }
                    Debugger.Log("m_filePath: " + m_filePath + "is Exist");
                    DirectoryInfo dir = new DirectoryInfo(m_baseDir);
                    if (!dir.Exists)
                    {
                        dir.Create();
                    }
                    m_fProgress = 0;
                    inputStream = File.Open(m_filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    int num = ReadInt(inputStream);
                    byte[] tempBuffer = new byte[10240];
                    Debugger.Log("Split Step 1");
                    for (int i = 0; i < num; i++)
                    {
                        string s = ReadString(inputStream);
                        int size = ReadInt(inputStream);
                        string path = GetEntryPath(m_baseDir, s);
                        FileInfo info = new FileInfo(path);
                        if (!info.Directory.Exists)
                        {
                            info.Directory.Create();
                        }


                        AssetBundleFileManager.AddHashSet(s);
                        try
                        {
                            outputStream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                        }
                        catch (Exception ex)
                        {
                            outputStream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                            Debugger.LogError("{0} Open split thread error:{1}", path, ex);
                        }
                        WaitStream(inputStream, size);
                        WriteStream(outputStream, inputStream, size, tempBuffer);

                        outputStream.Seek(0, SeekOrigin.Begin);

                        MD5 md5 = new MD5CryptoServiceProvider();
                        byte[] result = md5.ComputeHash(outputStream);
                        string fileMD5 = BitConverter.ToString(result).Replace("-", System.String.Empty).ToLower();
                        string shortMD5 = (fileMD5.Substring(0, 4) + fileMD5.Substring(fileMD5.Length - 4));
                        AutoSaveDict.SetString(s, shortMD5);

                        outputStream.Close();
                        outputStream = null;
                        if(i + 1 >= num)
                        {
                            m_fProgress = 1;
                        }
                        else
                        {
                            m_fProgress = (i + 1) / (float)num;
                        }
                    }
                    Debugger.Log("Split Step 2");
                    inputStream.Close();
                    inputStream = null;
                }
                catch (Exception e)
                {
                    // Kept for the Exception property; it stays null after a clean run because it
                    // is reset at the start.
                    m_e = e;
                    Debugger.LogError("split thread error:{0}", e);
                }
                finally
                {
                    if(inputStream != null)
                    {
                        inputStream.Close();
                    }
                    if(outputStream != null)
                    {
                        outputStream.Close();
                    }
                }
                Debugger.Log("split End");
            }

            public void Abort()
            {
                m_thread = null;
            }

            public bool Join(int millisecondsTimeout)
            {
                // Returns false after Abort, since m_thread is cleared, and false if the thread is
                // still running when the timeout ends.
                return m_thread != null && m_thread.Join(millisecondsTimeout);
            }

            public float Progress { get { return m_fProgress; } }
            public Exception Exception { get { return m_e; } }
        }
    }
}
