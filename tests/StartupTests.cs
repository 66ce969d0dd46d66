/*
 * Drives the game's startup and a few of its helpers. StartGame builds a throwaway root holding a
 * StreamingAssets package, a Lua folder and update files served by StaticServer, then starts Host.
 * Tests then step the host with RunUntil and read Lua globals with LuaGlobal, waiting for
 * UGameManager.UpdateFinish to set finished. The remaining tests call StartUpProcess,
 * VersionUtil.Compare and UIAnimationCtrl directly.
 */
using System;
using System.IO;
using System.Threading;
using PelnoLor;
using SuperSDKForUnity3D;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartupTests
{
    static string Bundle(string name, string type, string data)
    {
        // name and type are pasted in unescaped and data as raw JSON. So data must itself be JSON,
        // and the strings must hold no quotes or backslashes.
        return "{\"assets\":[{\"name\":\"" + name + "\",\"type\":\"" + type + "\",\"data\":" + data + "}]}";
    }

    /// <summary>
    /// A data folder as the player takes it (the package of build type internal_2, version 1.0.0.3, its
    /// scripts) and an update server on 127.0.0.1 that has nothing newer; the player's host started on it.
    /// </summary>
    static StaticServer StartGame()
    {
        PlayerLoop.Reset();
        // The manager isn't kept; LuaGlobal reaches Lua later through LuaScriptMgr.Instance.
        new LuaScriptMgr();
        // A new GUID per call keeps runs apart; the folder isn't removed afterwards.
        string root = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
        string package = Path.Combine(root, "StreamingAssets");
        string bundles = Path.Combine(package, "Android", "AllResources");
        string updates = Path.Combine(root, "server", "android");
        Directory.CreateDirectory(bundles);
        Directory.CreateDirectory(updates);
        Directory.CreateDirectory(Path.Combine(root, "Lua"));
        // The server comes first because its URL is written into the config files below.
        StaticServer server = new StaticServer(Path.Combine(root, "server"));
        File.WriteAllText(Path.Combine(package, "VersionType.txt"), "internal_2");
        File.WriteAllText(Path.Combine(package, "Android", "version.txt"), "1.0.0.3");
        File.WriteAllText(Path.Combine(package, "UpdateConfigIP.json"), "{\"Internal2\":\"" + server.Url + "\"}");
        File.WriteAllText(Path.Combine(package, "local_en.conf"), "10031=Update complete\n");
        File.WriteAllText(Path.Combine(package, "lua32"), "-- the Lua pack");
        File.WriteAllText(Path.Combine(package, "GameIcon.png"), "icon");
        File.WriteAllText(Path.Combine(bundles, "AllResources"), Bundle("BundleManifest", "BundleManifest", "{\"AllBunldes\":[]}"));
        File.WriteAllText(Path.Combine(bundles, "namemap"), Bundle("NameMap", "NameMap", "{\"m_names\":[]}"));
        File.WriteAllText(Path.Combine(bundles, "res_pkg_config"), Bundle("ResPkgConfig", "ResPkgConfig", "{\"ResPkgs\":[{\"PkgName\":\"Base\",\"ResNames\":[],\"ABs\":[]}]}"));
        File.WriteAllText(Path.Combine(updates, "ServerUpdate.txt"), "{\"CurVersion\":\"1.0.0.3\",\"CurNewPackageVer\":\"1.0.0.3\",\"CDNAddress\":\"" + server.Url + "\"}");
        File.WriteAllText(Path.Combine(updates, "controller.json"), "{\"https\":[\"" + server.Url + "\"],\"http\":[\"" + server.Url + "\"]}");
        File.WriteAllText(Path.Combine(root, "Lua", "UGameManager.lua"),
            "UGameManager = {} function UGameManager.UpdateFinish() finished = PelnoLor.GameManager.Instance.CurVersionType .. ' ' .. PelnoLor.UpdateManager.Instance:GetCurVersion() end");
        // Cleared so that the Init call checked later comes from this start.
        SuperSDKOpenApi.getInstance().ClearCalls();
        // Started only after every file exists.
        Host.Start(root);
        return server;
    }

    internal static bool RunUntil(Func<bool> done, int maxFrames)
    {
        // done is checked before each step, so a condition already met costs no further frames.
        // With done always false this is a plain run of maxFrames steps.
        for (int i = 0; i < maxFrames && !done(); i++)
        {
            Host.Step();
            // A short sleep between steps gives the server and other threads time.
            Thread.Sleep(2);
        }
        // Checked once more after the last step, so a condition that the final step met still
        // counts.
        return done();
    }

    internal static object LuaGlobal(string name)
    {
        // name is pasted in as Lua code, and an unset global comes back as null.
        return LuaScriptMgr.Instance.lua.DoString("return " + name)[0];
    }

    [Fact]
    public void StartRunsTheLogosTheSdkAndTheUpdateCheckIntoLua()
    {
        using (StartGame())
        {
            CanvasGroup logo = GameObject.Find("AwakeScene").transform.Find("Logo1").GetComponent<CanvasGroup>();
            // Up to 60 frames for the first logo to fade in past 0.9.
            Assert.True(RunUntil(() => logo.alpha > 0.9f, 60));
            // Up to 900 frames for the update check to reach Lua.
            Assert.True(RunUntil(() => LuaGlobal("finished") != null, 900));

            // Lua read the build type through GameManager's wrap.
            Assert.Equal("internal_2 1.0.0.3", LuaGlobal("finished"));
            GameManager game = GameManager.Instance;
            // By then the logo has faded back out to 0.
            Assert.Equal(0f, logo.alpha);
            // LogoExtract hid the first scene's logos; the update-check panel is up.
            Assert.Equal("AwakeScene", game.mLogoObj.name);
            Assert.False(game.mLogoObj.activeSelf);
            Assert.NotNull(game.mCheckObj.GetComponent<LogoExtract>());
            Assert.Contains(SuperSDKOpenApi.getInstance().Calls, c => c.Name == "Init");
            Assert.Equal((int)UpdateManager.EUpdateState.EUpdateState_FinishAll, UpdateManager.Instance.GetUpdateState());
            // The first run copied the package's files into the data path and took its version.
            string data = Application.persistentDataPath;
            Assert.Equal(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "Android", "AllResources", "AllResources")),
                File.ReadAllText(Path.Combine(data, "AllResources", "AllResources")));
            Assert.Equal("-- the Lua pack", File.ReadAllText(Path.Combine(data, "AllResources", "lua32")));
            Assert.Equal("icon", File.ReadAllText(Path.Combine(data, "GameIcon.png")));
            // game.txt and version.txt hold the package version, and VersionType.txt holds the
            // build type.
            Assert.Equal("1.0.0.3", File.ReadAllText(Path.Combine(data, "game.txt")));
            Assert.Equal("internal_2", File.ReadAllText(Path.Combine(data, "VersionType.txt")));
            Assert.Equal("1.0.0.3", File.ReadAllText(Path.Combine(data, "version.txt")));
            Assert.False(UpdateManager.Instance.IsFirstLoadGame());
        }
    }

    [Fact]
    public void TappingTheLogCornerOpensTheLogViewerNewestLineFirst()
    {
        using (StartGame())
        {
            Assert.True(RunUntil(() => LuaGlobal("finished") != null, 900));
            // 30 more frames, with no condition.
            RunUntil(() => false, 30);
            LogUI logUI = LogUI.GetInstance();
            // The log viewer doesn't exist before the taps.
            Assert.Null(logUI);
            // Log size before tapping; lines written later may be newer.
            int before = WriterLog.ReadLog().Count;
            for (int i = 0; i < 3; i++)
            {
                // Three taps 10 pixels in from the top-right corner, two frames apart.
                Input.Tap(new Vector3(Screen.width - 10, Screen.height - 10, 0));
                RunUntil(() => false, 2);
            }
            logUI = LogUI.GetInstance();
            Assert.True(logUI.gameObject.activeInHierarchy);
            RunUntil(() => false, 2);

            System.Collections.Generic.List<string> lines = WriterLog.ReadLog();
            Text first = logUI.mGridAndLoop.transform.GetChild(0).GetComponentInChildren<Text>();
            Text last = logUI.mGridAndLoop.transform.GetChild(21).GetComponentInChildren<Text>();
            int newest = int.Parse(first.text.Split(' ')[0]);
            // newest may be before − 1 or any later line.
            Assert.True(newest >= before - 1);
            Assert.Equal(newest + " " + lines[newest], first.text);
            Assert.Equal((newest - 21) + " " + lines[newest - 21], last.text);

            // Without the Log lines, only warnings and errors are left.
            logUI.mToggle1.isOn = false;
            RunUntil(() => false, 1);
            // The first row still shows a line.
            Assert.NotEqual(string.Empty, first.text);
            Assert.DoesNotContain(logUI.mGridAndLoop.GetComponentsInChildren<Text>(), t => t.text.Contains(" Log "));

            logUI.mBtnClose.onClick.Invoke();
            Assert.False(logUI.gameObject.activeSelf);
        }
    }

    [Fact]
    public void StartUpProcessAveragesTheStagesOfAMask()
    {
        // Init runs on the shared instance before any push.
        StartUpProcess p = StartUpProcess.Instance;
        p.Init();
        p.PushProcess(StartUpProcess.FUNC_PROC_ID.ExtractAllRes, 1f);
        // PushProcessByInt takes the stage's enum value as an int.
        p.PushProcessByInt((int)StartUpProcess.FUNC_PROC_ID.StartUpLua, 0.5f);
        p.PushProcess(StartUpProcess.FUNC_PROC_ID.CheckUpdate, 0f);
        p.PushProcess(StartUpProcess.FUNC_PROC_ID.LoadShader, 3f);
        // The numbers fit an average over three stages, ExtractAllRes, StartUpLua and CheckUpdate:
        // (1 + 0.5 + 0) / 3 = 0.5. Counting LoadShader too would give (1 + 0.5 + 0 + 1) / 4 =
        // 0.625.
        Assert.Equal(0.5f, p.GetTotalProcess(StartUpProcess.FUNC_PROC_ID.All));

        p.PushProcess(StartUpProcess.FUNC_PROC_ID.CheckUpdate, 1f);
        // Pushing CheckUpdate again replaces its 0: (1 + 0.5 + 1) / 3.
        Assert.Equal(2.5f / 3f, p.GetTotalProcess(StartUpProcess.FUNC_PROC_ID.All), 5);
        // Values over 1 are clamped when pushed.
        Assert.Equal(1f, p.GetProcessByID(StartUpProcess.FUNC_PROC_ID.LoadShader));
        // None selects no stage and gives 0.
        Assert.Equal(0f, p.GetTotalProcess(StartUpProcess.FUNC_PROC_ID.None));
    }

    [Fact]
    public void VersionCompareOrdersFourPartVersions()
    {
        Assert.Equal(0, VersionUtil.Compare("1.2.3.4", "1.2.3.4"));
        // Parts compare as numbers: 3 < 10, though "3" sorts after "10" as text.
        Assert.Equal(-1, VersionUtil.Compare("1.2.3.4", "1.2.10.0"));
        Assert.Equal(1, VersionUtil.Compare("2.0.0.0", "1.9.9.9"));
        // A malformed version counts as 0.0.0.0.
        Assert.Equal(0, VersionUtil.Compare("1.2.3", "0.0.0.0"));
        Assert.Equal(-1, VersionUtil.Compare("v1", "0.0.0.1"));
    }

    [Fact]
    public void AnimationCtrlTellsThePanelsLuaOnceItsShowAnimationEnds()
    {
        PlayerLoop.Reset();
        LuaScriptMgr lua = new LuaScriptMgr();
        // The Lua table and the panel GameObject share the name PanelBag.
        lua.lua.DoString("PanelBag = { ended = {} } function PanelBag.UIAnimationEnd(anim) table.insert(PanelBag.ended, anim) end");
        GameObject panel = new GameObject("PanelBag");
        panel.AddComponent<BaseLua>();
        Animator animator = panel.AddComponent<Animator>();
        UIAnimationCtrl ctrl = ScriptableObject.CreateInstance<UIAnimationCtrl>();

        animator.Play("showAnim", 0, 0.5f);
        // Halfway through, the state is entered and updated without an end being reported.
        ctrl.OnStateEnter(animator, animator.GetCurrentAnimatorStateInfo(0), 0);
        ctrl.OnStateUpdate(animator, animator.GetCurrentAnimatorStateInfo(0), 0);
        animator.Play("showAnim", 0, 1f);
        ctrl.OnStateUpdate(animator, animator.GetCurrentAnimatorStateInfo(0), 0);
        // At normalized time 1 the end is reported. The second update at the same point adds no
        // second entry, so the list holds one name.
        ctrl.OnStateUpdate(animator, animator.GetCurrentAnimatorStateInfo(0), 0);
        Assert.Equal("showAnim", lua.lua.DoString("return table.concat(PanelBag.ended, ',')")[0]);
    }
}
