using System.Diagnostics;

namespace SymeVo
{
    /// <summary>
    /// A time budget measured in real time: TimeOut once m_milliSeconds have passed since the last
    /// Reset, or at once while the frame is locked. SharedTimer is the per-frame budget that
    /// TimeSliceManager shares out among the time slices.
    /// </summary>
    public class CustomTimer
    {
        public static CustomTimer SharedTimer = new CustomTimer(10);

        public long m_milliSeconds;
        public Stopwatch m_sw = new Stopwatch();

        volatile bool m_lockFrame;

        public CustomTimer(long milliseconds)
        {
            m_milliSeconds = milliseconds;
            m_sw.Start();
        }

        public void Reset()
        {
            m_sw.Reset();
            m_sw.Start();
        }

        public void SetLimitTime(long milliseconds)
        {
            m_milliSeconds = milliseconds;
        }

        /// <summary>
        /// Milliseconds of the budget still unused; 0 once it is spent.
        /// </summary>
        public long GetLeftTime()
        {
            long left = m_milliSeconds - m_sw.ElapsedMilliseconds;
            return left > 0 ? left : 0;
        }

        /// <summary>
        /// Milliseconds since the last Reset.
        /// </summary>
        public long GetTotalTime()
        {
            return m_sw.ElapsedMilliseconds;
        }

        /// <summary>
        /// A locked frame has no time to give: TimeOut stays true until it is unlocked.
        /// </summary>
        public void SetLockFrameState(bool lockFrame)
        {
            m_lockFrame = lockFrame;
        }

        public bool TimeOut
        {
            get { return m_lockFrame || m_sw.ElapsedMilliseconds >= m_milliSeconds; }
        }
    }
}
