/*
 * Covers performance tuning from Lua and C#. LODManager levels resize the screen through
 * PerfTuner, and hierarchy optimization flattens a character's bones and later restores them.
 * Shadow switching splits casting and receiving between characters and scene renderers,
 * CombineMesh merges equipment into one skinned mesh, and iOS battery states reach Lua. Child and
 * Part build the small hierarchies and meshes these tests need.
 */
using LuaInterface;
using PelnoLor;
using SymeVo;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

public class PerfTests
{
    [Fact]
    public void LevelOfDetailFromLuaSetsTheScreenSizeThroughPerfTuner()
    {
        PlayerLoop.Reset();
        Application.platform = RuntimePlatform.Android;
        // Platform and resolution are static, so finally puts both back for other tests.
        Screen.SetResolution(1280, 720, true);
        try
        {
            // As AwakeScene records the native size.
            PerfTuner.screenMaxWidth = Screen.width;
            PerfTuner.screenMaxHeight = Screen.height;
            UGAME.LODManager lod = new GameObject("LODManager").AddComponent<UGAME.LODManager>();
            LuaScriptMgr mgr = new LuaScriptMgr();
            mgr.lua.DoString(@"
                lod = UGAME.LODManager.GetInstance()
                lod:SetResolution(1)");
            // Level 1 gives 0.8 of native: 1280 × 0.8 = 1024 and 720 × 0.8 = 576.
            Assert.Equal(1024, Screen.width);
            Assert.Equal(576, Screen.height);

            // Below Low stays Low, and 0.6 of 1280 is under Android's floor of 854 wide.
            mgr.lua.DoString("lod:ChangeLevel(0)");
            Assert.Equal(UGAME.LODManager.LODLevel.Low, lod.Level);
            // 854 wide keeps 16:9: 720 × 854 / 1280 ≈ 480.
            Assert.Equal(854, Screen.width);
            Assert.Equal(480, Screen.height);
            mgr.lua.DoString("lod:LevelUp() lod:LevelUp() lod:LevelUp()");
            // After three LevelUp calls the level is High and the screen is back at the recorded
            // native size.
            Assert.Equal(UGAME.LODManager.LODLevel.High, lod.Level);
            Assert.Equal(1280, Screen.width);
            Assert.Equal(720, Screen.height);
        }
        finally
        {
            Application.platform = RuntimePlatform.LinuxPlayer;
            Screen.SetResolution(1280, 720, true);
        }
    }

    /// <summary>
    /// Every child sits 0.5 up in its parent's space, so a node's world height grows with its
    /// depth. The bind poses traced below rely on this.
    /// </summary>
    static Transform Child(Transform parent, string name)
    {
        Transform t = new GameObject(name).transform;
        t.SetParent(parent, false);
        t.localPosition = new Vector3(0f, 0.5f, 0f);
        return t;
    }

    [Fact]
    public void OptimizedHierarchyKeepsTheNamedTransformsAndGetsItsAttachmentsBack()
    {
        PlayerLoop.Reset();
        LuaScriptMgr mgr = new LuaScriptMgr();
        // PerfTuner reads the names to keep from this Lua global.
        mgr.lua.DoString("OptimizeTransformKeepNames = { 'R_Hand', 'ef_null_head' }");
        new GameObject("PerfTuner").AddComponent<PerfTuner>();
        GameObject hero = new GameObject("hero");
        Animator animator = hero.AddComponent<Animator>();
        Child(hero.transform, "body").gameObject.AddComponent<SkinnedMeshRenderer>();
        Transform spine = Child(Child(hero.transform, "Bip01"), "Spine");
        Transform hand = Child(spine, "R_Hand");
        Transform weapon = Child(hand, "weapon");
        weapon.localPosition = new Vector3(0.1f, 0f, 0f);
        Transform head = Child(spine, "Head");
        Transform effect = Child(head, "ef_null_head");

        // The weapon is detached here and put back under R_Hand after one frame at its old local
        // offset. The ef_null effect likewise returns under Head.
        PerfTuner.OptimizeTransformHierarchy(hero);
        Assert.False(animator.hasTransformHierarchy);
        Assert.Null(hero.transform.Find("Bip01"));
        Assert.Same(hero.transform, hand.parent);
        // An ef_null node exposes its parent too.
        Assert.Same(hero.transform, head.parent);
        Assert.NotNull(hero.transform.Find("body"));
        Assert.NotNull(hero.transform.Find("HurtPoint"));
        Assert.Null(weapon.parent);

        PlayerLoop.RunFrames(1, 0.02f);
        Assert.Same(hand, weapon.parent);
        Assert.Equal(new Vector3(0.1f, 0f, 0f), weapon.localPosition);
        Assert.Same(head, effect.parent);

        // Passing false undoes the optimization: the animator has its hierarchy again, R_Hand is
        // back under Spine and Bip01, and the weapon stays its child.
        CombineMesh.DealOptimization(false, hero);
        Assert.True(animator.hasTransformHierarchy);
        Assert.Same(hand, UGUtil.FindInHierarchy(hero.transform, "R_Hand"));
        Assert.Equal("Spine", hand.parent.name);
        Assert.Equal("Bip01", hand.parent.parent.name);
        Assert.Same(weapon, hand.Find("weapon"));
    }

    [Fact]
    public void ShadowsAreCastByCharactersAndReceivedByTheSceneThatReceivedThem()
    {
        PlayerLoop.Reset();
        new GameObject("ResourcesManager").AddComponent<ResourcesManager>();
        // PerfTuner keeps a static cache of scene renderers, cleared here so earlier tests leave
        // nothing in it.
        PerfTuner.ClearSceneMRCache();
        GameObject arts = new GameObject("Arts");
        MeshRenderer ground = Child(arts.transform, "ground").gameObject.AddComponent<MeshRenderer>();
        MeshRenderer rock = Child(arts.transform, "rock").gameObject.AddComponent<MeshRenderer>();
        // Rock does not receive at the first switch, so it stays off when shadows come back.
        rock.receiveShadows = false;
        GameObject hero = new GameObject("hero");
        hero.AddComponent<CombineMesh>();
        SkinnedMeshRenderer body = Child(hero.transform, "body").gameObject.AddComponent<SkinnedMeshRenderer>();

        // When shadows are on, scene renderers under Arts receive but do not cast. The skinned
        // body under CombineMesh casts but does not receive.
        PerfTuner.SetShadowMapEnabled(true);
        Assert.Equal(ShadowCastingMode.Off, ground.shadowCastingMode);
        Assert.True(ground.receiveShadows);
        Assert.Equal(ShadowCastingMode.On, body.shadowCastingMode);
        Assert.False(body.receiveShadows);

        PerfTuner.SetShadowMapEnabled(false);
        Assert.False(ground.receiveShadows);
        Assert.Equal(ShadowCastingMode.Off, body.shadowCastingMode);
        // Only the renderers that received at the first switch receive again.
        PerfTuner.SetShadowMapEnabled(true);
        Assert.True(ground.receiveShadows);
        Assert.False(rock.receiveShadows);
    }

    /// <summary>
    /// Builds a one-triangle skinned mesh whose three vertices are weighted fully to the last bone
    /// given. Its bind poses map the renderer's space into each bone's space, so at bind pose the
    /// triangle skins to where the renderer already is.
    /// </summary>
    static SkinnedMeshRenderer Part(Transform parent, string name, params Transform[] bones)
    {
        SkinnedMeshRenderer smr = Child(parent, name).gameObject.AddComponent<SkinnedMeshRenderer>();
        Mesh mesh = new Mesh();
        mesh.vertices = new[] { Vector3.zero, Vector3.up, Vector3.right };
        mesh.triangles = new[] { 0, 1, 2 };
        // The index is 1 for the body (Bip01, Spine) and 0 for the armor (its own Spine only).
        BoneWeight w = new BoneWeight { boneIndex0 = bones.Length - 1, weight0 = 1f };
        mesh.boneWeights = new[] { w, w, w };
        // Each bind pose is the bone's worldToLocal times the renderer's localToWorld, taken at
        // build time.
        mesh.bindposes = System.Array.ConvertAll(bones, b => b.worldToLocalMatrix * smr.transform.localToWorldMatrix);
        smr.sharedMesh = mesh;
        smr.bones = bones;
        smr.sharedMaterial = new Material(Shader.Find("Mobile/Diffuse"));
        return smr;
    }

    [Fact]
    public void EquipmentFromLuaIsMergedIntoTheCharacterOnItsOwnBonesWhenTheLastPieceCame()
    {
        PlayerLoop.Reset();
        GameObject hero = new GameObject("hero");
        Transform spine = Child(Child(hero.transform, "Bip01"), "Spine");
        Part(hero.transform, "body", spine.parent, spine);
        GameObject armorPart = new GameObject("armor_part");
        armorPart.transform.position = new Vector3(5f, 0f, 0f);
        // The armor part is 5 units along x, with its own Bip01 and Spine chain.
        SkinnedMeshRenderer armor = Part(armorPart.transform, "armor", Child(Child(armorPart.transform, "Bip01"), "Spine"));
        CombineMesh cm = hero.AddComponent<CombineMesh>();
        LuaScriptMgr mgr = new LuaScriptMgr();
        LuaTable g = mgr.GetTable("_G");
        g["cm"] = cm;
        g["armor"] = armor;
        g["part"] = armorPart;

        // This first call only hands over the armor and its part: no CombineMesh child exists yet
        // and the part is hidden. The second call, with nil pieces and true as its last argument,
        // makes the merge.
        mgr.lua.DoString("cm:Combine(true, 'hero', 1, 0, armor, part, false)");
        Assert.Null(hero.transform.Find("CombineMesh"));
        Assert.False(armorPart.activeSelf);
        mgr.lua.DoString("cm:Combine(true, 'hero', 1, 1, nil, nil, true)");

        SkinnedMeshRenderer merged = hero.transform.Find("CombineMesh").GetComponent<SkinnedMeshRenderer>();
        // Two one-triangle meshes give 3 + 3 vertices and one submesh each.
        Assert.Equal(6, merged.sharedMesh.vertexCount);
        Assert.Equal(2, merged.sharedMesh.subMeshCount);
        // The body's two bones come first, then the armor's single bone, which now points at the
        // hero's Spine.
        Assert.Equal(new[] { spine.parent, spine, spine }, merged.bones);
        // The armor's weights follow the body's two bones.
        Assert.Equal(2, merged.sharedMesh.boneWeights[3].boneIndex0);
        // Skinned at its bind pose, the armor sits on the hero's spine as it sat on its own, not where its part was.
        Matrix4x4 skin = merged.bones[2].localToWorldMatrix * merged.sharedMesh.bindposes[2];
        // Vertex 4 is the armor's Vector3.up, which sits 0.5 above the armor's own Spine (renderer
        // at y 0.5, Spine at y 1 in the part). The hero's Spine is at world y 1, so the vertex
        // lands at (0, 1.5, 0) and not near x 5.
        Assert.True(skin.MultiplyPoint(merged.sharedMesh.vertices[4]) == new Vector3(0f, 1.5f, 0f));
        // The list of renderers to merge is empty once the merge is done.
        Assert.Empty(cm.allRenders);
        PlayerLoop.RunFrames(1, 0.02f);
        // After one frame the original body and the armor part are destroyed.
        Assert.Null(hero.transform.Find("body"));
        Assert.True(armorPart == null);
    }

    [Fact]
    public void BatteryStateOfTheIOSHostReachesLuaAsConnectedWhenChargingOrFull()
    {
        PlayerLoop.Reset();
        LuaScriptMgr mgr = new LuaScriptMgr();
        // Lua's OnPowerConnect stores each string it is given, in order.
        mgr.lua.DoString("states = {} DeviceInfoManager = { OnPowerConnect = function(s) states[#states + 1] = s end }");
        DeviceInfoManager device = new GameObject("DeviceInfoManager").AddComponent<DeviceInfoManager>();
        device.IOSDevicePowerStateChange("UIDeviceBatteryStateFull");
        device.IOSDevicePowerStateChange("UIDeviceBatteryStateUnplugged");
        // Full reaches Lua as "sucess" and Unplugged as "failure", spelled as the code sends them.
        Assert.Equal(new object[] { "sucess", "failure" }, mgr.GetTable("states").ToArray());
    }
}
