/*
 * Keeps the serialized list of asset bundles, each with its hash and dependency names, and answers
 * bundle-graph queries from an in-memory index. OnEnable builds m_allBundlesDict from AllBunldes,
 * and every lookup reads that index. The two transitive queries share one HashSet: each call
 * clears it, fills it and returns a copy.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using SymeVo;

public class BundleManifest : ScriptableObject, IBundleManifest
{
    public const string AssetPath = "Assets/BundleManifest.asset";

    Dictionary<string, ABInfo> m_allBundlesDict = new Dictionary<string, ABInfo>();

    [SerializeField]
    public ABInfo[] AllBunldes;

    void OnEnable()
    {
        if (AllBunldes == null)
        {
            AllBunldes = new ABInfo[0];
        }
        foreach (var bundleInfo in AllBunldes)
        {
            // Dictionary.Add throws on a repeated BundleName, so the serialized list must hold
            // each bundle only once.
            m_allBundlesDict.Add(bundleInfo.BundleName, bundleInfo);
        }
    }

    public string[] GetAllAssetBundles()
    {
        return AllBunldes.Select(b => b.BundleName).ToArray();
    }

    public void InitAllBundle(Dictionary<string, AssetDepot.Bundle> m_allBundles, AssetDepot depot)
    {
        foreach (var bundleInfo in AllBunldes)
        {
            var bundle = new AssetDepot.Bundle(bundleInfo.BundleName, depot);
            // Add throws if the caller's dictionary already holds this bundle name.
            m_allBundles.Add(bundleInfo.BundleName, bundle);
        }
    }

    public string[] GetAllDependencies(string assetBundleName)
    {
        // Clearing first keeps names from earlier calls out of the result, and ToArray hands the
        // caller its own copy of the shared set.
        dependencies.Clear();
        ABInfo bundle;
        if (m_allBundlesDict.TryGetValue(assetBundleName, out bundle))
        {
            DepthFirstGetDependencies(bundle, dependencies);
        }

        return dependencies.ToArray();
    }

    public List<string> GetAllDependenciesList(string assetBundleName)
    {
        dependencies.Clear();
        ABInfo bundle;
        if (m_allBundlesDict.TryGetValue(assetBundleName, out bundle))
        {
            DepthFirstGetDependencies(bundle, dependencies);
        }

        return dependencies.ToList();
    }

    /// <summary>
    /// Adds every name reachable from bundle and recurses only on names not yet in the set, which
    /// stops cycles. Example: A needs B, and B needs C and A; for A the set ends as B, C and A
    /// itself. A dependency name missing from the index throws KeyNotFoundException.
    /// </summary>
    void DepthFirstGetDependencies(ABInfo bundle, HashSet<string> dependencies)
    {
        foreach (var depName in bundle.Dependencies)
        {
            var dep = m_allBundlesDict[depName];
            if (dependencies.Add(depName))
            {
                DepthFirstGetDependencies(dep, dependencies);
            }
        }
    }

    HashSet<string> dependencies = new HashSet<string>();
    [System.Serializable]
    public class ABInfo
    {
        public string BundleName;
        public string Hash;
        public string[] Dependencies;
        private Hash128? m_hash;

        /// <summary>
        /// Parses Hash on the first call and reuses the cached value after that.
        /// </summary>
        public Hash128 GetHash()
        {
            if (m_hash == null)
            {
                m_hash = Hash128.Parse(Hash);
            }
            return m_hash.Value;
        }
    }

    public Hash128 GetAssetBundleHash(string assetBundleName)
    {
        ABInfo bundle;
        if (!m_allBundlesDict.TryGetValue(assetBundleName, out bundle))
        {
            // An unknown name gets default(Hash128) instead of an exception.
            return default(Hash128);
        }
        return bundle.GetHash();
    }

    public string[] GetDirectDependencies(string assetBundleName)
    {
        ABInfo bundle;
        if (!m_allBundlesDict.TryGetValue(assetBundleName, out bundle))
        {
            return new string[0];
        }
        // This is the entry's own array, not a copy, so writing into it changes the manifest.
        return bundle.Dependencies;
    }
}
