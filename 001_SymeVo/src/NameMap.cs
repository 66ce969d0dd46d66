/*
 * Maps a load name to the bundle name and load path it is stored under, using CRC64 values of
 * names as dictionary keys. SetData stores the serialized tables. Init must then be called with
 * the active variants to build m_nameDict from plain and variant-resolved names, and
 * m_bundleVariantMap from the variant bundles. GetInfo hashes the load name, finds its entry and
 * passes the bundle name through GetCorrectBundleName, which swaps in the variant bundle chosen at
 * Init.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class NameMap : ScriptableObject
{
    public const string AssetPath = "Assets/ArtEdit/AllResources/AssetDepot/Resources/NameMap.asset";

    [SerializeField]
    private LoadNameInfo[] m_names;
    [SerializeField]
    private VariantLoadNameInfo[] m_variantPaths;
    [SerializeField]
    private VariantBundleInfo[] m_variantBundles;

    /// <summary>
    /// Returns null after Init has run with clearNames set.
    /// </summary>
    public LoadNameInfo[] Names
    {
        get {
            return m_names;
        }
    }

    Dictionary<ulong, LoadNameInfo> m_nameDict = new Dictionary<ulong, LoadNameInfo>();
    Dictionary<ulong, string> m_bundleVariantMap = new Dictionary<ulong, string>();

    [Serializable]
    public class LoadNameInfo
    {
        public string LoadName;
        public ulong LoadNameCRC;
        public string BundleName;
        public string LoadPath;
    }
    [Serializable]
    public class VariantLoadNameInfo
    {
        public string LoadName;
        public ulong LoadNameCRC;
        public string BundleName;
        public List<VariantLoadPath> VariantLoadPaths = new List<VariantLoadPath>();

        /// <summary>
        /// Picks the single VariantLoadPath whose Variant appears in variant and builds a
        /// LoadNameInfo from it. Example: with paths for hd and sd, the variants {hd, cn} pick hd,
        /// {hd, sd} match both and throw as ambiguous, and {cn} matches none and throws.
        /// </summary>
        public LoadNameInfo GetNameInfo(string[] variant)
        {
            if (variant == null){
                throw new ArgumentNullException("variant");
            }
            if (variant.Length == 0){
                throw new ArgumentException("variant is empty");
            }
            if (VariantLoadPaths == null){
                throw new InvalidOperationException();
            }

            var infos = VariantLoadPaths.Where(p =>
            {
                // A path with a null Variant never matches, because FirstOrDefault's null result
                // reads as not found.
                return variant.FirstOrDefault(e => e == p.Variant) != null;
            }).ToList();

            if(infos.Count == 0)
            {
                throw new ArgumentException(string.Format("Can not find asset'{0}' with variant '{1}'", LoadName, string.Join(",", variant)), "variant");
            }

            if(infos.Count > 1)
            {
                throw new ArgumentException(string.Format("Asset'{0}' with ambiguous variant '{1}' ", LoadName, string.Join(",", variant)), "variant");
            }

            var loadPathInfo = infos.First();

            LoadNameInfo loadNameInfo = new LoadNameInfo();
            loadNameInfo.LoadName = LoadName;
            // This CRC comes from LoadName through GetCRC64I, not from the stored LoadNameCRC.
            loadNameInfo.LoadNameCRC = CRC64.GetCRC64I(LoadName);
            loadNameInfo.BundleName = BundleName;
            loadNameInfo.LoadPath = loadPathInfo.LoadPath;
            return loadNameInfo;
        }
    }

    [Serializable]
    public class VariantLoadPath
    {
        public string Variant;
        public string LoadPath;
    }

    [Serializable]
    public class VariantBundleInfo
    {
        public string BundleName;
        public List<string> Variants = new List<string>();

        /// <summary>
        /// Requires exactly one active variant to be in this bundle's Variants. It then maps the
        /// CRC64 of the bare bundle name and of each "name.variant" to the chosen "name.variant".
        /// Example: BundleName ui, Variants {hd, sd} and active {sd} make ui, ui.hd and ui.sd all
        /// map to ui.sd.
        /// </summary>
        public void AddTo(Dictionary<ulong, string> map,string[] vs)
        {
            var r = vs.Intersect(Variants).ToList();

            if (r.Count != 1)
            {
                throw new ArgumentException(string.Format("Bundle '{0}' with ambiguous variant'{1}'",BundleName,string.Join(",",vs)),"variants");
            }

            string correctName = string.Format("{0}.{1}", BundleName, r.First());

            // Add throws if another VariantBundleInfo has already put the same key into the map.
            map.Add(CRC64.GetCRC64(BundleName), correctName);
            foreach (var v in Variants)
            {
                map.Add(CRC64.GetCRC64(string.Format("{0}.{1}", BundleName, v)), correctName);
            }
        }
    }

    public void Init(string[] variants, bool clearNames)
    {
        if(m_names == null)
        {
            m_names = new LoadNameInfo[0];
        }
        // When plain names share a CRC, the first entry is kept and the clash is reported instead
        // of thrown.
        m_nameDict.Clear();
        foreach (var nameInfo in m_names)
        {
            LoadNameInfo old;
            if (!m_nameDict.TryGetValue(nameInfo.LoadNameCRC, out old))
            {
                m_nameDict.Add(nameInfo.LoadNameCRC, nameInfo);
            }
            else
            {
                PelnoLor.UGUtil.AddNameMapInitError(old.LoadNameCRC, old.LoadName);
            }
        }

        if(m_variantPaths == null)
        {
            m_variantPaths = new VariantLoadNameInfo[0];
        }

        foreach (var v in m_variantPaths)
        {
            // A variant name whose CRC is already present makes Add throw, unlike plain names.
            // GetNameInfo also throws unless the variants pick exactly one path.
            m_nameDict.Add(v.LoadNameCRC, v.GetNameInfo(variants));
        }

        if(m_variantBundles == null)
        {
            m_variantBundles = new VariantBundleInfo[0];
        }
        m_bundleVariantMap.Clear();
        foreach (var info in m_variantBundles)
        {
            info.AddTo(m_bundleVariantMap, variants);
        }

        // Entries already copied into m_nameDict stay usable, and only the serialized array is
        // dropped.
        if (clearNames)
        {
            m_names = null;
        }
    }

    public void SetData(LoadNameInfo[] infos, VariantLoadNameInfo[] variantPathInfo, VariantBundleInfo[] variantBundles)
    {
        // The dictionaries are rebuilt only by Init, so lookups keep using the old data until Init
        // runs again.
        m_names = infos;
        m_variantPaths = variantPathInfo;
        m_variantBundles = variantBundles;
    }

    public void GetInfo(string loadName, out string bundleName, out string loadPath)
    {
        LoadNameInfo nameInfo;
        if (m_nameDict.TryGetValue(CRC64.GetCRC64I(loadName), out nameInfo))
        {
            bundleName = GetCorrectBundleName(nameInfo.BundleName);
            loadPath = nameInfo.LoadPath;
        }
        else
        {
            // A missing name yields empty strings and an error log, not an exception.
            bundleName = string.Empty;
            loadPath = string.Empty;
            Debugger.LogError("can not find '{0}' in nameMap",loadName);
        }
    }

    public string GetCorrectBundleName(string bundleName)
    {
        string correctName;
        // Bundle names are hashed with GetCRC64, while load names use GetCRC64I. A name with no
        // variant entry is returned unchanged.
        if (m_bundleVariantMap.TryGetValue(CRC64.GetCRC64(bundleName), out correctName))
        {
            return correctName;
        }
        return bundleName;
    }
}
