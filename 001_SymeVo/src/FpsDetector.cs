/*
 * Measures average frame rate over a sliding window of recent frame times. Update restarts a
 * Stopwatch every frame, so its reading is the last frame's length in milliseconds. While
 * detecting, those times are queued and summed, and the oldest are dropped once the sum exceeds
 * m_duration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
/// <summary>
/// 用于检测fps（Restricted to use in mono.
/// </summary>
public class FpsDetector : MonoBehaviour
{
    private long m_totalTimes;
    private bool m_isDetecting = false;
    [SerializeField]
    [Range(0, 300)]
    private int m_RandomsleepTime = 0;
    private Stopwatch m_sw = new Stopwatch();
    [SerializeField]
    private long m_duration = 30 * 1000;
    private Queue<long> m_frameTimes = new Queue<long>();
    public static FpsDetector Instance;

    void Awake()
    {
        FpsDetector.Instance = this;
    }

    void Start()
    {
        m_sw.Start();
    }

    void Update()
    {
        if (m_isDetecting)
        {
            //sum it.
            m_totalTimes += m_sw.ElapsedMilliseconds;
            m_frameTimes.Enqueue(m_sw.ElapsedMilliseconds);
            // Keeps the summed window at no more than m_duration ms, 30 000 by default.
            while (m_totalTimes > m_duration && m_frameTimes.Count > 0)
            {//pop it opposite.
                m_totalTimes -= m_frameTimes.Dequeue();
            }
        }

        m_sw.Reset();
        m_sw.Start();
    }
    /// <summary>
    /// must match Clear()
    /// </summary>
    public void Begin()
    {
        m_isDetecting = true;
    }
    public void Pause()
    {
        m_isDetecting = false;
    }
    /// <summary>
    /// must match Begin()
    /// </summary>
    public void Clear()
    {
        this.m_frameTimes.Clear();
        this.m_totalTimes = 0L;
    }
    /// <summary>
    /// get fps.abandon 10% than average
    /// </summary>
    /// <returns></returns>
    public int GetCurrentValue()
    {
        // Returns -1 until the window holds at least m_duration minus 3 s, and also when there are
        // fewer than 10 frames.
        if (m_totalTimes < m_duration - 3000)
        {
            return -1;
        }
        else
        {
            List<long> count = m_frameTimes.ToList<long>();
            // Drops the fastest and slowest 10%: with 1000 frames, 100 are cut at each end. A mean
            // of 16 ms over the remaining 800 gives 62.
            int sum = (int)(count.Count * 0.1f);
            if (sum < 1)
                return -1;
            count.Sort();
            long globalAllSum = 0;

            for (int i = sum; i < count.Count - sum; i++)
            {
                globalAllSum += count[i];
            }

            return (int)(1000 / ((float)globalAllSum / ((count.Count - 2 * sum))));
        }
    }
    /// <summary>
    /// set valid time gap.
    /// </summary>
    /// <param name="milliseconds"></param>
    public void SetDuration(long milliseconds)
    {
        this.m_duration = milliseconds;
    }
}
