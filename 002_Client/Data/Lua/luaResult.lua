-- Main chunk of lua_stream_bundle_cs: the functions and tables the C# side calls, each doing
-- no more than its caller needs.

Client = Client or {}
Client.UI = Client.UI or {}
Client.UI.Controller = Client.UI.Controller or {}

-- Game.cs: ticks, state entries and FSM events of the game.
Client.MainCoroutine = {
    state = nil,
    Game_Tick = function(deltaTime) end,
    Game_LateTick = function(deltaTime) end,
    Game_EnterState = function(stateName)
        Client.MainCoroutine.state = stateName
        print("Lua Game_EnterState " .. tostring(stateName))
    end,
    Game_HandleEvent = function(fsmEvent) end,
}

-- NetLuaInterface: no protocol is routed to Lua.
lua_process_net = {
    is_lua_bean_process = function(typeId) return false end,
    parse_lua_bean = function(bean) return nil end,
    lua_bean_on_process = function(bean) end,
    manual_add_lua_protocol_func = function() end,
}

-- Game.OnKeyDown: global tables by name; nil when absent.
function LuaSafeGet(name)
    return _G[name]
end

-- Game.GetLuaI18NString: the Lua side's texts by key; none ship, so each key reads as empty.
I18NManager = {}

-- DotStatistics: the value at a dotted path of the globals ("UIEngine.Library.AnalyticsTable");
-- nil when any part is absent.
function GlobalTable(path)
    local value = _G
    for name in string.gmatch(path, "[^%.]+") do
        if type(value) ~= "table" then
            return nil
        end
        value = value[name]
    end
    return value
end

-- The back key is left to the C# quit dialog.
SESceneManager = {
    HandleKeyDown = function() return false end,
}

-- Unique.UIEngine.UIControllerManager: hooks told of C# controllers.
local controllerHooks = {
    AddController = function(controller) end,
    DestroyController = function(controller) end,
}

function UIControllerManager(name)
    if name == "get_beforeDestroyNotify" then
        return controllerHooks
    end
    return nil
end

-- ClientUIControllerManager: Lua controllers opened and closed by module name.
local openControllers = {}

LuaScript = {
    LoadOrShowController = function(modulePath, visible, preloader)
        openControllers[modulePath] = visible
        return nil
    end,
    DestroyController = function(modulePath)
        openControllers[modulePath] = nil
    end,
}

-- Game.ShowBillBoard: the notice board of the login screen.
local noticePanels = {}

Client.UI.Controller.NoticeUIManager = {
    GetInstance = function(controllerName)
        local panel = noticePanels[controllerName]
        if panel == nil then
            panel = {
                ShowPanel = function(self, title, text, tail, buttonText, killApp)
                    self.title = title
                    self.text = text
                end,
                SetBtnEnable = function(self, enable)
                    self.buttonEnabled = enable
                end,
            }
            noticePanels[controllerName] = panel
        end
        return panel
    end,
}

-- LuaConstants.CoreCoreModuleLuaUIOpenRegist: the register of UI openers and time hooks.
local register = {
    ClearRoleTime = function() end,
    ClearServerTime = function() end,
    GameTimeManager_OnHourChanged = function(hour) end,
}

Core = {
    CoreModule = {
        LuaUIOpenRegist = function(name)
            if name == "regist" then
                return register
            end
            return nil
        end,
    },
}
