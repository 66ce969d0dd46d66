/*
 * Keeps one scene component that tunes rendering cost and places objects for game scripts. Awake
 * stores the instance, and Init sets the water shader LOD, adds culling groups to the particles
 * under Arts, applies the frame-rate target and reapplies the shadow state. Each Update then
 * throttles the frame with a sleep and re-snaps moved objects to the terrain, stopping after the
 * first one it moves. The static helpers set screen resolution by quality level, move objects
 * through shared scratch vectors, switch shadows, optimize or restore animator bone hierarchies
 * and queue animator triggers. DelayInvoke and the delayed trigger coroutines run on the stored
 * instance, so they depend on Awake having run.
 */
using SymeVo;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using LuaInterface;
using System.Threading;
using PelnoLor;

using Object = UnityEngine.Object;

using DG.Tweening;

using UnityEngine.UI;

public class PerfTuner : MonoBehaviour
{
    /// <summary>
    /// Objects kept snapped to the terrain by UpdateRaycastGoes. A removed entry keeps its slot
    /// with go set to null, so the indices stay stable for the cursor and the slot can be reused.
    /// </summary>
    private static List<RaycastGameObject> raycastGoes;
    /// <summary>
    /// Entries for objects that UGUtil.IsSelfSlow accepts. They are added and removed here but are
    /// not visited by UpdateRaycastGoes.
    /// </summary>
    private static List<RaycastGameObject> raycastMyGoes;
    /// <summary>
    /// Index into raycastGoes where the next Update resumes its terrain checks, so the checks are
    /// spread over several frames.
    /// </summary>
    private int raycastGoCursor;

    public delegate void DelayInvokeCb();

    /// <summary>
    /// Applied to Application.targetFrameRate in Init. UpdateSleep only sleeps when the target is
    /// below 30.
    /// </summary>
    public static int targetFrameRate = 30;
    //核心组件
    protected static PerfTuner instance = null;
    //阴影
    private GameObject shadowGo = null;
    /***************************************/
	public GameObject PlayerSelf = null;
	/*
	 *  用于兼容UI界面，保证能够安全转换至宽屏界面
	 */
	private static int screenWidth  = 0;
	/// <summary>
	/// Cached by InitSetResolutionLevel and used there as the base size for the scaled target.
	/// </summary>
	private static int screenHeight = 0;

	//保存屏幕的最大值，防止强制转型后的尺寸读取问题
	public static int screenMaxWidth  = 0;
	/// <summary>
	/// Full screen size recorded by InitSetResolutionLevel before any SetResolution call.
	/// SetResolutionLevel scales from these values, so InitSetResolutionLevel must run first.
	/// </summary>
	public static int screenMaxHeight = 0;

    // Menu
    public bool alphaCut = true;
    public bool smrSwitch = true;
    public bool showMenu = false;
    public GameObject topViewGo = null;
    public GameObject joystickViewGo = null;
    public GameObject panelViewGo = null;
    public GameObject dialogViewGo = null;

    //帧率
    public int frameRateCursor = 0;
    public static bool isShowUI = false;
    //alpha cut
    public Renderer[] cutoutRenderers = null;
    //simple grass
    public Renderer[] grassRenderers = null;

    //terrain
    public GameObject terrainGo = null;

    //water
    public GameObject[] waterGoes = null;

    //static
    public GameObject staticGo = null;

    //light
    public GameObject lightGo = null;

    public static Vector3 temp = new Vector3();
    public static Vector2 tempVec2 = new Vector2();
    /// <summary>
    /// Scale factors indexed by level - 1 in InitSetResolutionLevel, so valid levels are 1 to 3.
    /// </summary>
    public static float[] ScreenRes = {
    0.8f,         
    0.8f,
    0.8f
    };

    //resolution

    public static float[] LODResolution=
    {
        0.6f,//Low
        0.8f,//Medium
        1.0f//High
    };
    /// <summary>
    /// Same role as LODResolution but used when LODManager.IsIOS is false. Indexed by the clamped
    /// level, 0 to 2.
    /// </summary>
    public static float [] LOD_AndroidResolution=
    {
        0.6f,//Low
        0.8f,//Medium
        1.0f //High
    };

    /// <summary>
    /// Upper width clamp in InitSetResolutionLevel. SetResolutionLevel uses its own local 1920.
    /// </summary>
    public static int StandardMaxWidth = 1920;
    /// <summary>
    /// Lower width clamp on iOS. Standerd_AndroidMinWidth is the lower clamp elsewhere.
    /// </summary>
    public static int StandardMinWidth = 1134;
    public static int Standerd_AndroidMinWidth = 854;



    // ========================================================================
    // 阴影关灯特效
    // ========================================================================
    public static bool shadowMapEnabled = false;

    // ========================================================================
    // 地形mask
    // ========================================================================
    protected static int terrainMask = 0;

    // ========================================================================
    // static defines
    // ========================================================================
    private static Vector3 tempYaw = new Vector3();

    // ------------------------------------------------------------------------
    // 名称保持树
    // ------------------------------------------------------------------------
    protected static string[] optimizeTransformKeepNames = null;

    // ========================================================================
    // 帧率控制
    // ========================================================================
    public static int[] frameRates = new int[]
    {
       30, 25, 20, 10
    };

    // ========================================================================
    // HurtPoint
    // ========================================================================
    private static Vector3 hurtPointVec3 = new Vector3(0, 1, 0);

    /************************阴影*****************************/
    // simpleShadow material
    public static Material _simpleShadowMaterial = null;

    public static GameObject _shadowPieceGo = null;
    /// <summary>
    /// Reference set for the ShadowPiece prefab load started in SetRendererShadowMapEnabled.
    /// </summary>
    static RefSet s_shadowPieceRefSet = new RefSet();

    /// <summary>
    /// 精灵shadow相关
    /// </summary>
    static string miniShadowName = "MiniShadowReceiver";
    /// <summary>
    /// Reference set for the MiniShadowReceiver prefab. It is released when SetMiniShadowEnabled
    /// destroys the instance.
    /// </summary>
    static RefSet s_miniShadowRefSet = new RefSet();
    /// <summary>
    /// Prefab cached after the first load, so later GetMiniShadow calls answer synchronously.
    /// </summary>
    static GameObject s_miniShadowPrefab = null;


    /// <summary>
    /// Filled on the first SetSceneShadowMapEnabled call with the renderers under Arts that
    /// received shadows. Later calls only toggle these, until ClearSceneMRCache sets it to null
    /// again.
    /// </summary>
    public static List<Renderer> _shadowedSceneMeshRenderers = null; // 开启影子的场景meshrender

    // ========================================================================
    // 动画资源管理
    // ========================================================================
    private static RefSet s_animationRefSet = new RefSet();

    // ========================================================================
    // 射线检测
    // ========================================================================
    private static int modelRttLayer = 0;

    /// <summary>
    /// Last trigger hash set or reset per animator. OptimizeTransformHierarchy replays it after
    /// rebuilding the bones.
    /// </summary>
    private static Dictionary<Animator, int> s_AnimatorLastTrigger = null; // For SetTrigger in PreLoadAnimationClip

