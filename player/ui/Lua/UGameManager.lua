-- The game's Lua entry for the UI run (content of the game that this repository doesn't hold): once the update
-- check is done, UIPanel opens a panel through UINavigation, fills its list, clicks its button and closes it.
UGameManager = {}

function UGameManager.ShowUpdateLoading()
end

function UGameManager.CloseUpdateLoading()
end

function UGameManager.UpdateFinish()
    require "UIPanel"
    UIPanel.Open()
end
