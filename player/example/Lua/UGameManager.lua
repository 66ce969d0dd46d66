-- The game's Lua entry (content of the game that this repository doesn't hold; this one logs what reaches it).
UGameManager = {}

function UGameManager.ShowUpdateLoading()
    print("UGameManager.ShowUpdateLoading")
end

function UGameManager.CloseUpdateLoading()
    print("UGameManager.CloseUpdateLoading")
end

local manifestLoaded = false

function UGameManager.UpdateFinish()
    local um = PelnoLor.UpdateManager.Instance
    if not um.curHasUpdate and not manifestLoaded then
        -- No update brought a manifest: the game loads the one of its data path, which sends UpdateFinish again.
        manifestLoaded = true
        local dir = PelnoLor.Define.DownLoadPath
        SymeVo.ResourcesManager.Instance:LoadMainfest("file://" .. dir, dir)
        return
    end
    print("UGameManager.UpdateFinish: version " .. PelnoLor.UpdateManager.Instance:GetCurVersion())
    require("CharacterShow")
end

print("UGameManager started, version type " .. PelnoLor.GameManager.Instance.CurVersionType)
