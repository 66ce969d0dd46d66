/*
 * Covers the Lua layer in four ways. LuaEvnv loads MainTest.lua from the data path, and
 * LuaBehaviourWithLifeCycle forwards Unity events to the Lua table it gets from
 * CreateLuaBehaviour. Wrapped C# classes are used from Lua, and a wrong argument type becomes a
 * Lua error. GetFunction hands out the same LuaFunction for a name until LuaRefUpdater releases
 * the references held for a destroyed owner.
 */
using System;
using System.IO;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LuaTests
{
    [Fact]
    public void LuaEvnvStartsMainTestAndBehavioursForwardTheirEvents()
    {
        PlayerLoop.Reset();
        // A fresh dataPath holds only the MainTest.lua written below, in the
        // LuaBehaviour/Example/LuaBehaviours folder that LuaEvnv is expected to read.
        Application.dataPath = Path.Combine(Path.GetTempPath(), "luaevnv-" + Guid.NewGuid().ToString("N"));
        string folder = Path.Combine(Application.dataPath, "LuaBehaviour/Example/LuaBehaviours");
        Directory.CreateDirectory(folder);
        // Each forwarded event adds its name to the GameObject's name, so the final name records
        // which events reached Lua and in what order.
        File.WriteAllText(Path.Combine(folder, "MainTest.lua"), @"
            local function mark(self, what)
                local go = self.behaviour.gameObject
                go.name = go.name .. '|' .. what
            end
            function CreateLuaBehaviour(name, lb)
                local t = { className = name, behaviour = lb }
                function t:Start() mark(self, 'Start') end
                function t:OnDisable() mark(self, 'OnDisable') end
                function t:OnDestroy() mark(self, 'OnDestroy') end
                return t
            end");
        // LuaEvnv is created before the actor, and the table returned below is expected to be the
        // one CreateLuaBehaviour built.
        new GameObject("lua").AddComponent<LuaEvnv>();

        GameObject actor = new GameObject("actor");
        // Only these three life-cycle functions are asked for.
        LuaTable table = actor.AddLuaBehaviourWithLifeCycle("Actor", LifeCycleFunc.Start, LifeCycleFunc.OnDisable, LifeCycleFunc.OnDestroy);
        Assert.Equal("Actor", table["className"]);
        Assert.Same(actor.GetComponent<LuaBehaviourWithLifeCycle>(), table["behaviour"]);
        Assert.Same(table, actor.GetLuaBehaivour("Actor"));

        // Start comes in this first frame. OnDisable follows SetActive(false), and the destroy
        // finishes during the next frame, giving OnDestroy.
        PlayerLoop.RunFrames(1, 0.02f);
        actor.SetActive(false);
        UnityEngine.Object.Destroy(actor);
        PlayerLoop.RunFrames(1, 0.02f);
        Assert.Equal("actor|Start|OnDisable|OnDestroy", actor.name);
    }

    [Fact]
    public void ScriptUsesWrappedClassesAndCatchesWrongArguments()
    {
        // AudioConfig.bitrate is static, so its value is saved here and restored in finally to
        // keep the change out of other tests.
        int bitrate = AudioConfig.bitrate;
        try
        {
            LuaScriptMgr mgr = new LuaScriptMgr();
            // Processes are pushed with 1, 0.5 and 0, and Total is expected to give 0.5.
            // codec:Init(8000) is expected to return false and OptimalBufferSize to be 1024. A
            // string passed where FUNC_PROC_ID is wanted raises an error that pcall catches, and
            // its message must name FUNC_PROC_ID.
            mgr.lua.DoString(@"
                AudioConfig.bitrate = AudioConfig.bitrate + 1000
                local p = StartUpProcess.Instance
                p:Init()
                p:PushProcess(StartUpProcess.FUNC_PROC_ID.ExtractAllRes, 1)
                p:PushProcess(StartUpProcess.FUNC_PROC_ID.StartUpLua, 0.5)
                p:PushProcess(StartUpProcess.FUNC_PROC_ID.CheckUpdate, 0)
                function Total() return p:GetTotalProcess(StartUpProcess.FUNC_PROC_ID.All) end
                local codec = AudioCodec.New()
                codecInit = codec:Init(8000)
                bufferSize = codec.OptimalBufferSize
                local ok, err = pcall(function() p:PushProcess('StartUpLua', 0.5) end)
                wrongArgument = (not ok) and tostring(err) or 'no error'");
            LuaTable g = mgr.GetTable("_G");
            Assert.Equal(bitrate + 1000, AudioConfig.bitrate);
            Assert.Equal(0.5, Convert.ToDouble(mgr.CallLuaFunction("_G", "Total")[0]), 5);
            Assert.Equal(false, g["codecInit"]);
            Assert.Equal(1024.0, Convert.ToDouble(g["bufferSize"]));
            Assert.Contains("FUNC_PROC_ID", (string)g["wrongArgument"]);
            // An error nothing catches reaches C# as a LuaException.
            Assert.Throws<LuaException>(() => mgr.lua.DoString("StartUpProcess.Instance:GetTotalProcess()"));
        }
        finally
        {
            AudioConfig.bitrate = bitrate;
        }
    }

    [Fact]
    public void GlobalLuaCachesLuaGlobalsAndRefUpdaterReleasesThemWithTheirOwner()
    {
        PlayerLoop.Reset();
        LuaScriptMgr mgr = new LuaScriptMgr();
        // A minimal UnitManager: a LocalPlayer with Guid 42 and a SetTextForLocalize that writes
        // "text#" followed by the key.
        mgr.lua.DoString(@"
            UnitManager = { LocalPlayer = { Guid = 42 } }
            function UnitManager.SetTextForLocalize(text, key) text.text = 'text#' .. key end");
        new GameObject("refs").AddComponent<LuaRefUpdater>();
        GameObject host = new GameObject("global");
        GlobalLua global = host.AddComponent<GlobalLua>();

        GameObject label = new GameObject("label");
        // The label is activated only after m_key is set, so the text is written with key 7,
        // giving "text#7".
        label.SetActive(false);
        Text text = label.AddComponent<Text>();
        label.AddComponent<Localize>().m_key = 7;
        label.SetActive(true);
        Assert.Equal("text#7", text.text);
        Assert.NotNull(global.LocalPlayerLua);
        Assert.Equal(42.0, global.LocalPlayerGuid);

        // GlobalLua holds this function, and asking GetFunction again for the same name returns
        // the same object.
        LuaFunction cached = global.SetTextForLocalize;
        LuaFunction again = mgr.GetFunction("UnitManager", "SetTextForLocalize");
        Assert.Same(cached, again);
        again.Dispose();

        // Once the owner is destroyed and 60 frames of 0.1 s have run, the cached reference has
        // been released, so GetFunction builds a new object.
        UnityEngine.Object.Destroy(host);
        PlayerLoop.RunFrames(60, 0.1f);
        LuaFunction fresh = mgr.GetFunction("UnitManager", "SetTextForLocalize");
        Assert.NotSame(cached, fresh);
        fresh.Dispose();
    }

    [Fact]
    public void RefUpdaterDropsTheSecondHoldOfOneReferenceAndReleasesBothWithTheOwner()
    {
        PlayerLoop.Reset();
        LuaScriptMgr mgr = new LuaScriptMgr();
        mgr.lua.DoString("function Ping() return 1 end");
        new GameObject("refs").AddComponent<LuaRefUpdater>();
        GameObject owner = new GameObject("owner");
        // Two requests for one name give one object, added twice to the same owner. OnObjDestroy
        // is then expected to release it, so the next GetFunction returns a fresh function that
        // still works.
        LuaFunction first = mgr.GetFunction("_G", "Ping");
        LuaFunction second = mgr.GetFunction("_G", "Ping");
        Assert.Same(first, second);
        LuaRefUpdater.AddToObj(first, owner);
        LuaRefUpdater.AddToObj(second, owner);

        LuaRefUpdater.OnObjDestroy(owner);
        LuaFunction fresh = mgr.GetFunction("_G", "Ping");
        Assert.NotSame(first, fresh);
        Assert.Equal(1.0, Convert.ToDouble(fresh.Call()[0]));
        fresh.Dispose();
    }
}
