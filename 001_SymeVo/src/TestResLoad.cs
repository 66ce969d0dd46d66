/*
 * Asset-loading test panel. Start loads a manifest bundle and initialises AssetDepot with it, and
 * Update calls AssetDepot.Update each frame and shows the loaded bundle count. UI handlers request
 * an asset a chosen number of times, optionally instantiating each result, and release everything
 * through one shared RefSet.
 */
using UnityEngine;
using SymeVo;
using System.Collections.Generic;
using System.Collections;
using LuaInterface;
using UnityEngine.Networking;

public class TestResLoad : MonoBehaviour
{
    [SerializeField]
    private UnityEngine.UI.Text m_abCount;
    [SerializeField]
    private UnityEngine.UI.InputField m_assetName;
    [SerializeField]
    private UnityEngine.UI.InputField m_assetCount;
    [SerializeField]
    private UnityEngine.UI.Text m_msg;
    private RefSet m_refSet = new RefSet();
    private List<GameObject> m_loadedGameObjects = new List<GameObject>();

    IEnumerator Start()
    {
        // DontDestroyOnLoad keeps this panel, and with it the per-frame AssetDepot.Update call,
        // alive across scene loads.
        DontDestroyOnLoad(this);

        string tempPath = Application.dataPath + "/Raw/IOS/AllResources/AllResources";
        Debugger.Log("cur Path is " + tempPath);
        AssetBundle ab = AssetBundle.LoadFromFile(tempPath);
        // Start runs as a coroutine so it can wait for InitDepot. Only afterwards is the bundle
        // unloaded with false, which frees the bundle but keeps assets already loaded from it,
        // such as the manifest.
        yield return AssetDepot.Instance.InitDepot(ab.LoadAsset("BundleManifest") as BundleManifest, new string[] { "normal" });
        ab.Unload(false);
    }

    private void OnLogMsg(string condition, string stackTrace, LogType type)
    {
        this.m_msg.text = stackTrace;
    }

    private void LoadFinish(AsyncAssetloader loader)
    {
        GameObject go = loader.Asset as GameObject;
        // Unity's bool conversion is false for null or destroyed objects, so an asset that is not
        // a GameObject is skipped.
        if (go)
        {
            m_loadedGameObjects.Add((GameObject)GameObject.Instantiate(go));
        }
    }

    void Update()
    {
        AssetDepot.Instance.Update();
        this.m_abCount.text = AssetDepot.LoadedBundleCount.ToString();
    }

    public void Load()
    {
        int assetCount;
        // A non-numeric count such as "abc" falls back to 1 and writes 1 back into the field. A
        // zero or negative number makes the loop run no times.
        if (!int.TryParse(this.m_assetCount.text, out assetCount))
        {
            assetCount = 1;
            this.m_assetCount.text = assetCount.ToString();
        }

        for (int i = 0; i < assetCount; i++)
        {
            // All requests are registered with the same m_refSet, which Unload releases in a
            // single ReleaseRef call.
            AssetDepot.LoadAssetAsync(this.m_assetName.text, m_refSet, null);
        }
    }

    public void LoadAndInstantiate()
    {
        int assetCount;
        if (!int.TryParse(this.m_assetCount.text, out assetCount))
        {
            assetCount = 1;
            this.m_assetCount.text = assetCount.ToString();
        }

        for (int i = 0; i < assetCount; i++)
        {
            AssetDepot.LoadAssetAsync(this.m_assetName.text, m_refSet, LoadFinish);
        }
    }

    public void Unload()
    {
        foreach (GameObject go in m_loadedGameObjects)
        {
            // Instances are destroyed before the RefSet is released.
            GameObject.Destroy(go);
        }
        m_loadedGameObjects.Clear();
        m_refSet.ReleaseRef();
    }

    public void RandomLoad1000()
    {
    }

    public void OnMaxLoadingABCount(UnityEngine.UI.InputField input)
    {
        string content = input.text;
        int cur = 0;

        // Only values above 1 are accepted. Input of "1" or "x" is rejected, and the field is
        // reset to the current MaxCount.
        if (int.TryParse(content, out cur) && cur > 1)
        {
            AsyncBundleLoader.MaxCount = cur;
        }
        else
        {
            input.text = AsyncBundleLoader.MaxCount.ToString();
        }
    }
}
