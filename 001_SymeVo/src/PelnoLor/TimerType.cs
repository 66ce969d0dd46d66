namespace PelnoLor
{
    /// <summary>
    /// How a Timer runs: Count shows the time gone by, CountDown the time left. Lua passes the
    /// number to InitData.
    /// </summary>
    public enum TimerType
    {
        Count = 0,
        CountDown = 1
    }
}
