/*
 * Runs the client connection as a time-sliced MonoBehaviour that owns one Session at a time and
 * forwards traffic to Lua. SendConnect builds a fresh Session through ResetSession, wires its
 * callbacks and connects. UpdatePerFrame then lets the session dispatch received packets into
 * ProcessMsg, which resets the HeartTickCheck timer and hands them to Lua Network.OnSocket and
 * onMessageHandler. Byte totals survive session replacement because CloseSession adds each
 * session's counters to running sums.
 */
using UnityEngine;
using LuaInterface;
using System;
using UnityEngine.UI;
using SymeVo.Net;

namespace PelnoLor.Net
{
    public class NetworkManager : TimeSlice
    {

        //game server
        public string GameServerIP = string.Empty;
        public int GameServerPort = 0;
        const int OPCODE_HEARTTICK = 3; // 心跳opcode 请求
        const int OPCODE_HEARTTICK_NOPONG = 25; // 心跳 不用返回

        public float heartRate = 0.5f;
        /// <summary>
        /// With 0.5 s ticks and a rate of 40, one tick that requests a reply goes out every 20 s.
        /// The rate must be nonzero, because SendHeartTick takes the tick count modulo it.
        /// </summary>
        public int heartPongRate = 40;
        int HeartTickCount = 0;
        HeartTickCheck mCheck;
        Session m_session;
        public static string host = "192.168.180.142";
        public static string portStr = "6380";

        /// <summary>
        /// Send time of the last heartbeat that requests a reply; ProcessMsg subtracts it from the
        /// reply's arrival time to report latency.
        /// </summary>
        public static DateTime recordDT = DateTime.Now;


        private LuaStringBuffer mLuaStringBuffer = new LuaStringBuffer();
        private LuaByteBuffer luaByteBufferCache = new LuaByteBuffer();

        public static NetworkManager Instance { get; private set; }

        void Awake()
        {
            Instance = this;

            TimeSliceManager.Instance.AddTimeSlicesCanLock(this);

            // Looked up on the same GameObject and may be null, so every use below is guarded.
            mCheck = GetComponent<HeartTickCheck>();

            // Every 300 s, starting after the first 300 s, this halves the pooled receive buffers
            // in NetworkPacketParser.MemCache.
            InvokeRepeating("ReduceMsgMemCache", 300, 300);
        }

        void ReduceMsgMemCache()
        {
            NetworkPacketParser.MemCache.Reduce();
        }

        void OnConnect()
        {
            CallMethod("OnConnect");

            GameEvent.Instance.SendGameEvent("520", 1);
            // Decides whether SendNetMessage looks up the Lua debug hook. A version type of "st"
            // in any letter case turns it off and any other value turns it on. A missing
            // GameManager or version type leaves the flag unchanged.
            if (GameManager.Instance != null && GameManager.Instance.CurVersionType != null)
            {
                
                var tVersionType = GameManager.Instance.CurVersionType.ToLower();

                if (tVersionType == "st")
                {
                    m_NeedLog = false;
                }
                else
                {
                    m_NeedLog = true;
                }
            }
        }

        public void EnableHeartTick()
        {
            // Sending starts at once and repeats every heartRate seconds, and the timeout clock
            // restarts at the same moment.
            InvokeRepeating("SendHeartTick", 0, heartRate);

            if (mCheck != null)
            {
                mCheck.SetEnable(true);
            }
        }

        public void DisableHeartTick()
        {
            CancelInvoke("SendHeartTick");

            if (mCheck != null)
            {
                mCheck.StopCheck();
            }
        }

        public void SetKeepAliveTimeout(float timeout)
        {
            if (mCheck != null)
            {
                mCheck.SetTimeout(timeout);
            }
        }

        public void Logout()
        {
            Close();
        }

