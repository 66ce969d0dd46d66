/*
 * Checks the effect components by building a GameObject per test, setting public fields and
 * stepping PlayerLoop with fixed frame times, so each expected value is a sum of those steps.
 * Every test calls PlayerLoop.Reset first so that state from an earlier test does not carry over.
 * Texture offsets are read from the renderer's property block, and transforms, camera matrices and
 * particle state are read straight from the objects.
 */
using UnityEngine;
using Xunit;

public class EffectsTests
{
    /// <summary>
    /// Reads _MainTex_ST from the renderer's property block, not the material; the (2, 3) tiling
    /// the first test sets on the material shows up here too, so the animation writes tiling and
    /// offset together.
    /// </summary>
    static Vector4 MainTexST(Renderer renderer)
    {
        MaterialPropertyBlock block = new MaterialPropertyBlock();
        renderer.GetPropertyBlock(block);
        return block.GetVector(ShaderPropertyMap._MainTex_ST);
    }

    [Fact]
    public void UVAnimScrollsMainTextureOffsetToItsEnd()
    {
        PlayerLoop.Reset();
        GameObject go = new GameObject("fx");
        MeshRenderer renderer = go.AddComponent<MeshRenderer>();
        renderer.sharedMaterial = new Material(Shader.Find("Particles/Additive"));
        renderer.sharedMaterial.SetVector("_MainTex_ST", new Vector4(2f, 3f, 0f, 0f));
        FX_UVAnim anim = go.AddComponent<FX_UVAnim>();
        anim.UVOffsetStart = new Vector2(0f, 0f);
        anim.UVOffsetEnd = new Vector2(1f, 0.5f);
        anim.UVMoveDir = new Vector2(1f, 0.5f);

        // Five 0.1 s frames move the offset 0.5 along UVMoveDir (1, 0.5), giving (0.5, 0.25).
        // Twenty more would reach (2.5, 1.25), but the offset stops at UVOffsetEnd.
        PlayerLoop.RunFrames(5, 0.1f);
        Vector4 st = MainTexST(renderer);
        Assert.Equal(new Vector4(2f, 3f, 0.5f, 0.25f), st);

        PlayerLoop.RunFrames(20, 0.1f);
        Assert.Equal(new Vector4(2f, 3f, 1f, 0.5f), MainTexST(renderer));
    }

    [Fact]
    public void UVAnimLoopRestartsFromTheStartOffset()
    {
        PlayerLoop.Reset();
        GameObject go = new GameObject("fx");
        MeshRenderer renderer = go.AddComponent<MeshRenderer>();
        renderer.sharedMaterial = new Material(Shader.Find("Particles/Additive"));
        FX_UVAnim anim = go.AddComponent<FX_UVAnim>();
        anim.UVOffsetEnd = new Vector2(0.25f, 0f);
        anim.UVMoveDir = new Vector2(1f, 0f);
        anim.Loop = true;

        // Start sets the start offset in frame 1's Start, then frame 1's Update moves it to 0.1, frame 3 passes the
        // end and is clamped to it, and frame 4 restarts.
        PlayerLoop.RunFrames(3, 0.1f);
        Assert.Equal(0.25f, MainTexST(renderer).z);
        PlayerLoop.RunFrames(1, 0.1f);
        // With Loop set, the frame after the clamp goes back to UVOffsetStart, which this test
        // never sets.
        Assert.Equal(0f, MainTexST(renderer).z);
    }

