/*
 * Serialized table of resource packages whose bundle lists are calculated offline from a bundle
 * manifest and a name map. CalculateABs collects the bundles reachable from resources that stay
 * outside every non-base package, as a shared set. Each non-base package then gets its own
 * resources' bundles and dependencies minus that shared set. Resources whose own bundle is shared
 * are removed from package ResNames. Bundles listed in more than one package are kept only in the
 * first, and the results are written to ResPkgConfig.txt beside the Assets folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

public class ResPkgConfig : ScriptableObject
{
    public const string BundleName = "res_pkg_config";
    public const string AssetPath = "Assets/ArtEdit/AllResources/AssetDepot/Resources/ResPkgConfig.asset";
    public const string AssetPathLebian = "/ArtEdit/Resources/ResPkgConfigLebian.asset";
    public const string BasePkgName = "Base";

    [Serializable]
    public class ResPackage
    {
        public string PkgName;
        public string ID;
        public string[] ResNames;
        public string[] ABs;
    }

    [SerializeField]
    ResPackage[] ResPkgs;

    public ResPackage[] Pkgs
    {
        get { return ResPkgs; }
        set { ResPkgs = value; }
    }
    public void CalculateABs(IBundleManifest manifest, NameMap nameMap)
    {
        //所有资源名
        HashSet<string> allResNames = new HashSet<string>(nameMap.Names.Select(info => info.LoadName));
        HashSet<string> basePkg = new HashSet<string>();

        foreach (var temp in ResPkgs)
        {
            foreach (var resName in temp.ResNames)
            {
                if (temp.PkgName == BasePkgName)
                {
                    basePkg.Add(resName);
                }
                else
                    allResNames.Remove(resName);
            }
        }

        foreach (var item in basePkg)
        {
            allResNames.Add(item);
        }

        HashSet<string> public_set = new HashSet<string>();


        // Collects package resources whose own bundle already belongs to public_set; they are
        // later removed from package ResNames.
        HashSet<string> basePkgSet = new HashSet<string>();
        foreach (var temp in allResNames)
        {
            GetBundleByResName(manifest, nameMap, temp, public_set);
        }

        HashSet<string> resSet = new HashSet<string>();
        foreach (var temp in ResPkgs)
        {
            if (temp.PkgName == BasePkgName)
                continue;

            HashSet<string> set = new HashSet<string>();
            foreach (var item in temp.ResNames)
            {
                // A resource listed by two packages is logged, but both packages still collect its
                // bundles.
                if (!resSet.Add(item))
                    UnityEngine.Debug.LogFormat("资源重复存在于多个package:{0}", item);

                GetBundleByResName(manifest, nameMap, item, set, public_set, basePkgSet);
            }

            temp.ABs = set.ToArray();
        }

        ExpectResNamesFromBasePkg(basePkgSet);
        RemoveRepeateAbs();
    }

    /// <summary>
    /// Array order decides ownership: the first package listing a bundle keeps it and later
    /// packages lose it, with each removal recorded.
    /// </summary>
    void RemoveRepeateAbs()
    {
        StringBuilder remainAbSB = new StringBuilder("\n移除重复的ab项：\n");
        ResPackage pkg;
        int n = ResPkgs.Length;
        HashSet<string> filterPkgAbs = new HashSet<string>();
        for (int i = 0; i < n; i++)
        {
            pkg = ResPkgs[i];

            int m = pkg.ABs.Length;
            HashSet<string> targetPkgABs = new HashSet<string>();
            for (int j = 0; j < m; j++)
            {
                var abName = pkg.ABs[j];
                if (filterPkgAbs.Add(abName))
                {
                    targetPkgABs.Add(abName);
                }
                else
                {
                    remainAbSB.Append(pkg.PkgName + ":" + abName + "\n");

                }
            }

            // The array is replaced only when something was removed; the new order follows HashSet
            // enumeration.
            if (targetPkgABs.Count < m)
                pkg.ABs = targetPkgABs.ToArray();
        }

        string remainFilePath = Application.dataPath + "/../ResPkgConfig.txt";
        string remainString = string.Empty;
        if (File.Exists(remainFilePath))
            remainString = File.ReadAllText(remainFilePath);

        remainString += remainAbSB.ToString();
        File.WriteAllText(remainFilePath, remainString);
    }

    /// <summary>
    /// 分包的资源中需要排除掉基础包中源材料部分，比如包含了shader的prefab。这样资源代码真正调用资源时的依赖关系才是正确的
    /// </summary>
    public void ExpectResNamesFromBasePkg(HashSet<string> remainResNames)
    {
        List<string> resNames;
        foreach (var temp in ResPkgs)
        {
            if (temp.PkgName == BasePkgName)
                continue;
            resNames = temp.ResNames.ToList();
            foreach (var temp2 in remainResNames)
            {
                if (resNames.Contains(temp2))
                {
                    resNames.Remove(temp2);
                }
            }
            temp.ResNames = resNames.ToArray();
        }

        string basePkgRestAbPath = Application.dataPath + "/../ResPkgConfig.txt";
        string basePkgstrin = string.Empty;
        if (File.Exists(basePkgRestAbPath))
            basePkgstrin = File.ReadAllText(basePkgRestAbPath);

        StringBuilder sb2 = new StringBuilder("\n分包被基础包依赖关系排除的项：");
        foreach (var temp in remainResNames)
        {
            sb2.Append(temp + "   ");
        }
        basePkgstrin += sb2.ToString();
        File.WriteAllText(basePkgRestAbPath, sb2.ToString());
    }

    /// <summary>
    /// 获取指定资源名及其依赖ab名，并将其添加到set集合
    /// </summary>
    /// <param name="resName"></param>
    /// <param name="set"></param>
    private static void GetBundleByResName(IBundleManifest manifest, NameMap nameMap, string resName, HashSet<string> set, HashSet<string> exclusive = null, HashSet<string> exclusiveRes = null)
    {
        string bundleName, rawAssetPath;
        nameMap.GetInfo(resName, out bundleName, out rawAssetPath);
        if (string.IsNullOrEmpty(bundleName))
        {
            UnityEngine.Debug.LogWarningFormat("资源不存在:{0}", resName);
            return;
        }

        if (exclusive != null && exclusive.Contains(bundleName))
        {
            if (exclusiveRes != null)
                exclusiveRes.Add(resName);

            return;
        }

        // A bundle already in the set returns early, since its dependencies were added when it
        // first went in.
        if (!set.Add(bundleName))
            return;

        foreach (var depend in manifest.GetAllDependencies(bundleName))
        {
            if (exclusive != null && exclusive.Contains(depend))
            {
                continue;
            }
            set.Add(depend);
        }
    }
}
