/*
 * Times a chosen number of delegate calls. Pressing one of the on-screen buttons arms the monitor
 * for N calls. Each later CallFunction adds the real time spent running its delegate to a total.
 * After the Nth call, the count and total are logged and all counters reset. Outside an armed
 * window, CallFunction just runs the delegate. Awake makes the newest instance the one returned by
 * Instance.
 */
using UnityEngine;



public class UniFunctionMonitor : MonoBehaviour
{
    public int fontSize = 17;

    public bool ShowGui = true;

    public delegate void VoidDelegate();
    public VoidDelegate onMonitorFunction;

    static UniFunctionMonitor instance;
    public static UniFunctionMonitor Instance
    {
        get { return instance; }
        set { instance = value; }
    }

    int mRecordNum = 0, mIndex = 0;
    float timeStart = 0f, timeEnd = 0f, timeTotal = 0f;
    private void Awake()
    {
        instance = this;
    }


    void Start()
    {

    }

    public void CallFunction(VoidDelegate func)
    {
        if (!InMonitor())
        {
            func();
            return;
        }

        timeStart = Time.realtimeSinceStartup;
        func();

        timeEnd = Time.realtimeSinceStartup;
        // realtimeSinceStartup ignores timeScale. Example: three calls of 2, 3 and 5 ms log a
        // total of 0.01 seconds.
        timeTotal += (timeEnd - timeStart);

        AddRecord();
    }

    private void AddRecord()
    {
        mIndex++;
        // The window closes on the Nth timed call. Example: Record-One times exactly one call.
        if (mIndex >= mRecordNum)
            EndMonitor();
    }

    private bool InMonitor()
    {
        // mRecordNum starts at 0, so nothing is timed until a record button is pressed.
        return mIndex < mRecordNum;
    }

    private void EndMonitor()
    {
        Debugger.Log("RecordNum: " + mRecordNum + " Time cost: " + timeTotal);
        mRecordNum = 0;
        mIndex = 0;
        timeStart = 0f;
        timeEnd = 0f;
        timeTotal = 0f;
    }

    private void StartRecord(int num)
    {
        Debugger.Log("StartRecord: " + num);
        mRecordNum = num;
        mIndex = 0;
        timeStart = 0f;
        timeEnd = 0f;
        timeTotal = 0f;
    }

    string mInput = "1";
    private void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width - 200, 100, 100, 50), "Record-One"))
        {
            StartRecord(1);
        }

        mInput = GUI.TextField(new Rect(Screen.width - 150, 150, 50, 50), mInput);
        if (GUI.Button(new Rect(Screen.width - 250, 150, 100, 50), "Record"))
        {
            // Non-numeric input makes int.Parse throw, so no window is started. A zero or negative
            // count leaves InMonitor false, so nothing is timed.
            int num = int.Parse(mInput);
            StartRecord(num);
        }
    }

}
