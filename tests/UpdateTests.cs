using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using LuaInterface;
using PelnoLor;
using SymeVo;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// The hot update and the resource packages, from the player's start: a first run of a package (build type
/// internal_1, version 1.0.0.0: the dialog, a note, and the manifest entries of the castle, whose bundles come in
/// package pkg001) against an update server on 127.0.0.1 that each test fills.
/// </summary>
public class UpdateTests : IDisposable
{
    /// <summary>
    /// Each manifest entry names a bundle and its dependencies, and castle depends on castle_tex,
    /// so loading Castle needs both bundles.
    /// </summary>
    static readonly byte[] Manifest = Bundle(Asset("BundleManifest", "BundleManifest", "{\"AllBunldes\":[" + string.Join(",",
        Info("dlgtips"), Info("note"), Info("castle", "castle_tex"), Info("castle_tex")) + "]}"));
    /// <summary>
    /// Each load name maps to its bundle, with the name's CRC64 as LoadNameCRC.
    /// </summary>
    static readonly byte[] Names = Bundle(Asset("NameMap", "NameMap", "{\"m_names\":[" + string.Join(",",
        Name("DlgTips", "dlgtips"), Name("UpdateNote", "note"), Name("Castle", "castle"), Name("CastleTex", "castle_tex")) + "]}"));
    /// <summary>
    /// Two resource packages: Base holds the dialog and the note, which ship in the package, and
    /// pkg001 holds the castle and its texture, which are fetched on demand.
    /// </summary>
    static readonly byte[] Packages = Bundle(Asset("ResPkgConfig", "ResPkgConfig", "{\"ResPkgs\":[" +
        "{\"PkgName\":\"Base\",\"ID\":\"0\",\"ResNames\":[\"DlgTips\",\"UpdateNote\"],\"ABs\":[\"dlgtips\",\"note\"]}," +
        "{\"PkgName\":\"pkg001\",\"ID\":\"1\",\"ResNames\":[\"Castle\",\"CastleTex\"],\"ABs\":[\"castle\",\"castle_tex\"]}]}"));
    static readonly byte[] Dialog = Bundle(Asset("DlgTips", "GameObject"));
    static readonly byte[] Note0 = Bundle(Asset("UpdateNote", "TextAsset", null, "gates open at dawn"));
    static readonly byte[] Note1 = Bundle(Asset("UpdateNote", "TextAsset", null, "gates open at noon"));
    static readonly byte[] News = Encoding.UTF8.GetBytes("return { text = 'the castle is open' }");
    /// <summary>
    /// The chronicle repeats a 17-character phrase 1500 times, 25500 characters, so the castle
    /// bundle spans many 1024-byte download buffers.
    /// </summary>
    static readonly byte[] Castle = Bundle(Asset("Castle", "GameObject"), Asset("CastleChronicle", "TextAsset", null,
        string.Concat(Enumerable.Repeat("stone upon stone ", 1500))));
    static readonly byte[] Texture0 = Bundle("{\"name\":\"CastleTex\",\"type\":\"Texture2D\",\"width\":32,\"height\":32}");
    static readonly byte[] Texture1 = Bundle("{\"name\":\"CastleTex\",\"type\":\"Texture2D\",\"width\":64,\"height\":64}");

    /// <summary>
    /// Each test instance gets its own temp root, so runs never share files.
    /// </summary>
    readonly string m_Root = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N"));
    readonly string m_Cdn;
    StaticServer m_Server;

