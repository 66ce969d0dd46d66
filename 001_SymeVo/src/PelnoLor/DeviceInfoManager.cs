/*
 * Relays battery and screenshot events to Lua functions on the DeviceInfoManager table. Awake asks
 * the current Android activity, through JNI, to register a battery receiver, and only then sets
 * the instance, so Instance is null before Awake. Power changes arrive as strings and end in
 * DevicePowerConnect, which forwards "sucess" or "failure" to OnPowerConnect when the Lua manager
 * exists. The permission getters return fixed values.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace PelnoLor
{
    public class DeviceInfoManager : MonoBehaviour
    {
        #region single

        private static DeviceInfoManager msInstance;

        public static DeviceInfoManager Instance
        {
            get
            {
                return msInstance;
            }
        }
        #endregion

        private int waittime = 1;
        public const int BATTERY_STATUS_CHARGING = 2;
        void Awake()
        {
            RegisterPowerReceive();
            RegisterContentObserver();
            msInstance = this;
        }
        private enum UIDeviceBatteryState
        {
            UIDeviceBatteryStateUnknown,
            UIDeviceBatteryStateUnplugged,   // on battery, discharging
            UIDeviceBatteryStateCharging,    // plugged in, less than 100%
            UIDeviceBatteryStateFull,        // plugged in, at 100%
        };
        private void RegisterPowerReceive()
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                jo.Call("registerBatteryReceiver");
            }
        }

        public void DevicePowerConnect(string sucess)
        {
            Debugger.Log("GameManager.DevicePowerConnect  " + sucess);

            // Without a LuaScriptMgr the event is only logged as a warning, not kept for later.
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("DeviceInfoManager", "OnPowerConnect", sucess);
            }
            else
            {
                Debug.LogWarning("LuaScriptMgr.Instance  is  null");
            }
        }

        public void IOSDevicePowerStateChange(string state)
        {
            Debugger.Log("GameManager.DevicePowerConnect  " + state);
            try
            {
                // Enum.Parse accepts a member name such as "UIDeviceBatteryStateCharging", or its
                // number, here 2. Charging and full both map to "sucess", and a string that fails
                // to parse is rethrown to the caller.
                var curState = (UIDeviceBatteryState)System.Enum.Parse(typeof(UIDeviceBatteryState), state);
                if (curState == UIDeviceBatteryState.UIDeviceBatteryStateCharging || curState == UIDeviceBatteryState.UIDeviceBatteryStateFull)
                {
                    DevicePowerConnect("sucess");
                }
                else
                {
                    DevicePowerConnect("failure");
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public void InitDevicePowerState()
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                int status = jo.Call<int>("getBatteryState");
                // Only a status of exactly 2 counts as connected; every other value reports
                // "failure".
                if (status == BATTERY_STATUS_CHARGING)
                {
                    DevicePowerConnect("sucess");
                }
                else
                {
                    DevicePowerConnect("failure");
                }
            }
        }

        /*
         * 截图回调相关
         */

        public void RegisterContentObserver()
        {

        }

        public void ReceiveAndroidMediaContentObserver(string data)
        {
            Debugger.Log("<color=#00ff00>" + data + "</color>");
            // The data string is only logged, and the Lua handler receives no arguments.
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("DeviceInfoManager", "ScreenShotReceive");
            }
        }

        IEnumerator LoadImage(string data)
        {
            // Waits 10 seconds before reading the file at data. LoadImage then resizes the texture
            // to the decoded image, so the screen-sized allocation is just a starting size.
            yield return new WaitForSeconds(10);
            byte[] tempData = File.ReadAllBytes(data);
            Texture2D tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            tex.LoadImage(tempData);
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("DeviceInfoManager", "ScreenShotReceive", tex);
            }
        }

        /// <summary>
        /// Fixed answers: the push setting and photo access report true, and microphone access
        /// reports 1.
        /// </summary>
        public bool GetPushSetting()
        {

            return true;
        }

        public bool GetPhotoAuthor()
        {

            return true;
        }

        public int GetMicrophoneAuthor()
        {
            return 1;
        }

        public void gotoPushSetting()
        {

        }
    }
}
