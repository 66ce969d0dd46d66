-- The game's Lua entry for the login run (content of the game that this repository doesn't hold; this one logs
-- what reaches it): after the update it logs in through the SDK, then asks ServerList for the servers, takes the
-- first recommended one, asks for the user's roles there and for its gate.
UGameManager = {}
LoginData = {}
LoginPanel = {}
Network = {}

-- PlatformInterface2 (the SDK glue) has no wrap in this repository: its statics are reached through .NET reflection.
local function SDK(name)
    ServerList.GetClassType().Assembly:GetType("PlatformInterface2"):GetMethod(name):Invoke(nil, nil)
end

function Network.ProductName()
    return "SymeVo"
end

function UGameManager.UpdateFinish()
    print("UGameManager.UpdateFinish: version " .. PelnoLor.UpdateManager.Instance:GetCurVersion())
    SDK("OnEnterLoginView")
    SDK("Login")
end

function LoginData.SetCurUserID(id)
    print("LoginData.SetCurUserID " .. id)
end

function UGameManager.SDKLoginCallBack1()
end

function LoginPanel.ShowLoginNotice()
end

function UGameManager.SDKLoginCallBack()
    print("UGameManager.SDKLoginCallBack: SDKLoginSuccess " .. tostring(ServerList.Instance.SDKLoginSuccess))
    ServerList.Instance:OnReqServerlistLua()
end

function LoginPanel.OnServerList()
    local list = ServerList.Instance.serverArray
    for i = 0, list.Length - 1 do
        print("server " .. list[i].id .. " " .. list[i].name .. " state " .. list[i].state)
    end
    local first = ServerList.Instance.recommonfServerArray[0]
    ServerList.SetServerId(tostring(first.id))
    print("chosen " .. ServerList.Instance.CurServerName)
    ServerList.Instance:ReqRemoteRoles()
end

function LoginPanel.OnServerListFailure(msg)
    print("LoginPanel.OnServerListFailure " .. msg)
end

function LoginPanel.OnRoles(kind)
    local roles = ServerList.Instance.roleInfosArray
    for i = 0, roles.Length - 1 do
        print(kind .. " role " .. roles[i].role_name .. " level " .. roles[i].level)
    end
    ServerList.Instance:OnReqGateLua()
end

function LoginPanel.OnRolesFailure(kind, msg)
    print("LoginPanel.OnRolesFailure " .. kind .. " " .. msg)
end

function LoginPanel.OnReqGate(ip, port)
    print("LoginPanel.OnReqGate " .. ip .. ":" .. port)
end

function LoginPanel.OnReqGateFailure(msg)
    print("LoginPanel.OnReqGateFailure " .. msg)
end

print("UGameManager started, version type " .. PelnoLor.GameManager.Instance.CurVersionType)
