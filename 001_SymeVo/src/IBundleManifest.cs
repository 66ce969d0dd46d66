using System.Collections.Generic;
using SymeVo;

/// <summary>
/// The bundle list and dependency graph that the asset depot and the resource packages work from.
/// </summary>
public interface IBundleManifest
{
    void InitAllBundle(Dictionary<string, AssetDepot.Bundle> m_allBundles, AssetDepot depot);

    string[] GetAllAssetBundles();

    string[] GetDirectDependencies(string assetBundleName);

    string[] GetAllDependencies(string assetBundleName);

    List<string> GetAllDependenciesList(string assetBundleName);
}
