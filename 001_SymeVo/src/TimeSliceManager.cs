using System;
using System.Collections.Generic;
using SymeVo;
using UnityEngine;

/// <summary>
/// Shares each frame's time budget (CustomTimer.SharedTimer's limit) among the registered slices:
/// every Update it runs their UpdatePerFrame in turn, "Always" slices every frame and "CanLock"
/// slices unless IsLockFrame. A slice gets the time still left divided by the slices still to run.
/// Instance is set in Awake.
/// </summary>
public class TimeSliceManager : MonoBehaviour
{
    public static TimeSliceManager Instance { get; private set; }

    /// <summary>
    /// True when the last frame's work used up the whole budget.
    /// </summary>
    public bool CurFrameIsTimeOut;

    /// <summary>
    /// The slice running now, as an index into this frame's run order; -1 between runs.
    /// </summary>
    public int ExecuteIndex = -1;

    volatile bool m_isLockFrame;

    readonly List<TimeSlice> m_always = new List<TimeSlice>();
    readonly List<TimeSlice> m_canLock = new List<TimeSlice>();
    readonly List<TimeSlice> m_running = new List<TimeSlice>();
    readonly CustomTimer m_frameTimer = new CustomTimer(0);

    /// <summary>
    /// While set, the CanLock slices are skipped. Worker threads clear it (Session).
    /// </summary>
    public bool IsLockFrame
    {
        get { return m_isLockFrame; }
        set { m_isLockFrame = value; }
    }

    void Awake()
    {
        Instance = this;
    }

    public void SetMaxLoadingTimePreFrame(long milliSecond)
    {
        CustomTimer.SharedTimer.SetLimitTime(milliSecond);
    }

    public void AddTimeSlicesAlways(TimeSlice tSlice)
    {
        if (tSlice != null && !m_always.Contains(tSlice))
        {
            m_always.Add(tSlice);
        }
    }

    public void RemoveTimeSlicesAlways(TimeSlice tSlice)
    {
        m_always.Remove(tSlice);
    }

    public void AddTimeSlicesCanLock(TimeSlice tSlice)
    {
        if (tSlice != null && !m_canLock.Contains(tSlice))
        {
            m_canLock.Add(tSlice);
        }
    }

    public void RemoveTimeSlicesCanLock(TimeSlice tSlice)
    {
        m_canLock.Remove(tSlice);
    }

    void Update()
    {
        m_frameTimer.SetLimitTime(CustomTimer.SharedTimer.m_milliSeconds);
        m_frameTimer.Reset();

        // A slice may add or remove slices while it runs, so the frame works on a copy.
        m_running.Clear();
        m_running.AddRange(m_always);
        if (!IsLockFrame)
        {
            m_running.AddRange(m_canLock);
        }

        for (int i = 0; i < m_running.Count; i++)
        {
            TimeSlice slice = m_running[i];
            if (!slice)
            {
                m_always.Remove(slice);
                m_canLock.Remove(slice);
                continue;
            }
            if (!m_always.Contains(slice) && !m_canLock.Contains(slice))
            {
                continue;
            }

            int remaining = m_running.Count - i;
            slice.SetLimitTime((m_frameTimer.GetLeftTime() + remaining - 1) / remaining);
            slice.ReSet();
            ExecuteIndex = i;
            try
            {
                slice.UpdatePerFrame();
            }
            catch (Exception e)
            {
                Debugger.LogError(e);
            }
        }
        ExecuteIndex = -1;
        m_running.Clear();

        CurFrameIsTimeOut = m_frameTimer.TimeOut;
    }
}
