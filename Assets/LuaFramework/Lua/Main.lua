-- Entry script: LuaManager runs this file, then calls Main() (restart() after a reload,
-- Fun_OpenToolFrame() for the tool frame). The globals below are the ones the C# side calls by name.

require "BaseBuildingDataMgr"
require "Data/DataTables"

utils = {}

-- Texts the C# side asks for by id.
utils.texts = {
    [5198] = "Version",
    [32018] = "Theme Task",
    [32041] = "Limited Task",
}

function utils.GetTextById(id)
    return utils.texts[id] or tostring(id)
end

GlobalFunc = GlobalFunc or {}

-- LoginManager hands the login screen to Lua when it starts.
function GlobalFunc.LoadingLoginUI()
    print("GlobalFunc.LoadingLoginUI")
end

-- CopyManager shows the dungeon UI when the floor's loading ends.
function GlobalFunc:LoadingCopyUi()
    print("GlobalFunc:LoadingCopyUi")
end

-- CopyMapManager asks whether the floor is the forced tutorial one (nGuide 1: the default model).
HandlerRookieGuideMain = {}

function HandlerRookieGuideMain.CheckIsGuideCopy()
    return { nGuide = 0 }
end

HandlerDownloadByStep = {}

-- Called when the step-by-step download has finished and the player confirmed.
function HandlerDownloadByStep.EndDownloadByStep()
    print("HandlerDownloadByStep.EndDownloadByStep")
end

SceneManager = {}

-- LevelManager calls this when a scene has finished loading.
function SceneManager:EndLoadingHandler()
    print("SceneManager:EndLoadingHandler")
end

function Main()
    print("Main")
end

-- After LuaManager.ReStart (F4) has rebuilt the Lua state.
function restart()
    print("restart")
    Main()
end

-- LuaReloadHelper.OpenToolFrame.
function Fun_OpenToolFrame()
    print("Fun_OpenToolFrame")
end
