/*
 * Drives ServerList against a LoginServer on the loopback address. Login builds a fresh scene
 * whose UpdateManager holds a controller.json naming that server for both https and http. It sets
 * user 10001 and a ticket, then adds ServerList. Requests start from C# or Lua, RunUntil runs
 * frames until the answers land, and each test then checks what Lua or ServerList kept and the
 * requests the server logged as path plus fields.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using PelnoLor;
using PelnoLor.HotUpdate;
using UnityEngine;
using Xunit;

public class LoginTests
{
    // The login server: three servers (2 and 1 recommended), the user's role on server 2; server 3 is down.
    static string Answer(string path, NameValueCollection fields)
    {
        // Recommend lists ids 2, 1 and 7. No server has id 7, so the recommended list is expected
        // to hold only Dusk and Dawn, in that order.
        if (path == "serverlist")
            return "{\"code\":0,\"servers\":[{\"id\":1,\"name\":\"Dawn\",\"state\":1},{\"id\":2,\"name\":\"Dusk\",\"state\":2},"
                + "{\"id\":3,\"name\":\"Tide\",\"state\":0}],\"recommend\":\"2,1,7\"}";
        // Roles come only for server 2 with this ticket. Any other roles request gets code 3 and a
        // message naming the server, which Lua is expected to hear as a refusal.
        if (path == "roles" && fields["server_id"] == "2" && fields["ticket"] == "ticket-1")
            return "{\"code\":0,\"roles\":[{\"role_id\":\"100000000001\",\"role_name\":\"Aster\",\"level\":32,\"server_id\":2,"
                + "\"create_time\":1700000000,\"job\":1}]}";
        if (path == "roles")
            return "{\"code\":3,\"msg\":\"server " + fields["server_id"] + " is down for maintenance\"}";
        // Other paths, such as the role records in the second test, get a bare success.
        return "{\"code\":0}";
    }

    // Scene "Start"'s UpdateManager with the controller.json that the update check read, and ServerList, for user 10001.
    static ServerList Login(LoginServer server)
    {
        PlayerLoop.Reset();
        // A new folder under the temp path on each call gives every test an empty persistent data
        // folder, so CheckLocal starts false.
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "login-" + Guid.NewGuid().ToString("N"));
        new LuaScriptMgr();
        GameObject go = new GameObject("GameManager");
        go.AddComponent<UpdateManager>()._serverControllerData =
            ControllerData.Create("{\"https\":[\"" + server.Url + "\"],\"http\":[\"" + server.Url + "\"]}");
        SuperSDKData.Instance.ResetData();
        SuperSDKData.Instance.UserId = "10001";
        Login_Variable.ticket = "ticket-1";
        // ServerList is added last, once the controller data, user id and ticket are in place.
        return go.AddComponent<ServerList>();
    }

    static bool RunUntil(Func<bool> done)
    {
        // Runs one frame of 1/30 s at a time until done holds. It returns false if Wait.Until
        // stops first, and the asserts turn that into a failure.
        return Wait.Until(done, () => PlayerLoop.RunFrames(1, 1f / 30f));
    }

    static object Lua(string expression)
    {
        // Prepends "return" so an expression is evaluated, and takes its first result.
        return LuaScriptMgr.Instance.lua.DoString("return " + expression)[0];
    }

    [Fact]
    public void LuaGetsTheServersAndTheRolesOfTheChosenOneAndHearsARefusal()
    {
        using (LoginServer server = new LoginServer(Answer))
        {
            ServerList list = Login(server);
            // The chain: OnServerList picks the first recommended server, Dusk (id 2), and asks
            // for its roles. OnRoles records Aster, then asks for server 3, whose code 3 answer
            // arrives as OnRolesFailure. Three entries in heard means all three answers came back.
            LuaScriptMgr.Instance.lua.DoString(@"
                heard = {}
                LoginPanel = {}
                function LoginPanel.OnServerList()
                    local first = ServerList.Instance.recommonfServerArray[0]
                    ServerList.SetServerId(tostring(first.id))
                    table.insert(heard, 'servers ' .. ServerList.Instance.serverArray.Length .. ' ' .. ServerList.Instance.CurServerName)
                    ServerList.Instance:ReqRemoteRoles()
                end
                function LoginPanel.OnRoles(kind)
                    local role = ServerList.Instance.roleInfosArray[0]
                    table.insert(heard, kind .. ' ' .. role.role_name .. ' ' .. role.level)
                    ServerList.SetServerId('3')
                    ServerList.Instance:ReqRemoteRoles()
                end
                function LoginPanel.OnRolesFailure(kind, msg)
                    table.insert(heard, kind .. ' refused: ' .. msg)
                end
                ServerList.Instance:OnReqServerlistLua()");
            Assert.True(RunUntil(() => Convert.ToInt32(Lua("#heard")) == 3));

            Assert.Equal("servers 3 Dusk|remote Aster 32|remote refused: server 3 is down for maintenance", Lua("table.concat(heard, '|')"));
            Assert.Equal(new[] { 1, 2, 3 }, list.serverList.Select(s => s.id));
            // A recommended id that no server has is left out.
            Assert.Equal(new[] { "Dusk", "Dawn" }, list.recommondServerList.Select(s => s.name));
            // The refusal kept the roles of server 2.
            RoleInfo role = Assert.Single(list.roleInfos);
            Assert.True(list.hasRoles);
            Assert.Equal(100000000001L, role.role_id);
            Assert.Equal(2, role.server_id);
            Assert.Equal(1700000000L, role.create_time);
            // SetServerId('3') reached GameData even though server 3 then refused.
            Assert.Equal("3", SuperSDKForUnity3D.GameData.getInstance().ServerId);
            // The serverlist request sends empty op_id and game_op_id. Both roles requests carry
            // the user id and ticket. LoginServer drops any "p" field before logging.
            Assert.Equal(new[] { "serverlist op_id=&game_op_id=&user_id=10001", "roles user_id=10001&server_id=2&ticket=ticket-1",
                "roles user_id=10001&server_id=3&ticket=ticket-1" }, server.Requests);
        }
    }

    [Fact]
    public void RoleRecordsKeepTheDevicesListInOrderAndReachTheLoginServer()
    {
        using (LoginServer server = new LoginServer(Answer))
        {
            ServerList list = Login(server);
            // The fresh persistent folder holds no local role records yet.
            Assert.False(list.CheckLocal());
            list.CreateRole(11, "Aster", 1, "2", 1700000000, 1);
            list.CreateRole(12, "Briar", 1, "2", 1700000500, 2);
            list.EnterGame(11, "Aster", 5, "2", 1);
            list.UpdateRole(12, "Bramble", 3, "2", 2);
            // After these calls Aster is deleted, Briar is renamed Bramble and Cedar is created,
            // so the local list should read Cedar then Bramble.
            list.DeleteRole(11);
            list.CreateRole(13, "Cedar", 1, "1", 1700000900, 3);
            // Six requests for six calls, so each record is sent on its own request.
            Assert.True(RunUntil(() => server.Requests.Count == 6));

            Assert.True(list.CheckLocal());
            list.GetLocalRoles();
            Assert.Equal(new[] { "Cedar", "Bramble" }, list.roleInfos.Select(r => r.role_name));
            // An update keeps the creation time.
            Assert.Equal(1700000500L, list.roleInfosArray[1].create_time);
            // The records go out at once, each on its own request.
            Assert.Equal(new[] { "create", "create", "create", "delete", "enter", "update" },
                server.Requests.Select(r => r.Split(' ')[1].Split('&')[0].Substring("action=".Length)).OrderBy(a => a));
            Assert.Contains(server.Requests, r => r.Contains("action=update&user_id=10001&ticket=ticket-1&role_id=12&role_name=Bramble&level=3"));
        }
    }
}
