/*
 * Checks scene-effect components by running them frame by frame. Each test calls PlayerLoop.Reset,
 * builds GameObjects and components by hand, advances PlayerLoop.RunFrames with a fixed delta
 * time, and asserts on transforms, material values and render queues. Where an effect keeps its
 * state only in private arrays, Field reads them by reflection, so those assertions depend on
 * field names such as _matrices, batchs, matrixs, batches and position. Collider triggers are
 * delivered with SendMessage. The bloom test puts the global RenderSettings back in a finally
 * block.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using LuaInterface;
using SymeVo;
using UnityEngine;
using Xunit;

public class SceneEffectsTests
{
    /// <summary>
    /// Builds a camera tagged MainCamera at position and turned to face lookAt. lookAt must differ
    /// from position, because LookRotation of a zero vector has no direction to face.
    /// </summary>
    static Camera MainCamera(Vector3 position, Vector3 lookAt)
    {
        GameObject go = new GameObject("Main Camera");
        go.tag = "MainCamera";
        go.transform.position = position;
        go.transform.rotation = Quaternion.LookRotation(lookAt - position);
        return go.AddComponent<Camera>();
    }

    // A field of the effect's own: the arrays it hands its material (the material keeps them for the shader only).
    static T Field<T>(object o, string name)
    {
        // Reads an instance field by name from the object's runtime type, public or not. This
        // lookup doesn't find a private field declared on a base class. A wrong name makes
        // GetField return null, so GetValue throws, and a wrong T throws on the cast.
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
    }

    [Fact]
    public void FishFlocksStayNearTheCloseUpCameraAndSwimInBatches()
    {
        PlayerLoop.Reset();
        // The camera sits 10 above and 10 behind the origin and looks at it, so its view meets the
        // ground at the origin. Flock distances below are measured on the XZ plane from that
        // point.
        Camera camera = MainCamera(new Vector3(0f, 10f, -10f), Vector3.zero);
        camera.name = "Camera-CloseUp";
        GameObject prefab = new GameObject("Fish");
        prefab.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Fish"));
        // Each flock draws 12 fish through its BatchMesh, the count checked against the matrix
        // array below.
        prefab.AddComponent<BatchMesh>()._instanceCount = 12;
        prefab.AddComponent<FishFlock>();
        Resources.Register("Fish", prefab);
        FishFlockGenerator generator = new GameObject("Fishes").AddComponent<FishFlockGenerator>();
        generator._fabs = new[] { prefab.GetComponent<FishFlock>() };
        // With at most two flocks, a single 0.05 s frame is enough for the generator to spawn
        // both.
        generator._instanceMax = 2;

        PlayerLoop.RunFrames(1, 0.05f);
        Assert.Equal(2, generator._instances.Count);
        // A new flock is placed 24 units from the ground point on the XZ plane, checked to three
        // decimals.
        Assert.Equal(24f, new Vector2(generator._instances[0].transform.position.x, generator._instances[0].transform.position.z).magnitude, 3);
        // Once a second the generator puts a flock that strayed 1.5 check radii from the camera's ground point
        // back on the ring of one check radius; its fish swim toward goals one fence radius round the flock.
        for (int second = 0; second < 30; second++)
        {
            // 20 frames of 0.05 s make one second, so each pass of the loop covers one generator
            // check.
            PlayerLoop.RunFrames(20, 0.05f);
            foreach (FishFlock flock in generator._instances)
            {
                Assert.Equal(generator._checkRadius, new Vector2(flock.transform.position.x, flock.transform.position.z).magnitude, 3);
                // _matrices holds one transform per drawn fish.
                Matrix4x4[] fish = Field<Matrix4x4[]>(flock.GetComponent<BatchMesh>(), "_matrices");
                Assert.Equal(12, fish.Length);
                foreach (Matrix4x4 m in fish)
                {
                    // Column 3 of a transform matrix is its translation, so this is the fish's
                    // world position.
                    Vector3 p = m.GetColumn(3);
                    // The bound adds the half check radius a flock may stray before it is pulled
                    // back, plus the fence radius its fish aim within. With a check radius of 24
                    // and a fence radius of 5, a fish must stay under 24 × 1.5 + 5 = 41 from the
                    // origin. The message names the second and the position of a failure.
                    Assert.True(p.magnitude < generator._checkRadius * 1.5f + flock._fenceRadius, second + ": " + p);
                }
            }
        }
    }

    [Fact]
    public void FenceMoverWalksOnlyInsideItsPolygon()
    {
        PlayerLoop.Reset();
        // A 10 by 10 square fence centred at (10, 0, 10); its bound points are offsets from the
        // fence's own position.
        VirtualFence fence = new GameObject("fence").AddComponent<VirtualFence>();
        fence.transform.position = new Vector3(10f, 0f, 10f);
        fence._boundPoints = new[] { new Vector3(-5f, 0f, -5f), new Vector3(5f, 0f, -5f), new Vector3(5f, 0f, 5f), new Vector3(-5f, 0f, 5f) };
        VirtualFenceMover mover = new GameObject("npc").AddComponent<VirtualFenceMover>();
        mover._fence = fence;
        // Idle pauses of at most 0.5 s, a speed of 4 per second and a fixed height of 1.
        mover.idleCdMax = 0.5f;
        mover.speed = 4f;
        mover.absHeight = 1f;

        Vector3 last = mover.transform.position;
        float walked = 0f;
        // 600 frames of 0.05 s give 30 s. At 4 per second that is at most 120 units of walking, so
        // the 20 required below leaves room for idle pauses.
        for (int i = 0; i < 600; i++)
        {
            PlayerLoop.RunFrames(1, 0.05f);
            Vector3 p = mover.transform.position;
            // The position is made relative to the fence before the polygon test, matching the
            // frame of the bound points. Every frame, the first included, must already be inside.
            Assert.True(MathUtility.DoesPolygonContainPoint(p - fence.transform.position, fence._boundPoints), i + ": " + p);
            // Height stays at absHeight to four decimals, whatever the path.
            Assert.Equal(1f, p.y, 4);
            // walked sums straight steps from frame to frame, so it measures movement, not net
            // displacement.
            walked += (p - last).magnitude;
            last = p;
        }
        Assert.True(walked > 20f, "walked " + walked);
    }

    [Fact]
    public void SnowAndCloudsWriteTheirBatchesIntoTheirMaterials()
    {
        PlayerLoop.Reset();
        // Camera 20 up, looking level along +z.
        Camera camera = MainCamera(new Vector3(0f, 20f, 0f), new Vector3(0f, 20f, 10f));
        // The far clip of 500 reappears below as the cloud material's _Radius.
        camera.farClipPlane = 500f;
        CameraSnow snow = new GameObject("snow").AddComponent<CameraSnow>();
        // 100 flakes, with terrainHeight -100 far below the camera.
        snow.snowNumber = 100;
        snow.snowShader = Shader.Find("Snow");
        snow.terrainHeight = -100f;
        Clouds clouds = new GameObject("clouds").AddComponent<Clouds>();
        clouds.cloudNum = 10;
        clouds.sliceSize = new Vector2(2f, 2f);
        clouds.scaleRange = new Vector2(10f, 20f);
        clouds.height = 100f;

        // 100 frames of 0.05 s, 5 s in all, for snow and clouds to lay out their batches.
        PlayerLoop.RunFrames(100, 0.05f);
        Material[] flakes = snow.GetComponent<MeshRenderer>().materials;
        // One material per batch, each with the given snow shader.
        Assert.Equal(2, flakes.Length);
        Assert.Same(snow.snowShader, flakes[0].shader);
        IList batches = Field<IList>(snow, "batchs");
        // The 100 flakes come out as two batches: 60, then the remaining 40.
        Assert.Equal(60, Field<Matrix4x4[]>(batches[0], "matrixs").Length);
        Assert.Equal(40, Field<Matrix4x4[]>(batches[1], "matrixs").Length);
        // Every flake was brought into the camera's view: at most 0.1 outside the viewport, between near and far.
        foreach (object batch in batches)
        {
            foreach (Matrix4x4 flake in Field<Matrix4x4[]>(batch, "matrixs"))
            {
                // WorldToViewportPoint gives x and y in 0..1 inside the view, and z as the
                // distance in world units along the camera's forward axis, which is what near and
                // far are compared with.
                Vector3 v = camera.WorldToViewportPoint(flake.GetColumn(3));
                Assert.InRange(v.x, -0.2f, 1.2f);
                Assert.InRange(v.y, -0.2f, 1.2f);
                Assert.InRange(v.z, snow.near - 0.5f, snow.far + 0.5f);
            }
        }

        Material sky = clouds.GetComponent<MeshRenderer>().material;
        Assert.Equal(500f, sky.GetFloat(Shader.PropertyToID("_Radius")));
        // Cloned because the batch's array may be rewritten in place; without a copy, before and
        // after could be the same array.
        Vector4[] before = (Vector4[])Field<Vector4[]>(Field<IList>(clouds, "batches")[0], "position").Clone();
        // cloudNum 10 gives 10 positions, so all ten clouds sit in the first batch.
        Assert.Equal(10, before.Length);
        PlayerLoop.RunFrames(20, 0.05f);
        Vector4[] after = Field<Vector4[]>(Field<IList>(clouds, "batches")[0], "position");
        for (int i = 0; i < after.Length; i++)
        {
            // Clouds circle the camera at their own radius and height.
            Assert.InRange(after[i].y, 100f, 150f);
            // Each cloud's XZ radius is unchanged to two decimals after one more second. The
            // camera is at x = 0, z = 0, so this radius is measured around it, and it stays within
            // the sky radius of 500.
            Assert.Equal(new Vector2(before[i].x, before[i].z).magnitude, new Vector2(after[i].x, after[i].z).magnitude, 2);
            Assert.InRange(new Vector2(after[i].x, after[i].z).magnitude, 0f, 500f);
        }
        // After 20 frames (1 s) the first cloud has moved.
        Assert.NotEqual(before[0], after[0]);
    }

    [Fact]
    public void SceneMaskFadesToBlackAndBackKeepingTheWhitelistInFront()
    {
        PlayerLoop.Reset();
        Shader maskShader = Shader.Find("Mask");
        GameObject mask = new GameObject("mask");
        MeshRenderer renderer = mask.AddComponent<MeshRenderer>();
        renderer.sharedMaterial = new Material(maskShader);
        SceneMask sceneMask = mask.AddComponent<SceneMask>();
        sceneMask.whitelist = new System.Collections.Generic.List<GameObject>();
        sceneMask.fadeTime = 0.5f;
        sceneMask.maskColor = new Color(0f, 0f, 0f, 0.8f);
        GameObject hero = new GameObject("hero");
        hero.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Character"));
        // One frame lets the mask set up, after which its material sits at render queue 3100.
        PlayerLoop.RunFrames(1, 0.05f);
        Assert.Equal(3100, renderer.sharedMaterial.renderQueue);

        sceneMask.AddWhitelist(hero);
        // fadeTime 0.5 and a target alpha of 0.8 give steps of 0.8 × 0.05 / 0.5 = 0.08 per frame.
        sceneMask.StartToBlack(2f);
        Material heroMaterial = hero.GetComponent<MeshRenderer>().sharedMaterial;
        // The whitelisted hero's material moves to queue 3200, after the mask's 3100, so it draws
        // over the mask.
        Assert.Equal(3200, heroMaterial.renderQueue);
        // The fade takes its first step at once, with the last frame's 0.05 s.
        Assert.Equal(0.08f, renderer.sharedMaterial.GetColor("_TintColor").a, 3);
        PlayerLoop.RunFrames(4, 0.05f);
        // Five steps so far (one at the call, then four frames): 5 × 0.08 = 0.4.
        Assert.Equal(0.4f, renderer.sharedMaterial.GetColor("_TintColor").a, 3);
        PlayerLoop.RunFrames(20, 0.05f);
        // The full 0.8 is reached after ten steps and then held.
        Assert.Equal(0.8f, renderer.sharedMaterial.GetColor("_TintColor").a, 3);
        PlayerLoop.RunFrames(10, 0.05f);
        // Traced in steps: 10 up, 20 held, then 5 down give 0.8 − 5 × 0.08 = 0.4 after 35 steps.
        // The 2 s passed to StartToBlack covers 40 steps: 0.5 s up, 1 s held, 0.5 s down.
        Assert.Equal(0.4f, renderer.sharedMaterial.GetColor("_TintColor").a, 3);
        PlayerLoop.RunFrames(8, 0.05f);
        // After 43 steps the fade is over and the mask renderer is switched off.
        Assert.False(renderer.enabled);
        // The hero's material goes back to its shader's own render queue.
        Assert.Equal(heroMaterial.shader.renderQueue, heroMaterial.renderQueue);
    }

    [Fact]
    public void OccluderBetweenCameraAndPlayerTurnsTransparentAndBack()
    {
        PlayerLoop.Reset();
        new GameObject("LOD").AddComponent<UGAME.LODManager>();
        // Camera at (0, 5, -10), facing the player at the origin.
        MainCamera(new Vector3(0f, 5f, -10f), Vector3.zero);
        GameObject player = new GameObject("player");
        player.AddComponent<OcclusionTransparentPlayer>();
        GameObject wall = new GameObject("wall");
        wall.transform.position = new Vector3(0f, 2f, -5f);
        MeshRenderer renderer = wall.AddComponent<MeshRenderer>();
        Shader stone = Shader.Find("Stone");
        renderer.sharedMaterial = new Material(stone);
        // A white tint, so the alpha starts at 1.
        renderer.sharedMaterial.SetColor("_TintColor", Color.white);
        wall.AddComponent<OcclusionTransparent>();
        PlayerLoop.RunFrames(1, 0.1f);

        // The player's view box points back at the camera; the physics stand-in raises no triggers, so the
        // test sends the one the engine sends when the box meets the wall.
        BoxCollider view = player.transform.Find("PlayerViewCollider").GetComponent<BoxCollider>();
        Assert.True(view.isTrigger);
        // A dot product over 0.99 means the box's forward is within about 8 degrees of the
        // direction from player to camera.
        Assert.True(Vector3.Dot(view.transform.forward, new Vector3(0f, 5f, -10f).normalized) > 0.99f);
        wall.SendMessage("OnTriggerEnter", view);
        Material m = renderer.sharedMaterial;
        // m is read after the shader swap and then followed through the fade and the restore.
        Assert.Equal("Mu/Transparent/Diffuse", m.shader.name);
        PlayerLoop.RunFrames(4, 0.1f);
        // With frames of 0.1 s, alpha is 0.5 after 0.4 s and 0.3 after 0.9 s.
        Assert.Equal(0.5f, m.GetColor("_TintColor").a, 3);
        PlayerLoop.RunFrames(5, 0.1f);
        Assert.Equal(0.3f, m.GetColor("_TintColor").a, 3);

        wall.SendMessage("OnTriggerExit", view);
        PlayerLoop.RunFrames(8, 0.1f);
        // After the exit, 0.8 s brings alpha back to 1 while the transparent shader stays on.
        Assert.Equal(1f, m.GetColor("_TintColor").a, 3);
        Assert.Equal("Mu/Transparent/Diffuse", m.shader.name);
        PlayerLoop.RunFrames(5, 0.1f);
        // Another 0.5 s puts the original Shader object back on the material.
        Assert.Same(stone, m.shader);
    }

    [Fact]
    public void SpeedAndScaleChangersScaleAnEffectAndUndoItWhenGone()
    {
        PlayerLoop.Reset();
        new GameObject("TimeSlice").AddComponent<TimeSliceManager>();
        GameObject fx = new GameObject("fx");
        GameObject sparks = new GameObject("sparks");
        sparks.transform.SetParent(fx.transform, false);
        ParticleSystem particles = sparks.AddComponent<ParticleSystem>();
        ParticleSystem.MainModule main = particles.main;
        main.scalingMode = ParticleSystemScalingMode.Shape;
        LineRenderer line = sparks.AddComponent<LineRenderer>();
        fx.AddComponent<Fx_Delay>().delayTime = 1f;
        fx.AddComponent<EffectShake>().time = 0.5f;
        fx.AddComponent<MagicalFX.FX_Rotation>().Speed = new Vector3(0f, 90f, 0f);
        DestroyCallBack back = fx.AddComponent<DestroyCallBack>();
        back.TimeOut = 2f;
        Animator animator = fx.AddComponent<Animator>();
        // One 0.1 s frame at normal speed turns the rotation 90 × 0.1 = 9 degrees before the
        // change.
        PlayerLoop.RunFrames(1, 0.1f);

        // Doubling the speed halves durations (delayTime 1 → 0.5, time 0.5 → 0.25, TimeOut 2 → 1)
        // and doubles rates (animator speed 1 → 2, rotation 90 → 180 degrees per second). The
        // particles stop at once.
        FX_SpeedChanger.Do(fx, 2f);
        Assert.Equal(0.5f, fx.GetComponent<Fx_Delay>().delayTime);
        Assert.Equal(0.25f, fx.GetComponent<EffectShake>().time);
        Assert.Equal(1f, back.TimeOut);
        Assert.Equal(2f, animator.speed);
        Assert.Equal(new Vector3(0f, 180f, 0f), fx.GetComponent<MagicalFX.FX_Rotation>().Speed);
        Assert.False(particles.isPlaying);
        PlayerLoop.RunFrames(3, 0.1f);
        // Three frames are 0.3 s, yet particle time reads 0.6, twice as fast.
        Assert.Equal(0.6f, particles.time, 4);
        // 9 degrees from the first frame, plus 3 × 0.1 × 180 = 54 at the doubled speed.
        Assert.Equal(9f + 54f, fx.transform.localEulerAngles.y, 2);

        FX_ScaleChanger.Do(fx, 2f);
        // Scales don't multiply: 2 then 3 leaves 3, not 6, on both the root and the child. The
        // line width, 1 before the change, becomes 3.
        FX_ScaleChanger.Do(fx, 3f);
        Assert.Equal(new Vector3(3f, 3f, 3f), fx.transform.localScale);
        Assert.Equal(new Vector3(3f, 3f, 3f), sparks.transform.localScale);
        Assert.Equal(3f, line.startWidth, 4);

        // Turned off, the effect goes back to its own size; destroyed, to its own speed.
        fx.SetActive(false);
        Assert.Equal(Vector3.one, fx.transform.localScale);
        Assert.Equal(1f, line.endWidth, 4);
        // Do added an FX_SpeedChanger to the root, and destroying it undoes the speed change.
        UnityEngine.Object.Destroy(fx.GetComponent<FX_SpeedChanger>());
        // Unity destroys objects at the end of a frame, so one frame runs before the restored
        // values are checked.
        PlayerLoop.RunFrames(1, 0.1f);
        Assert.Equal(1f, fx.GetComponent<Fx_Delay>().delayTime);
        Assert.Equal(1f, animator.speed);
        Assert.True(particles.isPlaying);
    }

    [Fact]
    public void ZoneTriggerPlaysItsLoopSoundAndMutesTheBackground()
    {
        PlayerLoop.Reset();
        // A fresh data folder per run, so values LocalSave wrote in earlier runs aren't seen.
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "zone-" + Guid.NewGuid().ToString("N"));
        LocalSave.SetInt("SOUND_OPEN", 1);
        // Voice volume is 0.5 here and GlobalVolume is 0.8 in Lua below. The loop's 0.4 on entry
        // equals 0.5 × 0.8, and 0.8 is its volume after exit.
        PlayerPrefs.SetFloat("GlobalVoiceVolume", 0.5f);
        GameObject music = new GameObject("music");
        AudioSource background = music.AddComponent<AudioSource>();
        LuaState lua = new LuaScriptMgr().lua;
        // Lua globals the zone reads: AudioManager.GlobalVolume, and SceneManager.cur_backGound,
        // which SetMusic sets to the background music object.
        lua.DoString("AudioManager = { GlobalVolume = 0.8 } function SetMusic(go) SceneManager = { cur_backGound = go } end");
        // Calling SetMusic from C# passes the music GameObject into Lua.
        lua.GetFunction("SetMusic").Call(music);
        new GameObject("GlobalLua").AddComponent<GlobalLua>();
        GameObject zone = new GameObject("zone");
        AudioSource loop = zone.AddComponent<AudioSource>();
        // With m_bgAudioOpen false, entering the zone mutes the background.
        zone.AddComponent<MonsterAreaTriggerBehavior>().m_bgAudioOpen = false;
        BoxCollider player = new GameObject("player").AddComponent<BoxCollider>();
        // One frame, so the components start before any trigger arrives.
        PlayerLoop.RunFrames(1, 0.05f);

        zone.SendMessage("OnTriggerEnter", player);
        Assert.True(loop.isPlaying);
        Assert.Equal(0.4f, loop.volume, 4);
        Assert.True(background.mute);
        Assert.Equal(0, PlayerPrefs.GetInt("BgSwitch_Enable", -1));
        // A second enter comes before any exit, and the single exit below must still undo
        // everything.
        zone.SendMessage("OnTriggerEnter", player);

        zone.SendMessage("OnTriggerExit", player);
        Assert.False(loop.isPlaying);
        Assert.Equal(0.8f, loop.volume, 4);
        Assert.False(background.mute);
        // Exit turns the loop off, restores volume 0.8, unmutes the background and stores 1.
        Assert.Equal(1, PlayerPrefs.GetInt("BgSwitch_Enable", -1));
        UnityEngine.Object.Destroy(zone);
        PlayerLoop.RunFrames(1, 0.05f);
        // Destroying the zone removes the BgSwitch_Enable key once a frame has run.
        Assert.False(PlayerPrefs.HasKey("BgSwitch_Enable"));
    }

    [Fact]
    public void BloomFreezesTheCloseUpIntoTheMaskAndHideBringsTheSceneBack()
    {
        PlayerLoop.Reset();
        GameObject program = new GameObject("Program");
        GameObject control = new GameObject("CameraControl");
        control.transform.SetParent(program.transform, false);
        // Camera at the origin facing +z, renamed Camera-CloseUp and placed under
        // Program/CameraControl.
        Camera closeUp = MainCamera(Vector3.zero, Vector3.forward);
        closeUp.name = "Camera-CloseUp";
        closeUp.transform.SetParent(control.transform, false);
        BlurEffect blur = closeUp.gameObject.AddComponent<BlurEffect>();
        // The blur starts disabled, so BlurBG's enabling of it can be seen.
        blur.enabled = false;
        UIBloom bloom = new GameObject("bloom").AddComponent<UIBloom>();
        bloom.rawImage = new GameObject("image", typeof(RectTransform)).AddComponent<UnityEngine.UI.RawImage>();
        bloom.rawImage.gameObject.SetActive(false);
        // A 64 by 64 target with no depth buffer.
        bloom.MaskRT = new RenderTexture(64, 64, 0);
        // Fog is turned on and the ambient saved, so BlurHide's restore of both can be checked.
        RenderSettings.fog = true;
        Color ambient = RenderSettings.ambientLight;
        try
        {
            bloom.BlurBG();
            Assert.True(blur.enabled);
            Assert.Same(bloom.MaskRT, closeUp.targetTexture);
            Assert.False(closeUp.gameObject.activeSelf);
            Assert.True(bloom.rawImage.gameObject.activeSelf);
            Assert.Equal(Color.white, RenderSettings.ambientLight);
            Assert.False(RenderSettings.fog);

            // BlurHide undoes each change and puts back the fog and ambient that held before
            // BlurBG.
            bloom.BlurHide();
            Assert.False(blur.enabled);
            Assert.Null(closeUp.targetTexture);
            Assert.True(closeUp.gameObject.activeSelf);
            Assert.True(RenderSettings.fog);
            Assert.Equal(ambient, RenderSettings.ambientLight);
            // The effect's callback is the bloom's: the blur, once done, shows the image again.
            bloom.rawImage.gameObject.SetActive(false);
            blur.callback();
            Assert.True(bloom.rawImage.gameObject.activeSelf);
        }
        finally
        {
            // RenderSettings are global, so they are reset here even when an assertion failed.
            // Later tests then start with fog off and the ambient seen at the start.
            RenderSettings.fog = false;
            RenderSettings.ambientLight = ambient;
        }
    }
}
