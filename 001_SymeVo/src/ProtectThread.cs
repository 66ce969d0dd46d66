/*
 * Provides a singleton watchdog whose RunThread loop, about ten times a second, checks whether
 * nMainThread has changed and writes a shared text buffer to ProtectThreadLog.txt and to the
 * console. If nMainThread keeps the same non-zero value for more than ten seconds, the loop
 * appends a crash notice to that buffer. Stop sets a flag that ends the loop, after which the
 * buffer is flushed one last time and the file is closed.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;
using UnityEngine;

public class ProtectThread
{
    private Thread m_Thread;
    private bool bStop;
    private int nMainThread;
    public int nMainThreadLast;

    /// <summary>
    /// Target length of one watchdog pass, in milliseconds.
    /// </summary>
    private const int OnceFrame = 100;

    private static ProtectThread msInstance = null;
    /// <summary>
    /// Folder that RunThread writes ProtectThreadLog.txt into.
    /// </summary>
    private static string sLogPath = string.Empty;

    public static ProtectThread Instance
    {
        get
        {
            if (ProtectThread.msInstance == null)
            {
                ProtectThread.msInstance = new ProtectThread();
            }
            return ProtectThread.msInstance;
        }
    }

    private static StringBuilder sStringBuild = new StringBuilder();

    private GameObject mTestGO;
    private SymeVo.ResourcesManager mTestRes;

    public static StringBuilder strBuilder
    {
        get
        {
            // The lock covers only the read of the reference; code that changes the builder locks
            // it itself, as RunThread does with lock (strBuilder), which takes the same object's
            // monitor.
            lock (sStringBuild)
            {
                return sStringBuild;
            }
        }
        set
        {
            lock (sStringBuild)
            {
                sStringBuild = value;
            }
        }
    }

    private static bool bChanged = false;
    /// <summary>
    /// When set, RunThread writes even if the buffer is empty; RunThread clears the flag after each
    /// write.
    /// </summary>
    public static bool isChanged
    {
        get
        {
            return bChanged;
        }
        set
        {
            bChanged = value;
        }
    }

    public void Init(string path)
    {
    }

    public void Stop()
    {
        bStop = true;
    }


    public static void Living()
    {
    }

    public static void AddLog(string str)
    {
    }
    private static string GetLogTypeStr(LogType type)
    {
        switch (type)
        {
            case LogType.Log:
                return "Log";
            case LogType.Warning:
                return "Warn";
            case LogType.Error:
                return "Error";
            case LogType.Assert:
                return "Assert";
            case LogType.Exception:
                return "Exception";
            default:
                return "Unknown LogType";
        }

    }
    public static void AddLog(string str,LogType logType)
    {
    }

    int DateTimeToStamp(System.DateTime time)
    {
        // The origin is the Unix epoch shifted to local time, so results count local seconds; here
        // they are only subtracted from each other, so the offset cancels out.
        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)); // 当地时区
        return (int)(time - startTime).TotalSeconds;
    }

    /// <summary>
    /// 守护线程
    /// </summary>
    private void RunThread()
    {
        // preTime is when nMainThread last changed or the last crash notice was added;
        // preMainThread is the value seen at that point.
        int preTime = DateTimeToStamp(System.DateTime.Now);
        int preMainThread = 0;
        string filePath = ProtectThread.sLogPath + "/ProtectThreadLog.txt";

        // The log file is emptied on each run and then opened for appending in UTF-8.
        File.WriteAllText(filePath, string.Empty);
        StreamWriter writer = new StreamWriter(filePath, true, System.Text.Encoding.UTF8);
        Stopwatch watch = new Stopwatch();
        while (true)
        {
            watch.Reset();
            watch.Start();

            int curTime = DateTimeToStamp(System.DateTime.Now);
            // Example: if nMainThread has been stuck at 42 since preTime 100, a notice is added
            // once curTime reaches 111, and preTime resets so the notice repeats about every 11 s
            // while the value stays stuck; a value of 0 never triggers it.
            if (this.nMainThread == preMainThread && curTime - preTime > 10 && nMainThread != 0)
            {
                lock (strBuilder)
                {
                    strBuilder.Append("Main Thread is crash!");
                    preTime = curTime;
                }
            }
            else if (this.nMainThread != preMainThread)
            {
                preTime = curTime;
                preMainThread = this.nMainThread;
            }

            // The stop check comes after the watchdog test and before the write, so the flush
            // after the loop handles whatever is left in the buffer.
            if (bStop)
            {
                break;
            }


            // The buffer is written, echoed and emptied inside one lock, so no other holder of
            // that lock can append between ToString and the reset.
            if (ProtectThread.isChanged || strBuilder.Length > 0)
            {
                if (writer != null)
                {
                    lock (strBuilder)
                    {
                        writer.WriteLine(strBuilder.ToString());
                        System.Console.WriteLine(strBuilder.ToString());
                        strBuilder.Length = 0;
                    }
                }
                ProtectThread.isChanged = false;
            }

            watch.Stop();

            // Sleeps for the rest of the 100 ms pass: a pass taking 30 ms sleeps 70 ms, while one
            // taking 100 ms or more goes straight on.
            if ((int)watch.Elapsed.TotalMilliseconds < OnceFrame)
            {
                int sleepTime = OnceFrame - (int)watch.Elapsed.TotalMilliseconds;
                Thread.Sleep(sleepTime);
            }
        }
        if (writer == null)
        {
            writer = new StreamWriter(filePath, true, System.Text.Encoding.UTF8);
        }
        if (writer != null)
        {
            lock (strBuilder)
            {
                writer.WriteLine(strBuilder.ToString());
                System.Console.WriteLine(strBuilder.ToString());
                strBuilder.Length = 0;
            }
            // Close flushes the appending writer and releases the file.
            writer.Close();
            writer = null;
        }
    }
}
