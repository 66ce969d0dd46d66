/*
 * Runs a count-up or countdown clock shown in a UI Text, set up from Lua through InitData or
 * InitDataWithStr. Both also register the component with TimerManager under its instance ID
 * string, and OnDestroy removes it under the same key. Update is empty: the clock only moves when
 * UpdateTimeCount is called. That method lowers m_LeftTime, works out the shown value for the
 * timer type, builds the time string through Format in a shared StringBuilder and writes it to the
 * Text. An init method has to run first because it creates that builder. callBack fires once at
 * the end, callBack2 fires once when the remaining time drops to the threshold set by
 * SetCheckTime, and both receive the isBack flag given to UpdateTimeCount.
 */
using System.Text;
using UnityEngine;
using LuaInterface;
using System;
using SymeVo;

namespace PelnoLor
{
    /// <summary>
    /// 计时器挂接类
    /// </summary>
    public class Timer : MonoBehaviour
    {
        /// <summary>
        /// 计时类型， 倒计时or顺计时
        /// </summary>
        private TimerType m_TimerType;

        /// <summary>
        /// 计时总时间，单位秒
        /// </summary>
        private double m_TotalTime;

        /// <summary>
        /// 计时显示的时间(U3D本身的计时！！！！！跟系统时间无关，所以在跳后台的时候计时器是不会走的)
        /// </summary>
        private double m_DisplayTimer;

        /// <summary>
        /// 剩余计时
        /// </summary>
        private double m_LeftTime;

        /// <summary>
        /// 延迟一段时间才初始化显示时间
        /// </summary>
        private double m_Delay;

        /// <summary>
        /// 显示时间的Text对象组件
        /// </summary>
        public UnityEngine.UI.Text text;

        /// <summary>
        /// 显示时间的格式化公式，比如"/r3600/r月卡有效期:{0}"
        /// </summary>
        public string format;

        /// <summary>
        /// 是否计时结束
        /// </summary>
        public bool m_IsFinish = false;

        /// <summary>
        /// 间隔秒数刷新
        /// </summary>
        public float sweepTime;
        /// <summary>
        /// Remaining-time threshold in seconds for callBack2. SetCheckTime sets it; otherwise it
        /// stays zero.
        /// </summary>
        private float checkTime;

        /// <summary>
        /// 暂停倒计时
        /// </summary>
        private bool m_IsStop = false;

        /// <summary>
        /// 存储当前时间字符串
        /// </summary>
        private string m_TimeStr;

        /// <summary>
        /// 存储当前时间字符串构造器
        /// </summary>
        private StringBuilder m_TimeStrBuilder;

        /// <summary>
        /// Chooses Format's layout: 1 gives the seconds part only, 2 gives mm:ss, 3 gives hh:mm:ss.
        /// Any other value logs a message and produces no digits.
        /// </summary>
        private ShowType showType = new ShowType();
        /// <summary>
        /// Arms callBack2 so it fires a single time. SetCheckTime sets it, and the call that fires
        /// callBack2 clears it.
        /// </summary>
        private bool firstCallback = false;
        public double luaTime = 0;

        /// <summary>
        /// 显示的附属文本类型：0  1在时间前add 2 在时间后add
        /// </summary>
        public int exType = 0;

        /// <summary>
        /// 显示的附属文本
        /// </summary>
        public string exText = "";

        public bool isNum = false;

        public TimerType TimerType
        {
            get { return m_TimerType; }
            set { m_TimerType = value; }
        }

        public double TotalTime
        {
            get { return m_TotalTime; }
            set { m_TotalTime = value; }
        }

        public double DisplayTimer
        {
            get { return m_DisplayTimer; }
            set { m_DisplayTimer = value; }
        }

        public double LeftTime
        {
            get { return m_LeftTime; }
            set { m_LeftTime = value; }
        }

        public double Delay
        {
            get { return m_Delay; }
            set { m_Delay = value; }
        }

        public ShowType ShowType
        {
            get { return showType; }
            set { showType = value; }
        }