    //------------------------------------------------------------------------- 
    // 射线相关
    //-------------------------------------------------------------------------
    static float s_aspectRatio169 = (16.0f / 9.0f);                       // 原16/9精度丢失
    /// <summary>
    /// Parameters for CheckTerrainHeight, overwritten by SetCheckHeightParam. raycastMask stays 0
    /// until set, and Physics.Raycast with mask 0 hits nothing, so CheckTerrainHeight returns -999
    /// until then.
    /// </summary>
    private static int raycastStartY = 100;
    private static Vector3 raycastDir = new Vector3(0, -1, 0);
    private static int raycastMaxDis = 1000;
    private static Vector3 rayVecOri = new Vector3(0, 100f, 0);
    private static int raycastMask;
    private static RaycastHit rayHitInfo;

    public static PerfTuner Instance
    {
        get
        {
            // Null until Awake runs. DelayInvoke silently does nothing while it is null.
            return instance;
        }
    }
    public static bool ShadowMapEnabled
    {
        get
        {
            return shadowMapEnabled;
        }
        set
        {
            // Goes through SetShadowMapEnabled, so setting the property also updates the scene and
            // player renderers, not just the flag.
            SetShadowMapEnabled(value);
        }
    }

    public void RegisterAnimator(Animator inAnimator)
    {
    }

    /// <summary>
    /// Sets the singleton before Init so that anything Init triggers can already reach Instance.
    /// </summary>
    void Awake()
    {
        instance = this;        //直接运行时Awake
        Init();
    }

    public void Init()
    {
        {
            // Caps the water shader at LOD 400 when ShaderManager finds it. Any SubShader above
            // that level is skipped.
            Shader shader = ShaderManager.Find("Custom/Water");
            if (shader)
            {
                shader.maximumLOD = 400;
            }
        }

        {
            GameObject artsGo = GameObject.Find("Arts");
            if (artsGo != null)
            {
                ParticleSystem[] particles = artsGo.GetComponentsInChildren<ParticleSystem>();
                foreach (ParticleSystem particle in particles)
                {
                    // Snowfall particles are left without a culling group; every other particle
                    // system under Arts gets one.
                    if (particle.name != "SNOWFALL")
                        AddCulingGroup(particle);
                }
            }
        }

        Application.targetFrameRate = targetFrameRate;

        {
            MainCamera mainCamera = MainCamera.GetInstance();
            if (mainCamera)
            {
                mainCamera.enabled = true;
            }
            // Reapplies the current static flag so that renderers in a newly loaded scene match
            // it.
            SetShadowMapEnabled(shadowMapEnabled);
        }
    }

    #region 1021
    /// <summary>
    /// Scales the real screen width by ScreenRes[level - 1] and clamps it between the platform
    /// minimum and 1920. The height then follows the screen aspect. For example, 2560x1440 at level
    /// 2 gives 2048, which is clamped to 1920, and 1440 / 2560 * 1920 = 1080, so the result is
    /// 1920x1080. The method also records the full screen size used later by SetResolutionLevel.
    /// </summary>
    public static void InitSetResolutionLevel(int level)
    {
        // Must be read before any SetResolution call, because afterwards Screen.width reports the
        // reduced size.
        screenMaxWidth = UnityEngine.Screen.width;
        screenMaxHeight = UnityEngine.Screen.height;

        Debugger.Log("InitSetResolutionLevel  screenMaxWidth is " + screenMaxWidth);
        Debugger.Log("InitSetResolutionLevel  screenMaxHeight is " + screenMaxHeight);

        screenWidth = UnityEngine.Screen.width;
        screenHeight = UnityEngine.Screen.height;

        float targetWidth = (float)screenWidth;
        float targetHeight = (float)screenHeight;

        Debugger.Log("cur Level is " + level + " target Level is " + ScreenRes[level - 1]);

        targetWidth = (float)screenWidth * ScreenRes[level - 1];

        if (targetWidth > StandardMaxWidth)
        {
            Debugger.Log("targetWidth > StandardMaxWidth  targetWidth is " + targetWidth + "  StandardMaxWidth is " + StandardMaxWidth);

            targetWidth = StandardMaxWidth;
        }
        bool isIos =  UGAME.LODManager.IsIOS();
        int miniumWidth = 0;
        if (isIos)
        {
            miniumWidth = StandardMinWidth;
        }
        else
        {
            miniumWidth = Standerd_AndroidMinWidth;
        }
        if (targetWidth < miniumWidth)
        {
            Debugger.Log("targetWidth < StandardMinWidth  targetWidth is " + targetWidth + "  StandardMinWidth is " + miniumWidth);
            targetWidth = miniumWidth;
        }

        targetHeight = ((float)(screenHeight)) / ((float)(screenWidth)) * targetWidth;

        int curScreenW = UnityEngine.Screen.width;
        int curScreenH = UnityEngine.Screen.height;
        Debugger.Log("curScreenW is " + curScreenW);
        Debugger.Log("curTargetW is " + targetWidth);
        Debugger.Log("curScreenH is " + curScreenH);
        Debugger.Log("curTargetH is " + targetHeight);

        // Skips SetResolution when the float target already equals the current size, so the
        // display mode is not reset for nothing.
        if ((curScreenW == targetWidth) && (curScreenH == targetHeight))
        {
            Debugger.Log("SetResolutionLevel curScreenW == targetWidth and curScreenH == targetHeight");
            return;
        }

        UnityEngine.Screen.SetResolution((int)targetWidth, (int)targetHeight, true, 30);
    }
    #endregion

    #region 1024
    /// <summary>
    /// Maps a quality level (0 low, 1 medium, 2 high; anything above 2 is treated as 2) to a screen
    /// size. Level 2 restores the full recorded size. Lower levels scale the recorded width by the
    /// platform table, clamp it between the minimum and 1920, and derive the height from the
    /// aspect. For example, Android 1280x720 at level 0 gives 768, which is raised to 854, and 720
    /// / 1280 * 854 = 480, so the result is 854x480.
    /// </summary>
    public static void SetResolutionLevel(int level)
    {
        //低画质
        int recLevel = level;
        bool isIos = UGAME.LODManager.IsIOS();
        if (isIos)
        {
            //如果是IPhone 6的分辨率  要屏蔽掉低画质
            if (screenMaxHeight == 750 || screenMaxWidth == 1334)
            {
                // On iOS a full size of 750 high or 1334 wide forces level 2, so such screens are
                // never scaled down.
                recLevel = 2;
            }
        }
        // A negative level is not clamped and would index outside the resolution tables.
        recLevel = (recLevel <= 2) ? recLevel : 2;

        Debug.Log("ResolutionLevel:" + level.ToString());

        float resolutionScreen = 0.0f;
        if (isIos)
        {
            resolutionScreen = LODResolution[recLevel];
        }
        else
        {
            resolutionScreen = LOD_AndroidResolution[recLevel];
        }
        if (recLevel == 2)
        {
            UnityEngine.Screen.SetResolution(screenMaxWidth, screenMaxHeight, true, 30);
        }
        else
        {
            float screenAspectRatio = (float)screenMaxWidth / screenMaxHeight;
            int tarWidth = (int)(screenMaxWidth * resolutionScreen);

            int maxWidth = 1920;
  
            int miniumWidth=0;
            if (isIos)
            {
                miniumWidth = StandardMinWidth;
            }
            else
            {
                miniumWidth = Standerd_AndroidMinWidth;
            }
            if (tarWidth > maxWidth)
                tarWidth = maxWidth;

            if (tarWidth < miniumWidth)
            {
                tarWidth = miniumWidth;
            }

            // Integer truncation can leave the height a pixel short of the exact aspect.
            int tarHeight = (int)((float)screenMaxHeight / (float)screenMaxWidth * tarWidth);

            int curScreenW = UnityEngine.Screen.width;
            int curScreenH = UnityEngine.Screen.height;
            if ((curScreenW == tarWidth) && (curScreenH == tarHeight))
            {
                return;
            }

            Debug.Log("Resolution Screen:" + tarWidth.ToString() + " - " + tarHeight.ToString());
            UnityEngine.Screen.SetResolution(tarWidth, (int)(tarHeight), true, 30);
        }
    }
    #endregion

