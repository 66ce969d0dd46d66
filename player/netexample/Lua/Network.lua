-- The game-server side of the game's Lua as NetworkManager calls it: it connects, sends one message, keeps the
-- heartbeat going and logs what comes back with TestFPS's traffic figures.
Network = {}

function Network.Connect(host, port)
    local nm = PelnoLor.Net.NetworkManager
    nm.host = host
    nm.portStr = tostring(port)
    nm.Instance:OnInit()
end

function Network.Start()
    print('Network.Start')
end

function Network.OnConnect()
    print('Network.OnConnect: sending opcode 1001')
    local nm = PelnoLor.Net.NetworkManager.Instance
    nm:EnableHeartTick()
    nm:SendNetMessage(1001, 'hello from Lua')
end

function Network.CanOpcodeDebug(opcode)
    return false
end

function Network.OnSocket(opcode, data)
    if opcode == 3 then
        print('Network.OnSocket: heartbeat answered after ' .. data .. ' ms')
    else
        print('Network.OnSocket: opcode ' .. opcode .. ': ' .. data)
    end
    local labels = UnityEngine.GUI.labels
    if labels.Count > 2 then
        print('TestFPS: ' .. labels[1] .. ' | ' .. labels[2])
    end
end

function Network.OnError(code, opcode)
    print('Network.OnError: code ' .. code .. ', opcode ' .. opcode)
end

function Network.OnConnectError(code, text)
    print('Network.OnConnectError: ' .. code)
end

function Network.OnSocketError(code, text)
    print('Network.OnSocketError: ' .. code .. ' ' .. text)
end

ReconnectManager = {}

function ReconnectManager.StartReconnect()
    print('ReconnectManager.StartReconnect')
    PelnoLor.Net.NetworkManager.Instance:Retry()
end

EventMgr = {}

function EventMgr.GetCount()
    return 0
end
