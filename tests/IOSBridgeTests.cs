/*
 * Checks the C# side of the iOS bridge in both directions. Each test runs inside WithAnswers,
 * which points IOSHost at the bridge's assembly, clears its recorded calls and puts an Answers
 * recorder in as the SDK's callbackImp for the run. Outgoing calls are read from IOSHost.Calls,
 * each a string array of the native function name followed by its arguments. Incoming answers go
 * in through IOSHost.Answer and are checked against the lines that Answers recorded.
 */
using System.Collections.Generic;
using SuperSDKForUnity3D;
using Xunit;

public class IOSBridgeTests
{
    // What the SDK's answers reach on the game's side.
    class Answers : ICallBackManager
    {
        /// <summary>
        /// Each callback adds one line: its name, then its arguments joined by single spaces. An
        /// empty msg therefore shows as two spaces, as in "OnInit 1  101".
        /// </summary>
        public readonly List<string> Heard = new List<string>();

        public void OnInit(int code, string msg, int type) { Heard.Add("OnInit " + code + " " + msg + " " + type); }
        public void OnFastLogin(int code, string msg) { Heard.Add("OnFastLogin " + code + " " + msg); }
        public void OnUpdateGuest(int code, string msg) { Heard.Add("OnUpdateGuest " + code + " " + msg); }
        public void OnLogin(int code, string msg) { Heard.Add("OnLogin " + code + " " + msg); }
        public void OnPayFinished(int code, string msg) { Heard.Add("OnPayFinished " + code + " " + msg); }
        public void OnLogout(int code, string msg, int type) { Heard.Add("OnLogout " + code + " " + msg + " " + type); }
        public void OnExit(int code, string msg) { Heard.Add("OnExit " + code + " " + msg); }
        public void OnCallSpecial(string functionName, int code, string msg) { Heard.Add("OnCallSpecial " + functionName); }
        public void OnExecption(int code, string msg) { Heard.Add("OnExecption " + code); }
    }

    /// <summary>
    /// The earlier callbackImp is put back in finally, so a failing assertion inside run does not
    /// leave the recorder in the shared SDK singleton for later tests.
    /// </summary>
    static List<string> WithAnswers(System.Action run)
    {
        IOSHost.Use(typeof(UnityCallIOS).Assembly);
        // Clearing here makes Calls[0] the first call of this test.
        IOSHost.ClearCalls();
        Answers answers = new Answers();
        ICallBackManager before = SuperSDKOpenApi.getInstance().callbackImp;
        SuperSDKOpenApi.getInstance().callbackImp = answers;
        try
        {
            run();
        }
        finally
        {
            SuperSDKOpenApi.getInstance().callbackImp = before;
        }
        return answers.Heard;
    }

    [Fact]
    public void LoginAndPayReachTheIOSHostWithTheGameData()
    {
        List<string> heard = WithAnswers(() =>
        {
            PlatformInterface2.SetServerID("7");
            PlatformInterface2.SetRoleId("r1");
            UnityCallIOS bridge = UnityCallIOS.getInstance();
            bridge.Login();
            // Pay's last argument is GameData's singleton, so the server and role ids set above
            // reach the native call through it.
            bridge.Pay(6, "gold_60", "60 gold", "a pack", "10", "gold", "Gold", "extra-1", GameData.getInstance());
        });

        List<string[]> calls = IOSHost.Calls;
        Assert.Equal(2, calls.Count);
        Assert.Equal(new[] { "_login" }, calls[0]);
        string[] pay = calls[1];
        // The game data goes before payExtra on the native side.
        Assert.Equal(new[] { "_pay", "6", "gold_60", "60 gold", "a pack", "10", "gold", "Gold", pay[8], "extra-1" }, pay);
        LitJson.JsonData data = LitJson.JsonMapper.ToObject(pay[8]);
        Assert.Equal("7", (string)data["ServerId"]);
        Assert.Equal("r1", (string)data["RoleId"]);
        // The stand-in makes no answer of its own.
        Assert.Empty(heard);
    }

    [Fact]
    public void TheHostsAnswersReachTheGameThroughTheCallback()
    {
        List<string> heard = WithAnswers(() =>
        {
            UnityCallIOS.getInstance().SetCallBack();
            // Login's code comes as the JSON string "1" and is still heard as 1, while payFinished
            // uses a JSON number. Answer returns true for both.
            Assert.True(IOSHost.Answer("Login", "{\"code\":\"1\",\"msg\":\"ok\"}"));
            Assert.True(IOSHost.Answer("payFinished", "{\"code\":-1,\"msg\":\"cancelled\"}"));
        });

        Assert.Equal(new[] { "_setCallBack" }, IOSHost.Calls[0]);
        Assert.Equal(new[] { "OnLogin 1 ok", "OnPayFinished -1 cancelled" }, heard);
    }

    [Fact]
    public void AnUpdateCheckWithANewPackIsHeldBackAndABadAnswerIsAnException()
    {
        List<string> heard = WithAnswers(() =>
        {
            UnityCallIOS.getInstance().SetCallBack();
            // Type 100 adds nothing to heard, while type 101 below reaches OnInit.
            IOSHost.Answer("checkversion", "{\"code\":1,\"msg\":\"new pack\",\"type\":100}");
            IOSHost.Answer("checkversion", "{\"code\":1,\"msg\":\"\",\"type\":101}");
            // checkversion reads its numbers as JSON integers: a string is a failure.
            IOSHost.Answer("checkversion", "{\"code\":\"1\",\"msg\":\"\",\"type\":101}");
            IOSHost.Answer("logout", "{\"code\":1,\"msg\":\"\"}");
        });

        // In order: the type 101 check gives OnInit, the string code gives the first OnExecption,
        // and the logout answer gives the second.
        Assert.Equal(new[] { "OnInit 1  101", "OnExecption -1", "OnExecption -1" }, heard);
    }
}