    /// <summary>
    /// Changes only x and z in world space, keeping the current height. NaN or infinite input is
    /// ignored, so a bad value from a script cannot corrupt the transform.
    /// </summary>
    public static void TranslateGameObjectXZ(GameObject inGo, float inX, float inZ)
    {
        if (float.IsInfinity(inX) || float.IsNaN(inX))
        {
            return;
        }

        if (float.IsInfinity(inZ) || float.IsNaN(inZ))
        {
            return;
        }

        if (inGo != null)
        {
            // temp is a static scratch vector shared by the helpers below; every call overwrites
            // it.
            temp.x = inX;
            temp.y = inGo.transform.position.y;
            temp.z = inZ;
            inGo.transform.position = temp;
        }
    }
    public static void TranslateGameObject(GameObject inGo, float inX, float inY, float inZ)
    {
        if (float.IsNaN(inX) || float.IsInfinity(inX))
        {
            return;
        }
        if (float.IsNaN(inY) || float.IsInfinity(inY))
        {
            return;
        }
        if (float.IsNaN(inZ) || float.IsInfinity(inZ))
        {
            return;
        }
        if (inGo != null)
        {
            temp.x = inX;
            temp.y = inY;
            temp.z = inZ;
            inGo.transform.position = temp;
        }
    }

    /// <summary>
    /// 通过GameObject来设置拉伸的缩放
    /// </summary>
    /// <param name="inGo"></param>
    /// <param name="inX"></param>
    /// <param name="inY"></param>
    /// <param name="inZ"></param>
    public static void SetLocalScaleByGO(GameObject inGo, float inX, float inY, float inZ)
    {
        if (inGo != null)
        {
            temp.x = inX;
            temp.y = inY;
            temp.z = inZ;
            inGo.transform.localScale = temp;
        }
        else
        {
            Debugger.LogError("SetLocalScaleByGO GameObject is null");
        }
    }

    public static void SetLocalPosByGO(GameObject inGo, float inX, float inY, float inZ)
    {
        if (inGo != null)
        {
            temp.x = inX;
            temp.y = inY;
            temp.z = inZ;
            inGo.transform.localPosition = temp;
        }
        else
        {
            Debugger.LogError("SetLocalPosByGO GameObject is null");
        }
    }

    /// <summary>
    /// The object must have a RectTransform, because GetComponent is used without a check.
    /// SetAnchorPosByGO does the same with a check.
    /// </summary>
    public static void SetLocalPosByUIGO(GameObject inGo, float inX, float inY)
    {
        if (inGo != null)
        {
            tempVec2.x = inX;
            tempVec2.y = inY;

            inGo.GetComponent<RectTransform>().anchoredPosition = tempVec2;
        }
    }
    public static void SetLocalPosXYZByUIGO(GameObject inGo, float inX, float inY, float inZ)
    {
        if (inGo != null)
        {
            temp.x = inX;
            temp.y = inY;
            temp.z = inZ;

            inGo.GetComponent<RectTransform>().anchoredPosition3D = temp;
        }
    }

    public static void SetLocalPosXZByGO(GameObject inGo, float inX, float inZ)
    {
        if (inGo != null)
        {
            temp.x = inX;
            temp.y = inGo.transform.localPosition.y;
            temp.z = inZ;
            inGo.transform.localPosition = temp;
        }
    }

    public static void SetLocalPosXYByGO(GameObject inGo, float inX, float inY)
    {
        if (inGo != null)
        {
            temp.x = inX;
            temp.y = inY;
            temp.z = inGo.transform.localPosition.z;
            inGo.transform.localPosition = temp;
        }
    }

    // 只改变y值
    public static void SetLocalPosYByGO(GameObject inGo, float inY)
    {
        if (inGo != null)
        {
            temp.x = inGo.transform.localPosition.x;
            temp.y = inY;
            temp.z = inGo.transform.localPosition.z;
            inGo.transform.localPosition = temp;
        }
    }

    // 改变yz值
    public static void SetLocalPosYZByGO(GameObject inGo, float inY, float inZ)
    {
        if (inGo != null)
        {
            temp.x = inGo.transform.localPosition.x;
            temp.y = inY;
            temp.z = inZ;
            inGo.transform.localPosition = temp;
        }
    }

    public static void SetAnchorPosByGO(GameObject inGo, float inX, float inY)
    {
        if (inGo != null)
        {
            RectTransform rt = inGo.GetComponent<RectTransform>();
            if (rt != null)
            {
                tempVec2.x = inX;
                tempVec2.y = inY;
                rt.anchoredPosition = tempVec2;
            }
        }
    }

    /// <summary>
    /// Moves by an offset in world axes, whatever the object's rotation.
    /// </summary>
    public static void TranslateGameObject(GameObject inGo, Vector3 inOffset)
    {
        if (inGo != null)
        {
            inGo.transform.Translate(inOffset, Space.World);
        }
    }

    /// <summary>
    /// Moves by the offset, then drops the object onto the Terrain layer. For example, position
    /// (10,3,5) with offset (1,0,0) casts a ray from (11,500,5) straight down for 1000 units. If
    /// nothing is hit, the object keeps the unsnapped position (11,3,5).
    /// </summary>
    public static void TranslateGameObjectWithTerrainCheck(GameObject inGo, Vector3 inOffset)
    {
        if (inGo == null)
        {
            return;
        }

        if (terrainMask == 0)
        {
            // The layer mask is resolved lazily and cached. UpdateRaycastGoes uses the same field.
            terrainMask = 1 << LayerMask.NameToLayer("Terrain");
        }

        // hit in terrain
        {
            Vector3 originPos = inGo.transform.position + inOffset;
            Vector3 origin = new Vector3(originPos.x, 500, originPos.z);
            RaycastHit hitInfo;

            if (Physics.Raycast(origin, Vector3.down, out hitInfo, 1000, terrainMask))
            {
                inGo.transform.position = hitInfo.point;
            }
            else
            {
                inGo.transform.position = originPos;
            }
        }
    }

    /// <summary>
    /// Replaces the whole rotation with a pure yaw, so any pitch or roll is reset to zero.
    /// </summary>
    public static void SetGameObjectYaw(GameObject inGo, float inYaw)
    {
        if (float.IsNaN(inYaw) || float.IsInfinity(inYaw))
        {
            return;
        }

        if (inGo != null)
        {
            tempYaw.Set(0.0f, inYaw, 0.0f);
            inGo.transform.eulerAngles = tempYaw;
        }
    }

