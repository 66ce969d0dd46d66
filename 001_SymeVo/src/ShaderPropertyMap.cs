using UnityEngine;

/// <summary>
/// Shader property ids, looked up once so the effects don't hash names every frame.
/// </summary>
public static class ShaderPropertyMap
{
    public static readonly int _MainTex_ST = Shader.PropertyToID("_MainTex_ST");
    public static readonly int _TintColor = Shader.PropertyToID("_TintColor");
}
