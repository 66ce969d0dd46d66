/*
 * Watches for silence on the network link. Once enabled, each frame it compares the real time
 * since the last reset with a timeout, 20 seconds by default. When the timeout is exceeded and a
 * Lua manager exists, it calls Lua ReconnectManager.StartReconnect and restarts the timer.
 * NetworkManager resets the timer on every packet that carries no error.
 */
using UnityEngine;
using PelnoLor.Net;

public class HeartTickCheck : MonoBehaviour {
    float mKeepAliveTimeout = 20f;
    public float mLastReceiveTime;
    bool mIsEnable;

    public void SetEnable(bool isEnable) {
        mIsEnable = isEnable;
        mLastReceiveTime = Time.realtimeSinceStartup;
    }

    public void StopCheck() {
        mIsEnable = false;
    }

    public void ResetTime() {
        mLastReceiveTime = Time.realtimeSinceStartup;
    }

    public void SetTimeout(float timeOut) {
        mKeepAliveTimeout = timeOut;
    }

    float m_delta = 0f;
    bool m_isPause = false;
    /// <summary>
    /// Freezes the elapsed silence during a pause. For example, 5 s since the last packet at pause
    /// time followed by a 60 s pause still leaves 5 s elapsed on resume, not 65, so the pause alone
    /// does not trigger a reconnect.
    /// </summary>
    void OnApplicationPause(bool pause) {
        m_isPause = pause;
        if(pause){
            m_delta = Time.realtimeSinceStartup - mLastReceiveTime;
        }
        else{
            mLastReceiveTime = Time.realtimeSinceStartup - m_delta;
        }
    }


    void Update() {

        if(!mIsEnable || m_isPause)
            return;

        float nowTime = Time.realtimeSinceStartup;

        if(nowTime - mLastReceiveTime > mKeepAliveTimeout && LuaScriptMgr.Instance != null) {
            Debugger.LogError("Heart Tick Check Net ,do reconnect ");
            LuaScriptMgr.Instance.CallLuaFunction("ReconnectManager", "StartReconnect");

            ResetTime();
        }
    }
}