        /// <summary>
        /// 计时结束回调方法
        /// </summary>
        private LuaFunction mCallBack;
        /// <summary>
        /// When a different function replaces the current one, the old one goes to
        /// LuaRefUpdater.Remove before the new one is registered with AddToObj.
        /// </summary>
        public LuaFunction callBack
        {
            get { return mCallBack; }
            set
            {
                if (mCallBack != null && mCallBack != value)
                    LuaRefUpdater.Remove(this, mCallBack);
                mCallBack = value;
                LuaRefUpdater.AddToObj(mCallBack, this);
            }
        }

        /// <summary>
        /// 检查计时回调方法
        /// </summary>
        private LuaFunction mCallBack2;
        public LuaFunction callBack2
        {
            get { return mCallBack2; }
            set
            {
                if (mCallBack2 != null && mCallBack2 != value)
                    LuaRefUpdater.Remove(this, mCallBack2);
                mCallBack2 = value;
                LuaRefUpdater.AddToObj(mCallBack2, this);
            }
        }

        void Start()
        {
        }

        /// <summary>
        /// Uses the same instance-ID string key that the init methods used for
        /// TimerManager.InsertTimer.
        /// </summary>
        void OnDestroy()
        {
            LuaRefUpdater.OnObjDestroy(this);
            PelnoLor.TimerManager.Instance.RemoveTimer(GetInstanceID().ToString());
        }

        /// <summary>
        /// For example, a 60 s countdown with SetCheckTime(10, f) calls f once, on the first
        /// UpdateTimeCount where 10 s or less remain.
        /// </summary>
        public void SetCheckTime(int time, LuaFunction luafunc)
        {
            checkTime = time;
            if (callBack2 != null && callBack2 != luafunc)
                LuaRefUpdater.Remove(this, callBack2);
            callBack2 = luafunc;
            firstCallback = true;
        }

        /// <summary>
        /// 初始化时间类型
        /// </summary>
        /// <param name="timerType">Int 类型uint，防止Lua中改int会转化为float</param>
        /// <param name="totalTime">Double totalTime类型uint，防止Lua中改double 会转化为int</param>
        /// <param name="delay">Double 类型uint，防止Lua中改double 会转化为int</param>
        public void InitData(UnityEngine.UI.Text tmptext, int timerType, double totalTime, double delay, int showType)
        {
            text = tmptext;
            m_TimerType = (TimerType)timerType;
            m_TotalTime = totalTime;
            m_Delay = delay;
            this.showType = (ShowType)showType;
            m_IsFinish = false;
            // A total of zero becomes 100000 seconds, about 27.8 hours, so the timer runs
            // practically without end. CurTime and a count-up display then measure against that
            // figure.
            if (m_TotalTime != 0)
            {
                m_LeftTime = m_TotalTime;
            }
            else
            {
                m_LeftTime = 100000;
                m_TotalTime = 100000;
            }

            TimerManager.Instance.InsertTimer(GetInstanceID().ToString(), this);
            // Creates the builder on the first init and empties it on later ones. Format clears
            // and appends to it without a null check.
            InitStringBuilder();
        }

        /// <summary>
        /// 初始化带formate的时间类型
        /// </summary>
        /// <param name="timerType">Int 类型uint，防止Lua中改int会转化为float</param>
        /// <param name="totalTime">Double totalTime类型uint，防止Lua中改double 会转化为int</param>
        /// <param name="delay">Double 类型uint，防止Lua中改double 会转化为int</param>
        public void InitDataWithStr(UnityEngine.UI.Text tmptext, string txtformat, int timerType, double totalTime, double delay, int showType)
        {
            text = tmptext;
            // The stored format wraps the time string in UpdateTimeCount; the rest matches
            // InitData.
            format = txtformat;
            m_TimerType = (TimerType)timerType;
            m_TotalTime = totalTime;
            m_Delay = delay;
            this.showType = (ShowType)showType;
            m_IsFinish = false;
            if (m_TotalTime != 0)
            {
                m_LeftTime = m_TotalTime;
            }
            else
            {
                m_LeftTime = 100000;
                m_TotalTime = 100000;
            }

            TimerManager.Instance.InsertTimer(GetInstanceID().ToString(), this);
            InitStringBuilder();
        }

