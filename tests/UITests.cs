/*
 * Exercises screen navigation across layers, Lua-bound buttons, toggles and sliders, grid and
 * scroll views, counters, joysticks, paged scrolling, link text, press tips and barcode textures.
 * Each test resets PlayerLoop, builds objects through the UI helper and takes its Lua functions
 * from a fresh LuaScriptMgr. It then drives input with ExecuteEvents and time with fixed-length
 * frames. Results are read either from the C# objects or from Lua globals the scripts fill in,
 * through Global and Number.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;
using PelnoLor;
using SymeVo;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using ZXing;

public class UITests
{
    // Screens of the game as its UIModule classes declare them: the layer is set when they are made.
    public class PanelModule : UIModule
    {
        /// <summary>
        /// Each module picks its layer in its constructor, and the navigation test expects the
        /// window to sit under a layer object of that name, such as Pnl or Blocking.
        /// </summary>
        public PanelModule()
        {
            ShowLayer = _UILayer.Pnl;
            overLayer = true;
        }
    }

    public class ZoomModule : UIModule
    {
        public ZoomModule()
        {
            ShowLayer = _UILayer.Pnl;
            // Differs from PanelModule by ShowAdp = Zoom and by leaving overLayer unset; once it
            // is opened, the Pnl layer's mask object is expected to be gone.
            ShowAdp = _UIAdaptive.Zoom;
        }
    }

    public class BlockingModule : UIModule
    {
        public BlockingModule()
        {
            ShowLayer = _UILayer.Blocking;
        }
    }

    // A list entry and its view for ReusableScrollView.
    public class Entry : ReusableScrollViewItem.Content
    {
        public int index;
    }

    public class EntryView : ReusableScrollViewItem
    {
        /// <summary>
        /// Renames the view after the entry it is given, so entries[i].ItemInContent.name tells
        /// which entry each pooled view holds.
        /// </summary>
        protected override void OnReset(Content content)
        {
            name = "Entry" + ((Entry)content).index;
        }
    }

    static GameObject UI(string name, Transform parent, params Type[] components)
    {
        return Host.UI(name, parent, components);
    }

    /// <summary>
    /// The cast holds only for objects that carry a RectTransform, as those made by UI do; any
    /// other object throws InvalidCastException.
    /// </summary>
    static RectTransform Rect(GameObject go, float width, float height)
    {
        RectTransform rt = (RectTransform)go.transform;
        rt.sizeDelta = new Vector2(width, height);
        return rt;
    }

    /// <summary>
    /// Writes a field of any visibility by name. It walks from the runtime type up through the base
    /// types because GetField does not return private fields declared on a base class. If no type
    /// in the chain has the field, it throws ArgumentException with the field's name.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null)
            {
                f.SetValue(target, value);
                return;
            }
        }
        throw new ArgumentException(field);
    }

    /// <summary>
    /// ExecuteEvents calls the handlers on the given object directly, so no raycast happens and the
    /// position only feeds the component's own arithmetic.
    /// </summary>
    static PointerEventData Pointer(float x, float y)
    {
        return new PointerEventData(EventSystem.current) { position = new Vector2(x, y), button = PointerEventData.InputButton.Left };
    }

    /// <summary>
    /// Prefixing return lets a name or a call such as Note('on') evaluate to its value; the first
    /// result must be a Lua function or the cast throws.
    /// </summary>
    static LuaFunction Lua(LuaScriptMgr mgr, string function)
    {
        return (LuaFunction)mgr.lua.DoString("return " + function)[0];
    }

    static object Global(LuaScriptMgr mgr, string expression)
    {
        return mgr.lua.DoString("return " + expression)[0];
    }

    /// <summary>
    /// Convert.ToInt32 accepts whatever numeric type the value comes back boxed as, where an (int)
    /// unbox would need that exact type.
    /// </summary>
    static int Number(LuaScriptMgr mgr, string expression)
    {
        return Convert.ToInt32(Global(mgr, expression));
    }

    [Fact]
    public void NavigationStacksPanelsOnTheirLayersAndClosesThem()
    {
        PlayerLoop.Reset();
        UINavigation nav = UINavigation.GetInstance();
        nav.InitNavigation();
        foreach (Type module in new[] { typeof(PanelModule), typeof(ZoomModule), typeof(BlockingModule) })
            Resources.Register(module.AssemblyQualifiedName, UI(module.Name, null));
        nav.AddUIModuleData(new UIModuleData(1, typeof(PanelModule).AssemblyQualifiedName));
        nav.AddUIModuleData(new UIModuleData(2, typeof(PanelModule).AssemblyQualifiedName));
        nav.AddUIModuleData(new UIModuleData(3, typeof(BlockingModule).AssemblyQualifiedName));
        nav.AddUIModuleData(new UIModuleData(4, typeof(ZoomModule).AssemblyQualifiedName));

        UIModule first = nav.OpenUI(1);
        PlayerLoop.RunFrames(3, 0.02f);
        // The window's parent is the layer object named after the module's ShowLayer.
        Transform pnl = first.WndObject.transform.parent;
        Assert.Equal("Pnl", pnl.name);
        Assert.True(pnl.Find("UIPnlMask").gameObject.activeSelf);
        // The mask dims the screens under the panel: they still show through it.
        Assert.Equal(0.5f, pnl.Find("UIPnlMask").GetComponent<Image>().color.a);

        // The second panel covers the first, which is hidden.
        UIModule second = nav.OpenUI(2);
        PlayerLoop.RunFrames(1, 0.02f);
        Assert.True(second.WndObject.activeSelf);
        Assert.False(first.WndObject.activeSelf);

        // A blocking screen turns the click-to-close layer on until it closes.
        UIModule blocking = nav.OpenUI(3);
        PlayerLoop.RunFrames(3, 0.02f);
        // CloseOnClick sits beside the layer objects, under Pnl's parent.
        GameObject closeOnClick = pnl.parent.Find("CloseOnClick").gameObject;
        Assert.Equal("Blocking", blocking.WndObject.transform.parent.name);
        Assert.True(closeOnClick.activeSelf);
        nav.CloseUI(3);
        // Calling Update directly processes the close before the assertions, without running a
        // frame.
        nav.Update();
        Assert.False(closeOnClick.activeSelf);
        Assert.Null(nav.GetUIModuleBlockingUI(3));

        // Closing the second panel shows the one it covered again.
        nav.CloseUI(2);
        nav.Update();
        PlayerLoop.RunFrames(1, 0.02f);
        Assert.Null(nav.GetUIModule(2));
        Assert.True(first.WndObject.activeSelf);

        // A zoom panel covers the layer itself: the dimming mask goes.
        nav.OpenUI(4);
        PlayerLoop.RunFrames(3, 0.02f);
        // Transform.Find also finds inactive children, so null means the mask was removed from the
        // layer, not merely hidden.
        Assert.Null(pnl.Find("UIPnlMask"));
        Assert.NotNull(nav.GetUIModule(4).WndObject);
    }

    [Fact]
    public void LuaButtonClicksReachLuaOutsideItsCooldownAndRepeatWhileHeld()
    {
        PlayerLoop.Reset();
        LuaScriptMgr mgr = new LuaScriptMgr();
        mgr.lua.DoString("clicks = 0 function OnClick(go, self) clicks = clicks + 1 end");
        GameObject canvas = UI("Canvas", null, typeof(Canvas), typeof(GraphicRaycaster));
        GameObject go = UI("Button", canvas.transform, typeof(LuaButton));
        LuaButton button = go.GetComponent<LuaButton>();
        button.m_OnClickFunc = Lua(mgr, "OnClick");
        // With the cooldown on, the second of two back-to-back clicks is dropped; after 100 frames
        // of 0.02 s (2 s), a click counts again.
        button.OpenClickCD = true;
        PlayerLoop.RunFrames(1, 0.02f);

        ExecuteEvents.Execute(go, Pointer(0, 0), ExecuteEvents.pointerClickHandler);
        ExecuteEvents.Execute(go, Pointer(0, 0), ExecuteEvents.pointerClickHandler);
        Assert.Equal(1, Number(mgr, "clicks"));
        PlayerLoop.RunFrames(100, 0.02f);
        ExecuteEvents.Execute(go, Pointer(0, 0), ExecuteEvents.pointerClickHandler);
        Assert.Equal(2, Number(mgr, "clicks"));

        // Held down, the click repeats faster and faster: 0, 0, 1, 1, 2, 2 calls a tick.
        button.m_openLongClick = true;
        button.SetLongPressMethod(0.1f, false);
        ExecuteEvents.Execute(go, Pointer(0, 0), ExecuteEvents.pointerDownHandler);
        // Six 0.15 s ticks with long press on add 0 + 0 + 1 + 1 + 2 + 2 = 6 calls to the earlier
        // 2, giving 8; after pointer up, three more ticks add none.
        PlayerLoop.RunFrames(6, 0.15f);
        Assert.Equal(8, Number(mgr, "clicks"));
        ExecuteEvents.Execute(go, Pointer(0, 0), ExecuteEvents.pointerUpHandler);
        PlayerLoop.RunFrames(3, 0.15f);
        Assert.Equal(8, Number(mgr, "clicks"));
    }

    [Fact]
    public void ToggleAndSliderChangesReachLua()
    {
        PlayerLoop.Reset();
        LuaScriptMgr mgr = new LuaScriptMgr();
        // Note(what) returns a handler that logs what, appending '=' and the value only when the
        // third argument is neither nil nor false; so the toggle entries carry no value.
        mgr.lua.DoString("log = {} function Note(what) return function(go, self, v) table.insert(log, what .. (v and ('=' .. v) or '')) end end");
        LuaToggle toggle = UI("Toggle", null, typeof(LuaToggle)).GetComponent<LuaToggle>();
        // The prefab wires the toggle's event to OnValueChanged.
        toggle.onValueChanged.AddListener(toggle.OnValueChanged);
        toggle.m_OnClickFunc = Lua(mgr, "Note('on')");
        toggle.m_OffClickFunc = Lua(mgr, "Note('off')");
        LuaSlider slider = UI("Slider", null, typeof(LuaSlider)).GetComponent<LuaSlider>();
        slider.m_OnValueChangeFunc = Lua(mgr, "Note('value')");
        slider.m_Func = Lua(mgr, "Note('dragged')");
        PlayerLoop.RunFrames(1, 0.02f);

        ExecuteEvents.Execute(toggle.gameObject, Pointer(0, 0), ExecuteEvents.pointerClickHandler);
        ExecuteEvents.Execute(toggle.gameObject, Pointer(0, 0), ExecuteEvents.pointerClickHandler);
        // Setting value from code fires the slider's change event, which reaches
        // m_OnValueChangeFunc with 0.25; ending a drag then reaches m_Func.
        slider.value = 0.25f;
        ExecuteEvents.Execute(slider.gameObject, Pointer(0, 0), ExecuteEvents.endDragHandler);
        Assert.Equal("on,off,value=0.25,dragged", Global(mgr, "table.concat(log, ',')"));
    }

    [Fact]
    public void GridViewBuildsItsItemsOverFramesAndRefreshesThemThroughLua()
    {
        PlayerLoop.Reset();
        LuaScriptMgr mgr = new LuaScriptMgr();
        // Create sleeps 12 ms through .NET's Thread class, reached from Lua, so each item is slow;
        // Refresh fills the item's Text and logs its index.
        mgr.lua.DoString(@"
            Grid = { items = {}, shown = {} }
            function Grid:Create(i, item)
                System.Threading.Thread.Sleep(12)
                self.items[i] = item
            end
            function Grid:Refresh(i)
                self.items[i]:GetComponent('Text').text = 'item ' .. i
                table.insert(self.shown, i)
            end");
        GameObject go = UI("Grid", null);
        // While the object is inactive, GridView's Awake and OnEnable wait until prefabItem is
        // set.
        go.SetActive(false);
        GridView grid = go.AddComponent<GridView>();
        grid.prefabItem = UI("Item", go.transform, typeof(Text));
        go.SetActive(true);
        grid.SettingGridView((LuaTable)Global(mgr, "Grid"), "", Lua(mgr, "Grid.Refresh"), Lua(mgr, "Grid.Create"));
        grid.SetCount(4);
        grid.Apply();

        // A slow item ends the frame's share of building: one item a frame.
        Assert.Equal(2, go.transform.childCount);
        PlayerLoop.RunFrames(1, 0.02f);
        // The prefab is itself a child of the grid, so 2 children are the prefab plus one built
        // item, and 5 are the prefab plus all four.
        Assert.Equal(3, go.transform.childCount);
        PlayerLoop.RunFrames(4, 0.02f);
        Assert.Equal(5, go.transform.childCount);
        Assert.Equal("0,1,2,3", Global(mgr, "table.concat(Grid.shown, ',')"));
        // Child 0 is the prefab, so child 4 is the item with index 3.
        Assert.Equal("item 3", go.transform.GetChild(4).GetComponent<Text>().text);
    }

    [Fact]
    public void ScrollViewPulledPastItsEndCallsLuaAndSpringsBack()
    {
        PlayerLoop.Reset();
        LuaScriptMgr mgr = new LuaScriptMgr();
        GameObject go = UI("Scroll", null);
        Rect(go, 400, 100);
        ScrollView view = go.AddComponent<ScrollView>();
        RectTransform content = Rect(UI("Content", go.transform), 1000, 100);
        // Anchored and pivoted at its right edge, the 1000-wide content is flush with the 400-wide
        // view's right side at x = 0; dragging left drives x negative, beyond that end.
        content.anchorMin = content.anchorMax = content.pivot = new Vector2(1f, 0.5f);
        view.content = content;
        view.bOnDragEx = true;
        mgr.lua.DoString("pulls = 0 function Pulled(self) pulls = pulls + 1 view:CallBackComplete() end");
        ((LuaFunction)mgr.lua.DoString("return function(v) view = v end")[0]).Call(view);
        view.m_LuaDragTopLeft = Lua(mgr, "Pulled");
        PlayerLoop.RunFrames(1, 0.02f);

        ExecuteEvents.Execute(go, Pointer(300, 50), ExecuteEvents.beginDragHandler);
        // The 400-pixel drag from 300 to -100 moves the content past DragDistance, so ending the
        // drag there calls Pulled once; 30 frames of 0.02 s then bring x back to 0.
        ExecuteEvents.Execute(go, Pointer(-100, 50), ExecuteEvents.dragHandler);
        Assert.True(content.anchoredPosition.x < -view.DragDistance);
        ExecuteEvents.Execute(go, Pointer(-100, 50), ExecuteEvents.endDragHandler);
        Assert.Equal(1, Number(mgr, "pulls"));
        PlayerLoop.RunFrames(30, 0.02f);
        Assert.Equal(0f, content.anchoredPosition.x);
    }

    [Fact]
    public void ReusableScrollViewShowsALongListThroughASmallPool()
    {
        PlayerLoop.Reset();
        GameObject canvas = UI("Canvas", null, typeof(Canvas));
        GameObject go = UI("List", canvas.transform);
        ReusableScrollView list = go.AddComponent<ReusableScrollView>();
        RectTransform viewport = Rect(UI("Viewport", go.transform), 400, 500);
        RectTransform content = Rect(UI("Content", viewport), 400, 0);
        GameObject prefab = UI("EntryView", null, typeof(EntryView));
        Rect(prefab, 400, 100);
        prefab.GetComponent<LayoutElement>().minHeight = 100;
        // The viewport, content and item prefab are private fields, so they are written through
        // Set before Initialize runs.
        Set(list, "m_scrollViewViewport", viewport);
        Set(list, "m_scrollViewContent", content);
        Set(list, "m_itemPrefab", prefab.GetComponent<EntryView>());
        list.Initialize();
        List<ReusableScrollViewItem.Content> entries = new List<ReusableScrollViewItem.Content>();
        for (int i = 0; i < 100; i++)
            entries.Add(new Entry { index = i });
        list.Reset(entries);

        // 500 high, 100 an entry and 25 between: six views serve the hundred entries.
        Assert.Equal(6, content.childCount);
        // Scrolling halfway keeps six views; they move to entries 50 to 55, and entry 0 is left
        // with none.
        list.ValueTo(0.5f);
        Assert.Equal(6, content.childCount);
        List<string> shown = new List<string>();
        for (int i = 50; i < 56; i++)
            shown.Add(entries[i].ItemInContent.name);
        Assert.Equal(new[] { "Entry50", "Entry51", "Entry52", "Entry53", "Entry54", "Entry55" }, shown);
        Assert.Null(entries[0].ItemInContent);
    }

    [Fact]
    public void RollsCountToTheirNumberAndTheTimerCountsDown()
    {
        PlayerLoop.Reset();
        LuaScriptMgr mgr = new LuaScriptMgr();
        mgr.lua.DoString("done = {} function Done(go) table.insert(done, go.name) end");
        GameObject go = UI("Counters", null);
        Text number = UI("Number", go.transform, typeof(Text)).GetComponent<Text>();
        Text timer = UI("Timer", go.transform, typeof(Text)).GetComponent<Text>();
        // Both counters sit on Counters and share Done, so each logs that name once it finishes.
        go.AddComponent<TextNumberRoll>().InitData(number, 1f, 0f, 0, 500, Lua(mgr, "Done"));
        go.AddComponent<TextTimerTick>().InitData(timer, 3, 0f, Lua(mgr, "Done"));
        GameObject column = UI("Digit", go.transform, typeof(ChildRoll));
        UI("Text", column.transform, typeof(Text));
        ChildRoll roll = column.GetComponent<ChildRoll>();
        // The column rolls from 3 to 7, and its Text is expected to read 7 by 1.12 s.
        roll.Init(3, 7, true, false, 1f, 0f);
        roll.SetStartRoll(true);

        // 26 frames of 0.02 s are 0.52 s: the roll to 500 should be between 200 and 300 and the
        // 3-second timer still reads 3. After 30 more frames (1.12 s) they show 500 and 2, and
        // after 100 more (3.12 s) the timer shows 0.
        PlayerLoop.RunFrames(26, 0.02f);
        int halfway = int.Parse(number.text);
        Assert.InRange(halfway, 200, 300);
        Assert.Equal("3", timer.text);
        PlayerLoop.RunFrames(30, 0.02f);
        Assert.Equal("500", number.text);
        Assert.Equal("7", column.GetComponentInChildren<Text>().text);
        Assert.Equal("2", timer.text);
        PlayerLoop.RunFrames(100, 0.02f);
        Assert.Equal("0", timer.text);
        Assert.Equal("Counters,Counters", Global(mgr, "table.concat(done, ',')"));
    }

    [Fact]
    public void JoySticksGiveTheDirectionOfADrag()
    {
        PlayerLoop.Reset();
        GameObject go = UI("JoyStick", null);
        // While the object is inactive, JoyStick's Awake and OnEnable wait until its private
        // transforms are written in.
        go.SetActive(false);
        JoyStick stick = go.AddComponent<JoyStick>();
        Set(stick, "m_JoyStick", go.transform);
        Set(stick, "m_BigCircle", UI("Big", go.transform, typeof(Image)).transform);
        RectTransform small = (RectTransform)UI("Small", go.transform, typeof(Image)).transform;
        Set(stick, "m_SmallCircle", small);
        Set(stick, "m_Director", UI("Director", go.transform).transform);
        go.SetActive(true);
        PlayerLoop.RunFrames(1, 0.02f);

        ExecuteEvents.Execute(go, Pointer(0, 0), ExecuteEvents.beginDragHandler);
        // Position is the drag's unit direction from its start: (0, 50) gives (0, 1) and (300, 0)
        // gives (1, 0). The small circle stops 70 from the centre, and ending the drag zeroes
        // Position.
        ExecuteEvents.Execute(go, Pointer(0, 50), ExecuteEvents.dragHandler);
        Assert.Equal(new Vector2(0, 1), JoyStick.Instance.Position);
        ExecuteEvents.Execute(go, Pointer(300, 0), ExecuteEvents.dragHandler);
        Assert.Equal(new Vector2(1, 0), stick.Position);
        Assert.Equal(new Vector2(70, 0), small.anchoredPosition);
        ExecuteEvents.Execute(go, Pointer(300, 0), ExecuteEvents.endDragHandler);
        Assert.Equal(Vector2.zero, stick.Position);

        // The player's stick reports each step of a drag, from where the finger went down.
        GameObject pad = UI("Pad", null);
        pad.SetActive(false);
        UIPlayerJoyStick player = pad.AddComponent<UIPlayerJoyStick>();
        Set(player, "m_JoyObject", pad.transform);
        List<Vector3> steps = new List<Vector3>();
        player.m_Callback = steps.Add;
        pad.SetActive(true);
        Input.mousePosition = new Vector3(100, 100, 0);
        ExecuteEvents.Execute(pad, Pointer(100, 100), ExecuteEvents.pointerDownHandler);
        ExecuteEvents.Execute(pad, Pointer(110, 100), ExecuteEvents.dragHandler);
        ExecuteEvents.Execute(pad, Pointer(110, 80), ExecuteEvents.dragHandler);
        // Each step is the previous point minus the new one: 100 - 110 = -10 in x, then 100 - 80 =
        // 20 in y.
        Assert.Equal(new[] { new Vector3(-10, 0, 0), new Vector3(0, 20, 0) }, steps);
    }

    [Fact]
    public void ScrollRectLoopTurnsPagesRoundTheLoop()
    {
        PlayerLoop.Reset();
        LuaScriptMgr mgr = new LuaScriptMgr();
        mgr.lua.DoString("pages = {} function Page(p) table.insert(pages, p) end");
        GameObject go = UI("Pages", null);
        go.SetActive(false);
        Rect(go, 300, 100);
        ScrollRect scroll = go.AddComponent<ScrollRect>();
        scroll.movementType = ScrollRect.MovementType.Unrestricted;
        RectTransform content = Rect(UI("Content", go.transform), 900, 100);
        scroll.content = content;
        UIScrollRectLoop loop = go.AddComponent<UIScrollRectLoop>();
        // The page length and callback are set through the loop's Lua wrap.
        Lua(mgr, "function(l) l.m_PageLen = 300 l.m_Callback = Page end").Call(loop);
        PagePoint dots = UI("Dots", null, typeof(PagePoint)).GetComponent<PagePoint>();
        for (int i = 0; i < 4; i++)
            UI("Dot" + i, dots.transform, typeof(Toggle));
        loop.pagePoint = dots;
        go.SetActive(true);
        loop.SetLength(3);

        // A long drag left turns to the next page, a short one falls back, and past the last is the first.
        foreach (float to in new[] { 0f, 150f, 0f, 0f })
        {
            ExecuteEvents.Execute(go, Pointer(200, 50), ExecuteEvents.beginDragHandler);
            ExecuteEvents.Execute(go, Pointer(to, 50), ExecuteEvents.dragHandler);
            ExecuteEvents.Execute(go, Pointer(to, 50), ExecuteEvents.endDragHandler);
        }
        // Four drags log five pages, and the first 0 comes before any drag. A 200-pixel drag turns
        // the page, the 50-pixel one stays on page 1 and reports it again, and the drag from page
        // 2 wraps to 0.
        Assert.Equal("0,1,1,2,0", Global(mgr, "table.concat(pages, ',')"));
        Assert.Equal(0f, content.anchoredPosition.x);
        Assert.True(dots.transform.GetChild(0).GetComponent<Toggle>().isOn);
        // Only three pages are set, so the fourth dot is hidden.
        Assert.False(dots.transform.GetChild(3).gameObject.activeSelf);
        loop.MovePage(-1);
        // MovePage(-1) from page 0 wraps to page 2, which sits two page lengths left: 2 x 300 =
        // 600.
        Assert.Equal(-600f, content.anchoredPosition.x);
    }

    [Fact]
    public void RichLinkTextHandsTheClickedLinkToLua()
    {
        PlayerLoop.Reset();
        LuaScriptMgr mgr = new LuaScriptMgr();
        mgr.lua.DoString("links = {} function Link(href) table.insert(links, href) end");
        GameObject go = UI("Chat", null);
        RichLinkText text = go.AddComponent<RichLinkText>();
        RectTransform rt = Rect(go, 400, 100);
        rt.pivot = new Vector2(0f, 1f);
        text.fontSize = 20;
        Lua(mgr, "function(t) t.HrefClickLua = Link t.text = 'Visit <a href=shop>the shop</a> now' end").Call(text);

        // Characters are 10 wide from the top left; the label starts after "Visit " and the colour tag.
        float labelX = (6 + "<color=#00a0ffff>".Length) * 10 + 5;
        // Only the first click hits the link: x = 5 lands on the V of Visit, and y = -60 lies
        // below the single line of text.
        ExecuteEvents.Execute(go, Pointer(labelX, -10), ExecuteEvents.pointerClickHandler);
        ExecuteEvents.Execute(go, Pointer(5, -10), ExecuteEvents.pointerClickHandler);
        ExecuteEvents.Execute(go, Pointer(labelX, -60), ExecuteEvents.pointerClickHandler);
        Assert.Equal("shop", Global(mgr, "table.concat(links, ',')"));
    }

    [Fact]
    public void PressTipTellsLuaOfPressAndRelease()
    {
        PlayerLoop.Reset();
        LuaScriptMgr mgr = new LuaScriptMgr();
        mgr.lua.DoString("tip = { shown = 0 } function tip.Show(go, self) self.shown = self.shown + 1 end function tip.Hide(go, self) self.shown = self.shown - 1 self.last = go.name end");
        GameObject go = UI("Skill", null);
        PressTip press = go.AddComponent<PressTip>();
        // Lua sets it up through PressTip's wrap.
        Lua(mgr, "function(p) p.m_luaTable = tip p.OnPressedEvent = tip.Show p.OnReleaseEvent = tip.Hide end").Call(press);

        // Pointer down calls OnPressedEvent with tip as self, raising shown to 1; pointer up calls
        // Hide, which lowers it and records the pressed object's name.
        ExecuteEvents.Execute(go, Pointer(0, 0), ExecuteEvents.pointerDownHandler);
        Assert.Equal(1, Number(mgr, "tip.shown"));
        ExecuteEvents.Execute(go, Pointer(0, 0), ExecuteEvents.pointerUpHandler);
        Assert.Equal(0, Number(mgr, "tip.shown"));
        Assert.Equal("Skill", Global(mgr, "tip.last"));
    }

    [Fact]
    public void BarcodeTextureDecodesBackToItsText()
    {
        PlayerLoop.Reset();
        GameObject go = UI("Code", null, typeof(RawImage));
        Barcode barcode = go.AddComponent<Barcode>();
        barcode.mStrInfo = "http://127.0.0.1/invite?code=42";
        PlayerLoop.RunFrames(1, 0.02f);

        Texture2D texture = (Texture2D)go.GetComponent<RawImage>().texture;
        Color32[] pixels = texture.GetPixels32();
        // Only the red channel is kept, as the grey level handed to the reader in Gray8 form.
        byte[] gray = new byte[pixels.Length];
        // The texture's rows go bottom up; the image for the reader top down.
        for (int y = 0; y < texture.height; y++)
        {
            for (int x = 0; x < texture.width; x++)
                gray[(texture.height - 1 - y) * texture.width + x] = pixels[y * texture.width + x].r;
        }
        LuminanceSource source = new RGBLuminanceSource(gray, texture.width, texture.height, RGBLuminanceSource.BitmapFormat.Gray8);
        Result result = new BarcodeReaderGeneric().Decode(source);
        Assert.Equal("http://127.0.0.1/invite?code=42", result.Text);
    }
}
