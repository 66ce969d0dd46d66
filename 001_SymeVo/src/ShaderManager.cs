/*
 * Loads every shader in the "allShader" asset in one asynchronous load and caches them by name in
 * a static dictionary. Until Init's load finishes, or for names not in that asset, Find logs a
 * warning and falls back to Shader.Find.
 */
using System.Collections.Generic;
using UnityEngine;
using SymeVo;

public static class ShaderManager
{

    /// <summary>
    /// This RefSet is the one the shader load is made under; this class never releases it.
    /// </summary>
    static RefSet s_shaderRefSet = new RefSet();

    static Dictionary<string, Shader> s_allShader = new Dictionary<string, Shader>();

    //加载所有的shader,因为shader是随机使用的,使用前统一加载
    //为避免第一次直接加载所有造成的卡顿(大约卡100ms),可考虑分帧处理
    //异常问题, --- // [UnityEngine.GL]:IsError: 1282, shaderLab error: error CS0579: Duplicate 'LightMode' tag
    //[PS Import Setting] Project Setting -> Texture Streaming - > Disabled

    internal static void Init(System.Action onCompleted)
    {
        Debugger.Log("------ShaderManager.Init ----");
        AssetDepot.LoadAssetAsync("allShader", s_shaderRefSet, (l) =>
        {
            // Clearing first makes a repeated Init replace the cache. For a duplicate name, the
            // first shader is kept and an error is logged.
            s_allShader.Clear();
            foreach (var obj in l.AllAsset)
            {
                if (!s_allShader.ContainsKey(obj.name))
                {
                    s_allShader.Add(obj.name, (Shader)obj);
                }
                else
                {
                    Debugger.LogError("duplicate shaders '{0}'", obj.name);
                }
            }
            Debugger.Log("------ShaderManager.Load Finish ----");

            if (onCompleted != null)
            {
                onCompleted();
            }
        }, true, AsyncAssetType.Others);
    }

    public static Shader Find(string shaderName)
    {
        Shader findShader;
        if (s_allShader.TryGetValue(shaderName, out findShader))
        {
            return findShader;
        }
        Debugger.LogWarning("Can not found shader '{0}' in cache", shaderName);
        return Shader.Find(shaderName);
    }
}
