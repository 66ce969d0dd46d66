-- The game's Lua entry (content of the game that this repository doesn't hold; this one logs what reaches it).
UGameManager = {}

function UGameManager.ShowUpdateLoading()
    print("UGameManager.ShowUpdateLoading")
end

function UGameManager.CloseUpdateLoading()
    print("UGameManager.CloseUpdateLoading")
end

function UGameManager.UpdateFinish()
    print("UGameManager.UpdateFinish: version " .. PelnoLor.UpdateManager.Instance:GetCurVersion())
    require("CharacterShow")
end

print("UGameManager started, version type " .. PelnoLor.GameManager.Instance.CurVersionType)
