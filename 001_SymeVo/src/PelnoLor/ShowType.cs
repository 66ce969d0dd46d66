namespace PelnoLor
{
    /// <summary>
    /// How a Timer writes its time: 1 seconds, 2 mm:ss, 3 hh:mm:ss. Lua passes the number to
    /// InitData; Timer.Format switches on it.
    /// </summary>
    public enum ShowType
    {
        Second = 1,
        MinuteSecond = 2,
        HourMinuteSecond = 3
    }
}