        private void InitStringBuilder()
        {
            if (m_TimeStrBuilder == null)
            {
                m_TimeStrBuilder = new StringBuilder();
            }

            m_TimeStrBuilder.Clear();
        }

        /// <summary>
        /// 获取当前计时值，单位为秒
        /// </summary>
        /// <returns></returns>
        public double CurTime()
        {
            // Count returns elapsed time: a total of 60 with 45 left returns 15. CountDown returns
            // the remaining time directly.
            if (m_TimerType == TimerType.Count)
            {
                return m_TotalTime - m_LeftTime;
            }
            else
            {
                return m_LeftTime;
            }
        }

        /// <summary>
        /// 是否结束
        /// </summary>
        /// <returns></returns>
        public bool IsFinish()
        {
            return m_IsFinish;
        }

        /// <summary>
        /// 设置倒计时是否暂停
        /// </summary>
        /// <returns></returns>
        public void SetStop(bool stop)
        {
            m_IsStop = stop;
        }

        public void Update()
        {
            
        }

        /// <summary>
        /// Each call advances the clock by Time.deltaTime, so it is meant to run once per frame.
        /// isBack is only passed on to the callbacks.
        /// </summary>
        public void UpdateTimeCount(bool isBack)
        {
            // While paused nothing is counted, not even the delay.
            if (m_IsStop)
            {
                return;
            }

            // The delay is used up before any display is written or any callback can fire.
            if (m_Delay > 0)
            {
                m_Delay -= Time.deltaTime;
                return;
            }

            //恢复前台的时候，text设置成null了， Global.Find方法查不到那么就去重新获取一下
            if (text == null)
            {
                // Looks for "GoTimeCD" under this object through Global.Control, activates it and
                // takes the first Text in its children. If it is not found, this call does
                // nothing.
                var makeSureObj = Global.Control("GoTimeCD", gameObject);
                if (makeSureObj != null)
                {
                    makeSureObj.SetActive(true);
                    text = Global.Control("GoTimeCD", gameObject).GetComponentInChildren<UnityEngine.UI.Text>();
                }
                else
                {
                    return;
                }
            }

            if (text == null)
                return;

            // Once finished, later calls leave the text as it is.
            if (m_IsFinish)
            {
                return;
            }
            m_LeftTime -= Time.deltaTime;

            if (m_LeftTime <= 0)
            {
                switch (m_TimerType)
                {
                case TimerType.Count:
                    m_DisplayTimer = m_TotalTime;
                    break;

                case TimerType.CountDown:
                    m_DisplayTimer = 0;
                    break;
                }

                m_IsFinish = true;
                // With a callBack, the text is cleared, the callback runs and the method returns.
                // Without one, the method goes on in this frame and writes the end display again.
                // The exception is a countdown with showType 1 and no exText: Format then yields
                // "0", and the "0" check below keeps the cleared text.
                if (callBack != null)
                {
                    ClearText();
                    callBack.Call(isBack);
                    return;
                }
                else
                {
                    ClearText();
                }
            }

            // The threshold is compared with the remaining time whatever the timer type. The
            // remaining seconds are passed along with isBack.
            if (m_LeftTime <= checkTime && firstCallback)
            {
                if (callBack2 != null)
                {
                    callBack2.Call(m_LeftTime, isBack);
                    firstCallback = false;
                }
            }

            switch (m_TimerType)
            {
            case TimerType.Count:
                m_DisplayTimer = m_TotalTime - m_LeftTime;
                break;

            case TimerType.CountDown:
                m_DisplayTimer = m_LeftTime;
                break;
            }

            Format(m_DisplayTimer, (int)showType);

            // exText skips both the format field and the "0" check. exType 2 appends it; any other
            // value, 0 included, puts it in front. For example, "01:05" with exText "CD " and
            // exType 1 gives "CD 01:05".
            if (!string.IsNullOrEmpty(exText))
            {
                if (exType == 2)
                {
                    m_TimeStrBuilder.Append(exText);
                }
                else
                {
                    m_TimeStrBuilder.Insert(0, exText);
                }

                text.text = m_TimeStrBuilder.ToString();
                return;
            }

            m_TimeStr = m_TimeStrBuilder.ToString();
            // A bare "0" leaves the previous text in place. In showType 1 that happens at zero and
            // whenever the seconds part is 0, such as at 60 s.
            if (m_TimeStr.Equals("0"))
                return;

            if (string.IsNullOrEmpty(format))
            {
                text.text = m_TimeStr;
            }
            else
            {
                // format holds a {0} placeholder for the time string. For example, "Left: {0}"
                // with "01:05" gives "Left: 01:05".
                text.text = string.Format(format, m_TimeStr);
            }
        }

