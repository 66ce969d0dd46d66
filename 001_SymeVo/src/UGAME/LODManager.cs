using System.Collections.Generic;
using UnityEngine;

namespace UGAME
{
    /// <summary>
    /// The level of detail: the device's level (level) and the level in use (Level), which sets the screen
    /// resolution, the effects of equipment and mounts, and the grass. The scene's LODManager is reached
    /// through GetInstance. The underscored fields are the settings that Init starts the values in use from;
    /// each is read and written apart from its value in use.
    /// </summary>
    public class LODManager : MonoBehaviour
    {
        public enum LODLevel
        {
            Low = 1,
            Middle = 2,
            High = 3,
        }

        static LODManager s_instance;

        public LODLevel level = LODLevel.High;

        /// <summary>
        /// The lag the scripts measure, kept for them.
        /// </summary>
        public int lag;

        public float _recordDuration;
        public int _maxMonsterNum;
        public int _maxRoleNum;
        public bool _disableSkillEffects;

        /// <summary>
        /// The screen size of the device, as Init found it.
        /// </summary>
        public float _devWidth;
        public float _devHeight;

        public float RecordDuration { get; set; }
        public int MaxMonsterNum { get; set; }
        public int MaxRoleNum { get; set; }
        public bool DisableSkillEffects { get; set; }
        public LODLevel Level { get; set; } = LODLevel.High;

        /// <summary>
        /// The parameters of each level; the scene's table, when set, is used instead.
        /// </summary>
        public LODTable LODTable { get; set; }
        public LODTable SceneLODTable { get; set; }

        List<GameObject> m_equips = new List<GameObject>();
        List<GameObject> m_rides = new List<GameObject>();

        public static LODManager GetInstance()
        {
            return s_instance;
        }

        void Awake()
        {
            s_instance = this;
        }

        /// <summary>
        /// Makes a LODManager, kept across scene loads, when there is none, and starts it at the device's level.
        /// </summary>
        public static void initLOD()
        {
            if (s_instance == null)
            {
                GameObject go = new GameObject("LODManager");
                DontDestroyOnLoad(go);
                go.AddComponent<LODManager>();
            }
            s_instance.level = SetLODRecommend();
            s_instance.Init();
        }

        /// <summary>
        /// The level the device is fit for, by its processor count: under 4 low, under 8 middle, else high.
        /// </summary>
        public static LODLevel SetLODRecommend()
        {
            int cores = SystemInfo.processorCount;
            if (cores < 4)
            {
                return LODLevel.Low;
            }
            return cores < 8 ? LODLevel.Middle : LODLevel.High;
        }

        public static bool IsIOS()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer;
        }

        public bool DeviceIsLow()
        {
            return level == LODLevel.Low;
        }

        /// <summary>
        /// The values in use start from the settings and Level from the device's level, which is then applied.
        /// </summary>
        public void Init()
        {
            _devWidth = Screen.width;
            _devHeight = Screen.height;
            RecordDuration = _recordDuration;
            MaxMonsterNum = _maxMonsterNum;
            MaxRoleNum = _maxRoleNum;
            DisableSkillEffects = _disableSkillEffects;
            Level = level;
            RefreshLod();
        }

        /// <summary>
        /// Applies Level as 0 (low) to 2 (high) to the resolution, the known equipment and mounts, and the grass.
        /// </summary>
        public void RefreshLod()
        {
            int lod = GetLODLevel() - 1;
            SetResolution(lod);
            SetEquipEffects(lod);
            SetRideEffects(lod);
            SetGrass(lod);
        }

        public void ChangeLevel(int lodLevel)
        {
            SetLODLevel(lodLevel);
            RefreshLod();
        }

        public void LevelUp()
        {
            ChangeLevel(GetLODLevel() + 1);
        }

        public void LevelDown()
        {
            ChangeLevel(GetLODLevel() - 1);
        }

        /// <summary>
        /// Asks the player whether to lower the level, unless it is already low; yes lowers it.
        /// </summary>
        public void ShowLODLevelDown()
        {
            if (Level == LODLevel.Low)
            {
                return;
            }
            DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.OK_Cancel, KVconfig.GetStrById(10044), KVconfig.GetStrById(10045), KVconfig.GetStrById(10003), KVconfig.GetStrById(10004), (result) =>
            {
                if (result == DlgTipsCSharp.DlgCallBackType.YES)
                {
                    LevelDown();
                }
            });
        }

        /// <summary>
        /// value is PerfTuner's resolution level: 0 low, 1 middle, 2 high (the device's own size).
        /// </summary>
        public void SetResolution(int value)
        {
            PerfTuner.SetResolutionLevel(value);
        }

        /// <summary>
        /// Level becomes lodLevel, kept within Low and High, without applying it.
        /// </summary>
        public void SetLODLevel(int lodLevel)
        {
            Level = (LODLevel)Mathf.Clamp(lodLevel, (int)LODLevel.Low, (int)LODLevel.High);
        }

        public int GetLODLevel()
        {
            return (int)Level;
        }

        public void SetShaderLOD(int value)
        {
            Shader.globalMaximumLOD = value;
        }

        /// <summary>
        /// The effect values are PerfTuner.CheckEffectLod's: 0 hides the effects, 1 the high ones, 2 none. The
        /// objects given one by one are remembered, and the plural calls set them all again.
        /// </summary>
        public void SetEquipEffects(int value)
        {
            SetEffects(m_equips, value);
        }

        public void SetEquipEffect(GameObject go, int value)
        {
            SetEffect(m_equips, go, value);
        }

        public void SetRideEffects(int value)
        {
            SetEffects(m_rides, value);
        }

        public void SetRideEffect(GameObject go, int value)
        {
            SetEffect(m_rides, go, value);
        }

        /// <summary>
        /// A pet is shown with its effects set, except at 0, which hides it.
        /// </summary>
        public void SetPetEffectAndActive(GameObject go, int value)
        {
            PerfTuner.CheckEffectLod(go, value);
            go.SetActive(value > 0);
        }

        static void SetEffects(List<GameObject> goes, int value)
        {
            goes.RemoveAll(go => !go);
            foreach (GameObject go in goes)
            {
                PerfTuner.CheckEffectLod(go, value);
            }
        }

        static void SetEffect(List<GameObject> goes, GameObject go, int value)
        {
            if (!goes.Contains(go))
            {
                goes.Add(go);
            }
            PerfTuner.CheckEffectLod(go, value);
        }

        /// <summary>
        /// The grass of the scene's PerfTuner shows above 0.
        /// </summary>
        public void SetGrass(int value)
        {
            PerfTuner tuner = PerfTuner.Instance;
            if (tuner == null || tuner.grassRenderers == null)
            {
                return;
            }
            foreach (Renderer r in tuner.grassRenderers)
            {
                if (r)
                {
                    r.enabled = value > 0;
                }
            }
        }

        /// <summary>
        /// Parameter lod of Level from the table; without a table every parameter is Level as 0 to 2.
        /// </summary>
        public int GetLodParam(int lod)
        {
            LODTable table = SceneLODTable ? SceneLODTable : LODTable;
            if (table == null)
            {
                return GetLODLevel() - 1;
            }
            return table.GetParam(Level, lod);
        }
    }
}
