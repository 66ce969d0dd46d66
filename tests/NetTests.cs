/*
 * Drives the game's NetworkManager against a local GamePeer through the same Lua Network table the
 * game calls. StartNetwork loads Lua stubs that log every callback into a Lua events list, builds
 * the managers' GameObject and has Lua connect. Tests then step PlayerLoop frames until the log or
 * the peer shows the expected result. Events reads the log back joined by '|', so each assertion
 * compares one ordered string, which also checks the order of the callbacks.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PelnoLor;
using PelnoLor.Net;
using UnityEngine;
using Xunit;

public class NetTests
{
    // The game's Network table as the C# side calls it; each call is logged in "events".
    const string NetworkLua = @"
        events = {}
        local function log(...)
            local t = {}
            for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end
            events[#events + 1] = table.concat(t, ' ')
        end
        Network = {}
        function Network.Start() log('Start') end
        function Network.OnConnect()
            log('OnConnect')
            if heartbeats then PelnoLor.Net.NetworkManager.Instance:EnableHeartTick() end
        end
        function Network.OnSocket(opcode, data) log('OnSocket', opcode, data) end
        function Network.OnSocketError(code, text) log('OnSocketError', code, text) end
        function Network.OnConnectError(code, text) log('OnConnectError', code) end
        function Network.OnError(code, opcode) log('OnError', code, opcode) end
        ReconnectManager = {}
        function ReconnectManager.StartReconnect() log('StartReconnect') end
        EventMgr = {}
        function EventMgr.GetCount() return 0 end
        function Connect(port)
            local nm = PelnoLor.Net.NetworkManager
            nm.host = '127.0.0.1'
            nm.portStr = tostring(port)
            nm.Instance:OnInit()
        end";

    /// <summary>
    /// The game's Lua and the managers' object of scene "Start" as the host builds it, as far as the network
    /// needs it; Lua connects to 127.0.0.1 at the port.
    /// </summary>
    static NetworkManager StartNetwork(int port, bool heartbeats)
    {
        PlayerLoop.Reset();
        LuaScriptMgr mgr = new LuaScriptMgr();
        mgr.lua.DoString(NetworkLua);
        // The flag is read by Network.OnConnect, which then turns on the heart tick, and it is set
        // before Connect so it is already in place whichever frame OnConnect arrives in.
        mgr.lua.DoString("heartbeats = " + (heartbeats ? "true" : "false"));
        GameObject go = new GameObject("GameManager");
        // TimeSliceManager and HeartTickCheck are added before NetworkManager, so both are already
        // on the object when the network component is created.
        go.AddComponent<TimeSliceManager>();
        go.AddComponent<HeartTickCheck>();
        NetworkManager network = go.AddComponent<NetworkManager>();
        mgr.lua.DoString("Connect(" + port + ")");
        return network;
    }

    static NetworkManager Connect(GamePeer peer, bool heartbeats = false)
    {
        NetworkManager network = StartNetwork(peer.Port, heartbeats);
        // Waits up to 200 frames, which is 10 s of game clock at the default 0.05 s, for both the
        // Lua callback and exactly one accept on the peer.
        Assert.True(RunUntil(() => Events().Contains("OnConnect") && peer.Accepted == 1, 200));
        return network;
    }

    static string Events()
    {
        return (string)LuaScriptMgr.Instance.lua.DoString("return table.concat(events, '|')")[0];
    }

    static bool RunUntil(Func<bool> done, int maxFrames, float frameSeconds = 0.05f)
    {
        // The condition is checked before each frame and once after the loop, so a condition that
        // is already true costs no frame. The 5 ms sleep lets work outside the player loop
        // progress between frames.
        for (int i = 0; i < maxFrames && !done(); i++)
        {
            PlayerLoop.RunFrames(1, frameSeconds);
            Thread.Sleep(5);
        }
        return done();
    }

    static byte[] Join(params byte[][] parts)
    {
        List<byte> all = new List<byte>();
        foreach (byte[] p in parts)
            all.AddRange(p);
        return all.ToArray();
    }

    static byte[] Bytes(string text)
    {
        return Encoding.UTF8.GetBytes(text);
    }

    [Fact]
    public void MessageFromLuaArrivesFramedWithItsCrcAndComesBack()
    {
        using (GamePeer peer = new GamePeer())
        {
            peer.Echo = true;
            NetworkManager network = Connect(peer);
            LuaScriptMgr.Instance.lua.DoString("PelnoLor.Net.NetworkManager.Instance:SendNetMessage(1001, 'hello')");
            LuaScriptMgr.Instance.lua.DoString("PelnoLor.Net.NetworkManager.Instance:SendNetMessage(1002, 'world')");

            GamePeer.Message first = peer.NextMessage(5000);
            Assert.Equal(5 + 5, first.Size);
            Assert.Equal(1001u, first.Opcode);
            Assert.True(first.CrcOk);
            Assert.Equal("hello", Encoding.UTF8.GetString(first.Body));
            // The second packet is ciphered with the next counter on both sides.
            GamePeer.Message second = peer.NextMessage(5000);
            Assert.True(second.CrcOk);
            Assert.Equal("world", Encoding.UTF8.GetString(second.Body));

            Assert.True(RunUntil(() => Events().EndsWith("OnSocket 1002 world"), 200));
            // Besides the content, the full log checks the order: Start before OnConnect, and the
            // two echoes delivered in the order they were sent.
            Assert.Equal("Start|OnConnect|OnSocket 1001 hello|OnSocket 1002 world", Events());
            // Sent bytes count 10 per message for the two 5-byte bodies. Received bytes count 12
            // header bytes plus the 5-byte body for each echo, so 2 × 17 = 34.
            Assert.Equal(20, network.sendBytes);
            Assert.Equal(2 * (12 + 5), network.receiveBytes);
        }
    }

    [Fact]
    public void SplitBatchedCompressedAndRefusedPacketsReachLuaWhole()
    {
        using (GamePeer peer = new GamePeer())
        {
            Connect(peer);
            string roles = string.Concat(System.Linq.Enumerable.Repeat("role=knight;level=30;", 40));
            byte[] split = peer.Frame(2001, Bytes("split in two"));
            byte[] small = peer.Frame(2002, Bytes("two in one read"));
            // The fourth argument asks the peer to compress the body. The roles text is 21
            // characters repeated 40 times, 840 in all, so the frame must come out under 210
            // bytes.
            byte[] packed = peer.Frame(2003, Bytes(roles), 0, true);
            // This frame has an empty body and 7 as the third argument, and Lua receives it as
            // OnError 7 2004 instead of OnSocket.
            byte[] refused = peer.Frame(2004, new byte[0], 7);
            Assert.True(packed.Length < roles.Length / 4);

            // Only the first 7 bytes of the first frame go out, and after five frames Lua must
            // still have seen nothing, so a partial frame is held back until the rest arrives.
            peer.Write(new ArraySegment<byte>(split, 0, 7).ToArray());
            RunUntil(() => false, 5);
            Assert.Equal("Start|OnConnect", Events());
            peer.Write(new ArraySegment<byte>(split, 7, split.Length - 7).ToArray());
            // The three remaining frames arrive in a single write, so one read holds several whole
            // frames back to back.
            peer.Write(Join(small, packed, refused));

            Assert.True(RunUntil(() => Events().Contains("OnError"), 200));
            Assert.Equal("Start|OnConnect|OnSocket 2001 split in two|OnSocket 2002 two in one read|OnSocket 2003 " + roles
                + "|OnError 7 2004", Events());
        }
    }

    [Fact]
    public void HeartbeatsGoOutEveryHalfSecondAskingForAnAnswerEvery40th()
    {
        using (GamePeer peer = new GamePeer())
        {
            // The silence check, which has its own test, is kept out of the way of late answers.
            Connect(peer, true).SetKeepAliveTimeout(60f);
            // 20.3 s of the game's clock: the first at once, the 41st at 20 s, the 42nd not before 20.5 s.
            PlayerLoop.RunFrames(203, 0.1f);
            // 203 frames of 0.1 s make 20.3 s. One heartbeat every 0.5 s from time zero gives
            // sends at 0, 0.5, …, 20.0, which is 41, so the loop stops at 41 and waits up to a
            // minute for each.
            List<uint> opcodes = new List<uint>();
            GamePeer.Message m;
            while (opcodes.Count < 41 && peer.Received.TryTake(out m, 60000))
                opcodes.Add(m.Opcode);

            Assert.Equal(41, opcodes.Count);
            Assert.False(peer.Received.TryTake(out m, 500));
            Assert.Equal(3u, opcodes[0]);
            Assert.Equal(3u, opcodes[40]);
            // Opcode 3, the heartbeat that asks for an answer, is the 1st and the 41st, and all 39
            // heartbeats between them carry opcode 25.
            Assert.Equal(39, opcodes.GetRange(1, 39).FindAll(o => o == 25).Count);
            // The server's answers reach Lua with the time they took in milliseconds.
            Assert.True(Wait.Until(() => Events().Split('|').Length == 4, () => PlayerLoop.RunFrames(1, 0f)));
            Assert.Matches(@"^Start\|OnConnect\|OnSocket 3 \d+\|OnSocket 3 \d+$", Events());
        }
    }

    [Fact]
    public void ServerClosingGivesLuaTheSocketError()
    {
        using (GamePeer peer = new GamePeer())
        {
            NetworkManager network = Connect(peer);
            Assert.True(network.IsConnect);
            peer.CloseClient();
            Assert.True(RunUntil(() => Events().Contains("OnSocketError"), 200));
            // The pattern allows one OnSocket 3 entry before the error, and the error itself must
            // carry code 0 and the text disconnect.
            Assert.Matches(@"^Start\|OnConnect(\|OnSocket 3 \d+)?\|OnSocketError 0 disconnect$", Events());
            Assert.False(network.IsConnect);
        }
    }

    [Fact]
    public void TwentySecondsOfSilenceStartTheReconnect()
    {
        using (GamePeer peer = new GamePeer())
        {
            peer.AnswerHeartbeats = false;
            // The silence counts from the check's start.
            float start = Connect(peer, true).GetComponent<HeartTickCheck>().mLastReceiveTime;
            // Up to 1000 frames of 0.1 s allow 100 s of game clock, and the reconnect must come
            // between 20 and 25 s after the receive time that HeartTickCheck started from.
            Assert.True(RunUntil(() => Events().Contains("StartReconnect"), 1000, 0.1f));
            Assert.InRange(Time.realtimeSinceStartup - start, 20f, 25f);
            Assert.Equal("Start|OnConnect|StartReconnect", Events());
        }
    }

    [Fact]
    public void ConnectingToAClosedPortGivesLuaTheConnectError()
    {
        // Port 0 lets the system choose a free port, and stopping the listener at once leaves
        // nothing listening there when the game connects.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        NetworkManager network = StartNetwork(port, false);
        Assert.True(RunUntil(() => Events().Contains("OnConnectError"), 200));
        // The socket's own error number.
        Assert.Matches(@"^Start\|OnConnectError [1-9]\d*$", Events());
        Assert.False(network.IsConnect);
    }

    [Fact]
    public void TestFPSShowsTheLastSecondsBytesAndTotalsThatOutliveAReconnect()
    {
        using (GamePeer peer = new GamePeer())
        {
            NetworkManager network = Connect(peer);
            network.gameObject.AddComponent<TestFPS>();
            // 1024 bytes with the header.
            byte[] body = Bytes(new string('x', 1012));
            peer.Send(3001, body);
            // Label 2 shows the receive and send rates over the last second, and 1024 bytes show
            // as 1.00KB. Each wait is 40 frames of 0.05 s, 2 s, so the next check sees the rate
            // fall back to 0.00KB once a quiet second has passed.
            Assert.True(RunUntil(() => GUI.labels.Count > 2 && GUI.labels[2] == "每秒接收: 1.00KB    每秒发送: 0.00", 40));
            Assert.True(RunUntil(() => GUI.labels[2] == "每秒接收: 0.00KB    每秒发送: 0.00", 40));

            LuaScriptMgr.Instance.lua.DoString("PelnoLor.Net.NetworkManager.Instance:Retry()");
            // Retry reconnects the same NetworkManager, so the log ends with a second OnConnect
            // and the peer counts a second accept.
            Assert.True(RunUntil(() => Events().EndsWith("|OnConnect") && peer.Accepted == 2, 200));
            peer.Send(3001, body);
            Assert.True(RunUntil(() => network.receiveBytes == 2048, 100));
            RunUntil(() => false, 1);
            // Label 1 holds the totals: both 1024-byte packets give 2.00KB, so Retry does not
            // reset the counters.
            Assert.StartsWith("接收包总流量: 2.00KB    发送包总流量: 0.00 ", GUI.labels[1]);
        }
    }
}
