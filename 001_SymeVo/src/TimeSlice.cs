using SymeVo;
using UnityEngine;

/// <summary>
/// A component that does its per-frame work in UpdatePerFrame, called by TimeSliceManager with a
/// share of the frame's time budget. Work loops check TimeOut and leave the rest for the next frame.
/// </summary>
public class TimeSlice : MonoBehaviour
{
    readonly CustomTimer m_timer = new CustomTimer(0);

    /// <summary>
    /// The frame budget that all slices share.
    /// </summary>
    public static CustomTimer SharedTimer
    {
        get { return CustomTimer.SharedTimer; }
    }

    /// <summary>
    /// True once this slice's share of the frame is used up.
    /// </summary>
    public bool TimeOut
    {
        get { return m_timer.TimeOut; }
    }

    public virtual bool UpdatePerFrame()
    {
        return TimeOut;
    }

    public long GetTotalTime()
    {
        return m_timer.GetTotalTime();
    }

    public long GetLeftTime()
    {
        return m_timer.GetLeftTime();
    }

    public void SetLimitTime(long milliseconds)
    {
        m_timer.SetLimitTime(milliseconds);
    }

    public void ReSet()
    {
        m_timer.Reset();
    }

    public bool IsTimeOut()
    {
        return TimeOut;
    }

    public void SetLockFrameState(bool lockFrame)
    {
        m_timer.SetLockFrameState(lockFrame);
    }
}
