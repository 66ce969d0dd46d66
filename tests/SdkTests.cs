/*
 * Exercises SDK bindings from Lua: each test makes a LuaScriptMgr, runs Lua through DoString and
 * reads the globals back. The share test drives ShareSDK through PlatformShare and checks both the
 * recorded share and the answer Lua's handler builds. The socket test connects a WebSocketSharp
 * socket to EchoServer, an HttpListener on a local port. The logger test hands Lua a function as
 * the logger's output.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using cn.sharesdk.unity3d;
using UnityEngine;
using Xunit;

public class SdkTests
{
    // A websocket server on 127.0.0.1 (a free port) for one client: it keeps the handshake's X-Game header and sends
    // each message back once the test lets it (Echo), so that no Lua runs on the receiving thread while the test's
    // own thread is still in Lua.
    sealed class EchoServer : IDisposable
    {
        readonly HttpListener m_Listener = new HttpListener();
        /// <summary>
        /// Starts at zero, so the server sends nothing until the test calls Release: one message
        /// per Release.
        /// </summary>
        public readonly SemaphoreSlim Echo = new SemaphoreSlim(0);
        public readonly string Url = LoginServer.FreeUrl();
        /// <summary>
        /// Written on the server task before any echo, and the test reads it only after the echo
        /// was heard.
        /// </summary>
        public string Header;

        public EchoServer()
        {
            // HttpListener prefixes must end in a slash.
            m_Listener.Prefixes.Add(Url + "/");
            m_Listener.Start();
            // Not awaited: an exception in Serve, such as when Dispose closes the listener, stays
            // inside the task.
            Task.Run(Serve);
        }

        async Task Serve()
        {
            // Only one context is accepted, so each server takes one client.
            HttpListenerContext context = await m_Listener.GetContextAsync();
            Header = context.Request.Headers["X-Game"];
            System.Net.WebSockets.WebSocket ws = (await context.AcceptWebSocketAsync(null)).WebSocket;
            // One receive of up to 1024 bytes; each receive is echoed as one whole message of
            // r.Count bytes.
            byte[] buffer = new byte[1024];
            while (true)
            {
                WebSocketReceiveResult r = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                // A close frame is answered with a close and ends the loop.
                if (r.MessageType == WebSocketMessageType.Close)
                {
                    await ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "bye", CancellationToken.None);
                    return;
                }
                await Echo.WaitAsync();
                await ws.SendAsync(new ArraySegment<byte>(buffer, 0, r.Count), r.MessageType, true, CancellationToken.None);
            }
        }

        public void Dispose()
        {
            m_Listener.Close();
        }
    }

    [Fact]
    public void AShareThroughPlatformShareIsRecordedAndItsAnswerReachesLua()
    {
        PlayerLoop.Reset();
        LuaScriptMgr mgr = new LuaScriptMgr();
        ShareSDK sdk = new GameObject("ShareSDK").AddComponent<ShareSDK>();
        mgr.lua.DoString(@"
            ShareSdk = {}
            function ShareSdk.OnShareHandler(reqID, state, platform, json)
                answer = reqID .. ' ' .. state .. ' ' .. tostring(platform == cn.sharesdk.unity3d.PlatformType.WeChat) .. ' ' .. json
            end
            PlatformShare.Instance:Init(UnityEngine.GameObject.Find('ShareSDK'))
            local content = cn.sharesdk.unity3d.ShareContent.New()
            content:SetTitle('Dusk opens')
            content:SetContentType(cn.sharesdk.unity3d.ContentType.Webpage)
            content:SetUrl('http://127.0.0.1/dusk')
            PlatformShare.Instance:GetSDK():ShareContent(cn.sharesdk.unity3d.PlatformType.WeChat, content)");

        // No frame runs between the two DoString calls, so the handler was called during
        // ShareContent, with request 1, state 1, WeChat and an empty JSON object.
        Assert.Equal("1 1 true {}", mgr.lua.DoString("return answer")[0]);
        Assert.Same(sdk, PlatformShare.Instance.GetSDK());
        // Exactly one share is recorded, pairing the platform with a Hashtable of the content's
        // fields.
        Hashtable shared = Assert.Single(sdk.Shares).Value;
        Assert.Equal(PlatformType.WeChat, sdk.Shares[0].Key);
        Assert.Equal("Dusk opens", shared["Title"]);
        Assert.Equal(ContentType.Webpage, shared["ContentType"]);
        Assert.Equal("http://127.0.0.1/dusk", shared["Url"]);
    }

    [Fact]
    public void ASocketOpenedFromLuaGetsItsMessageBack()
    {
        using (EchoServer server = new EchoServer())
        using (ManualResetEventSlim heard = new ManualResetEventSlim())
        {
            LuaScriptMgr mgr = new LuaScriptMgr();
            ((LuaInterface.LuaFunction)mgr.lua.DoString("return function(e) heard = e end")[0]).Call(heard);
            // The server's http URL becomes a ws URL.
            mgr.lua.DoString(@"
                ws = WebSocketSharp.WebSocket.New('" + server.Url.Replace("http", "ws") + @"')
                ws:AddHeaders('X-Game', 'SymeVo')
                ws.OnOpen = ws.OnOpen + function(sender, e) opened = ws.ReadyState end
                ws.OnMessage = ws.OnMessage + function(sender, e)
                    echoed = tostring(e.Type) .. ' ' .. e.Data
                    heard:Set()
                end
                ws:Connect()
                ws:Send('hello')");
            // Lets the server echo hello once.
            server.Echo.Release();
            // Up to 5 s for the OnMessage handler to set heard.
            Assert.True(heard.Wait(5000));

            Assert.Equal(WebSocketSharp.WebSocketState.Open, mgr.lua.DoString("return opened")[0]);
            Assert.Equal("Text hello", mgr.lua.DoString("return echoed")[0]);
            Assert.Equal("SymeVo", server.Header);
            WebSocketSharp.WebSocket ws = (WebSocketSharp.WebSocket)mgr.lua.DoString("return ws")[0];
            ws.Close();
            // The state is Closed as soon as Close returns.
            Assert.Equal(WebSocketSharp.WebSocketState.Closed, ws.ReadyState);
            // A closed socket sends nothing: the wrap hands the refusal to Lua as an error.
            Assert.Throws<LuaInterface.LuaException>(() => mgr.lua.DoString("ws:Send('again')"));
        }
    }

    [Fact]
    public void ALuaFunctionBecomesTheLoggersOutputThroughDelegateFactory()
    {
        LuaScriptMgr mgr = new LuaScriptMgr();
        mgr.lua.DoString(@"
            lines = {}
            local log = WebSocketSharp.Logger.New(WebSocketSharp.LogLevel.Warn, 'ws.log', function(data, file)
                table.insert(lines, tostring(data.Level) .. ' ' .. data.Message .. ' ' .. file)
            end)
            log:Info('connecting')
            log:Error('refused')");
        // The logger's level is Warn, so Info is dropped. Only the Error line reaches the Lua
        // function, which gets the file name as its second argument.
        Assert.Equal("Error refused ws.log", mgr.lua.DoString("return table.concat(lines, '|')")[0]);
    }
}