    [Fact]
    public void TweenAniScaleGrowsHoldsAndSettles()
    {
        PlayerLoop.Reset();
        GameObject go = new GameObject("pop");
        TweenAniScale tween = go.AddComponent<TweenAniScale>();
        tween.T = 0.1f;
        tween.T1 = 0.2f;
        tween.TKeep = 0.1f;
        tween.T2 = 0.2f;
        tween.Ssize1 = 1.5f;
        tween.Ssize2 = 0.5f;

        // Wait 0.1 s (2 frames), then grow: after one more 0.05 s frame a quarter of the way to 1.5.
        PlayerLoop.RunFrames(3, 0.05f);
        Assert.Equal(1.125f, go.transform.localScale.x, 4);
        // The sequence lasts T + T1 + TKeep + T2 = 0.6 s, so forty 0.05 s frames (2 s) run well
        // past it; the exact Equal shows the last step lands on Ssize2 itself.
        PlayerLoop.RunFrames(40, 0.05f);
        Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), go.transform.localScale);
    }

    [Fact]
    public void TweenAniLoopMovesFromItsStartEachTime()
    {
        PlayerLoop.Reset();
        GameObject go = new GameObject("drift");
        // Because the object is inactive, the tween's Awake and OnEnable wait for SetActive(true),
        // which comes after x, time, loop and the start position of 5 are set.
        go.SetActive(false);
        go.transform.localPosition = new Vector3(5f, 0f, 0f);
        TweenAni tween = go.AddComponent<TweenAni>();
        tween.x = 1f;
        tween.time = 0.5f;
        tween.loop = true;
        go.SetActive(true);

        // Each 0.5 s loop moves 1 along x and starts again from 5, so a loop and a half ends at 5.5.
        PlayerLoop.RunFrames(6, 0.125f);
        Assert.Equal(5.5f, go.transform.localPosition.x);
    }

    /// <summary>
    /// Tags the camera MainCamera, the tag Unity's Camera.main looks for.
    /// </summary>
    static Camera MainCamera(Quaternion rotation)
    {
        GameObject go = new GameObject("Main Camera");
        go.tag = "MainCamera";
        go.transform.rotation = rotation;
        return go.AddComponent<Camera>();
    }

    [Fact]
    public void SceneArtParticlesPauseOutOfTheCamerasViewAndPlayInIt()
    {
        PlayerLoop.Reset();
        // Turned 180 degrees about y, the camera looks down -z, away from the waterfall at z = 10;
        // at identity it faces +z, toward it. The test expects PerfTuner to pause and play the
        // particles within one frame of each turn.
        Camera camera = MainCamera(Quaternion.Euler(0f, 180f, 0f));
        GameObject waterfall = new GameObject("waterfall");
        waterfall.transform.SetParent(new GameObject("Arts").transform, false);
        waterfall.transform.position = new Vector3(0f, 0f, 10f);
        ParticleSystem particles = waterfall.AddComponent<ParticleSystem>();
        new GameObject("PerfTuner").AddComponent<PerfTuner>();

        PlayerLoop.RunFrames(1, 0.1f);
        Assert.False(particles.isPlaying);
        camera.transform.rotation = Quaternion.identity;
        PlayerLoop.RunFrames(1, 0.1f);
        Assert.True(particles.isPlaying);
        camera.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        PlayerLoop.RunFrames(1, 0.1f);
        Assert.False(particles.isPlaying);
    }

    [Fact]
    public void EffectShakesTheMainCameraAfterItsTimeUnlessSetStill()
    {
        PlayerLoop.Reset();
        Camera camera = MainCamera(Quaternion.identity);
        Matrix4x4 rest = camera.worldToCameraMatrix;
        GameObject fx = new GameObject("fx_quake");
        fx.AddComponent<EffectShake>().time = 0.25f;

        // Frame 3 (0.3 s) starts the shake, frame 4 moves the camera.
        PlayerLoop.RunFrames(3, 0.1f);
        Assert.Equal(rest, camera.worldToCameraMatrix);
        PlayerLoop.RunFrames(1, 0.1f);
        Assert.NotEqual(rest, camera.worldToCameraMatrix);
        // Five more frames return the camera exactly to its rest matrix once the shake is over.
        PlayerLoop.RunFrames(5, 0.1f);
        Assert.Equal(rest, camera.worldToCameraMatrix);

        // Taken again from a pool, and set still as it comes out.
        fx.SetActive(false);
        // Disabling and enabling again restarts the effect. EffectSetNoShake, called right after,
        // keeps the camera at rest through 0.5 s, which is longer than the 0.25 s delay.
        fx.SetActive(true);
        PerfTuner.EffectSetNoShake(fx, true);
        PlayerLoop.RunFrames(5, 0.1f);
        Assert.Equal(rest, camera.worldToCameraMatrix);
    }
}
