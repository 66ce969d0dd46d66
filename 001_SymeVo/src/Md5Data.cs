/*
 * Parses a server file list of lines shaped like name=md5:size:ver into FileVerInfo entries, keyed
 * by the name as listed. Entries ending in .aio that have no platform prefix go to mPkgFile, and
 * all others go to mDic. Entries with a _32 or _64 prefix are filtered by the running bitness: the
 * other width's entries are dropped, and the kept ones lose the prefix in their local save name.
 * Each FileVerInfo later builds primary and backup download URLs and local paths in
 * InitDownloadConf, and every repeated call switches the URL in use between the two hosts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Assets.Scripts.Tool;
using PelnoLor;

//服务端文件
[Serializable]
public class Md5Data
{
    /// <summary>
    /// Keys are the listed names with any prefix kept. A duplicate name makes Add throw, which
    /// Create catches, so the whole parse returns null.
    /// </summary>
    public Dictionary<string, FileVerInfo> mDic = new Dictionary<string, FileVerInfo>();
    public Dictionary<string, FileVerInfo> mPkgFile = new Dictionary<string, FileVerInfo>();

    /// <summary>
    /// root and rootBack are copied into every entry as its primary and backup download roots. Any
    /// exception, such as a size field that is not an integer or a missing ':' separator, is logged
    /// and null is returned instead of a partial result.
    /// </summary>
    public static Md5Data Create(string inJSON, string root, string rootBack)
    {
        try
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            long afterSW1 = sw.ElapsedMilliseconds;
            Md5Data ret = new Md5Data();
            int length = inJSON.Length;
            string fileName = null;
            string md5 = null;
            string size = null;
            string ver = null;

            bool bIsPc32Lib = false;
            bool bIsPc32Content = false;
            bool bIs64 = false;
            // pos marks the first character of the field being read, and cur is where the next
            // separator search starts.
            int cur = 0;
            int pos = 0;

            while (cur < length)
            {
                // Each entry starts by finding the '=' after its file name; when no '=' is left
                // there are no more entries. Trace for "a.pb=abc:120:3\n": fileName "a.pb", md5
                // "abc", size "120", ver "3", then pos and cur both sit just past the newline.
                cur = inJSON.IndexOf('=', cur);
                if (cur == -1)
                {
                    break;
                }

                fileName = inJSON.Substring(pos, cur - pos);

                // Steps past the separator so that pos and cur both point at the first character
                // of the next field.
                pos = cur = ++cur;
                cur = inJSON.IndexOf(':', cur);

                md5 = inJSON.Substring(pos, cur - pos);

                pos = cur = ++cur;
                cur = inJSON.IndexOf(':', cur);
                size = inJSON.Substring(pos, cur - pos);

                pos = cur = ++cur;
                cur = inJSON.IndexOf('\n', cur);
                if (cur != -1)
                {
                    ver = inJSON.Substring(pos, cur - pos);
                    pos = cur = ++cur;
                }
                else
                {
                    // Last line with no trailing newline. cur moves to the end, and the loop ends
                    // after this entry.
                    ver = inJSON.Substring(pos, length - pos);
                    cur = length;
                }


                bIsPc32Lib = fileName.StartsWithIgnoreCase("_32");
                bIs64 = fileName.StartsWithIgnoreCase("_64");
                bIsPc32Content = bIsPc32Lib || bIs64;

                string saveName = fileName;
                if (bIsPc32Content)
                {
                    // On a 64-bit process, _64 entries are kept and _32 entries are skipped; on
                    // 32-bit it is the reverse. For example, "_64lua.pb" gets saveName "lua.pb",
                    // because Replace removes every "_64" in the name.
                    if (Util.Is64Bit())
                    {
                        if (bIsPc32Lib)
                        {
                            // Skipping is safe here because pos and cur have already moved past
                            // this entry's line.
                            continue;
                        }

                        saveName = saveName.Replace("_64", string.Empty);
                    }
                    else
                    {
                        if (bIs64)
                        {
                            continue;
                        }

                        saveName = saveName.Replace("_32", string.Empty);
                    }
                }

                // Both the listed name and the stripped save name are checked. An entry with a
                // ".." path segment is logged and added to neither dictionary.
                if (HasParentSegment(fileName) || HasParentSegment(saveName))
                {
                    Debugger.LogError("Md5Data Create invalid file name: " + fileName);
                }
                else
                {
                    FileVerInfo t = new FileVerInfo();
                    t.md5 = md5;
                    t.size = Convert.ToInt32(size);
                    t.ver = ver;
                    t.name = fileName;
                    t.saveName = saveName;
                    t.downloadRootUrl = root;
                    t.downloadRootUrlBack = rootBack;
                    // bScript makes InitDownloadConf use the Scripts folder and a "_compressed"
                    // version folder. It is set for all platform-prefixed entries and for .pb and
                    // .json files.
                    t.bScript = (bIsPc32Content || t.name.EndsWithIgnoreCase(".pb") || t.name.EndsWithIgnoreCase(".json"));
                    t.errCount = 0;

                    // A .aio file counts as a package file only when it has no platform prefix; a
                    // prefixed .aio goes to mDic.
                    if (bIsPc32Content == false && t.name.EndsWithIgnoreCase(".aio"))
                    {
                        ret.mPkgFile.Add(fileName, t);
                    }
                    else
                    {
                        ret.mDic.Add(fileName, t);
                    }
                }

                if (cur == -1)
                {
                    break;
                }
            }
            // afterSW1 is read right after Start, so the logged cost is close to the total parse
            // time.
            Debugger.LogWarning("Md5Data Create cost:" + (sw.ElapsedMilliseconds - afterSW1));
            sw.Stop();

            return ret;
        }
        catch (Exception e)
        {
            Debugger.LogError(e.ToString());
            return null;
        }
    }

    /// <summary>
    /// Splits on both slash kinds and trims each part. "a/ .. /b" yields " .. ", which trims to
    /// "..", so it returns true; "a..b" stays one part and returns false.
    /// </summary>
    private static bool HasParentSegment(string name)
    {
        foreach (string part in name.Split('/', '\\'))
        {
            if (part.Trim() == "..")
            {
                return true;
            }
        }
        return false;
    }

    //文件信息
    public class FileVerInfo
    {
        public int size;
        public string ver;
        public string md5;

        public string downloadRootUrl;
        public string downloadRootUrlBack;

        /// <summary>
        /// These start empty so that InitDownloadConf fills them only on its first call and keeps
        /// them afterwards.
        /// </summary>
        public string fileUrl = string.Empty;
        public string fileUrlBack = string.Empty;
        public string curUseFileUrl = string.Empty;

        public string name;
        public string realName;
        public string saveName;

        public string filePath = string.Empty;
        public string fileTmpPath = string.Empty;
        public string FolderName = string.Empty;
        public int downloadBytes;
        public bool bScript;
        public int errCount;

        /// <summary>
        /// On the first call, fileUrl becomes root/version/folder/name. For example, root "R", ver
        /// "12" and script "a.pb" give "R/12_compressed/Scripts/a.pb". downloadBytes is reset on
        /// every call.
        /// </summary>
        public void InitDownloadConf()
        {
            downloadBytes = 0;
            this.FolderName = !bScript ? "AllResources" : "Scripts";
            string realver = (!bScript) ? this.ver : (this.ver + "_compressed");

            if (string.IsNullOrEmpty(this.fileUrl))
            {
                this.fileUrl = string.Format("{0}/{1}/{2}/{3}", this.downloadRootUrl, realver, FolderName, this.name);
            }
            if (string.IsNullOrEmpty(this.fileUrlBack))
            {
                this.fileUrlBack = string.Format("{0}/{1}/{2}/{3}", this.downloadRootUrlBack, realver, FolderName, this.name);
            }

            // The first call selects the primary URL. Each later call switches to the other URL,
            // so repeated calls alternate between the primary and backup hosts.
            if (string.IsNullOrEmpty(this.curUseFileUrl))
            {
                this.curUseFileUrl = this.fileUrl;
            }
            else if (this.curUseFileUrl.Equals(fileUrl))
            {
                this.curUseFileUrl = this.fileUrlBack;
            }
            else if (this.curUseFileUrl.Equals(fileUrlBack))
            {
                this.curUseFileUrl = this.fileUrl;
            }
            else
            {
                // If curUseFileUrl was set from outside to neither URL, the mismatch is logged and
                // the primary URL is used.
                Debugger.LogError("InitDownloadConf  Logic  Error ");
                this.curUseFileUrl = this.fileUrl;
            }

            if (string.IsNullOrEmpty(this.filePath))
            {
                // The local file uses saveName, which has the prefix stripped, while the temp file
                // and URLs use the listed name. Define.DataPath is joined with no separator added.
                this.filePath = string.Format("{0}AllResources/{1}", Define.DataPath, this.saveName);
            }
            if (string.IsNullOrEmpty(this.fileTmpPath))
            {
                this.fileTmpPath = string.Format("{0}Tmp/{1}", Define.DataPath, this.name);
            }
        }
    }
}
