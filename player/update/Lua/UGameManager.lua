-- The game's Lua entry for the update jobs (content that this repository doesn't hold): it logs what reaches it
-- and plays the game's part around the update: the manifest of the data path loaded as Lua starts (the game's UI,
-- the error dialog too, comes from bundles), the update panel, the new-package notice (its download button is
-- pressed as soon as a notice fills it), and once the update is over the updated script and note, an event posted
-- to the local server, and the castle, whose package is downloaded when the castle is first loaded (paused after
-- 0.4 s, resumed 1.5 s later).
UGameManager = {}
UIPnlLoginNotice_NewPackage = { notices = {} }

local server = "http://127.0.0.1:18708"
local refs = SymeVo.RefSet.New()
local started = false
local downloadPressed = false

-- A countdown of the game's UI (TextTimerTick) that calls fn after the given seconds.
local function after(seconds, fn)
    local go = UnityEngine.GameObject.New("Countdown")
    local text = go:AddComponent(System.Type.GetType("UnityEngine.UI.Text, Stubs"))
    go:AddComponent(System.Type.GetType("PelnoLor.TextTimerTick, Game")):InitData(text, 0, seconds, function()
        UnityEngine.Object.Destroy(go)
        fn()
    end)
end

function OnLoadAssetsFinish(callback, loader, all, name)
    callback(loader.Asset, name)
end

local function load(name, fn)
    SymeVo.ResourcesManager.Instance:StartLoadResource(name, refs, fn, 5)
end

local function loadCastle()
    load("Castle", function(castle)
        load("CastleTex", function(tex)
            print("Castle loaded: " .. tostring(castle) .. ", its texture " .. tex.width .. "x" .. tex.height)
        end)
    end)
end

-- What the update-check panel (LogoExtract) shows: its bar and its text.
function logoText()
    local panel = PelnoLor.GameManager.Instance.mCheckObj.transform
    local Text = System.Type.GetType("UnityEngine.UI.Text, Stubs")
    return string.format("the panel shows %s %s", panel:Find("LoadBar"):GetComponent(System.Type.GetType("UnityEngine.UI.Slider, Stubs")).value,
        panel:Find("Process"):GetComponent(Text).text)
end

function UGameManager.ShowUpdateLoading()
    local um = PelnoLor.UpdateManager.Instance
    print("UGameManager.ShowUpdateLoading: " .. um:GetCurDownloadingBytes() .. " of " .. um:GetTotleDownloadBytes() .. " bytes, " .. logoText())
end

function UGameManager.CloseUpdateLoading()
    print("UGameManager.CloseUpdateLoading")
end

function UGameManager.RequireUpdateLuaFile()
    print("UGameManager.RequireUpdateLuaFile")
end

function UIPnlLoginNotice_NewPackage.FillData(notice)
    print("new package notice: " .. notice.title .. ": " .. notice.content)
    table.insert(UIPnlLoginNotice_NewPackage.notices, notice)
end

function UIPnlLoginNotice_NewPackage.ShowUIPnlLoginNotice_NewPackage()
    print("UIPnlLoginNotice_NewPackage shown with " .. #UIPnlLoginNotice_NewPackage.notices .. " notices")
    if #UIPnlLoginNotice_NewPackage.notices > 0 and not downloadPressed then
        downloadPressed = true
        PelnoLor.UpdateManager.Instance:OnClickDownloadNewPackage()
    end
end

function UGameManager.UpdateFinish()
    local um = PelnoLor.UpdateManager.Instance
    -- The first message is the one of the manifest load below, before the update check is over.
    if started or not um:IsUpdateOver() then
        return
    end
    started = true
    print("UGameManager.UpdateFinish: version " .. um:GetCurVersion() .. ", " .. logoText())
    if pcall(require, "UpdateNews") then
        print("UpdateNews: " .. UpdateNews.text)
    end
    load("UpdateNote", function(note) print("UpdateNote: " .. note.text) end)

    GameEvent.SendGEUrl = server .. "/ge"
    SymeVo.CoroutineManager.Init(PelnoLor.GameManager.Instance)
    SymeVo.CoroutineManager.StartCoroutine(GameEvent.Instance:SendGE("UpdateFinish " .. um:GetCurVersion()))

    local packages = SymeVo.Singleton_ResPackageMgr.Instance
    packages.DownloadBufferSize = 2048
    packages.DownloadSleepTime = 50
    packages.OnError = function(resName, pkg)
        print(resName .. " is in package " .. pkg.Name .. " (" .. pkg.TotalSize .. " bytes), not downloaded: downloading it")
        pkg:Begin()
        after(0.4, function()
            pkg:Pause()
            print(pkg.Name .. " paused at " .. pkg:GetCurrentSize() .. " bytes")
            after(1.5, function()
                print(pkg.Name .. " resumed")
                pkg:Begin()
            end)
        end)
    end
    packages.OnDownloadCompleted = function(pkg)
        print("OnDownloadCompleted: " .. pkg.Name)
        loadCastle()
    end
    packages.OnDownloadError = function()
        print("a package download failed")
    end
    loadCastle()
end

print("UGameManager started, version type " .. PelnoLor.GameManager.Instance.CurVersionType)
local dir = PelnoLor.Define.DownLoadPath
SymeVo.ResourcesManager.Instance:LoadMainfest("file://" .. dir, dir)
