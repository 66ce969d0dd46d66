/*
 * Builds and runs a camera-rendered UI root. InitNavigation creates the canvas, an EventSystem,
 * the layer containers and a UI camera, and modules registered through AddUIModuleData are then
 * opened by index. OpenUI first opens every linked index, then creates a module by reflection if
 * none is stored, files it by its layer, adds the layer's dimming mask and hides or destroys other
 * modules. CloseUI only flags a module; the next Update tears it down, along with the modules that
 * link to it, and reopens the uncovered panels from showLevel. All collections and containers are
 * static, so every instance shares one registry, and InitNavigation must run before the methods
 * that use them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace SymeVo
{

    public class UINavigation : Singleton<UINavigation>
    {
        /// <summary>
        /// 界面配置
        /// </summary>
        private static Dictionary<int, UIModuleData> uiDic;

        /// <summary>
        /// 界面显示对象集合
        /// </summary>
        private static Dictionary<int, UIModule> uiModuleDic;

        /// <summary>
        /// 全局模态界面集合
        /// </summary>
        private static Dictionary<int, UIModule> uiBlockingDic;

        /// <summary>
        /// 显示堆栈
        /// </summary>
        private static List<int> showLevel;

        /// <summary>
        /// Reused by each Update to collect closing indices, because removing Dictionary entries
        /// while enumerating them would throw.
        /// </summary>
        private List<int> updateDeleteModule;

        /// <summary>
        /// 界面顶层ViewGO
        /// </summary>
        private static Transform topView;

        /// <summary>
        /// 界面池层ViewGO
        /// </summary>
        private static Transform poolView;

        /// <summary>
        /// 界面面板层ViewGO
        /// </summary>
        private static Transform pnlView;

        /// <summary>
        /// 界面全局模态层ViewGO
        /// </summary>
        private static Transform blockView;

        /// <summary>
        /// 界面点击层ViewGo
        /// </summary>
        private static GameObject closeView;
        /// <summary>
        /// 界面点击层Count
        /// </summary>
        private static int closeCount;

        /// <summary>
        /// 此层内动态变化Mask标记名称
        /// </summary>
        private const string UIPnlMask = "UIPnlMask";

        /// <summary>
        /// 池层唯一标识最终值
        /// </summary>
        private const int UI_POOL_COUT_END = -1000;
        /// <summary>
        /// 池层唯一标识开始值
        /// </summary>
        private const int UI_POOL_COUT_START = -10;
        //计算唯一标识所用公式
        private int UI_POOL_COUNT_NEW = UI_POOL_COUT_START;
        /// <summary>
        /// Root canvas object built by InitNavigation; CreateCamera looks up and parents the camera
        /// under it.
        /// </summary>
        private static GameObject sb;
        private static Camera uiCamera;
        public Camera UICamera
        {
            // Unity's overloaded null check treats a destroyed Camera as null, so this returns a
            // real null rather than a destroyed object.
            get { if (uiCamera != null) return uiCamera; return null; }
        }

        public static UINavigation GetInstance()
        {
            return Singleton<UINavigation>.Instance;
        }

        public delegate void OnUILoadCompleted(UIModule module);

        public GameObject InitNavigation()
        {
            // The shared collections are allocated only on the first call. Later calls keep the
            // registered data but still build a new canvas hierarchy and camera.
            if (uiDic == null)
            {
                uiDic = new Dictionary<int, UIModuleData>();
                uiModuleDic = new Dictionary<int, UIModule>();
                showLevel = new List<int>();
                uiBlockingDic = new Dictionary<int, UIModule>();
                updateDeleteModule = new List<int>();
            }


            #region 创建Canvas

            sb = new GameObject("UINavigation");
            // Uses the UI layer so that the camera from CreateCamera, whose cullingMask is 1 << 5
            // (Unity's built-in UI layer), renders it.
            sb.layer = LayerMask.NameToLayer("UI");

            sb.AddComponent<RectTransform>();
            sb.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
            sb.AddComponent<Canvas>();
            // ScreenSpaceCamera needs a worldCamera, which CreateCamera assigns at the end of this
            // method.
            sb.GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;
            sb.GetComponent<Canvas>().pixelPerfect = true;
            sb.GetComponent<Canvas>().sortingOrder = 0;
            sb.AddComponent<CanvasScaler>();
            sb.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            // Layout scales from a 1334x750 reference. With matchWidthOrHeight at 0, only screen
            // width drives the scale, so a 2668-pixel-wide screen doubles every element.
            sb.GetComponent<CanvasScaler>().referenceResolution = new Vector2(1334, 750);
            sb.GetComponent<CanvasScaler>().screenMatchMode = CanvasScaler.ScreenMatchMode.MatchWidthOrHeight;
            sb.GetComponent<CanvasScaler>().matchWidthOrHeight = 0;
            sb.GetComponent<CanvasScaler>().referencePixelsPerUnit = 100;
            sb.AddComponent<GraphicRaycaster>();
            sb.GetComponent<GraphicRaycaster>().ignoreReversedGraphics = false;
            sb.GetComponent<GraphicRaycaster>().blockingObjects = GraphicRaycaster.BlockingObjects.None;

            //创建EventSystem添加到root下
            GameObject eventSystem = new GameObject("EventSystem", typeof(EventSystem));
            // The EventSystem sits under the root, so it comes and goes with the UI; the canvas
            // GraphicRaycaster needs it to deliver pointer events.
            eventSystem.AddComponent<StandaloneInputModule>();
            eventSystem.transform.SetParent(sb.transform);

            //界面层父节点对象 
            GameObject view = CreateGameObject(sb.gameObject, "View");

            // Sibling order sets draw order, with later children rendering over earlier ones. Top
            // is drawn first and Blocking last, above the click layer.
            topView = CreateGameObject(view, "Top").transform;

            pnlView = CreateGameObject(view, "Pnl").transform;

            poolView = CreateGameObject(view, "Pool").transform;

            //界面点击层
            GameObject closeOnClick = CreateGameObject(view, "CloseOnClick");
            closeOnClick.AddComponent<CanvasRenderer>();
            closeOnClick.AddComponent<Image>();
            // Fully transparent but still a raycast target, so while active it catches clicks over
            // everything before it in sibling order.
            closeOnClick.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
            closeView = closeOnClick;

            blockView = CreateGameObject(view, "Blocking").transform;

            closeCount = 0;
            // With closeCount at 0, this call drops it to -1, clamps it back to 0 and deactivates
            // the click layer, so the layer starts hidden.
            SetCloseOnClick(false);

            CreateCamera();

            #endregion

            return sb;
        }

        /// <summary>
        /// Registering the same s_Index again replaces the earlier settings, and later OpenUI calls
        /// use the new entry.
        /// </summary>
        public void AddUIModuleData(UIModuleData uiData)
        {
            if (!uiDic.ContainsKey(uiData.s_Index))
            {
                uiDic.Add(uiData.s_Index, uiData);
            }
            else
            {
                uiDic[uiData.s_Index] = uiData;
            }
        }

        /// <summary>
        /// 打开界面
        /// </summary>
        /// <param name="index"></param>
        /// <param name="callBack"></param>
        public UIModule OpenUI(int index, UIModule.LoadCompletedNotify callBack = null)
        {
            UIModuleData moduleData;
            // For an unregistered index nothing opens, not even linked modules.
            if (!uiDic.TryGetValue(index, out moduleData))
            {
                return null;
            }
            // Linked modules open before this one, each after its own links, so the deepest link
            // opens first.
            OpenLinkeds(moduleData);

            UIModule module;
            //判断模块是否存在
            if (!uiModuleDic.TryGetValue(index, out module))
            {
                module = CreateUIObject(moduleData.s_PrefabPath);
                module.PrefabName = moduleData.s_PrefabPath;
                module.UIIndex = moduleData.s_Index;
                // CalculationOnlyIndex gives Pool and Top modules a fresh negative label and every
                // other layer its UIIndex.
                module.DynamicLabel = CalculationOnlyIndex(module);

                //创建Mask
                CreateUIMask(module);

                // Assignment replaces any handler from an earlier open, so callbacks do not pile
                // up. A null callBack leaves DeleteSetUIPnlMask as the only handler; it reveals
                // the masks that CreateUIMask hid.
                module.CompletedNotify = callBack;
                module.CompletedNotify += DeleteSetUIPnlMask;

                // Filed before Open, so the module is already in its dictionary when Update next
                // runs and when CloseAndHideOtherModels scans the others.
                AddByLayer(module);

                module.Open();

                CloseAndHideOtherModels(moduleData, module.overLayer, module.ShowLayer);
            }
            else
            {
                //同上
                CreateUIMask(module);

                module.CompletedNotify = callBack;
                module.CompletedNotify += DeleteSetUIPnlMask;

                module.Open();

                CloseAndHideOtherModels(moduleData, module.overLayer, module.ShowLayer);
            }

            return module;
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="index"></param>
        public void CloseUI(int index)
        {
            if (uiModuleDic.ContainsKey(index))
            {
                // Only flags the module; the next Update closes it, so until then it stays stored
                // and GetUIModule still returns it. Unknown indices are ignored.
                uiModuleDic[index].ShowState = UIModule.UIShowState.UIState_Close;
            }

            if (uiBlockingDic.ContainsKey(index))
            {
                uiBlockingDic[index].ShowState = UIModule.UIShowState.UIState_Close;
            }
        }

        /// <summary>
        /// 隐藏界面
        /// </summary>
        /// <param name="index"></param>
        public void HideUI(int index)
        {
            UIModule module;
            if (uiModuleDic.TryGetValue(index, out module))
            {
                // Unlike CloseUI, hiding keeps the module stored and in showLevel.
                module.Hide();
            }

            if (uiBlockingDic.TryGetValue(index, out module))
            {
                module.Hide();
            }
        }

        public void Update()
        {
            updateDeleteModule.Clear();
            foreach (KeyValuePair<int, UIModule> item in uiModuleDic)
            {
                // Closing modules skip their Update, and modules still loading are skipped as
                // well.
                if (item.Value.ShowState == UIModule.UIShowState.UIState_Close)
                {
                    updateDeleteModule.Add(item.Value.UIIndex);
                    continue;
                }
                if (item.Value.IsLoaded())
                {
                    item.Value.Update();
                }
            }

            foreach (KeyValuePair<int, UIModule> item in uiBlockingDic)
            {
                if (item.Value.ShowState == UIModule.UIShowState.UIState_Close)
                {
                    updateDeleteModule.Add(item.Value.UIIndex);
                    continue;
                }
                if (item.Value.IsLoaded())
                {
                    item.Value.Update();
                }
            }

            // Teardown runs after both loops because CloseUIModule removes dictionary entries and
            // can reach OpenUI, which may destroy others; neither is allowed while enumerating.
            for (int i = 0; i < updateDeleteModule.Count; i++)
            {
                CloseUIModule(updateDeleteModule[i]);
            }
        }

        /// <summary>
        /// 删除全部界面
        /// </summary>
        public void ClearAllUIObjects()
        {
            //遍历页面页面字典释放资源
            foreach (KeyValuePair<int, UIModule> item in uiModuleDic)
            {
                // Closes every stored panel and dialog and empties the open order. uiBlockingDic,
                // its modules and closeCount are left as they are.
                item.Value.Close_Navigation();
            }
            uiModuleDic.Clear();
            showLevel.Clear();

            // Removes only the panel container's mask; a mask in the blocking container stays.
            if (pnlView.FindChild(UIPnlMask) != null)
                GameObject.Destroy(pnlView.FindChild(UIPnlMask).gameObject);
        }

        /// <summary>
        /// UIClickClose控制
        /// </summary>
        /// <param name="close"></param>
        public void SetCloseOnClick(bool close)
        {
            // Acts as a reference count for Blocking modules. Each true adds one and shows the
            // click layer; each false subtracts one and hides the layer only at zero, and the
            // count never goes negative. For example, two Blocking opens give 2, one close leaves
            // 1 with the layer still visible, and the second close hides it.
            if (close)
            {
                closeCount = closeCount + 1;
                closeView.SetActive(true);
            }
            else
            {
                closeCount = closeCount - 1;
                if (closeCount <= 0)
                {
                    closeView.SetActive(false);
                    closeCount = 0;
                }
            }
        }

        /// <summary>
        /// 获得界面模块
        /// </summary>
        /// <param name="uiindex"></param>
        /// <returns></returns>
        public UIModule GetUIModule(int uiindex)
        {
            // Only Normal, Pnl and Dlg modules are found here. Blocking ones need
            // GetUIModuleBlockingUI, and Pool and Top ones are never returned.
            if (uiModuleDic.ContainsKey(uiindex))
                return uiModuleDic[uiindex];
            return null;
        }

        /// <summary>
        /// 获得阻塞界面模块
        /// </summary>
        /// <param name="uiindex"></param>
        /// <returns></returns>
        public UIModule GetUIModuleBlockingUI(int uiindex)
        {
            if (uiBlockingDic.ContainsKey(uiindex))
                return uiBlockingDic[uiindex];
            return null;
        }

        /// <summary>
        /// Puts a module's object under the container for its ShowLayer unless parentGo is given.
        /// Only Blocking raises closeCount here, matching the single decrement CloseUIModule makes
        /// for that layer; PnlBlocking shares the container without the click layer. Layers not
        /// listed keep their current parent.
        /// </summary>
        public void SetParent(UIModule model, GameObject sunGo, GameObject parentGo = null)
        {
            if (parentGo == null)
            {
                //查询界面类型
                switch (model.ShowLayer)
                {
                    case _UILayer.Normal:
                    case _UILayer.Pnl:
                    case _UILayer.Dlg:
                        sunGo.transform.SetParent(pnlView);
                        break;
                    case _UILayer.Pool:
                        sunGo.transform.SetParent(poolView);
                        break;
                    case _UILayer.Top:
                        sunGo.transform.SetParent(topView);
                        break;
                    case _UILayer.Blocking:
                        sunGo.transform.SetParent(blockView);
                        SetCloseOnClick(true);
                        break;
                    case _UILayer.PnlBlocking:
                        sunGo.transform.SetParent(blockView);
                        break;
                }
            }
            else
            {
                sunGo.transform.SetParent(parentGo.transform);
            }
        }

        /// <summary>
        /// 删除所有缓存界面
        /// </summary>
        public void OnDestroy()
        {
            // Empties the shared registries without calling Close_Navigation, so module objects
            // stay in the scene, and OpenUI returns null until data is registered again.
            uiModuleDic.Clear();
            showLevel.Clear();
            uiBlockingDic.Clear();
            uiDic.Clear();
        }

        #region 路由相关逻辑处理

        private void CreateCamera()
        {
            //创建UICamera添加到root下
            if (sb.transform.FindChild("UICamera") != null)
                GameObject.Destroy(sb.transform.FindChild("UICamera").gameObject);

            GameObject goUICamera = CreateGameObject(sb, "UICamera");
            goUICamera.gameObject.transform.SetAsFirstSibling();
            // Placed at local z -100 and paired with the canvas planeDistance of 100 set below.
            goUICamera.gameObject.transform.localPosition = new Vector3(0, 0, -100);
            goUICamera.tag = "UICamera";
            goUICamera.AddComponent<Camera>();
            // Clearing only depth, at camera depth 100, draws the UI after lower-depth cameras
            // without erasing their image.
            goUICamera.GetComponent<Camera>().clearFlags = CameraClearFlags.Depth;
            goUICamera.GetComponent<Camera>().cullingMask = 1 << 5;
            goUICamera.GetComponent<Camera>().orthographic = true;
            goUICamera.GetComponent<Camera>().orthographicSize = 240;
            goUICamera.GetComponent<Camera>().nearClipPlane = 0.3f;
            goUICamera.GetComponent<Camera>().farClipPlane = 1000f;
            goUICamera.GetComponent<Camera>().depth = 100;
            // Cached in the static field before the canvas reads it back through UICamera.
            uiCamera = goUICamera.GetComponent<Camera>();

            sb.gameObject.GetComponent<Canvas>().pixelPerfect = true;
            sb.gameObject.GetComponent<Canvas>().worldCamera = UICamera;
            sb.gameObject.GetComponent<Canvas>().planeDistance = 100;
        }

        /// <summary>
        /// Creates a UI-layer child stretched over its parent. Anchors 0 to 1 with a zero sizeDelta
        /// make its rect match the parent's, and zeroed position and unit scale undo any offset
        /// left by reparenting.
        /// </summary>
        private GameObject CreateGameObject(GameObject view, string name)
        {
            GameObject GO = new GameObject(name);
            GO.transform.SetParent(view.transform);
            GO.layer = LayerMask.NameToLayer("UI");
            GO.AddComponent<RectTransform>();
            GO.GetComponent<RectTransform>().anchorMin = Vector2.zero;
            GO.GetComponent<RectTransform>().anchorMax = Vector2.one;
            GO.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0.5f);
            GO.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
            GO.gameObject.transform.localPosition = Vector3.zero;
            GO.gameObject.transform.localScale = Vector3.one;

            return GO;
        }

        /// <summary>
        /// 创建界面对象
        /// </summary>
        private UIModule CreateUIObject(string type)
        {
            // Type.GetType with a bare name searches only the calling assembly and mscorlib; the
            // PelnoLor prefix is tried second. The type needs a public parameterless
            // constructor, and a type that is not a UIModule yields null.
            Type t = Type.GetType(type);
            if (t == null)
            {
                t = Type.GetType("PelnoLor." + type);
                if (t == null)
                {
                    Debug.LogError(type + "not find");
                    return null;
                }
            }
            object obj = Activator.CreateInstance(t);
            return obj as UIModule;
        }

        /// <summary>
        /// 创建对应界面层级、适配类型Mask
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private void CreateUIMask(UIModule module)
        {
            if (module.ShowLayer == _UILayer.Pnl || module.ShowLayer == _UILayer.Normal)
            {
                if (module.ShowAdp != _UIAdaptive.Zoom)
                {
                    // An existing mask is reused, and RemoveUIMaskPosition may move it to the end
                    // of its container.
                    if (pnlView.transform.FindChild(UIPnlMask) != null)
                    {
                        RemoveUIMaskPosition();
                    }
                    else
                    {
                        GameObject pnlMask = CreateGameObject(pnlView.gameObject, UIPnlMask);
                        pnlMask.AddComponent<CanvasRenderer>();
                        pnlMask.AddComponent<Image>();
                        pnlMask.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0.5f);
                        // As last sibling it covers earlier panels; Transform.SetParent appends,
                        // so a module object parented afterwards through SetParent lands above it.
                        pnlMask.transform.SetAsLastSibling();
                    }
                }
                else
                {
                    CloseUIMask(module.ShowLayer);
                }
            }
            else if (module.ShowLayer == _UILayer.PnlBlocking)
            {
                if (module.ShowAdp != _UIAdaptive.Zoom)
                {
                    if (blockView.transform.FindChild(UIPnlMask) != null)
                    {
                        RemoveUIMaskPosition();
                    }
                    else
                    {
                        GameObject pnlMask = CreateGameObject(blockView.gameObject, UIPnlMask);
                        pnlMask.AddComponent<CanvasRenderer>();
                        pnlMask.AddComponent<Image>();
                        pnlMask.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0.5f);
                        pnlMask.transform.SetAsLastSibling();
                    }
                }
                else
                {
                    CloseUIMask(module.ShowLayer);
                }
            }

            SetUIPnlMask(false);
        }

        /// <summary>
        /// Tears down a flagged module. For a panel or dialog, it also destroys every stored module
        /// that lists it among its links, directly or through others, removes the panel mask and
        /// reopens uncovered modules. For a blocking module, it closes just that one and removes
        /// the blocking mask.
        /// </summary>
        private void CloseUIModule(int index)
        {
            List<int> groupModues = new List<int>();
            if (uiModuleDic.ContainsKey(index))
            {
                groupModues.Add(index);
                // GetSunByPrante may repeat an index; DestroyModels logs and skips any id already
                // removed.
                groupModues.AddRange(GetSunByPrante(index));

                DestroyModels(groupModues);
                if (pnlView.transform.FindChild(UIPnlMask) != null)
                {
                    GameObject.Destroy(pnlView.transform.FindChild(UIPnlMask).gameObject);
                }
                //展示被覆盖面板
                for (int i = 0; i <= GetShowLevel(); i++)
                {
                    // Reopens showLevel entries from the newest up to the first Normal or Pnl
                    // module. For example, [5 Dlg, 3 Pnl, 1 Pnl] gives GetShowLevel 1, so 5 and 3
                    // reopen and 1 is left alone. With no panel left, GetShowLevel is -1 and
                    // nothing opens.
                    OpenUI(showLevel[i]);
                }
            }
            else if (uiBlockingDic.ContainsKey(index))
            {
                // Read before the module is removed: only the Blocking layer raised closeCount in
                // SetParent, so only it lowers the count again.
                bool countedBlocking = uiBlockingDic[index].ShowLayer == _UILayer.Blocking;
                uiBlockingDic[index].Close_Navigation();
                uiBlockingDic.Remove(index);
                if (countedBlocking)
                    SetCloseOnClick(false);
                if (blockView.transform.FindChild(UIPnlMask) != null)
                {
                    GameObject.Destroy(blockView.transform.FindChild(UIPnlMask).gameObject);
                }
            }
        }

        /// <summary>
        /// Acts only when overLayer is set and only on uiModuleDic. Hiding spares the module and
        /// its whole link tree and happens only for Normal or Pnl openers. Destruction, when
        /// s_HideOtherModules is set, also spares the ignore tree and modules flagged
        /// canotOverLayer. For example, opening Pnl A that links B and ignores C, with C and D
        /// open, hides C and D and then destroys only D.
        /// </summary>
        private void CloseAndHideOtherModels(UIModuleData modelData, bool overLayer, _UILayer showLayer)
        {
            if (overLayer)
            {
      
                List<int> exceptModules = GetLinkeds(modelData);
                exceptModules.Add(modelData.s_Index);

                //清除上层界面
                if (showLayer == _UILayer.Normal || showLayer == _UILayer.Pnl)
                {
                    foreach (KeyValuePair<int, UIModule> item in uiModuleDic)
                    {
                        if (!exceptModules.Contains(item.Key))
                        {
                             item.Value.Hide();
                        }
                    }
                }
                exceptModules.AddRange(GetIgnoreds(modelData));

                //关闭界面
                List<int> deleteModules = new List<int>();
                if (modelData.s_HideOtherModules)
                {
                    foreach (KeyValuePair<int, UIModule> item in uiModuleDic)
                    {
                        if (!exceptModules.Contains(item.Key) && !item.Value.canotOverLayer)
                        {
                            deleteModules.Add(item.Key);
                        }
                    }
                }
                DestroyModels(deleteModules);
            }
        }

        /// <summary>
        /// Removes each id from uiModuleDic and showLevel before calling Close_Navigation; ids that
        /// are not stored are only logged.
        /// </summary>
        private void DestroyModels(List<int> deletePrefabs)
        {
            for (int i = 0; i < deletePrefabs.Count; i++)
            {
                UIModule module;
                if (uiModuleDic.TryGetValue(deletePrefabs[i], out module))
                {
                    uiModuleDic.Remove(deletePrefabs[i]);
                    if (showLevel.Contains(deletePrefabs[i]))
                    {
                        showLevel.Remove(deletePrefabs[i]);
                    }
                    module.Close_Navigation();
                }
                else
                {
                    Debugger.Log(string.Format("Navigate DisAndRemove is Active and UIPrefabDic is not find Deleteprefabs{0} = {1}", i, deletePrefabs[i]));
                }
            }
        }

        private void CloseUIMask(_UILayer layer)
        {
            if (layer == _UILayer.PnlBlocking)
            {
                if (blockView.transform.FindChild(UIPnlMask) != null)
                {
                    GameObject.Destroy(blockView.transform.FindChild(UIPnlMask).gameObject);
                }
            }
            if (layer == _UILayer.Normal || layer == _UILayer.Pnl)
            {
                if (pnlView.transform.FindChild(UIPnlMask) != null)
                {
                    GameObject.Destroy(pnlView.transform.FindChild(UIPnlMask).gameObject);
                }
            }
        }

        /// <summary>
        /// Returns the position in showLevel of the newest Normal or Pnl module, or -1 if there is
        /// none. Ids no longer stored are dropped along the way without advancing index, since
        /// removal shifts the next id into the same slot. For example, [7 missing, 5 Dlg, 3 Pnl]
        /// becomes [5, 3] and returns 1.
        /// </summary>
        private int GetShowLevel()
        {
            int index = 0;
            while (index < showLevel.Count)
            {
                if (uiModuleDic.ContainsKey(showLevel[index]))
                {
                    if (uiModuleDic[showLevel[index]].ShowLayer == _UILayer.Normal || uiModuleDic[showLevel[index]].ShowLayer == _UILayer.Pnl)
                        return index;
                }
                else
                {
                    Debugger.Log(string.Format("The Model ID is {0} no Find!!", showLevel[index]));
                    showLevel.Remove(showLevel[index]);
                    continue;
                }
                index++;
            }
            return -1;
        }

        private void AddByLayer(UIModule model)
        {
            // Normal, Pnl and Dlg modules are stored and pushed to the front of showLevel, while
            // Blocking and PnlBlocking are stored with no open-order entry. Pool and Top are not
            // stored at all, so Update never drives them and CloseUI cannot reach them.
            switch (model.ShowLayer)
            {
                case _UILayer.Normal:
                case _UILayer.Pnl:
                case _UILayer.Dlg:
                    uiModuleDic.Add(model.UIIndex, model);
                    showLevel.Insert(0, model.UIIndex);
                    break;
                case _UILayer.Pool:
                    break;
                case _UILayer.Top:
                    break;
                case _UILayer.Blocking:
                case _UILayer.PnlBlocking:
                    uiBlockingDic.Add(model.UIIndex, model);
                    break;
                default:
                    break;
            }
        }

        private void OpenLinkeds(UIModuleData modelData)
        {
            // Each linked index goes through OpenUI, which opens that module's own links first;
            // unregistered ids open nothing.
            if (modelData.s_Linkeds != null)
            {
                foreach (int item in modelData.s_Linkeds)
                {
                    OpenUI(item);
                }
            }
        }

        /// <summary>
        /// 判断UIPnlMask所处位置
        /// </summary>
        private void RemoveUIMaskPosition()
        {
            // Moves the existing masks to the end of their containers only when every showLevel
            // module found in uiModuleDic uses Zoom. A single non-Zoom entry, as in [4 Zoom, 2
            // non-Zoom], leaves both masks where they are.
            bool allZoom = true;
            for (int i = 0; i < showLevel.Count; i++)
            {
                if (uiModuleDic.ContainsKey(showLevel[i]))
                {
                    if (uiModuleDic[showLevel[i]].ShowAdp != _UIAdaptive.Zoom)
                    {
                        allZoom = false;
                        break;
                    }
                }
                if (uiBlockingDic.ContainsKey(showLevel[i]))
                {
                    if (uiModuleDic[showLevel[i]].ShowLayer == _UILayer.PnlBlocking && uiModuleDic[showLevel[i]].ShowAdp != _UIAdaptive.Zoom)
                    {
                        allZoom = false;
                        break;
                    }
                }
            }
            if (allZoom)
            {
                if (pnlView.transform.FindChild(UIPnlMask) != null)
                {
                    pnlView.transform.FindChild(UIPnlMask).transform.SetAsLastSibling();
                }
                if (blockView.transform.FindChild(UIPnlMask) != null)
                {
                    blockView.transform.FindChild(UIPnlMask).transform.SetAsLastSibling();
                }
            }
        }

        /// <summary>
        /// 控制主要层MaskBlock开关
        /// </summary>
        private void SetUIPnlMask(bool isActive)
        {
            // Shows or hides whichever masks exist in the Pnl and Blocking containers together,
            // skipping any that is missing.
            if (pnlView.transform.FindChild(UIPnlMask) != null)
            {
                pnlView.transform.FindChild(UIPnlMask).gameObject.SetActive(isActive);
            }
            if (blockView.transform.FindChild(UIPnlMask) != null)
            {
                blockView.transform.FindChild(UIPnlMask).gameObject.SetActive(isActive);
            }
        }

        /// <summary>
        /// 加载完成时SetActive为true
        /// </summary>
        private void DeleteSetUIPnlMask(UIModule module)
        {
            // Hooked onto CompletedNotify by OpenUI; it reveals both masks whichever module
            // completes.
            SetUIPnlMask(true);
        }

        /// <summary>
        /// 递增构建子模块列表
        /// </summary>
        /// <param name="uiindex"></param>
        /// <returns></returns>
        private List<int> GetSunByPrante(int uiindex)
        {
            // Collects stored modules whose s_Linkeds contain uiindex, then recursively the
            // modules that link to those, so closing a linked module also closes the modules that
            // opened it. For example, if 8 links 5 and 9 links 8, closing 5 yields [8, 9].
            List<int> child = new List<int>();
            foreach (KeyValuePair<int, UIModule> item in uiModuleDic)
            {
                UIModuleData tempModelData;
                if (uiDic.TryGetValue(item.Key, out tempModelData) && tempModelData.s_Linkeds != null)
                {
                    foreach (int itemLink in tempModelData.s_Linkeds)
                    {
                        if (itemLink == uiindex)
                        {
                            child.Add(item.Key);
                            child.AddRange(GetSunByPrante(item.Key));
                            break;
                        }
                    }
                }
            }
            return child;
        }

        /// <summary>
        /// 获取关联界面
        /// </summary>
        /// <param name="modelData"></param>
        /// <returns></returns>
        private List<int> GetLinkeds(UIModuleData modelData)
        {
            // Flattens the link tree depth-first: each id is added, then that id's own links if it
            // is registered, so duplicates can appear. For example, if A links B and B links C,
            // the result is [B, C].
            List<int> linkeds = new List<int>();
            if (modelData.s_Linkeds != null)
            {
                foreach (int item in modelData.s_Linkeds)
                {
                    linkeds.Add(item);
                    UIModuleData tempModelData;
                    if (uiDic.TryGetValue(item, out tempModelData))
                    {
                        linkeds.AddRange(GetLinkeds(tempModelData));
                    }
                }
            }
            return linkeds;
        }

        /// <summary>
        /// 获取忽略界面
        /// </summary>
        /// <param name="modelData"></param>
        /// <returns></returns>
        private List<int> GetIgnoreds(UIModuleData modelData)
        {
            // Does the same depth-first walk over s_IgnoreMutexs, following each registered
            // ignored id's own ignore list.
            List<int> ignoreds = new List<int>();
            if (modelData.s_IgnoreMutexs != null)
            {
                foreach (int item in modelData.s_IgnoreMutexs)
                {
                    ignoreds.Add(item);
                    UIModuleData tempModelData;
                    if (uiDic.TryGetValue(item, out tempModelData))
                    {
                        ignoreds.AddRange(GetIgnoreds(tempModelData));
                    }
                }
            }
            return ignoreds;
        }
        /// <summary>
        /// 计算UI唯一标识
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private int CalculationOnlyIndex(UIModule module)
        {
            // Pool and Top modules get labels counting down from -11. After -1000, the next
            // decrement gives -1001, which is below the end value, so the counter wraps and
            // returns -10, then -11 again. The counter lives on the instance, not in the statics.
            if (module.ShowLayer == _UILayer.Pool || module.ShowLayer == _UILayer.Top)
            {
                UI_POOL_COUNT_NEW = UI_POOL_COUNT_NEW - 1;
                if (UI_POOL_COUT_END > UI_POOL_COUNT_NEW)
                {
                    UI_POOL_COUNT_NEW = UI_POOL_COUT_START;
                }
                return UI_POOL_COUNT_NEW;
            }
            return module.UIIndex;
        }

        #endregion
    }
}