        public void SendHeartTick()
        {

            uint opcode = 0;

            if (m_session == null)
                return;

            // Only ticks whose count is a multiple of heartPongRate send the reply-requesting
            // opcode and stamp recordDT; with a rate of 40, ticks 0, 40 and 80 do. ResetSession
            // does not reset the count, so the pattern carries across reconnects.
            if (HeartTickCount % (heartPongRate) == 0)
            {
                opcode = OPCODE_HEARTTICK;
				recordDT = DateTime.Now;
            }
            else
            {
                opcode = OPCODE_HEARTTICK_NOPONG;
            }

            m_session.Send(opcode, null);

            HeartTickCount++;

        }

        public void Close()
        {
            DisableHeartTick();
            CloseSession();
        }

        public void OnInit()
        {
            Encryption.Init();
            CallMethod("Start");
            SendConnect();

            GameEvent.Instance.SendGameEvent("510", 1);
        }


        object[] CallMethod(string func, params object[] args)
        {
            return UGUtil.CallMethod("Network", func, args);
        }


        public override bool UpdatePerFrame()
        {
            base.UpdatePerFrame();
            if (m_session != null)
            {
                m_session.DispatchMessage();
            }

            return TimeOut;
        }

        public void SendConnect()
        {
            Debugger.Log("SendConnect portStr = " + portStr);
            Debugger.Log("SendConnect host = " + host + "portStr: " + portStr);
            GameServerIP = host;
            // int.Parse throws FormatException for a non-numeric portStr, and it does so before
            // the old session is touched.
            GameServerPort = int.Parse(portStr);

            // Replacing the session drops any previous connection and stops heartbeats; they
            // restart only through EnableHeartTick.
            ResetSession();

            m_session.Connect(GameServerIP, GameServerPort);
        }

        void ResetSession()
        {
            DisableHeartTick();
            CloseSession();
            m_session = new Session();

            m_session.OnProcessMsg = ProcessMsg;
            m_session.OnConnected = OnConnect;
            m_session.OnDisconnect = OnDisconnect;
        }

        public void ClearAllMsg()
        {
            if (m_session != null)
            {
                m_session.ClearAllMsg();
            }
        }

        void OnDisconnect(NetError error)
        {
            // Heartbeats and the timeout check stop before Lua OnSocketError runs, so
            // HeartTickCheck does not start a second reconnect of its own.
            DisableHeartTick();

            CallMethod("OnSocketError", error.errorCode, error.errorStr);
        }

        void OnConnect(NetError error)
        {
            // A null error means success and runs the parameterless OnConnect; otherwise Lua
            // OnConnectError receives the error code and text.
            if (error != null)
            {
                CallMethod("OnConnectError", error.errorCode, error.errorStr);
            }
            else
            {
                OnConnect();
            }
        }

        public static Action<NetworkPacket> onMessageHandler;
        void ProcessMsg(NetworkPacket packet)
        {
            // Error packets go to Lua Network.OnError and are logged, but they do not reset the
            // keepalive timer.
            if (packet.ErrorCode != (int)ErrorCode.ERROR_NONE)
            {
                LuaScriptMgr.Instance.CallLuaFunction("Network", "OnError", packet.ErrorCode, packet.Opcode);
                Debugger.Log("NetWorkManager  errorcode  <color=#00FF00>" + packet.ErrorCode + "</color>opcode" + " <color=#00FF00>" + packet.Opcode + "</color>");
            }
            else
            {
                byte[] bytes = packet.GetRawData();
                if (mCheck != null)
                {
                    // Any good packet proves the link is alive, not just heartbeat replies.
                    mCheck.ResetTime();
                }

                luaByteBufferCache.Assign(bytes, packet.DataLength);

                #region 延时检测
                // Heartbeat replies carry latency instead of payload: Lua OnSocket receives the
                // opcode and the milliseconds since recordDT, so a reply 85 ms after the stamp
                // yields (3, 85).
                if (packet.Opcode == OPCODE_HEARTTICK)
                {
                    TimeSpan ts = DateTime.Now - recordDT;
                    int sinceN = (int)ts.TotalMilliseconds;                    

                    // The Lua function is looked up once and then cached. If the lookup fails, the
                    // method returns here, which also skips onMessageHandler for this packet.
                    if (LuaOnSocket == null)
                    {
                        LuaOnSocket = LuaScriptMgr.Instance.GetFunction("Network", "OnSocket");
                    }

                    if (LuaOnSocket == null)
                    {                        
                        return;
                    }

                    LuaOnSocket.Call(packet.Opcode, sinceN);
                }
                else
                {
                    if (LuaOnSocket == null)
                    {
                        LuaOnSocket = LuaScriptMgr.Instance.GetFunction("Network", "OnSocket");
                    }

                    if (LuaOnSocket == null)
                    {                        
                        return;
                    }

                    LuaOnSocket.Call(packet.Opcode, luaByteBufferCache);
                }
                #endregion
            }

            #region MsgAppHandler


            if (onMessageHandler != null)
            {
                onMessageHandler(packet);
            }

            #endregion

        }

