using System.Collections.Generic;
using System.IO;
using PelnoLor;
using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// Where each bundle file is: in FileAddress once it was extracted or downloaded there (AddHashSet records
    /// those, from worker threads too), else in the package under AppContentPath.
    /// </summary>
    public static class AssetBundleFileManager
    {
        public static string URLAddress;
        public static string FileAddress;

        static readonly HashSet<string> s_localBundles = new HashSet<string>();

        public static void AddHashSet(string bundleName)
        {
            lock (s_localBundles)
            {
                s_localBundles.Add(bundleName);
            }
        }

        public static string GetBundlePath(string bundleName)
        {
            bool local;
            lock (s_localBundles)
            {
                local = s_localBundles.Contains(bundleName);
            }
            if (FileAddress != null && (local || File.Exists(FileAddress + bundleName)))
            {
                return FileAddress + bundleName;
            }
            return Define.AppContentPath + Define.PlatformCode + "/AllResources/" + bundleName;
        }

        public static AssetBundle LoadAssetBundle(string bundleName)
        {
            return AssetBundle.LoadFromFile(GetBundlePath(bundleName));
        }

        public static AssetBundleCreateRequest LoadAssetBundleAsync(string bundleName)
        {
            return AssetBundle.LoadFromFileAsync(GetBundlePath(bundleName));
        }
    }
}
