/*
 * Tests of the asset-loading code. Each test calls StartDepot first: it resets the player loop and
 * writes a temporary folder of JSON bundles, a manifest in which heroes and villains depend on
 * shared, a name map from load names to bundles, and one asset per bundle. It also registers a
 * Hero prefab and loads the manifest by running frames. The tests then request assets and step
 * PlayerLoop frame by frame. They check callback order, reference holding until destroyed
 * instances are swept, the per-frame time budget, two instance pools, and NameMap's choice of
 * bundle variants.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading;
using SymeVo;
using UnityEngine;
using Xunit;

public class AssetTests
{
    /// <summary>
    /// Each bundle is a file named after the bundle, holding JSON of the form {"assets":[...]} with
    /// one object per asset.
    /// </summary>
    static void WriteBundle(string folder, string bundleName, params object[] assets)
    {
        File.WriteAllText(Path.Combine(folder, bundleName), JsonSerializer.Serialize(new { assets }));
    }

    static object Entry(string loadName, string bundle)
    {
        // The entry carries the CRC64 of its load name, computed with the game's own
        // CRC64.GetCRC64I; LoadPath just repeats the name.
        return new { LoadName = loadName, LoadNameCRC = CRC64.GetCRC64I(loadName), BundleName = bundle, LoadPath = loadName };
    }

    static object Info(string bundle, params string[] dependencies)
    {
        // Hash stays empty; dependencies are bundle names, so heroes and villains each point at
        // shared.
        return new { BundleName = bundle, Hash = "", Dependencies = dependencies };
    }

    /// <summary>
    /// A fresh world with the bundles of a small game (heroes and villains depend on shared), a
    /// registered Hero prefab, and a ResourcesManager that has loaded the manifest from them.
    /// </summary>
    static ResourcesManager StartDepot()
    {
        PlayerLoop.Reset();
        // A GUID-named folder under the temp path gives every test its own bundles, so no test
        // reads files another one wrote.
        string root = Path.Combine(Path.GetTempPath(), "assets-" + Guid.NewGuid().ToString("N"));
        string bundles = Path.Combine(root, "AllResources");
        Directory.CreateDirectory(bundles);
        Application.persistentDataPath = root;
        // The manifest sits in a bundle named like the folder, AllResources; shared lists no
        // dependencies of its own.
        WriteBundle(bundles, "AllResources", new { name = "BundleManifest", type = "BundleManifest",
            data = new { AllBunldes = new[] { Info("heroes", "shared"), Info("villains", "shared"), Info("shared") } } });
        WriteBundle(bundles, "namemap", new { name = "NameMap", type = "NameMap",
            data = new { m_names = new[] { Entry("Hero", "heroes"), Entry("Villain", "villains"), Entry("Icon", "shared") } } });
        WriteBundle(bundles, "heroes", new { name = "Hero", type = "GameObject" });
        WriteBundle(bundles, "villains", new { name = "Villain", type = "GameObject" });
        WriteBundle(bundles, "shared", new { name = "Icon", type = "Texture2D", width = 8, height = 4 });

        GameObject hero = new GameObject("Hero");
        new GameObject("Weapon").transform.SetParent(hero.transform, false);
        // The heroes bundle names only Hero, yet the first test finds a Weapon child on the loaded
        // asset, which comes from this registered prefab.
        Resources.Register("Hero", hero);

        GameObject host = new GameObject("ResourcesManager");
        host.AddComponent<TimeSliceManager>();
        ResourcesManager manager = host.AddComponent<ResourcesManager>();
        manager.SetMaxLoadingTimePreFrame(50);
        // Both arguments name the same folder, once as a file URL and once as a plain path, each
        // ending in a slash.
        manager.LoadMainfest("file://" + bundles + "/", bundles + "/");
        // Five frames of 0.02 s; the assertion below needs the manifest's start-up step to have
        // reached 1.
        PlayerLoop.RunFrames(5, 0.02f);
        Assert.Equal(1f, StartUpProcess.Instance.GetProcessByID(StartUpProcess.FUNC_PROC_ID.LoadMainfest));
        return manager;
    }

    [Fact]
    public void ManifestLoadsAndPrefabsComeFromTheirBundlesAfterTheirDependencies()
    {
        ResourcesManager manager = StartDepot();
        List<UnityEngine.Object> loaded = new List<UnityEngine.Object>();
        UnityEngine.Object iconAtCallback = null;
        RefSet refs = new RefSet();
        manager.StartLoadResource("Hero", refs, (l, data) =>
        {
            loaded.Add(l.Asset);
            iconAtCallback = AssetDepot.LoadAsset("Icon", new RefSet());
        });
        // The object array {7} is handed along with the request; this callback ignores it.
        manager.StartLoadResource("Villain", refs, (l, data) => loaded.Add(l.Asset), new object[] { 7 });
        manager.StartLoadResource("Nobody", refs, (l, data) => loaded.Add(l.Asset));
        // The unknown name fails at once, through the depot's empty loader.
        Assert.Single(loaded);
        Assert.Null(loaded[0]);

        // loaded[0] is Nobody's null, so Hero and Villain land at indexes 1 and 2, in the order
        // they were requested.
        PlayerLoop.RunFrames(10, 0.02f);
        Assert.Equal(3, loaded.Count);
        GameObject hero = Assert.IsType<GameObject>(loaded[1]);
        Assert.Equal("Hero", hero.name);
        Assert.NotNull(hero.transform.Find("Weapon"));
        Assert.Equal("Villain", Assert.IsType<GameObject>(loaded[2]).name);
        // The icon was fetched at once inside Hero's callback, so shared, Hero's dependency, was
        // already loaded by then; width 8 is the value written into the shared bundle.
        Texture2D icon = Assert.IsType<Texture2D>(iconAtCallback);
        Assert.Equal(8, icon.width);
    }

    [Fact]
    public void InstancesHoldTheirBundleUntilTheyAreDestroyedAndSwept()
    {
        ResourcesManager manager = StartDepot();
        List<GameObject> instances = new List<GameObject>();
        GameObject hidden = new GameObject("hidden");
        hidden.SetActive(false);
        // One instance has no parent, and the other goes under an inactive object, so it never
        // becomes active.
        GameObjectInstanceLoader.LoadGameObjectInstance("Hero", null, true, go => instances.Add(go));
        GameObjectInstanceLoader.LoadGameObjectInstance("Hero", hidden.transform, true, go => instances.Add(go));
        PlayerLoop.RunFrames(10, 0.02f);
        Assert.Equal(2, instances.Count);
        GameObject prefab = null;
        RefSet mine = new RefSet();
        manager.StartLoadResource("Hero", mine, (l, data) => prefab = (GameObject)l.Asset);
        PlayerLoop.RunFrames(5, 0.02f);
        // The test's own reference is released at once, so the two instances are left as the
        // prefab's only holders.
        mine.ReleaseRef();
        Assert.NotNull(prefab);

        // The active instance lets go in its OnDestroy; the bundle stays for the other one.
        UnityEngine.Object.Destroy(instances[0]);
        PlayerLoop.RunFrames(10, 0.02f);
        // Assert.True on a UnityEngine.Object uses its bool conversion, which stays true until the
        // object is destroyed.
        Assert.True(prefab);

        // The instance that never woke has no OnDestroy: the 5 s sweep of AssetNode releases it,
        // then the bundle is unloaded and its objects with it.
        UnityEngine.Object.Destroy(hidden);
        PlayerLoop.RunFrames(10, 0.02f);
        Assert.True(prefab);
        // 60 frames of 0.1 s add 6 s of game time, more than the 5 s sweep needs.
        PlayerLoop.RunFrames(60, 0.1f);
        Assert.False(prefab);
    }

    [Fact]
    public void TaskQueueStopsWhenTheFrameBudgetIsSpentAndGoesOnNextFrame()
    {
        ResourcesManager manager = StartDepot();
        // With a 5 ms budget and each callback sleeping 8 ms, one callback uses up a frame's
        // budget, so the three callbacks must come in strictly increasing frames.
        manager.SetMaxLoadingTimePreFrame(5);
        List<int> frames = new List<int>();
        for (int i = 0; i < 3; i++)
        {
            manager.StartLoadResource("Hero", new RefSet(), (l, data) =>
            {
                frames.Add(Time.frameCount);
                Thread.Sleep(8);
            });
        }
        PlayerLoop.RunFrames(10, 0.02f);
        Assert.Equal(3, frames.Count);
        Assert.True(frames[0] < frames[1] && frames[1] < frames[2], string.Join(",", frames));
    }

    [Fact]
    public void LRUGoCacheReusesInstancesAndReduceReleasesUnusedOnes()
    {
        StartDepot();
        LRUGoCache cache = new LRUGoCache("pool", 0);
        Transform parent = new GameObject("parent").transform;
        GameObject first = null;
        cache.GetGameObject("Hero", go => first = go, parent, false);
        PlayerLoop.RunFrames(10, 0.02f);
        Assert.Same(parent, first.transform.parent);

        // Recycling only deactivates the object and keeps it in the cache, so the next request for
        // Hero returns that same object, active again, without running any frames.
        cache.RecycleGameObject(first);
        Assert.False(first.activeInHierarchy);
        GameObject second = null;
        cache.GetGameObject("Hero", go => second = go, parent, false);
        Assert.Same(first, second);
        Assert.True(second.activeInHierarchy);

        cache.RecycleGameObject(second);
        // Reduce drops the unused recycled instance; two frames let the destruction happen, after
        // which second converts to false.
        cache.Reduce();
        PlayerLoop.RunFrames(2, 0.02f);
        Assert.False(second);
    }

    [Fact]
    public void PreLoadManagerPoolsInstancesThatDestroyCallBackHandsBack()
    {
        StartDepot();
        PreLoadManager pool = Singleton<PreLoadManager>.Instance;
        // The pool is a singleton shared by all tests, so it is cleared before use and again at
        // the end.
        pool.ClearData();
        GameObject first = null;
        pool.CreateResInstance("Hero", (go, param) => first = go, null);
        PlayerLoop.RunFrames(10, 0.02f);
        DestroyCallBack back = first.GetComponent<DestroyCallBack>();
        Assert.Equal("Hero", back.Key);
        // A 0.5 s timeout within 30 frames of 0.02 s (0.6 s) passes, and the instance is
        // deactivated and kept in the pool under its key Hero, so the next request returns it.
        back.TimeOut = 0.5f;
        back.BeginNow();
        PlayerLoop.RunFrames(30, 0.02f);
        Assert.False(first.activeSelf);

        GameObject second = null;
        pool.CreateResInstance("Hero", (go, param) => second = go, null);
        Assert.Same(first, second);
        pool.ClearData();
    }

    [Fact]
    public void NameMapResolvesBundleVariantsAndRejectsAmbiguousOnes()
    {
        NameMap map = ScriptableObject.CreateInstance<NameMap>();
        NameMap.VariantBundleInfo ui = new NameMap.VariantBundleInfo { BundleName = "ui" };
        ui.Variants.AddRange(new[] { "low", "normal" });
        map.SetData(new NameMap.LoadNameInfo[0], null, new[] { ui });
        // With normal and en active, ui and even ui.low resolve to ui.normal, and a bundle without
        // variants, such as heroes, keeps its name.
        map.Init(new[] { "normal", "en" }, false);
        Assert.Equal("ui.normal", map.GetCorrectBundleName("ui"));
        Assert.Equal("ui.normal", map.GetCorrectBundleName("ui.low"));
        Assert.Equal("heroes", map.GetCorrectBundleName("heroes"));
        // Activating both low and normal gives ui two matching variants, so Init throws
        // ArgumentException.
        Assert.Throws<ArgumentException>(() => map.Init(new[] { "low", "normal" }, false));
    }
}
