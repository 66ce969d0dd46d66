-- The game's Lua entry of the network run (content of the game that this repository doesn't hold): once the
-- update check is done, it shows TestFPS and connects to the game server on 127.0.0.1:6380 (tests/peer).
require 'Network'

UGameManager = {}

function UGameManager.ShowUpdateLoading()
end

function UGameManager.CloseUpdateLoading()
end

function UGameManager.UpdateFinish()
    print('UGameManager.UpdateFinish: connecting to the game server')
    UnityEngine.GameObject.Find('GameManager'):AddComponent(System.Type.GetType('PelnoLor.TestFPS, Game'))
    Network.Connect('127.0.0.1', 6380)
end
