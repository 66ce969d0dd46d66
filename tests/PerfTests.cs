using PelnoLor;
using UnityEngine;
using Xunit;

public class PerfTests
{
    [Fact]
    public void ResolutionLevelScalesTheNativeScreenWithinTheWidthFloor()
    {
        PlayerLoop.Reset();
        Application.platform = RuntimePlatform.Android;
        Screen.SetResolution(1280, 720, true);
        PerfTuner.screenMaxWidth = Screen.width;
        PerfTuner.screenMaxHeight = Screen.height;

        PerfTuner.SetResolutionLevel(1);
        Assert.Equal(1024, Screen.width);
        Assert.Equal(576, Screen.height);
        // 0.6 of 1280 is under Android's floor of 854 wide.
        PerfTuner.SetResolutionLevel(0);
        Assert.Equal(854, Screen.width);
        Assert.Equal(480, Screen.height);
        PerfTuner.SetResolutionLevel(2);
        Assert.Equal(1280, Screen.width);
        Assert.Equal(720, Screen.height);
        Application.platform = RuntimePlatform.LinuxPlayer;
    }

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

        CombineMesh.DealOptimization(false, hero);
        Assert.True(animator.hasTransformHierarchy);
        Assert.Same(hand, UGUtil.FindInHierarchy(hero.transform, "R_Hand"));
        Assert.Equal("Spine", hand.parent.name);
        Assert.Equal("Bip01", hand.parent.parent.name);
        Assert.Same(weapon, hand.Find("weapon"));
    }
}