    /// <summary>
    /// Casts to UnityEngine.Object so that Unity's overloaded != also treats destroyed objects as
    /// null. The cast throws for anything that is not a UnityEngine.Object.
    /// </summary>
    public static bool IsObjectNull(object inObj)
    {
        bool result = true;
        if (inObj != null)
        {
            Object temp = (Object)inObj;
            if (temp != null)
            {
                result = false;
            }
        }
        return result;
    }
    /// <summary>
    /// 返旋骨骼
    /// </summary>
    /// <param name="inGo"></param>
    public static void DeoptimizeTransformHierarchy(GameObject inGo)
    {
        if (inGo == null)
        {
            return;
        }

        string[] names = OptimizeTransformKeepNames();
        if (names == null)
        {
            Debug.LogError("OptimizeTransformKeepNames NOT FOUND IN LUA");
            return;
        }

        Animator animator = inGo.GetComponent<Animator>();
        if (animator && !animator.hasTransformHierarchy)
        {
            List<TransformSnapShot> dettachedList = null;
            List<string> validNames = null;
            DettachChildren(inGo, names, ref dettachedList, ref validNames);
            //
            AnimatorUtility.DeoptimizeTransformHierarchy(inGo);
            //
            AttachChildren(inGo, dettachedList);
        }
    }

    [NoToLua]
    public static void DettachChildren(GameObject inGo, string[] inDettachNames, ref List<TransformSnapShot> refDettachedList, ref List<string> refValidNames)
    {
        if (inGo == null)
        {
            return;
        }

        refDettachedList = new List<TransformSnapShot>();
        refValidNames = new List<string>();

        for (int i = 0; i < inDettachNames.Length; i++)
        {
            Transform tagTrans = PelnoLor.UGUtil.FindInHierarchy(inGo.transform, inDettachNames[i]);
            if (tagTrans)
            {
                refValidNames.Add(tagTrans.name);

                for (int j = 0; j < tagTrans.childCount; j++)
                {
                    Transform childTrans = tagTrans.GetChild(j);
                    refDettachedList.Add(new TransformSnapShot(childTrans, tagTrans, tagTrans.name));
                }

                tagTrans.DetachChildren();
            }
        }
    }

    /// <summary>
    /// Reparents each snapshot. When the recorded parent was destroyed, for example by hierarchy
    /// optimization, it is found again by the stored parent name under inGo.
    /// </summary>
    public static void AttachChildren(GameObject inGo, List<TransformSnapShot> inDettachedList)
    {
        if (inGo == null)
        {
            return;
        }

        for (int i = 0; i < inDettachedList.Count; i++)
        {
            TransformSnapShot ss = inDettachedList[i];
            if (!ss.originParent)
            {
                ss.originParent = PelnoLor.UGUtil.FindInHierarchy(inGo.transform, ss.tag);
            }
            ss.ReParent();
        }
    }

    /// <summary>
    /// Reads the Lua global table once and caches it as a string array sized by the table length.
    /// Entries that are not strings become empty strings. When the table is missing the method
    /// returns null and tries again on the next call.
    /// </summary>
    public static string[] OptimizeTransformKeepNames()
    {
        if (optimizeTransformKeepNames == null)
        {
            LuaTable luaTable = LuaScriptMgr.Instance.GetTable("OptimizeTransformKeepNames");
            if (luaTable != null)
            {
                optimizeTransformKeepNames = new string[luaTable.Length];
                int index = 0;

                LuaArrayTable arrayTable = luaTable.ToArrayTable();
                IEnumerator<object> enumerator = arrayTable.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    string str = enumerator.Current as string;
                    if (str != null)
                    {
                        optimizeTransformKeepNames[index++] = str;
                    }
                    else
                    {
                        optimizeTransformKeepNames[index++] = string.Empty;
                    }
                }
            }
        }