        public static Action<uint, LuaStringBuffer> onSendHandler;
        public void SendNetMessage(uint opcode, LuaStringBuffer buff)
        {
            byte[] buffer = null;

            if (buff != null)
            {
                buffer = buff.buffer;
            }

            if (m_session == null)
                return;

            m_session.Send(opcode, buffer);

            if (onSendHandler != null)
            {
                onSendHandler(opcode, buff);
            }

            #region 调试
            // The debug hook is looked up only while m_NeedLog is true, but once cached it keeps
            // running even if m_NeedLog later turns false. Its first return value must be a
            // boolean; true logs the opcode.
            if (m_NeedLog && DebugSocket == null)
            {
                DebugSocket = LuaScriptMgr.Instance.GetFunction("Network", "CanOpcodeDebug");
            }

            if (DebugSocket != null)
            {
                object[] values = DebugSocket.Call(opcode);
                if ((bool)values[0] == true)
                {
                    Debugger.LogWarning("上行：" + opcode);
                }
            }
            #endregion
        }

        public void Retry()
        {
            Debugger.Log("NetworkManager Retry");
            SendConnect();
        }

        public bool IsConnect
        {
            get
            {
                return m_session != null && m_session.IsConnect;
            }
        }
        public void CustomSendMessage(LuaStringBuffer buffer)
        {
            byte[] buff = null;

            if (buffer != null)
            {
                buff = buffer.buffer;
            }

            if (m_session == null)
                return;

            // Sends under the fixed opcode 2 without SendNetMessage's debug logging; onSendHandler
            // still sees the message.
            m_session.Send(2u, buff);

            if (onSendHandler != null)
            {
                onSendHandler(2u, buffer);
            }
        }
        void OnDestroy()
        {
            CloseSession();

            if (LuaOnSocket != null)
            {
                LuaOnSocket.Dispose();
            }

            if (DebugSocket != null)
            {
                DebugSocket.Dispose();
                DebugSocket = null;
            }

            TimeSliceManager.Instance.RemoveTimeSlicesCanLock(this);
        }

        void CloseSession()
        {
            if (m_session != null)
            {
                // Each session's counters are added to the totals before it is disposed, so
                // sendBytes and receiveBytes keep counting across reconnects.
                m_prevTotalSend += m_session.SendBytes;
                m_prevTotalReceive += m_session.ReceiveBytes;            
            }

            DisposableObject.SafeDispose(ref m_session);
        }

        double m_prevTotalSend = 0;
        double m_prevTotalReceive = 0;
        public double sendBytes
        {
            // The total is closed sessions plus the live one; for example, 1000 bytes from earlier
            // sessions plus 250 from the current session gives 1250.
            get { return m_prevTotalSend + (m_session != null ? m_session.SendBytes : 0); }
        }

        public double receiveBytes
        {
            get { return m_prevTotalReceive + (m_session != null ? m_session.ReceiveBytes : 0); }
        }

        LuaFunction DebugSocket;
        private LuaFunction LuaOnSocket = null;
        private bool m_NeedLog = false;


    }

}