    public UpdateTests()
    {
        string package = Path.Combine(m_Root, "StreamingAssets");
        Dictionary<string, byte[]> bundles = new Dictionary<string, byte[]>
        {
            { "AllResources", Manifest }, { "namemap", Names }, { "res_pkg_config", Packages }, { "dlgtips", Dialog }, { "note", Note0 },
        };
        foreach (KeyValuePair<string, byte[]> b in bundles)
            Write(Path.Combine(package, "Android", "AllResources", b.Key), b.Value);
        // md5ab.conf lists every packaged bundle as name=short md5, one per line.
        Write(Path.Combine(package, "md5ab.conf"), string.Concat(bundles.Select(b => b.Key + "=" + Md5(b.Value) + "\n")));
        Write(Path.Combine(package, "VersionType.txt"), "internal_1");
        Write(Path.Combine(package, "Android", "version.txt"), "1.0.0.0");
        Write(Path.Combine(package, "lua32"), "-- the Lua pack");
        Write(Path.Combine(package, "GameIcon.png"), "icon");
        Write(Path.Combine(package, "local_en.conf"), "10004=Cancel\n10006=The network was lost.\n10018=The update server does not answer.\n" +
            "10016=Checking\n10025=Quit\n10026=Retry\n10031=Update complete\n10037=\n10038=Starting\n10039=Network\n");
        // The Lua stub counts UpdateFinish calls in finished and sets turned on TurnToUpdate. Once
        // FillData has stored a notice title, showing the notice clicks the download of the new
        // package.
        Write(Path.Combine(m_Root, "Lua", "UGameManager.lua"), "UGameManager = {} UIPnlLoginNotice_NewPackage = {}\n" +
            "function UGameManager.UpdateFinish() finished = (finished or 0) + 1 end\n" +
            "function UGameManager.TurnToUpdate() turned = true end\n" +
            "function UIPnlLoginNotice_NewPackage.FillData(n) notice = n.title end\n" +
            "function UIPnlLoginNotice_NewPackage.ShowUIPnlLoginNotice_NewPackage()\n" +
            "  if notice then PelnoLor.UpdateManager.Instance:OnClickDownloadNewPackage() end end");

        m_Cdn = Path.Combine(m_Root, "server", "android");
        Write(Path.Combine(m_Cdn, "1.0.0.1", "AllResources", "note"), Note1);
        // The script is stored QuickLZ-compressed under the _compressed version folder with a _64
        // prefix. The md5 list gives it the uncompressed script's md5 and a size 9 bytes above the
        // raw length.
        Write(Path.Combine(m_Cdn, "1.0.0.1_compressed", "Scripts", "_64News.lua"), QuickLZStore.Compress(News));
        Write(Path.Combine(m_Cdn, "1.0.0.1", "AllResources", "castle_tex"), Texture1);
        string aioParts = Path.Combine(m_Root, "aio");
        Write(Path.Combine(aioParts, "castle"), Castle);
        Write(Path.Combine(aioParts, "castle_tex"), Texture0);
        string aio = Path.Combine(m_Cdn, "1.0.0.0", "AllResources", "pkg001.aio");
        // CombineFiles packs castle and the older 32-pixel castle_tex into pkg001.aio under
        // version 1.0.0.0.
        CombineFiles.Combine(aioParts, new[] { "castle", "castle_tex" }, aio);
        Write(Path.Combine(m_Cdn, UpdateManager.sMd5ListFile), string.Join("\n", bundles.Where(b => b.Key != "note").Select(b => Line(b.Key, b.Value, b.Value.Length, "1.0.0.0")).Concat(new[]
        {
            Line("note", Note1, Note1.Length, "1.0.0.1"), Line("_64News.lua", News, News.Length + 9, "1.0.0.1"),
            Line("castle", Castle, Castle.Length, "1.0.0.0"), Line("castle_tex", Texture1, Texture1.Length, "1.0.0.1"),
            Line("pkg001.aio", File.ReadAllBytes(aio), (int)new FileInfo(aio).Length, "1.0.0.0"),
            // The 32-bit build's script, which a 64-bit game leaves out, last and with no newline after it.
            Line("_32News.lua", News, News.Length + 9, "1.0.0.1"),
        })));
        // This file answers posts to /ge, while a path with no file, such as /nothing, makes the
        // post fail.
        Write(Path.Combine(m_Root, "server", "ge"), "0");
    }

    public void Dispose()
    {
        if (m_Server != null)
            m_Server.Dispose();
        // The same statics that StartGame clears are cleared again, so nothing of this run is left
        // for the next test in the process.
        AssetBundleFileManager.FileAddress = null;
        Singleton<ResPackageMgr>.ms_instance = null;
        LuaFileUtils.Instance = null;
    }

    static string Asset(string name, string type, string data = null, string text = null)
    {
        return "{\"name\":\"" + name + "\",\"type\":\"" + type + "\"" + (data == null ? "" : ",\"data\":" + data) +
            (text == null ? "" : ",\"text\":\"" + text + "\"") + "}";
    }

