using System.Collections.Generic;
using UnityEngine;

namespace PelnoLor
{
    /// <summary>
    /// Singleton that ticks every registered timer each frame and, when the app regains focus,
    /// subtracts the time spent in the background.
    /// </summary>
    public class TimerManager : MonoBehaviour
    {

        private Dictionary<string, Timer> dic_Timers;

        private static TimerManager m_Instance;
        public static TimerManager Instance
        {
            get
            {
                return TimerManager.m_Instance;
            }
        }

        private List<string> list_key;

        private void Awake()
        {
            dic_Timers = new Dictionary<string, Timer>();
            list_key = new List<string>();
            // Instance stays null until this Awake has run, so callers must not use it earlier.
            m_Instance = this;
        }

        // Update is called once per frame
        void Update()
        {
            if (dic_Timers == null)
            {
                Debugger.LogError("dic_Timers == null");
                dic_Timers = new Dictionary<string, Timer>();
                list_key = new List<string>();
            }
            if (dic_Timers.Count <= 0)
            {
                return;
            }
            // Null entries are collected here and removed after the loop, because removing from a
            // Dictionary while enumerating it throws.
            list_key.Clear();
            var iter = dic_Timers.GetEnumerator();
            while (iter.MoveNext())
            {
                m_Timer = iter.Current.Value;
                if (m_Timer != null)
                {
                    m_Timer.UpdateTimeCount(false);
                }
                else
                {
                    list_key.Add(iter.Current.Key);
                }
            }
            if (list_key.Count > 0)
            {
                for (int i = 0; i < list_key.Count; i++)
                {
                    dic_Timers.Remove(list_key[i]);
                }
            }
        }

        private Timer m_Timer;

        /// <summary>
        /// A second insert with the same key replaces the earlier timer. A null timer is accepted
        /// and then dropped on the next Update.
        /// </summary>
        public void InsertTimer(string str_key, Timer timer)
        {
            if (dic_Timers.ContainsKey(str_key))
            {
                dic_Timers[str_key] = timer;
            }
            else
            {
                dic_Timers.Add(str_key, timer);
            }
        }

        public void RemoveTimer(string str_key)
        {
            dic_Timers.Remove(str_key);
        }

        public void ClearTimers()
        {
            dic_Timers.Clear();
        }

        public float StartBackgroundTime;

        private void OnApplicationFocus(bool isFocus)
        {

            // realtimeSinceStartup keeps counting while the app is unfocused and ignores
            // timeScale. For example, leaving at 100.0 and returning at 130.5 subtracts 30.5
            // seconds from every timer.
            if (!isFocus)
            {
                // 记录进后台的时间
                StartBackgroundTime = Time.realtimeSinceStartup;

            }
            else
            {
                // 获得切换回来的时间
                float endBackTime = Time.realtimeSinceStartup;
                // 计算时间差
                float passTime = endBackTime - StartBackgroundTime;
                // 刷新时间
                RefreshTime(passTime);
            }
        }

        public void RefreshTime(float passTime)
        {
            if (dic_Timers == null || dic_Timers.Count <= 0)
            {
                return;
            }
            // Timers that reach zero or below here, and null entries, are removed after the loop
            // so the Keys enumeration is not modified.
            list_key.Clear();
            foreach (string key in dic_Timers.Keys)
            {
                if (dic_Timers[key] != null)
                {
                    Timer timer = dic_Timers[key];
                    timer.LeftTime -= passTime;
                    timer.UpdateTimeCount(true);
                    if (timer.LeftTime <= 0)
                    {
                        list_key.Add(key);
                    }
                }
                else
                {
                    list_key.Add(key);
                }
            }
            if (list_key.Count > 0)
            {
                foreach (string key in list_key)
                {
                    dic_Timers.Remove(key);
                }
            }
        }
    }
}
