/*
 * Exercises character behaviours against the engine stubs: animation-event sound, pooled effects
 * and camera shake, camera zoom by wheel and pinch, turning models by drag, ghost clones and
 * shadows, hit flashes, and models rendered into UI images. Each test begins with
 * PlayerLoop.Reset, builds its scene from new GameObjects, and moves time forward with
 * PlayerLoop.RunFrames to reach the moments it asserts on. Tests that load assets first call
 * StartDepot, which writes a small bundle set to a temporary folder and loads it through a
 * ResourcesManager. Tests that use Lua read globals back with DoString. Static input and platform
 * settings that a test changes are restored in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using LuaInterface;
using SymeVo;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class CharacterTests
{
    /// <summary>
    /// A fresh world with a "characters" bundle holding the named assets (name, type), loaded by a
    /// ResourcesManager; saves and bundles live in a folder of the test's own.
    /// </summary>
    static void StartDepot(params string[] assets)
    {
        PlayerLoop.Reset();
        // Each call gets a new folder named by a GUID, so bundles and saves from different tests
        // never share files.
        string root = Path.Combine(Path.GetTempPath(), "characters-" + Guid.NewGuid().ToString("N"));
        string bundles = Path.Combine(root, "AllResources");
        Directory.CreateDirectory(bundles);
        Application.persistentDataPath = root;
        List<object> names = new List<object>(), entries = new List<object>();
        // The assets array must hold name/type pairs; an odd count throws IndexOutOfRangeException
        // at assets[i + 1]. For example, ("snd_hit", "AudioClip", "fx_hit", "GameObject") gives
        // two NameMap entries and two bundle entries.
        for (int i = 0; i < assets.Length; i += 2)
        {
            // Each asset is mapped by its name and its CRC64 to the single "characters" bundle,
            // and its load path is its name.
            names.Add(new { LoadName = assets[i], LoadNameCRC = CRC64.GetCRC64I(assets[i]), BundleName = "characters", LoadPath = assets[i] });
            entries.Add(new { name = assets[i], type = assets[i + 1] });
        }
        // System.Text.Json writes anonymous-type member names exactly as they are spelled,
        // AllBunldes and m_names included. The manifest lists one bundle with an empty hash and no
        // dependencies.
        File.WriteAllText(Path.Combine(bundles, "AllResources"), JsonSerializer.Serialize(new { assets = new[] { new { name = "BundleManifest", type = "BundleManifest",
            data = new { AllBunldes = new[] { new { BundleName = "characters", Hash = "", Dependencies = new string[0] } } } } } }));
        File.WriteAllText(Path.Combine(bundles, "namemap"), JsonSerializer.Serialize(new { assets = new[] { new { name = "NameMap", type = "NameMap", data = new { m_names = names } } } }));
        File.WriteAllText(Path.Combine(bundles, "characters"), JsonSerializer.Serialize(new { assets = entries }));
        ResourcesManager manager = new GameObject("ResourcesManager", typeof(TimeSliceManager)).AddComponent<ResourcesManager>();
        manager.SetMaxLoadingTimePreFrame(50);
        manager.LoadMainfest("file://" + bundles + "/", bundles + "/");
        // Five frames of 0.02 s are run so the manifest and bundle finish loading before the test
        // asks for assets.
        PlayerLoop.RunFrames(5, 0.02f);
        // Instance is a static member, so the PreLoadManager is shared by all tests; its data is
        // cleared once loading is done.
        Singleton<PreLoadManager>.Instance.ClearData();
    }

    /// <summary>
    /// The tag lets Camera.main, which returns the first enabled camera tagged "MainCamera", find
    /// this camera.
    /// </summary>
    static Camera MainCamera()
    {
        GameObject go = new GameObject("Main Camera");
        go.tag = "MainCamera";
        return go.AddComponent<Camera>();
    }

    /// <summary>
    /// The script runs on a new LuaScriptMgr's state before GlobalLua is added. The state is
    /// returned so the test can read globals back.
    /// </summary>
    static LuaState StartLua(string script)
    {
        LuaState lua = new LuaScriptMgr().lua;
        lua.DoString(script);
        new GameObject("GlobalLua").AddComponent<GlobalLua>();
        return lua;
    }

    [Fact]
    public void AnimationEventsPlayTheSoundSpawnThePooledEffectAndShakeTheCamera()
    {
        StartDepot("snd_hit", "AudioClip", "fx_hit", "GameObject");
        // The GlobalVolume of 0.5 is the value the one-shot's volumeScale is checked against
        // later.
        StartLua("AudioManager = { GlobalVolume = 0.5 }");
        // Sound is switched on in the local saves before the Sound message is sent.
        LocalSave.SetInt("SOUND_OPEN", 1);
        Camera camera = MainCamera();
        // This is the view matrix before any shake. Until something assigns worldToCameraMatrix,
        // the camera derives it from its transform.
        Matrix4x4 rest = camera.worldToCameraMatrix;
        GameObject hero = new GameObject("Hero");
        AudioSource audio = hero.AddComponent<AudioSource>();
        // The name RWeaponPoint is the attach point that the Effect message's second field names.
        Transform hand = new GameObject("RWeaponPoint").transform;
        hand.SetParent(hero.transform, false);
        hero.AddComponent<ActionListener>();
        PlayerLoop.RunFrames(1, 0.02f);

        hero.SendMessage("Sound", "snd_hit");
        // The fields are separated by commas: asset name, attach point, 0.5 (the lifetime that the
        // comment further down relies on), and false.
        hero.SendMessage("Effect", "fx_hit,RWeaponPoint,0.5,false");
        hero.SendMessage("Shake", "3");
        PlayerLoop.RunFrames(2, 0.02f);
        // The shake changes the view matrix and leaves the transform alone, so the position stays
        // at zero.
        Assert.NotEqual(rest, camera.worldToCameraMatrix);
        Assert.Equal(Vector3.zero, camera.transform.position);

        // After ten frames in all (0.2 s), the matrix is back to its resting value.
        PlayerLoop.RunFrames(8, 0.02f);
        Assert.Equal(rest, camera.worldToCameraMatrix);
        AudioSource.OneShot shot = Assert.Single(audio.oneShots);
        Assert.Equal("snd_hit", shot.clip.name);
        Assert.Equal(0.5f, shot.volumeScale);
        // The effect becomes a child of the hand. It is found through its DestroyCallBack, whose
        // Key is the asset name.
        GameObject effect = Assert.Single(hand.GetComponentsInChildren<DestroyCallBack>()).gameObject;
        Assert.Equal("fx_hit", effect.GetComponent<DestroyCallBack>().Key);

        // After its 0.5 s the effect goes back to the pool, and the next hit takes it from there.
        PlayerLoop.RunFrames(25, 0.02f);
        Assert.False(effect.activeSelf);
        // No frame runs between this message and the checks, so the effect is taken back out of
        // the pool during the SendMessage call itself.
        hero.SendMessage("Effect", "fx_hit,RWeaponPoint,0.5,false");
        Assert.True(effect.activeSelf);
        Assert.Same(hand, effect.transform.parent);
    }

    [Fact]
    public void ShakeMovesTheCameraAndBringsItBackToRestWithItsEvents()
    {
        PlayerLoop.Reset();
        Camera camera = MainCamera();
        // (1, 2, 3) is the resting position that the shake must return to.
        camera.transform.localPosition = new Vector3(1f, 2f, 3f);
        CameraShake shake = camera.gameObject.AddComponent<CameraShake>();
        // With LocalPosition, the shake moves the transform itself, as the check after five frames
        // shows.
        shake.shakeType = CameraShake.ShakeType.LocalPosition;
        // Three shakes produce three pre/post pairs between "start" and "end".
        shake.numberOfShakes = 3;
        shake.speed = 10f;
        List<string> events = new List<string>();
        shake.onStartShaking += () => events.Add("start");
        shake.onPreShake += () => events.Add("pre");
        shake.onPostShake += () => events.Add("post");
        shake.onEndShaking += () => events.Add("end");

        shake.Shake(() => events.Add("done"));
        // isShaking is read through the type, so it is static and reflects every CameraShake, not
        // only this one.
        Assert.True(CameraShake.isShaking);
        PlayerLoop.RunFrames(5, 0.02f);
        Assert.NotEqual(new Vector3(1f, 2f, 3f), camera.transform.localPosition);
        // Forty-five frames in all (0.9 s) let the three shakes and the return to rest complete.
        PlayerLoop.RunFrames(40, 0.02f);
        Assert.Equal(new[] { "start", "pre", "post", "pre", "post", "pre", "post", "end", "done" }, events);
        Assert.Equal(new Vector3(1f, 2f, 3f), camera.transform.localPosition);
        Assert.False(CameraShake.isShaking);

        // Cancelled over 0.2 s, it comes back without finishing its moves or calling back.
        events.Clear();
        shake.Shake(() => events.Add("done"));
        // CancelShake comes after three frames, during the first shake: "pre" has fired and "post"
        // has not.
        PlayerLoop.RunFrames(3, 0.02f);
        shake.CancelShake(0.2f);
        Assert.True(shake.IsCancelling());
        // Eleven frames are 0.22 s, just past the 0.2 s the cancel takes. By then the "end" event
        // has fired but the Shake callback has not.
        PlayerLoop.RunFrames(11, 0.02f);
        Assert.Equal(new[] { "start", "pre", "end" }, events);
        Assert.Equal(new Vector3(1f, 2f, 3f), camera.transform.localPosition);
        Assert.False(shake.IsCancelling());
    }

    [Fact]
    public void ZoomFollowsTheWheelAndThePinchBetweenItsLimits()
    {
        PlayerLoop.Reset();
        // OnDistanceChange copies each distance it receives into the global "distance", which is
        // read back below.
        LuaState lua = StartLua("CameraManager = {} function CameraManager.OnDistanceChange(d) distance = d end");
        Transform pivot = new GameObject("pivot").transform;
        Camera camera = MainCamera();
        camera.transform.SetParent(pivot, false);
        // The camera starts 8 units behind its pivot, so the starting distance is 8.
        camera.transform.localPosition = new Vector3(0f, 0f, -8f);
        CameraZoom zoom = camera.gameObject.AddComponent<CameraZoom>();
        zoom.m_MinDistance = 3f;
        zoom.m_MaxDistance = 12f;
        zoom.m_FarDistance = 20f;
        zoom.m_BaseDelta = 1f;
        try
        {
            PlayerLoop.RunFrames(1, 0.02f);
            Assert.True(zoom.isInitDist());
            // A wheel value of 2 with m_BaseDelta 1 moves 2 units a frame. One frame takes the
            // distance from 8 to 6.
            Input.SetAxis("Mouse ScrollWheel", 2f);
            PlayerLoop.RunFrames(1, 0.02f);
            Assert.Equal(new Vector3(0f, 0f, -6f), camera.transform.localPosition);
            Assert.True(zoom.m_IsZoom);
            // Three more frames take 6 to 4 and then to 2, which is clamped to m_MinDistance 3.
            PlayerLoop.RunFrames(3, 0.02f);
            Assert.Equal(3f, zoom.Distance);
            // Lua hands numbers back as doubles, so the expected value is 3.0.
            Assert.Equal(3.0, lua.DoString("return distance")[0]);
            Input.SetAxis("Mouse ScrollWheel", 0f);
            PlayerLoop.RunFrames(1, 0.02f);
            Assert.False(zoom.m_IsZoom);

            // On a device the wheel is not read; two fingers closing by 20 pixels zoom out 20 units, up to the
            // limit (the far one in test mode).
            Application.platform = RuntimePlatform.Android;
            Input.SetAxis("Mouse ScrollWheel", 2f);
            Input.SetTouches(
                new Touch { fingerId = 0, position = new Vector2(100f, 100f), deltaPosition = new Vector2(10f, 0f), phase = TouchPhase.Moved },
                new Touch { fingerId = 1, position = new Vector2(200f, 100f), deltaPosition = new Vector2(-10f, 0f), phase = TouchPhase.Moved });
            // On Android, before OnPointerDown, a drag leaves the distance at 3, even with the
            // wheel still at 2.
            zoom.OnDrag();
            Assert.Equal(3f, zoom.Distance);
            // After a press, the pinch adds 20: 3 + 20 = 23, which is clamped to m_MaxDistance 12.
            zoom.OnPointerDown();
            zoom.OnDrag();
            Assert.Equal(12f, zoom.Distance);
            zoom.isInTestMode = true;
            // In test mode the limit is m_FarDistance: 12 + 20 = 32, which is clamped to 20. After
            // one frame the camera sits at z −20.
            zoom.OnDrag();
            PlayerLoop.RunFrames(1, 0.02f);
            Assert.Equal(20f, zoom.Distance);
            Assert.Equal(new Vector3(0f, 0f, -20f), camera.transform.localPosition);
            zoom.RevertInitSet();
            Assert.True(zoom.isInitDist());
        }
        finally
        {
            // Application.platform and the Input settings are static, so they are put back even
            // when an assertion fails.
            Application.platform = RuntimePlatform.LinuxPlayer;
            Input.SetAxis("Mouse ScrollWheel", 0f);
            Input.SetTouches();
        }
    }

    [Fact]
    public void DraggingTurnsTheModelAndAClickCallsLua()
    {
        PlayerLoop.Reset();
        LuaState lua = new LuaScriptMgr().lua;
        EventSystem events = new GameObject("EventSystem").AddComponent<EventSystem>();
        GameObject model = new GameObject("model");
        GameObject panel = new GameObject("panel", typeof(RectTransform));
        ModelRotation rotation = panel.AddComponent<ModelRotation>();
        // Lua assigns the C# fields directly. onClickFunc is later called with luaTable as self.
        lua.DoString(@"
            function Setup(rotation, model)
                rotation.m_Target = model
                rotation.m_Speed = 0.5
                rotation.luaTable = { name = 'panel' }
                rotation.onClickFunc = function(self) clicked = self.name end
            end");
        lua.GetFunction("Setup").Call(rotation, model);

        // A −40 px horizontal drag at speed 0.5 turns the model +20 degrees about y, the opposite
        // sign to the drag.
        ExecuteEvents.Execute(panel, new PointerEventData(events) { delta = new Vector2(-40f, 5f) }, ExecuteEvents.dragHandler);
        Assert.Equal(20f, model.transform.localEulerAngles.y, 3);
        // The click calls onClickFunc with luaTable, which sets clicked to 'panel'.
        ExecuteEvents.Execute(panel, new PointerEventData(events), ExecuteEvents.pointerClickHandler);
        Assert.Equal("panel", lua.DoString("return clicked")[0]);

        // Held turn button: 0.5 degrees a frame the other way.
        rotation.m_IsPressed = true;
        rotation.m_Direction = -1;
        // Ten frames at 0.5 degrees each take 20 degrees back to 15.
        PlayerLoop.RunFrames(10, 0.02f);
        Assert.Equal(15f, model.transform.localEulerAngles.y, 3);
    }

    [Fact]
    public void DragOnTheListenerTurnsTheModelGroupThatSettlesOnTheNearestModel()
    {
        PlayerLoop.Reset();
        LuaState lua = new LuaScriptMgr().lua;
        EventSystem events = new GameObject("EventSystem").AddComponent<EventSystem>();
        GameObject prefab = new GameObject("Carousel");
        ModelGroup group = prefab.AddComponent<ModelGroup>();
        // The four slots sit 2 units from the centre, at 0, 90, 180 and 270 degrees about y.
        group.mGOArr = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            group.mGOArr[i] = new GameObject("slot" + i);
            group.mGOArr[i].transform.SetParent(prefab.transform, false);
            group.mGOArr[i].transform.localPosition = Quaternion.Euler(0f, 90f * i, 0f) * new Vector3(0f, 0f, 2f);
        }
        Resources.Register("Carousel", prefab);
        GameObject panel = new GameObject("panel", typeof(RectTransform));
        // The panel is inactive while the listener is added and given its prefab. It is activated
        // only after mModelGroupPrefab is set.
        panel.SetActive(false);
        DragEventListener listener = panel.AddComponent<DragEventListener>();
        listener.mModelGroupPrefab = prefab;
        panel.SetActive(true);
        ModelGroup shown = listener.GetModelGroup();
        shown.gameObject.SetActive(true);
        lua.DoString("function Finished(index) settled = index end");
        shown.m_OnMoveFinish = lua.GetFunction("Finished");
        // Showing slot 0 leaves the group at 180 degrees. Slot i is shown at 180 + 90·i, so slot 2
        // is shown at 360, which is 0.
        shown.SetShowGOByIndex(0);
        Assert.Equal(180f, shown.transform.localEulerAngles.y, 3);

        // 300 px to the left turns it 150 degrees, 30 short of the slot opposite the first (index 2), where it
        // settles at 360 degrees a second.
        ExecuteEvents.Execute(panel, new PointerEventData(events) { position = new Vector2(500f, 300f) }, ExecuteEvents.beginDragHandler);
        ExecuteEvents.Execute(panel, new PointerEventData(events) { position = new Vector2(300f, 300f) }, ExecuteEvents.dragHandler);
        ExecuteEvents.Execute(panel, new PointerEventData(events) { position = new Vector2(200f, 300f) }, ExecuteEvents.endDragHandler);
        // The drag goes 500 → 300 → 200, which is 300 px, and turns the group 150 degrees: 180 +
        // 150 = 330.
        Assert.Equal(330f, shown.transform.localEulerAngles.y, 3);
        // Ten frames of 0.05 s are 0.5 s. Covering the 30 degrees at 360 degrees a second needs
        // only about 0.08 s.
        PlayerLoop.RunFrames(10, 0.05f);
        Assert.Equal(0f, Mathf.DeltaAngle(0f, shown.transform.localEulerAngles.y), 3);
        Assert.Equal(2, shown.GetCurShowModelIndex());
        // Convert.ToInt32 accepts the value whatever numeric type the Lua call returns.
        Assert.Equal(2, Convert.ToInt32(lua.DoString("return settled")[0]));
    }

    /// <summary>
    /// Builds an Animator root with a body child that carries a one-triangle skinned mesh and a
    /// Character-shader material with a 4x4 texture. All three vertices weigh fully on bone index
    /// 0, the single bone child, whose bindpose is the identity.
    /// </summary>
    static GameObject Character(string name)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<Animator>();
        GameObject body = new GameObject(name + "_body");
        body.transform.SetParent(go.transform, false);
        Transform bone = new GameObject("bone").transform;
        bone.SetParent(go.transform, false);
        Mesh mesh = new Mesh();
        mesh.vertices = new[] { Vector3.zero, Vector3.up, Vector3.right };
        mesh.triangles = new[] { 0, 1, 2 };
        mesh.boneWeights = new[] { new BoneWeight { weight0 = 1f }, new BoneWeight { weight0 = 1f }, new BoneWeight { weight0 = 1f } };
        mesh.bindposes = new[] { Matrix4x4.identity };
        SkinnedMeshRenderer skin = body.AddComponent<SkinnedMeshRenderer>();
        skin.sharedMesh = mesh;
        skin.bones = new[] { bone };
        skin.sharedMaterial = new Material(Shader.Find("Character"));
        skin.sharedMaterial.SetTexture("_MainTex", new Texture2D(4, 4));
        return go;
    }

    [Fact]
    public void GhostClonesFadeOutHideAndAreDestroyed()
    {
        PlayerLoop.Reset();
        GameObject hero = Character("ghosted");
        Ghost ghost = hero.AddComponent<Ghost>();
        ghost.SetGhostMat(new Material(Shader.Find("Ghost")));
        PlayerLoop.RunFrames(1, 0.1f);

        // The clone is created under the name "Ghost". Its CombineMesh child holds the body's
        // three vertices, and the Ghost component is not copied onto it.
        ghost.CreateGhost(1f, true, false, "", false);
        GameObject clone = GameObject.Find("Ghost");
        SkinnedMeshRenderer combined = clone.transform.Find("CombineMesh").GetComponent<SkinnedMeshRenderer>();
        Assert.Equal(3, combined.sharedMesh.vertexCount);
        Assert.Null(clone.GetComponent<Ghost>());
        PlayerLoop.RunFrames(5, 0.1f);
        // After five frames (0.5 s) of the 1 s lifetime, alpha is half of 65/255, about 0.127,
        // checked to four places.
        Assert.Equal(0.5f * 65f / 255f, combined.sharedMaterial.GetColor("_TintColor").a, 4);
        PlayerLoop.RunFrames(5, 0.1f);
        // At the end of its lifetime the clone is hidden, not destroyed.
        Assert.False(clone.activeSelf);

        // The hidden clone is the next ghost; clearing destroys it.
        ghost.CreateGhost(1f, true, false, "", false);
        Assert.True(clone.activeSelf);
        ghost.ClearGhost();
        PlayerLoop.RunFrames(1, 0.1f);
        // Assert.False relies on the Object bool conversion, which is false for a destroyed
        // object.
        Assert.False(clone);
    }

    [Fact]
    public void GhostShadowsFadeInHoldFadeOutAndAreDestroyed()
    {
        // The material named by the last field of the GhostShadow string is loaded from the
        // characters bundle.
        StartDepot("ghost_mat", "Material");
        GameObject hero = Character("dancer");
        ActionListener listener = hero.AddComponent<ActionListener>();
        PlayerLoop.RunFrames(1, 0.02f);

        // Two ghosts 100 ms apart, each 100 ms in, 200 ms held, 100 ms out.
        listener.GhostShadow("2,100,100,200,100,,ghost_mat");
        // After four frames, the first shadow's alpha is 0.2, which is 20 ms into its 100 ms
        // fade-in.
        PlayerLoop.RunFrames(4, 0.02f);
        GameObject first = GameObject.Find("GhostShadow_dancer");
        Material faded = first.GetComponentInChildren<SkinnedMeshRenderer>().sharedMaterial;
        Assert.Equal(0.2f, faded.GetColor("_TintColor").a, 3);
        PlayerLoop.RunFrames(2, 0.02f);
        // Forty more milliseconds make 60 ms of the fade-in, so alpha is 0.6.
        Assert.Equal(0.6f, faded.GetColor("_TintColor").a, 3);
        PlayerLoop.RunFrames(4, 0.02f);
        // Eighty more milliseconds take it past the fade-in to full alpha. The second shadow, 100
        // ms behind, also exists by now.
        Assert.Equal(1f, faded.GetColor("_TintColor").a, 3);
        Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<FadeInOut>().Length);
        PlayerLoop.RunFrames(10, 0.02f);
        // Two hundred more milliseconds end the 200 ms hold and go 40 ms into the fade-out: 1 −
        // 0.4 = 0.6.
        Assert.Equal(0.6f, faded.GetColor("_TintColor").a, 3);
        PlayerLoop.RunFrames(3, 0.02f);
        // Sixty more milliseconds complete the 100 ms fade-out, and the first shadow is destroyed.
        Assert.False(first);
        // The second shadow, 100 ms behind, has finished after 120 ms more.
        PlayerLoop.RunFrames(6, 0.02f);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<FadeInOut>());
    }

    [Fact]
    public void HitFlashesTheMaterialsAndRestoresThem()
    {
        PlayerLoop.Reset();
        LuaState lua = new LuaScriptMgr().lua;
        GameObject monster = new GameObject("monster");
        MeshRenderer renderer = monster.AddComponent<MeshRenderer>();
        renderer.sharedMaterial = new Material(Shader.Find("Character"));
        renderer.sharedMaterial.SetColor("_EdgeColor", Color.blue);
        // Lua reaches the static Attach through the SymeVo namespace.
        lua.DoString("function Hit(go) SymeVo.OnHitEffect.Attach(go) end");
        lua.GetFunction("Hit").Call(monster);

        // m is read after Attach, so the checks look at whatever material the renderer holds once
        // the effect is attached.
        Material m = renderer.sharedMaterial;
        OnHitEffect effect = monster.GetComponent<OnHitEffect>();
        Assert.Equal(effect.EffectColor, m.GetColor("_EdgeColor"));
        Assert.Equal(effect.EdgeThickness1, m.GetFloat(Shader.PropertyToID("_EdgeThickness")));
        // After three frames (0.15 s), _Power has reached Power2.
        PlayerLoop.RunFrames(3, 0.05f);
        Assert.Equal(effect.Power2, m.GetFloat(Shader.PropertyToID("_Power")));
        // By 0.25 s the original blue edge and power are back, and the component has disabled
        // itself.
        PlayerLoop.RunFrames(2, 0.05f);
        Assert.Equal(Color.blue, m.GetColor("_EdgeColor"));
        Assert.Equal(effect.mInitPower, m.GetFloat(Shader.PropertyToID("_Power")));
        Assert.False(effect.enabled);

        // Another hit flashes again.
        OnHitEffect.Attach(monster);
        Assert.Equal(effect.EffectColor, m.GetColor("_EdgeColor"));
    }

    [Fact]
    public void ModelShownInTheUIStandsOnItsOwnStageUntilCleared()
    {
        PlayerLoop.Reset();
        LuaState lua = new LuaScriptMgr().lua;
        GameObject model = new GameObject("model");
        UnityEngine.UI.RawImage image = new GameObject("image", typeof(RectTransform)).AddComponent<UnityEngine.UI.RawImage>();
        ((RectTransform)image.transform).sizeDelta = new Vector2(256f, 320f);
        lua.DoString(@"
            function Show(model, image, position, rotation)
                local rtt = XModelRTTMgr.Instance
                rtt:ShowObjModelRTT(1, model, image, position, rotation)
                return rtt:GetModelRTTNum()
            end");
        // ShowObjModelRTT is called from Lua, and the returned count of 1 comes back as a Lua
        // number.
        Assert.Equal(1L, Convert.ToInt64(lua.GetFunction("Show").Call(model, image, new Vector3(0f, -1f, 4f), new Vector3(0f, 180f, 0f))[0]));

        Transform stage = model.transform.parent;
        // The stage offsets the requested (0, −1, 4) by (100, −1000, 0).
        Assert.Equal(new Vector3(100f, -1001f, 4f), model.transform.position);
        Camera camera = stage.GetComponentInChildren<Camera>();
        // The stage's camera renders into the very texture that the RawImage shows.
        Assert.Same(camera.targetTexture, image.texture);
        Assert.Equal(256, image.texture.width);
        Assert.Equal(320, image.texture.height);

        XModelRTTMgr.GetInstance().ClearModelRTT();
        // Only after a frame are the texture cleared, the model destroyed and the count back to
        // zero.
        PlayerLoop.RunFrames(1, 0.02f);
        Assert.Null(image.texture);
        Assert.False(model);
        Assert.Equal(0, XModelRTTMgr.GetInstance().GetModelRTTNum());
    }
}