        /// <summary>
        /// Rewrites m_TimeStrBuilder from a value in seconds, using the layout number described on
        /// showType.
        /// </summary>
        private void Format(double timer, int showType)
        {
            m_TimeStrBuilder.Clear();
            // Zero or negative values give fixed zero strings. An undefined showType gives an
            // empty string here, without logging.
            if (timer <= 0)
            {
                switch (showType)
                {
                case 1:
                    m_TimeStrBuilder.Append("0");
                    break;

                case 2:
                    m_TimeStrBuilder.Append("00:00");
                    break;

                case 3:
                    m_TimeStrBuilder.Append("00:00:00");
                    break;
                }

                return;
            }
            // Worked example: 3725.6 gives hour 1, minute (3725.6 - 3600) / 60 = 2.09, so 2, and
            // second 5.6, which rounds to 6. showType 3 then yields "01:02:06".
            var hour = (int)(timer / 3600);
            var minute = (int)((timer - hour * 3600) / 60);
            var second = timer - hour * 3600 - minute * 60;
            var s = (int)Math.Round(second, 0);
            // Rounding can give 60 seconds, so it is carried into the minutes and then the hours.
            // For example, 119.6 gives minute 1 and second 59.6, which rounds to 60, and the
            // result becomes "02:00" instead of "01:60". Math.Round rounds exact halves to the
            // even number.
            if (s == 60)
            {
                s = 0;
                minute++;
                if (minute == 60)
                {
                    minute = 0;
                    hour++;
                }
            }
            switch (showType)
            {
            case 1:
                // Only the seconds part is shown, not the total: 125 gives "5".
                m_TimeStrBuilder.Append(s);
                break;

            case 2:
                // Hours are dropped from this layout: 3725 gives "02:05".
                if (minute < 10)
                {
                    m_TimeStrBuilder.Append("0");
                }

                m_TimeStrBuilder.Append(minute);
                m_TimeStrBuilder.Append(":");
                if (s < 10)
                {
                    m_TimeStrBuilder.Append("0");
                }

                m_TimeStrBuilder.Append(s);
                break;

            case 3:

                // Padding only adds one leading zero, so 100 hours or more shows all of its
                // digits.
                if (hour < 10)
                {
                    m_TimeStrBuilder.Append("0");
                }
                m_TimeStrBuilder.Append(hour);
                m_TimeStrBuilder.Append(":");
                if (minute < 10)
                {
                    m_TimeStrBuilder.Append("0");
                }
                m_TimeStrBuilder.Append(minute);
                m_TimeStrBuilder.Append(":");
                if (s < 10)
                {
                    m_TimeStrBuilder.Append("0");
                }
                m_TimeStrBuilder.Append(s);
                break;

            default:
                Debugger.Log("The showtype not define" + showType);
                break;
            }
        }

        private void ClearText()
        {
            // text can be null here, since UpdateTimeCount may have lost its Text and failed to
            // find another.
            if (text != null)
            {
                text.text = string.Empty;
            }
        }
    }
}