        return optimizeTransformKeepNames;
    }

    /// <summary>
    /// Flattens an animator's bone hierarchy but keeps the named bones exposed, with their attached
    /// children moved back one frame later. A model whose parent is named RidePoint counts as
    /// mounted: its renderers stay hidden until the reattach, and it then replays rideidle_001.
    /// Other models replay their last recorded trigger instead, because optimization resets the
    /// animator state.
    /// </summary>
    public static void OptimizeTransformHierarchy(GameObject inGo)
    {
        if (inGo == null)
        {
            return;
        }

        string[] names = OptimizeTransformKeepNames();
        if (names == null)
        {
            Debug.LogError("OptimizeTransformKeepNames NOT FOUND IN LUA");
            return;
        }

        bool hasMount = (inGo.transform.parent != null && inGo.transform.parent.name == "RidePoint") ? true : false;

        List<TransformSnapShot> dettachedList = null;
        List<string> validNames = null;
        Animator animator = inGo.GetComponent<Animator>();
        if (animator)
        {
            if (hasMount)
            {
                foreach (var renderer in inGo.GetComponentsInChildren<Renderer>()) renderer.enabled = false;
            }
            //
            DettachChildren(inGo, names, ref dettachedList, ref validNames);
            // validNames.Count is read on every pass, so parent names added inside the loop are
            // also checked.
            for (int i = 0; i < validNames.Count; ++i)
            {
                string vname = validNames[i];
                // For a kept transform whose name contains ef_null, the transform itself is
                // detached and its parent's name is added, so the parent bone also stays exposed
                // for the later reattach.
                if (vname.IndexOf("ef_null") >= 0)
                {
                    Transform vNameTrans = PelnoLor.UGUtil.FindInHierarchy(inGo.transform, vname);
                    if (vNameTrans)
                    {
                        validNames.Add(vNameTrans.parent.name);
                        dettachedList.Add(new TransformSnapShot(vNameTrans, vNameTrans.parent, vNameTrans.parent.name));
                        vNameTrans.parent = null;
                    }
                }
            }

         
             
            //
            AnimatorUtility.OptimizeTransformHierarchy(inGo, validNames.ToArray());
            {
                // Adds a HurtPoint child at local (0,1,0) when none exists, so that code looking
                // up HurtPoint after optimization finds one.
                Transform t = PelnoLor.UGUtil.FindInHierarchy(inGo.transform, "HurtPoint");
                if (!t)
                {
                    GameObject go = new GameObject("HurtPoint");
                    go.transform.parent = inGo.transform;
                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = hurtPointVec3;
                }
            }
            // Runs on the next frame, after AnimatorUtility has rebuilt the hierarchy. The object
            // and animator are checked again because either may have been destroyed in between.
            DelayInvoke(() =>
            {
                if (inGo && animator)
                {
                    AttachChildren(inGo, dettachedList);
                    if (hasMount)
                    {
                        if (animator.isInitialized)
                        {
                            animator.SetTrigger("rideidle_001");
                        }
                        else
                        {
                            CoroutineManager.StartCoroutine(Instance.DelaySetTrigger(animator, "rideidle_001"));
                        }
                        foreach (var renderer in inGo.GetComponentsInChildren<Renderer>())
                        {
                            renderer.enabled = true;
                        }
                    }
                    else
                    {
                        // LastTrigger returns 0 when no trigger was recorded, so hash 0 is then
                        // reset and set.
                        int actionHash = LastTrigger(animator);
                        animator.ResetTrigger(actionHash);
                        if (animator.isInitialized)
                        {
                            animator.SetTrigger(actionHash);
                        }
                        else
                        {
                            CoroutineManager.StartCoroutine(Instance.DelaySetTrigger(animator, actionHash));
                        }
                    }
                }
            });
        }
    }

    /// <summary>
    /// Waits inSeconds of scaled time and then invokes the callback.
    /// </summary>
    public IEnumerator _DelayInvoke(float inSeconds, DelayInvokeCb inCb)
    {
        yield return new WaitForSeconds(inSeconds);
        inCb.Invoke();
    }
    /// <summary>
    /// Runs the callback on the stored instance. With no instance it never runs.
    /// </summary>
    public static void DelayInvoke(float inSeconds, DelayInvokeCb inCb)
    {
        if (instance)
        {
            instance.StartCoroutine(instance._DelayInvoke(inSeconds, inCb));
        }
    }

    public IEnumerator _DelayInvoke(DelayInvokeCb inCb)
    {
        // Yielding any plain value makes Unity resume on the next frame, so the callback runs one
        // frame later.
        yield return 1;
        inCb.Invoke();
    }
    public static void DelayInvoke(DelayInvokeCb inCb)
    {
        if (instance)
        {
            instance.StartCoroutine(instance._DelayInvoke(inCb));
        }
    }

    // ========================================================================
    // 阴影开关
    // ========================================================================
    public static void SetRendererShadowMapEnabled(bool inSelf, Renderer inRenderer, bool inEnabled)
    {
        // The isSelf argument is not read. Every skinned or mesh renderer stops receiving shadows,
        // and shadow casting follows inEnabled.
        Renderer renderer = inRenderer;

        // 特殊id阴影片
        if (!_shadowPieceGo)
        {
            // Starts an asynchronous load of the ShadowPiece prefab whenever it is not yet cached.
            // SetShadowPieceEnabled can only instantiate the piece after this load has completed.
            ResourcesManager.Instance.StartLoadResource("ShadowPiece", s_shadowPieceRefSet, (loader, objArray) => { _shadowPieceGo = loader.Asset as GameObject; });
        }

        {
            if ((renderer is SkinnedMeshRenderer) || (renderer is MeshRenderer))
            {
                renderer.receiveShadows = false;
                renderer.shadowCastingMode = (inEnabled) ? UnityEngine.Rendering.ShadowCastingMode.On : UnityEngine.Rendering.ShadowCastingMode.Off;
            }
        }
    }

    public static void ClearSceneMRCache()
    {
        _shadowedSceneMeshRenderers = null;
    }

    /// <summary>
    /// On the first call, turns shadow casting off for every renderer under the root Arts object
    /// and caches those that receive shadows. Every call then sets receiveShadows on the cached
    /// renderers only. Call ClearSceneMRCache after a scene change so that the next call rebuilds
    /// the list.
    /// </summary>
    public static void SetSceneShadowMapEnabled(bool inEnabled)
    {
        GameObject artsGo = GameObject.Find("/Arts");
        if (artsGo)
        {
            Renderer[] renderers = artsGo.GetComponentsInChildren<Renderer>();

            if (_shadowedSceneMeshRenderers == null)
            {
                _shadowedSceneMeshRenderers = new List<Renderer>();
                for (int i = 0; i < renderers.Length; i++)
                {
                    Renderer rr = renderers[i];
                    rr.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
                    if (rr.receiveShadows)
                    {
                        _shadowedSceneMeshRenderers.Add(rr);
                    }
                }
            }

            for (int i = 0; i < _shadowedSceneMeshRenderers.Count; i++)
            {
                Renderer rr = _shadowedSceneMeshRenderers[i];
                rr.receiveShadows = inEnabled;
            }
        }
    }

    public static void TurnOffGameObjectShadowMap(GameObject inGo)
    {
        if (inGo == null)
        {
            return;
        }

        Renderer[] renderers = inGo.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < renderers.Length; i++)
        {
            renderers[i].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            renderers[i].receiveShadows = false;
        }
    }

    /// <summary>
    /// Loads the receiver when enabling with needNew set or when no MiniShadowReceiver exists yet.
    /// Disabling destroys the stored receiver and releases the prefab reference.
    /// </summary>
    public static void SetMiniShadowEnabled(GameObject inGo, bool inEnabled, bool needNew = false)
    {
        if (!inGo) return;

        if (inEnabled)
        {
            if (!MiniShadowReceiver.Instance && !needNew)
            {
                LoadMiniShadow(inGo);
            }
            else if (needNew)
            {
                LoadMiniShadow(inGo);
            }
        }
        else
        {
            if (Instance.shadowGo)
            {
                GameObject.Destroy(Instance.shadowGo);
                s_miniShadowRefSet.ReleaseRef();
            }
        }
    }
    /// <summary>
    /// If no receiver exists, the callback instantiates one that survives scene loads, attaches it
    /// to inGo and copies its layer. If a receiver exists, it retargets the stored receiver to
    /// inGo. The check runs inside the callback because the load may finish later.
    /// </summary>
    private static void LoadMiniShadow(GameObject inGo)
    {
        GetMiniShadow((prefab) =>
            {
                if (prefab && inGo && !MiniShadowReceiver.Instance)
                {
                    var go = GameObject.Instantiate(prefab) as GameObject;
                    go.name = "MiniShadowReceiver";
                    go.AddComponent<MiniShadowReceiver>().parentGo = inGo;
                    GameObject.DontDestroyOnLoad(go);
                    go.layer = inGo.gameObject.layer;
                    if (Instance != null)
                    {
                        Instance.shadowGo = go;
                    }
                }
                else if (PerfTuner.s_miniShadowPrefab && inGo && MiniShadowReceiver.Instance)
                {
                    MiniShadowReceiver shadow = Instance.shadowGo.GetComponent<MiniShadowReceiver>();
                    if (shadow)
                    {
                        shadow.parentGo = inGo;
                    }
                    else
                    {
                        Debugger.LogError("not find MiniShadowReceiver");
                    }
                }
            }
        );
    }
    /// <summary>
    /// Answers at once from the cached prefab. Otherwise it loads the prefab, caches it and then
    /// calls back.
    /// </summary>
    private static void GetMiniShadow(System.Action<GameObject> cb)
    {
        if (s_miniShadowPrefab != null)
        {
            cb(s_miniShadowPrefab);
            return;
        }
        ResourcesManager.Instance.StartLoadResource(miniShadowName, s_miniShadowRefSet, (loader, objArray) =>
       {
           s_miniShadowPrefab = loader.Asset as GameObject;
           cb(s_miniShadowPrefab);
           return;
       }
        );
    }

    /// <summary>
    /// Instantiates a ShadowPiece under inGo at local (0,0.04,0), rotated 270 degrees about x and
    /// scaled by 1.2. This happens only when none exists and the prefab has already been loaded.
    /// Disabling destroys the existing piece.
    /// </summary>
    public static void SetShadowPieceEnabled(GameObject inGo, bool inEnabled)
    {
        if (inGo == null)
        {
            return;
        }

        // 特殊id阴影片
        Transform shadowPieceTrans = PelnoLor.UGUtil.FindInHierarchy(inGo.transform, "ShadowPiece");
        if (inEnabled)
        {
            if (!shadowPieceTrans && _shadowPieceGo)
            {
                GameObject newGO = GameObject.Instantiate(_shadowPieceGo) as GameObject;
                newGO.name = "ShadowPiece";
                newGO.transform.parent = inGo.transform;
                newGO.transform.localPosition = new Vector3(0, 0.04f, 0);
                newGO.transform.localEulerAngles = new Vector3(270, 0, 0);

                newGO.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            }
        }
        else
        {
            if (shadowPieceTrans)
            {
                GameObject.Destroy(shadowPieceTrans.gameObject);
            }
        }
    }

    /// <summary>
    /// Visits every CombineMesh object in the scene, including inactive child renderers. isSelf is
    /// true when the object has an enabled Controller.
    /// </summary>
    public static void SetPlayerShadowMapEnabled(bool inEnabled)
    {
        CombineMesh[] combineMeshes = GameObject.FindObjectsOfType<CombineMesh>();

        for (int i = 0; i < combineMeshes.Length; i++)
        {
            CombineMesh cm = combineMeshes[i];
            Controller controller = cm.gameObject.GetComponent<Controller>();
            bool isSelf = (controller && controller.enabled);
            
            Renderer[] renderers = cm.gameObject.GetComponentsInChildren<Renderer>(true);
            for (int j = 0; j < renderers.Length; j++)
            {
                SetRendererShadowMapEnabled(isSelf, renderers[j], inEnabled);
            }
        }
    }

    /// <summary>
    /// Stores the flag first and then updates the scene renderers and the player renderers.
    /// </summary>
    public static void SetShadowMapEnabled(bool inEnabled)
    {
        shadowMapEnabled = inEnabled;

        SetSceneShadowMapEnabled(inEnabled);

        SetPlayerShadowMapEnabled(inEnabled);
    }

    /// <summary>
    /// Maps the id to a hash via ActionHashMgr. The trigger fires now if the animator is
    /// initialized; otherwise a coroutine fires it once the animator is initialized. The hash is
    /// recorded for later replay by OptimizeTransformHierarchy.
    /// </summary>
    public static void SetTrigger(Animator inAnimator, int id)
    {
        int actionHash = PelnoLor.ActionHashMgr.GetActionHash(id);
        if (inAnimator.isInitialized)
        {
            inAnimator.SetTrigger(actionHash);
        }
        else
        {
            CoroutineManager.StartCoroutine(Instance.DelaySetTrigger(inAnimator, actionHash));
        }
        if (s_AnimatorLastTrigger == null)
        {
            s_AnimatorLastTrigger = new Dictionary<Animator, int>();
        }
        s_AnimatorLastTrigger[inAnimator] = actionHash;
    }
    /// <summary>
    /// The wait also ends when the animator is destroyed, so the null check is needed before
    /// firing.
    /// </summary>
    IEnumerator DelaySetTrigger(Animator inAnimator, int actionHash)
    {
        yield return new WaitUntil(() => { return AnimatorIsInitialized(inAnimator); });
        if (inAnimator != null && inAnimator.gameObject != null)
        {
            inAnimator.SetTrigger(actionHash);
        }
    }

    IEnumerator DelaySetTrigger(Animator inAnimator, string actionHash)
    {
        yield return new WaitUntil(() => { return AnimatorIsInitialized(inAnimator); });
        if (inAnimator != null && inAnimator.gameObject != null)
        {
            inAnimator.SetTrigger(actionHash);
        }
    }

    /// <summary>
    /// Returns true for a destroyed animator too, so WaitUntil does not wait forever.
    /// </summary>
    private bool AnimatorIsInitialized(Animator inAnimator)
    {
        if (inAnimator != null && inAnimator.gameObject != null && !inAnimator.isInitialized)
        {
            return false; // wait Initialized
        }
        return true;
    }
    /// <summary>
    /// Also records the hash as the last trigger, so a replay after optimization fires this reset
    /// trigger.
    /// </summary>
    public static void ResetTrigger(Animator inAnimator, int id)
    {
        int actionHash = PelnoLor.ActionHashMgr.GetActionHash(id);
        inAnimator.ResetTrigger(actionHash);
        if (s_AnimatorLastTrigger == null)
        {
            s_AnimatorLastTrigger = new Dictionary<Animator, int>();
        }
        s_AnimatorLastTrigger[inAnimator] = actionHash;
    }
    public static int LastTrigger(Animator inAnimator)
    {
        int trigger;
        if (s_AnimatorLastTrigger != null && s_AnimatorLastTrigger.TryGetValue(inAnimator, out trigger))
        {
            return trigger;
        }
        return 0;
    }

    // ========================================================================
    // 预加载动作
    // ========================================================================
    public static void PreLoadAnimationClip(Animator inAnimator, string triggerName)
    {
        // Builds the clip asset name from the controller name. For example, controller Ctl_Hero
        // and trigger run give Hero@runFBX.
        string controllerName = inAnimator.runtimeAnimatorController.name;
        string fileName = controllerName.Replace("Ctl_", string.Empty);
        fileName = fileName + "@" + triggerName + "FBX";

        // When the load finishes, wraps the current controller in an override that maps the clip
        // named triggerName to the loaded clip. An AssetNode is added to hold the reference even
        // when the clip is missing and no override is applied.
        ResourcesManager.Instance.StartLoadResource(fileName, s_animationRefSet, (loader, array) =>
        {
            AnimatorOverrideController aorc = new AnimatorOverrideController();
            aorc.name = inAnimator.runtimeAnimatorController.name;
            aorc.runtimeAnimatorController = inAnimator.runtimeAnimatorController;

            AnimationClip newClip = null;
            newClip = loader.Asset as AnimationClip;

            AssetNode assetNode = inAnimator.gameObject.AddComponent<AssetNode>();
            assetNode.AddRef(s_animationRefSet);

            if (newClip == null)
            {
                Debug.LogError("找不到资源 " + triggerName + ",请检查controller名称和对应的模型是否名称一致，然后检查controller内parameter,state以及对应的animationclip命名是否一致");
                return;
            }

            aorc[triggerName] = newClip;
            inAnimator.runtimeAnimatorController = aorc;
        });
    }

    /// <summary>
    /// 给场景特效添加PSC
    /// </summary>
    public void AddSceneEffect(ParticleSystem inEffect)
    {
        if (inEffect.name != "SNOWFALL")
            AddCulingGroup(inEffect);
    }

    /// <summary>
    /// Adds a ParticleSystemCullingGroup through AddUniqueCompoment and points it at the particle
    /// system.
    /// </summary>
    static void AddCulingGroup(params ParticleSystem[] particles)
    {
        foreach (ParticleSystem particle in particles)
        {
            ParticleSystemCullingGroup psc = particle.gameObject.AddUniqueCompoment<ParticleSystemCullingGroup>();
            psc.m_particleSystem = particle;
        }
    }


    /// <summary>
    /// 为了接口统一暴露出来，返回的是对象。
    /// 返回为null表示未添加过不存在
    /// 返回存在则表示返回的队列对象
    /// </summary>
    /// <param name="inGo">要添加的对象</param>
    /// <param name="refGoes">对象队列</param>
    /// <returns></returns>
    [NoToLua]
    protected static RaycastGameObject AddRaycastGameObject(GameObject inGo, ref List<RaycastGameObject> refGoes)
    {
        // Returns the existing entry when the object is already listed. Otherwise the scan stops
        // at the first slot whose go is null, which is reused, and a new entry is appended only
        // when no such slot comes first.
        if (inGo == null)
        {
            return null;
        }

        if (refGoes == null)
        {
            refGoes = new List<RaycastGameObject>();
        }

        RaycastGameObject rgo = null;
        for (int i = 0; i < refGoes.Count; i++)
        {
            rgo = refGoes[i];
            if (inGo == rgo.go)
            {
                return rgo;
            }

            if (rgo.go == null)
            {
                rgo.go = inGo;
                return rgo;
            }
        }

        rgo = new RaycastGameObject(inGo);
        refGoes.Add(rgo);

        return rgo;
    }

    public static void AddRaycastGameObject(GameObject inGo)
    {
        if (!inGo)
        {
            return;
        }

        RaycastGameObject rgo = null;
        if (PelnoLor.UGUtil.IsSelfSlow(inGo))
        {
            rgo = AddRaycastGameObject(inGo, ref raycastMyGoes);
        }
        else
        {
            rgo = AddRaycastGameObject(inGo, ref raycastGoes);
            // Forces a terrain check right away, so an object that never moves is still placed on
            // the ground.
            UpdateRaycastGameObject(rgo, true);                     // 进入不移动人物，需要强制检测碰撞
        }
    }

    // ========================================================================
    // 射线相关
    // ========================================================================
    protected static void RemoveRaycastGameObject(GameObject inGo, List<RaycastGameObject> inGoes)
    {
        if (inGo == null)
        {
            return;
        }

        if (inGoes != null)
        {
            for (int i = 0; i < inGoes.Count; i++)
            {
                RaycastGameObject rgo = inGoes[i];
                if (rgo.go == inGo)
                {
                    rgo.go = null;
                    return;
                }
            }
        }
    }

    public static void RemoveRaycastGameObject(GameObject inGo)
    {
        if (inGo == null)
        {
            return;
        }

        RemoveRaycastGameObject(inGo, raycastGoes);
        RemoveRaycastGameObject(inGo, raycastMyGoes);
    }

    /// <summary>
    /// Snaps the object to the Terrain layer by casting down from y=500 for 1000 units. This
    /// happens when forced or when it moved more than 0.001 in x or z. Objects on the ModelRTT
    /// layer and objects with a parent are skipped. Returns true only when a check ran.
    /// </summary>
    private static bool UpdateRaycastGameObject(RaycastGameObject inRaycastGo, bool inForceCheck)
    {
        if (inRaycastGo == null)
        {
            return false;
        }

        GameObject go = inRaycastGo.go;

        /// NGUI模型也有主角的标签tags.playerSelf，需要特殊处理
        /// self 与 player会冲突
        if (go && go.layer != modelRttLayer && !go.transform.parent)
        {
            Vector3 upRayOrigin = go.transform.position;
            if (inForceCheck || Mathf.Abs(upRayOrigin.x - inRaycastGo.lastPosition.x) > 0.001f || Mathf.Abs(upRayOrigin.z - inRaycastGo.lastPosition.z) > 0.001f)
            {
                upRayOrigin.y = 500;

                RaycastHit hitInfo;
                if (Physics.Raycast(upRayOrigin, Vector3.down, out hitInfo, 1000, terrainMask))
                {
                    go.transform.position = hitInfo.point;
                }

                // Stored with y set to 500. Only x and z are compared later, so the height does
                // not matter.
                inRaycastGo.lastPosition = upRayOrigin;
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// Scans from the cursor and stops after the first object that needed a check, so at most one
    /// snap ray is cast per frame. For example, with 5 entries and the cursor at 2, a move found at
    /// index 3 sets the cursor to 4. If none moved, the cursor passes the end and is reset to 0
    /// next frame.
    /// </summary>
    private void UpdateRaycastGoes()
    {
        if (modelRttLayer == 0)
        {
            modelRttLayer = LayerMask.NameToLayer("ModelRTT");
        }
        if (terrainMask == 0)
        {
            terrainMask = 1 << LayerMask.NameToLayer("Terrain");
        }

        if (raycastGoes != null && raycastGoes.Count > 0)
        {
            int goesCount = raycastGoes.Count;
            if (raycastGoCursor >= raycastGoes.Count)
            {
                raycastGoCursor = 0;
            }

            int di = raycastGoCursor;
            for (; di < goesCount; di++)
            {
                RaycastGameObject rgo = raycastGoes[di];

                if (UpdateRaycastGameObject(rgo, false))
                {
                    break;
                }
            }
            raycastGoCursor = di + 1;
        }
    }
    // ========================================================================
    // 帧率控制
    // ========================================================================
    private float lastSleepTouch = 0;
    private GameObject pnlViewGo;
    private int uiMask;
    private string[] lowFPSUINames = new string[] { "UIPnlPackage", "UIPnlSkill", "UIPnlSynthesis", "UIPnlMail", "UIPnlForge", "UIPnlAngel", "UIPnlFairyNew", "UIPnlPnlMount", "UIPnlPnlAC", "UIPnlSystem", "UIPnlWing" };
    /// <summary>
    /// Pads the frame with a thread sleep when the target rate is below 30. The gap between Updates
    /// is compared with 1 / targetFrameRate. For example, at 20 fps a 30 ms gap leaves 20 ms, and
    /// the thread sleeps twice that, 40 ms. The first second after startup is skipped.
    /// </summary>
    private void UpdateSleep()
    {
        if (Time.time > 1f && Application.targetFrameRate < 30)
        {
            float renderTS = Time.time - lastSleepTouch;
            lastSleepTouch = Time.time;
                      
            float optimalTS = 1.0f / Application.targetFrameRate;
            float suspectTS = optimalTS - renderTS;
            if (suspectTS > 0)
            {
                int millSeconds = (int)(suspectTS * 1000);
                System.Threading.Thread.Sleep(millSeconds * 2);
            }
        }
    }
    void Update()
    {
        UpdateSleep();
        /****地形高度/常驻物体*****/
        UpdateRaycastGoes();
    }

    /// <summary>
    /// Calls the Lua function at once and disposes it, so the Lua reference is freed after one
    /// call. The movie argument is not read.
    /// </summary>
    public static void PlayMovieThenFunc(string movie,LuaFunction luaFunc)
    {
        if(null != luaFunc)
        {
            luaFunc.Call();
            luaFunc.Dispose();
            luaFunc = null;
        }
    }
    
    /// <summary>
    /// 获取父节点上的组件
    /// </summary>
    /// <param name="go"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public static UnityEngine.Object GetComponentInParent(GameObject go, System.Type type)
    {
        if (go == null)
        {
            Debug.LogError("com is null");
            return null;
        }
        //优先找子节点的脚本
        Transform trans = go.transform;

        Object compoent = go.GetComponentInParent(type);

        if (compoent == null)
        {

            while (trans)
            {
                Component com = trans.gameObject.GetComponent(type);

                if (com)
                {
                    return com;
                }
                trans = trans.parent;
            }
        }
        else
        {
            return compoent;
        }
        return null;
    }
    

    /// <summary>
    /// 设置子节点的EffectShake是否不摇晃
    /// </summary>
    /// <param name="go"></param>
    /// <param name="needShake"></param>
    public static void EffectSetNoShake(GameObject go,bool needShake)
    {
        if (go == null)
        {
            return;
        }
        EffectShake[] shakes = go.GetComponentsInChildren<EffectShake>();
        if (shakes != null)
        {
            for (int i = 0; i < shakes.Length; i++)
            {
                // Passes needShake straight through to every EffectShake under go. The name
                // suggests the opposite meaning, but the value is not inverted here.
                shakes[i].SetNoShake(needShake);
            }
        }
    }

    /// <summary>
    /// 额外开销处理
    /// </summary>
    public static void CrashProcess(GameObject go)
    {
        if (null == go) return;

        Renderer[] rs = go.GetComponentsInChildren<Renderer>();
        if (null != rs)
        {
            for (int i = 0; i < rs.Length; i++)
            {
                rs[i].receiveShadows = false;
            }
        }

        SkinnedMeshRenderer[] skinRs = go.GetComponentsInChildren<SkinnedMeshRenderer>();
        if (null != skinRs)
        {
            for (int i = 0; i < skinRs.Length; i++)
            {
                skinRs[i].updateWhenOffscreen = false;
                skinRs[i].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            }
        }
    }

    /// <summary>
    /// Restarts every TweenAni in the first array and every TweenAniFade in the second. Entries of
    /// other types are skipped, and any exception is logged rather than thrown.
    /// </summary>
    public static void TweenReStart(Component[] tai, Component[] taf)
    {
        try
        {
            if (tai != null)
            {
                for (int i = 0; i < tai.Length; i++)
                {
                    TweenAni ta = tai[i] as TweenAni;
                    if (ta != null)
                    {
                        ta.ReStart();
                    }
                }
            }


            //播放碎片合成效果

            if (taf != null)
            {
                for (int i = 0; i < taf.Length; i++)
                {
                    TweenAniFade ta = taf[i] as TweenAniFade;
                    if (ta != null)
                    {
                        ta.ReStart();
                    }
                }
            }
        }
        catch(Exception ex)
        {
            Debugger.Log("TweenReStart "+ex.ToString());
        }
        
    }

    /// <summary>
    /// 强制打开或关闭对象下的所有Renderer激活状态
    /// </summary>
    /// <param name="go"></param>
    public static void SetObjectActive(GameObject go,bool isActive)
    {
        if (go == null)
            return;
        
        Renderer[] rs = go.GetComponentsInChildren<Renderer>(true);

        if (rs == null)
        {
            return;
        }
        for (int i = 0; i < rs.Length; i++)
        {
            rs[i].enabled = isActive;
        }

    }    

    /// <summary>
    /// 根据设置检测特效GameObjec是否设置激活态
    /// </summary>
    /// <returns></returns>
    public static void CheckEffectLod(GameObject go, int lod)
    {
        if (go == null)
            return;

        EffectLod[] cps = go.GetComponentsInChildren<EffectLod>(true);
        if (cps != null && cps.Length > 0)
        {
            for (int i = 0; i < cps.Length; i++)
            {
                EffectLod elod = cps[i];
                if (elod != null)
                {
                    GameObject effect = elod.gameObject;
                    CheckEffectLodSelf(effect, elod, lod);
                }
            }
        }
    }

    /// <summary>
    /// Level 0 hides every effect, level 1 hides only those with mHightEffect set, and any other
    /// level shows all. SetActive is called only when the state changes.
    /// </summary>
    private static void CheckEffectLodSelf(GameObject effect, EffectLod eff_lod, int lod)
    {
        if (eff_lod != null)
        {
            bool isShow = true;
            if (lod == 0)
            {
                isShow = false;
            }
            else if (lod == 1)
            {
                if (eff_lod.mHightEffect)
                {
                    isShow = false;
                }
            }

            if (effect != null)
            {
                if (effect.activeSelf != isShow)
                {
                    effect.SetActive(isShow);
                }
            }
        }

    }


    /// <summary>
    /// 设置对象子类节点下skinMeshRenderer显示状态
    /// </summary>
    /// <param name="go"></param>
    /// <param name="str"></param>
    /// <param name="state"></param>
    /// <param name="isActive"></param>
    public static void SetObjectActive_SkinnedMeshRenderer(GameObject go, string str, bool state, bool isActive)
    {
        if (go == null)
            return;

        SkinnedMeshRenderer[] skinObject = go.GetComponentsInChildren<SkinnedMeshRenderer>(true);

        if (skinObject != null)
        {
            GameObject _go;
            for (int i = 0; i < skinObject.Length; i++)
            {
                _go = skinObject[i].gameObject;
                if (_go.activeSelf == state && _go.name.Contains(str))
                {
                    _go.SetActive(isActive);
                }
            }
        }
    }

    /// <summary>
    /// 设置对象下子类节点下MeshRenderer显示状态
    /// </summary>
    /// <param name="go"></param>
    /// <param name="str"></param>
    /// <param name="state"></param>
    /// <param name="isActive"></param>
    public static void SetObjectActive_MeshRenderer(GameObject go, string str, bool state, bool isActive)
    {
        if (go == null)
            return;

        MeshRenderer[] meshRenderObject = go.GetComponentsInChildren<MeshRenderer>(true);
        if (meshRenderObject != null)
        {
            GameObject _go;
            for (int i = 0; i < meshRenderObject.Length; i++)
            {
                _go = meshRenderObject[i].gameObject;
                if (_go.activeSelf == state && _go.name.Contains(str))
                {
                    _go.SetActive(isActive);
                }
            }
        }
    }





    /// <summary>
    /// 检测是否16:9比例，误差1%
    /// </summary>
    /// <returns>
    /// 与16:9精确相等返回 0，小于返回-1，大于返回1
    /// </returns>
    public static int ScreenAspectRatioCompare169()
    {
        int MaxValue = Mathf.Max(Screen.width, Screen.height);
        int MinValue = Mathf.Min(Screen.width, Screen.height);

        float aspectRatio = (float)MaxValue / (float)MinValue;
        if (Mathf.Abs(aspectRatio - s_aspectRatio169) < 0.01f)
        {
            return 0;
        }

        return (aspectRatio > s_aspectRatio169) ? 1 : -1;
    }

    #region LuaInterface
    /// <summary>
    /// 检测升天时terrain高度需要设置的参数，每次需要的调用，并传入参数。
    /// </summary>
    /// <param name="startY">射线碰撞检测起始点y</param>
    /// <param name="dir">射线检测方向</param>
    /// <param name="maxDis">射线max距离</param>
    /// <param name="mask">碰撞检测层，需要传入移动终点的y</param>
    public static void SetCheckHeightParam(int startY, Vector3 dir, int maxDis, int mask)
    {
        raycastStartY = startY;
        raycastDir = dir;
        raycastMaxDis = maxDis;
        raycastMask = mask;
    }
    /// <summary>
    /// 检测落地时terrain高度调用此方法。
    /// System_MiddleTermOptLua=>landEx
    /// </summary>
    /// <param name="oriX">射线检测起始点x</param>
    /// <param name="oriZ">射线检测起始点z</param>
    /// <returns>terrain的高度，如果没检测到高度，返回-999</returns>
    public static float CheckTerrainHeight(float oriX, float oriZ)
    {
        rayVecOri.x = oriX;
        rayVecOri.z = oriZ;      
        rayVecOri.y = raycastStartY;

        if (Physics.Raycast(rayVecOri, raycastDir, out rayHitInfo, raycastMaxDis, raycastMask))
        {
            return rayHitInfo.point.y;
        }
        return -999;
    }


    #endregion


    /// <summary>
    /// go must not be null. Turns off the animator's warning logs before returning it.
    /// </summary>
    public static Animator GetAnimator(GameObject go)
    {
        Animator anim = go.GetComponent<Animator>();
        if (anim == null)
            return null;

        anim.logWarnings = false;

        return anim;
    }

}
