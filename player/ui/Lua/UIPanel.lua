-- A panel on UINavigation's panel layer. Its window (the host's art for "SymeVo.UIModule") has a LuaButton
-- "Button" and a GridView "List"; once the list has shown its last item the script clicks the button, and the
-- click closes the panel.
UIPanel = { index = 1, names = { "Sword", "Shield", "Potion", "Scroll", "Ring" }, items = {} }

local nav = SymeVo.UINavigation.GetInstance()

function UIPanel.Open()
    nav:InitNavigation()
    nav:AddUIModuleData(UIModuleData.New(UIPanel.index, "SymeVo.UIModule"))
    nav:OpenUI(UIPanel.index, UIPanel.OnOpened)
    print("UIPanel: opening module " .. UIPanel.index)
end

function UIPanel.OnOpened(module)
    print("UIPanel: opened on layer " .. module.WndObject.transform.parent.name)
    UIPanel.button = module:Control("Button"):GetComponent("LuaButton")
    UIPanel.button.m_OnClickFunc = UIPanel.OnClick
    local list = module:Control("List"):GetComponent("GridView")
    list:SettingGridView(UIPanel, "", UIPanel.OnItemRefresh, UIPanel.OnItemCreate)
    list:SetCount(#UIPanel.names)
    list:Apply()
end

function UIPanel:OnItemCreate(i, item)
    UIPanel.items[i] = item
end

function UIPanel:OnItemRefresh(i)
    local text = UIPanel.items[i]:GetComponent("Text")
    text.text = UIPanel.names[i + 1]
    print("UIPanel: item " .. i .. " shows " .. text.text)
    if i == #UIPanel.names - 1 then
        print("UIPanel: clicking " .. UIPanel.button.name)
        local eventSystem = UnityEngine.EventSystems.EventSystem.current
        UIPanel.button:OnPointerClick(UnityEngine.EventSystems.PointerEventData.New(eventSystem))
    end
end

function UIPanel.OnClick(go, self)
    print("UIPanel: " .. go.name .. " clicked, closing module " .. UIPanel.index)
    nav:CloseUI(UIPanel.index)
    nav:Update()
    print("UIPanel: closed, module " .. UIPanel.index .. " open: " .. tostring(nav:GetUIModule(UIPanel.index) ~= nil))
end