    static byte[] Bundle(params string[] assets)
    {
        return Encoding.UTF8.GetBytes("{\"assets\":[" + string.Join(",", assets) + "]}");
    }

    static string Info(string bundle, params string[] dependencies)
    {
        return "{\"BundleName\":\"" + bundle + "\",\"Hash\":\"\",\"Dependencies\":[" + string.Join(",", dependencies.Select(d => "\"" + d + "\"")) + "]}";
    }

    static string Name(string loadName, string bundle)
    {
        return "{\"LoadName\":\"" + loadName + "\",\"LoadNameCRC\":" + CRC64.GetCRC64I(loadName) + ",\"BundleName\":\"" + bundle + "\",\"LoadPath\":\"" + loadName + "\"}";
    }

    static string Md5(byte[] data)
    {
        // Keeps the first four and last four of the 32 lowercase hex digits, eight in all, the
        // short form that the md5 files and AutoSaveDict hold.
        string md5 = BitConverter.ToString(MD5.HashData(data)).Replace("-", "").ToLower();
        return md5.Substring(0, 4) + md5.Substring(28);
    }

    static string Line(string name, byte[] data, int size, string version)
    {
        return name + "=" + Md5(data) + ":" + size + ":" + version;
    }

    /// <summary>
    /// The parent folders are created first. A byte array is written as it is, and anything else is
    /// cast to a string.
    /// </summary>
    static void Write(string path, object content)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        if (content is byte[])
            File.WriteAllBytes(path, (byte[])content);
        else
            File.WriteAllText(path, (string)content);
    }

    /// <summary>
    /// The server names version 1.0.0.1 (changed: the note, the compressed script News.lua and the castle's
    /// texture) and the newest package; the game's package points at the server's port.
    /// </summary>
    void Serve(string version, string newPackage, int port = 0)
    {
        // The URL comes from the started server, so the config files can only be written after it
        // exists.
        m_Server = new StaticServer(Path.Combine(m_Root, "server"), port);
        string url = m_Server.Url;
        Write(Path.Combine(m_Root, "StreamingAssets", "UpdateConfigIP.json"), "{\"Internal1\":\"" + url + "\"}");
        Write(Path.Combine(m_Cdn, "ServerUpdate.txt"), "{\"CurVersion\":\"" + version + "\",\"CurNewPackageVer\":\"" + newPackage +
            "\",\"CDNAddress\":\"" + url + "\",\"CDNAddressBack\":\"" + url + "\",\"Md5List\":\"" + version + "\"}");
        Write(Path.Combine(m_Cdn, "controller.json"), "{\"https\":[\"" + url + "\"],\"http\":[\"" + url + "\"]}");
    }

    void StartGame()
    {
        PlayerLoop.Reset();
        new LuaScriptMgr();
        // The statics are cleared before Init, so the start never finds instances or file
        // addresses left by an earlier test.
        Singleton<ResPackageMgr>.ms_instance = null;
        AssetBundleFileManager.FileAddress = null;
        LuaFileUtils.Instance = null;
        StartUpProcess.Instance.Init();
        Host.Start(m_Root);
    }

    string DataPath(string name)
    {
        return Path.Combine(m_Root, "Persistent", name);
    }

    static bool RunUntil(Func<bool> done, int maxFrames)
    {
        return StartupTests.RunUntil(done, maxFrames);
    }

    static object Lua(string expression)
    {
        return StartupTests.LuaGlobal(expression);
    }

    static bool Finished()
    {
        return Lua("finished") != null;
    }

    /// <summary>
    /// Starts an asynchronous load and steps up to 30 frames for its callback, returning null if
    /// the callback never comes.
    /// </summary>
    static T Load<T>(string name) where T : UnityEngine.Object
    {
        T asset = null;
        ResourcesManager.Instance.StartLoadResource(name, new RefSet(), (l, data) => asset = (T)l.Asset);
        RunUntil(() => asset != null, 30);
        return asset;
    }

    static DlgTips ShownDialog()
    {
        // Only a dialog whose object is active in the hierarchy counts, so a hidden dialog left
        // over from earlier is skipped.
        return UnityEngine.Object.FindObjectsOfType<DlgTips>().FirstOrDefault(d => d.gameObject.activeInHierarchy);
    }

    static void Click(LuaButton button)
    {
        // Sends a pointer click through the event system, as a tap on the button would.
        ExecuteEvents.Execute(button.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
    }

    [Fact]
    public void AnUpdateFetchesTheChangedFilesChecksThemAndReloadsTheManifest()
    {
        Serve("1.0.0.1", "1.0.0.0");
        StartGame();
        List<float> bar = new List<float>();
        // While the update state is the version-file fetch, every frame records the check panel's
        // bar value, and up to 900 frames are allowed for finished to be set.
        Assert.True(RunUntil(() =>
        {
            GameManager game = GameManager.Instance;
            if (game != null && game.mCheckObj != null && UpdateManager.Instance.GetUpdateState() == (int)UpdateManager.EUpdateState.EUpdateState_GetVersionUpdateFile)
                bar.Add(game.mCheckObj.GetComponent<LogoExtract>().imgProcess.value);
            return Finished();
        }, 900));

        // The check panel's bar (full from the first run's manifest load) moved up through the check.
        List<float> steps = bar.SkipWhile(v => v == 1f).Distinct().ToList();
        Assert.True(steps.Count >= 3);
        Assert.Equal(steps.OrderBy(v => v), steps);
        // The bar's last recorded step is 0.7 or above.
        Assert.True(steps.Last() >= 0.7f);
        // The two changed files, the script decompressed, each with its md5 recorded.
        Assert.Equal(Note1, File.ReadAllBytes(DataPath("AllResources/note")));
        // News.lua is stored decompressed and without its _64 prefix, under its plain name.
        Assert.Equal(News, File.ReadAllBytes(DataPath("AllResources/News.lua")));
        Assert.Equal(Md5(Note1), AutoSaveDict.GetString("note", null));
        Assert.Equal(Md5(News), AutoSaveDict.GetString("News.lua", null));
        // version.txt in the data path now holds the served version, so the next start begins from
        // 1.0.0.1.
        Assert.Equal("1.0.0.1", File.ReadAllText(DataPath("version.txt")));
        Assert.Equal(1, Convert.ToInt32(Lua("finished")));
        // The manifest came again from the data path: the note is the new one, and Lua reads the new script.
        Assert.Equal(DataPath("AllResources/"), AssetBundleFileManager.FileAddress);
        Assert.Contains("noon", Load<TextAsset>("UpdateNote").text);
        Assert.Equal("the castle is open", Lua("require('News').text"));
        // No request names castle, so the on-demand package and its texture are not fetched during
        // the update.
        Assert.DoesNotContain(m_Server.Requests, r => r.Contains("castle"));
    }

    [Fact]
    public void WithTheServerDownTheDialogRetriesOnYesAndQuitsOnNo()
    {
        Serve("1.0.0.1", "1.0.0.0");
        // The server is started only so its URL gets into the config, and is then stopped, so
        // every request of the game fails.
        m_Server.Dispose();
        m_Server = null;
        StartGame();
        Assert.True(RunUntil(() => ShownDialog() != null, 900));
        DlgTips dialog = ShownDialog();
        Assert.Equal("Network", dialog.m_Title.text);
        Assert.Equal("The update server does not answer.", dialog.mDesc.text);
        Assert.Equal("Retry", dialog.mOK_Text.text);
        Assert.Equal("Cancel", dialog.mCancel_Text.text);

        // YES asks the server again, which is still down: the dialog comes back.
        Click(dialog.mOK);
        // YES hides the dialog at once, and the dialog comes back when the retried request fails
        // again.
        Assert.Null(ShownDialog());
        Assert.True(RunUntil(() => ShownDialog() != null, 300));
        // No quit yet; only the Cancel click below requests one.
        Assert.False(Application.quitRequested);
        Click(dialog.mCancel);
        Assert.True(Application.quitRequested);
        Assert.Null(Lua("finished"));
    }

    [Fact]
    public void AFileWithAWrongMd5IsFetchedAgainThenTheDialogsYesFetchesItOnceMore()
    {
        Serve("1.0.0.1", "1.0.0.0");
        string note = Path.Combine(m_Cdn, "1.0.0.1", "AllResources", "note");
        File.WriteAllBytes(note, Note0);
        StartGame();
        Assert.True(RunUntil(() => ShownDialog() != null, 900));
        // Seven requests for the note come before the dialog, so the fetch is repeated after each
        // mismatch, and no file with the wrong md5 is kept.
        Assert.Equal(7, m_Server.Requests.Count(r => r.StartsWith("GET /android/1.0.0.1/AllResources/note")));
        Assert.Equal("The network was lost.", ShownDialog().mDesc.text);
        Assert.False(File.Exists(DataPath("AllResources/note")));

        // With the right bytes served, YES fetches the note once more and the update finishes.
        File.WriteAllBytes(note, Note1);
        Click(ShownDialog().mOK);
        Assert.True(RunUntil(Finished, 300));
        Assert.Equal(Note1, File.ReadAllBytes(DataPath("AllResources/note")));
        Assert.Equal(Md5(Note1), AutoSaveDict.GetString("note", null));
    }

    [Fact]
    public void ANewPackageShowsItsNoticeThenOpensThePackageUrl()
    {
        Serve("1.0.0.0", "1.1.0.0");
        // Of the three notices, only id 7 matches both server internal_1 and optype 3, so its
        // title is the one Lua receives.
        Write(Path.Combine(m_Root, "server", "notice"), "{\"data\":[{\"id\":7,\"optype\":3,\"server\":\"internal_1\",\"title\":\"Version 1.1\",\"content\":\"Install it\"}," +
            "{\"id\":8,\"optype\":3,\"server\":\"online\",\"title\":\"Other\",\"content\":\"\"},{\"id\":9,\"optype\":1,\"title\":\"Login\",\"content\":\"\"}]}");
        // The first line of FullPackage.txt is the package URL the game opens.
        Write(Path.Combine(m_Cdn, "Default", "FullPackage.txt"), "http://127.0.0.1/castle-1.1.apk\n");
        StartGame();
        Assert.True(RunUntil(() => Application.lastOpenedURL == "http://127.0.0.1/castle-1.1.apk", 900));

        Assert.Equal("Version 1.1", Lua("notice"));
        // The notice list is fetched by a POST with platform, op_id and lang form fields.
        Assert.Contains(m_Server.Requests, r => r.StartsWith("POST /notice platform=0&op_id=0&lang="));
        NoticeDataCtrl shown = Assert.Single(HttpHelper.instance.GetNoticeList("internal_1", 3));
        Assert.Equal(7, shown.id);
        Assert.Equal("Install it", shown.content);
        Assert.Null(Lua("finished"));
    }

    [Fact]
    public void APackageLoadedOnDemandIsDownloadedSplitPausedResumedAndThenLoads()
    {
        Serve("1.0.0.1", "1.0.0.0");
        StartGame();
        Assert.True(RunUntil(Finished, 900));
        ResPackageMgr packages = Singleton<ResPackageMgr>.Instance;
        List<ResPackageInfo> missing = new List<ResPackageInfo>();
        int completed = 0;
        // A load from a missing package reaches this handler, which records the package and starts
        // its download. The Castle load must not complete before that download does.
        packages.OnError = (resName, pkg) =>
        {
            missing.Add(pkg);
            pkg.Begin();
        };
        packages.OnDownloadCompleted = pkg => completed++;
        // A 1 KB buffer with 20 ms sleeps slows the download enough to pause it midway, and the
        // finally restores 0 and 65536.
        packages.DownloadBufferSize = 1024;
        packages.DownloadSleepTime = 20;
        try
        {
            ResourcesManager.Instance.StartLoadResource("Castle", new RefSet(), (l, data) => Assert.Fail("loaded before its package"));
            ResPackageInfo castle = Assert.Single(missing);
            Assert.True(Wait.Until(() => castle.GetCurrentSize() > 0, Host.Step));
            // Counted before Pause, so a new "split End" line can only come after the pause.
            int ends = Debugger.GetUserLog().Count(l => l == "split End");
            castle.Pause();
            // The split thread leaves its wait for the rest of the file.
            Assert.True(Wait.Until(() => Debugger.GetUserLog().Count(l => l == "split End") > ends, Host.Step));
            // While paused, the package still counts as an .aio download.
            Assert.True(castle.IsAioDownloading);

            castle.Begin();
            Assert.True(Wait.Until(() => castle.IsDownloaded, Host.Step));
            Assert.Equal(1, completed);
            // The resume asked for the rest of the file only.
            string resume = m_Server.Requests.Where(r => r.StartsWith("GET /android/1.0.0.0/AllResources/pkg001.aio")).ElementAt(1);
            // The second request for the .aio carries a byte range that starts above zero.
            Assert.Matches(@"bytes=[1-9]\d*-", resume);
            // The castle came out of the .aio; its texture there is older, so it was fetched on its own.
            Assert.Equal(Castle, File.ReadAllBytes(DataPath("AllResources/castle")));
            Assert.Equal(Texture1, File.ReadAllBytes(DataPath("AllResources/castle_tex")));
            Assert.Equal(Md5(Castle), AutoSaveDict.GetString("castle", null));
            Assert.Equal(Md5(Texture1), AutoSaveDict.GetString("castle_tex", null));
            Assert.Equal("Castle", Load<GameObject>("Castle").name);
            Assert.Equal(64, Load<Texture2D>("CastleTex").width);
        }
        finally
        {
            packages.DownloadSleepTime = 0;
            packages.DownloadBufferSize = 65536;
        }
    }

    [Fact]
    public void KVconfigTakesTheStringsOfTheLanguageTheGameSwitchesTo()
    {
        // The German file holds a comment line, a key that is not a number and 10031 twice. The
        // later value, Update fertig, is the one used.
        Write(Path.Combine(m_Root, "StreamingAssets", "local_de.conf"), "; Deutsch\n10031=Aktualisiert\n10019=Ein Update von {0} ist da.\nx=1\n10031=Update fertig\n");
        Serve("1.0.0.0", "1.0.0.0");
        StartGame();
        Assert.True(RunUntil(Finished, 900));

        UpdateManager.Instance.UpdateCurLanguage("de");
        Assert.True(RunUntil(() => KVconfig.GetStrById(10031) == "Update fertig", 10));
        // 10019 puts its argument into {0}, while 10026 has no German entry and comes back as
        // Unknown: followed by the id.
        Assert.Equal("Ein Update von 2 MB ist da.", KVconfig.GetStrById(10019, "2 MB"));
        Assert.Equal("Unknown:10026", KVconfig.GetStrById(10026));
        // The chosen language is saved to Language.txt, and Lua's TurnToUpdate is called.
        Assert.Equal("de", File.ReadAllText(DataPath("Language.txt")));
        Assert.Equal(true, Lua("turned"));

        // A language that the package has no strings for: back to English.
        UpdateManager.Instance.UpdateCurLanguage("fr");
        Assert.True(RunUntil(() => KVconfig.GetStrById(10031) == "Update complete", 10));
    }

    [Fact]
    public void GameEventPostsItsStepAndTriesThreeTimesWhenThePostFails()
    {
        PlayerLoop.Reset();
        using (StaticServer server = new StaticServer(Path.Combine(m_Root, "server")))
        {
            // The post goes to /ge, whose file answers. Its body is the device fields and the
            // operation, signed with the md5 of those fields followed by a fixed key.
            GameEvent.SendGEUrl = server.Url + "/ge";
            CoroutineManager.StartCoroutine(GameEvent.Instance.SendGE("UpdateFinish 1.0.0.1"));
            Assert.True(Wait.Until(() => server.Requests.Count == 1, Host.Step));
            string post = server.Requests.Single();
            string device = "device_id=" + GameEvent.Instance.DeviceID + "&device_model=" + GameEvent.Instance.DeviceModel + "&operation=UpdateFinish 1.0.0.1";
            Assert.StartsWith("POST /ge ", post);
            // The first 9 characters, "POST /ge ", are skipped and the form body is decoded, with
            // + read as a space.
            Assert.Equal(device + "&sign=" + UGUtil.md5(device + "YOUR_SIGN_KEY"), Uri.UnescapeDataString(post.Substring(9).Replace('+', ' ')));

            GameEvent.SendGEUrl = server.Url + "/nothing";
            CoroutineManager.StartCoroutine(GameEvent.Instance.SendGE("again"));
            // With no file behind /nothing each post fails: one earlier request to /ge plus three
            // tries here make four, and ten more frames bring no fourth try.
            Assert.True(Wait.Until(() => server.Requests.Count == 4, Host.Step));
            RunUntil(() => false, 10);
            Assert.Equal(3, server.Requests.Count(r => r.StartsWith("POST /nothing")));
        }
    }
}
