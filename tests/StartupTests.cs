using Xunit;

public class StartupTests
{
    [Fact]
    public void StartUpProcessAveragesTheStagesOfAMask()
    {
        StartUpProcess p = StartUpProcess.Instance;
        p.Init();
        p.PushProcess(StartUpProcess.FUNC_PROC_ID.ExtractAllRes, 1f);
        p.PushProcessByInt((int)StartUpProcess.FUNC_PROC_ID.StartUpLua, 0.5f);
        p.PushProcess(StartUpProcess.FUNC_PROC_ID.CheckUpdate, 0f);
        p.PushProcess(StartUpProcess.FUNC_PROC_ID.LoadShader, 3f);
        Assert.Equal(0.5f, p.GetTotalProcess(StartUpProcess.FUNC_PROC_ID.All));

        p.PushProcess(StartUpProcess.FUNC_PROC_ID.CheckUpdate, 1f);
        Assert.Equal(2.5f / 3f, p.GetTotalProcess(StartUpProcess.FUNC_PROC_ID.All), 5);
        // Values over 1 are clamped when pushed.
        Assert.Equal(1f, p.GetProcessByID(StartUpProcess.FUNC_PROC_ID.LoadShader));
        Assert.Equal(0f, p.GetTotalProcess(StartUpProcess.FUNC_PROC_ID.None));
    }

    [Fact]
    public void VersionCompareOrdersFourPartVersions()
    {
        Assert.Equal(0, VersionUtil.Compare("1.2.3.4", "1.2.3.4"));
        Assert.Equal(-1, VersionUtil.Compare("1.2.3.4", "1.2.10.0"));
        Assert.Equal(1, VersionUtil.Compare("2.0.0.0", "1.9.9.9"));
        // A malformed version counts as 0.0.0.0.
        Assert.Equal(0, VersionUtil.Compare("1.2.3", "0.0.0.0"));
        Assert.Equal(-1, VersionUtil.Compare("v1", "0.0.0.1"));
    }
}
