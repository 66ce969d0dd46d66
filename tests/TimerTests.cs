/*
 * Exercises Timer components, which write a formatted time into a Text, driven by a TimerManager
 * that each test creates first. A timer is set up with InitData, from C# or from Lua, and the
 * player loop is then advanced by fixed frame lengths. The tests check the text, the time left,
 * IsFinish and the Lua callbacks. InitData's last argument sets how many fields are shown: 2 gives
 * mm:ss and 3 gives hh:mm:ss.
 */
using System;
using LuaInterface;
using PelnoLor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TimerTests
{
    /// <summary>A fresh world with a TimerManager, as the timers need one before InitData.</summary>
    static void StartManager()
    {
        PlayerLoop.Reset();
        new GameObject("TimerManager").AddComponent<TimerManager>();
    }

    /// <summary>A fresh world with a TimerManager and one Timer on a Text.</summary>
    static Timer StartWithTimer(out Text text)
    {
        StartManager();
        return NewTimer("timer", out text);
    }

    static Timer NewTimer(string name, out Text text)
    {
        GameObject go = new GameObject(name);
        text = go.AddComponent<Text>();
        return go.AddComponent<Timer>();
    }

    [Fact]
    public void LuaStartsACountdownOnATextAndItsCallbackRunsOnceAtTheEnd()
    {
        Text text;
        Timer timer = StartWithTimer(out text);
        LuaScriptMgr mgr = new LuaScriptMgr();
        // Lua starts a 3 s timer with no delay and two fields, and its callback counts its calls
        // so the test can tell it ran exactly once.
        mgr.lua.DoString(@"
            function StartTimer(timer, text)
                timer:InitData(text, 1, 3, 0, 2)
                timer.callBack = function(isBack) ended = (ended or 0) + 1; endedBack = isBack end
            end");
        mgr.CallLuaFunction("_G", "StartTimer", timer, text);

        // After 1 s of the 3, the text reads 00:02.
        PlayerLoop.RunFrames(2, 0.5f);
        Assert.Equal("00:02", text.text);
        PlayerLoop.RunFrames(6, 0.5f);
        LuaTable g = mgr.GetTable("_G");
        // By 4 s the countdown is over, and with a callback set the text is left empty instead of
        // showing 00:00.
        Assert.Equal("", text.text);
        Assert.True(timer.IsFinish());
        Assert.Equal(1.0, Convert.ToDouble(g["ended"]));
        // isBack is false because the end came from ordinary frames, not from RefreshTime.
        Assert.Equal(false, g["endedBack"]);
    }

    [Fact]
    public void TimerManagerRunsSeveralTimersEachAtItsOwnPace()
    {
        StartManager();
        Text downText, upText;
        Timer down = NewTimer("down", out downText);
        Timer up = NewTimer("up", out upText);
        down.InitData(downText, (int)TimerType.CountDown, 2, 0, 2);
        up.InitData(upText, (int)TimerType.Count, 4, 0, 2);

        PlayerLoop.RunFrames(1, 1f);
        Assert.Equal("00:01", downText.text);
        Assert.Equal("00:01", upText.text);
        // After 3 s the 2 s countdown is done, while the count-up towards 4 reads 3.
        PlayerLoop.RunFrames(2, 1f);
        // Without a callback the ended timer goes on to write its zero form.
        Assert.True(down.IsFinish());
        Assert.Equal("00:00", downText.text);
        Assert.False(up.IsFinish());
        Assert.Equal("00:03", upText.text);
        Assert.Equal(3.0, up.CurTime());
    }

    [Fact]
    public void DelayHoldsTheClockUntilItIsUsedUp()
    {
        Text text;
        Timer timer = StartWithTimer(out text);
        // With a delay of 1, the first two 0.5 s frames use up the delay with the clock still at 3
        // and the text unwritten, and only the third frame takes 0.5 s off.
        timer.InitData(text, (int)TimerType.CountDown, 3, 1, 2);

        PlayerLoop.RunFrames(2, 0.5f);
        Assert.Equal("", text.text);
        Assert.Equal(3.0, timer.CurTime());
        PlayerLoop.RunFrames(1, 0.5f);
        Assert.Equal(2.5, timer.CurTime());
    }

    [Fact]
    public void FormatTakesTheTimeAsItsFirstPlaceholderUnlessExtraTextGoesBeforeOrAfterIt()
    {
        Text text;
        Timer timer = StartWithTimer(out text);
        // 3726 s is 1 h 2 min 6 s. After the first 0.5 s frame, 3725.5 s are left and the text
        // shows 01:02:06, so part seconds round up.
        timer.InitDataWithStr(text, "剩余{0}", (int)TimerType.CountDown, 3726, 0, 3);

        PlayerLoop.RunFrames(1, 0.5f);
        Assert.Equal("剩余01:02:06", text.text);
        // exText replaces the format's own text in front of the time, and exType 2 moves that text
        // after the time.
        timer.exText = "x";
        PlayerLoop.RunFrames(1, 0.5f);
        Assert.Equal("x01:02:05", text.text);
        timer.exType = 2;
        PlayerLoop.RunFrames(1, 0.5f);
        Assert.Equal("01:02:04x", text.text);

        // 1:59.6 left rounds up to the next minute.
        Text minuteText;
        NewTimer("minute", out minuteText).InitData(minuteText, (int)TimerType.CountDown, 120, 0, 2);
        PlayerLoop.RunFrames(1, 0.4f);
        Assert.Equal("02:00", minuteText.text);
    }

    [Fact]
    public void CheckCallbackRunsOnceWhenTheTimeLeftReachesTheCheckTime()
    {
        StartManager();
        LuaScriptMgr mgr = new LuaScriptMgr();
        mgr.lua.DoString("checks = 0; function Check(left, isBack) checks = checks + 1; checkedLeft = left end");
        Text text;
        Timer timer = NewTimer("check", out text);
        timer.InitData(text, (int)TimerType.CountDown, 4, 0, 2);
        // The check runs when the time left reaches 2. After 1 s, 3 s are left and nothing has
        // run; over the next 3 s it runs once and reports 2 as the time left.
        timer.SetCheckTime(2, mgr.GetFunction("_G", "Check"));

        PlayerLoop.RunFrames(1, 1f);
        LuaTable g = mgr.GetTable("_G");
        Assert.Equal(0.0, Convert.ToDouble(g["checks"]));
        PlayerLoop.RunFrames(3, 1f);
        Assert.Equal(1.0, Convert.ToDouble(g["checks"]));
        Assert.Equal(2.0, Convert.ToDouble(g["checkedLeft"]));
    }

    [Fact]
    public void BackgroundTimeIsTakenFromEveryTimerAndAnEndingOneIsCalledBackAsBack()
    {
        StartManager();
        LuaScriptMgr mgr = new LuaScriptMgr();
        mgr.lua.DoString("function Ended(isBack) endedBack = isBack end");
        Text longText, shortText;
        Timer longer = NewTimer("long", out longText);
        Timer shorter = NewTimer("short", out shortText);
        longer.InitData(longText, (int)TimerType.CountDown, 10, 0, 2);
        shorter.InitData(shortText, (int)TimerType.CountDown, 3, 0, 2);
        shorter.callBack = mgr.GetFunction("_G", "Ended");

        // RefreshTime takes 4 s from both timers at once: the 10 s timer shows 6, and the 3 s
        // timer ends with its callback told isBack true.
        TimerManager.Instance.RefreshTime(4f);
        Assert.Equal("00:06", longText.text);
        Assert.True(shorter.IsFinish());
        Assert.Equal(true, mgr.GetTable("_G")["endedBack"]);
    }

    [Fact]
    public void ALostTextIsFoundAgainUnderGoTimeCD()
    {
        StartManager();
        GameObject panel = new GameObject("panel");
        GameObject cd = new GameObject("GoTimeCD");
        cd.transform.SetParent(panel.transform, false);
        Text text = cd.AddComponent<Text>();
        cd.SetActive(false);
        Timer timer = panel.AddComponent<Timer>();
        // With a null Text, the timer finds the Text on the inactive child named GoTimeCD,
        // activates that child and writes to it.
        timer.InitData(null, (int)TimerType.CountDown, 5, 0, 2);

        PlayerLoop.RunFrames(1, 1f);
        Assert.True(cd.activeSelf);
        Assert.Equal("00:04", text.text);
    }
}
