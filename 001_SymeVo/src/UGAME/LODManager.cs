using UnityEngine;

namespace UGAME
{
    /// <summary>
    /// The device's level of detail; the scene's LODManager is reached through GetInstance.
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

        public static LODManager GetInstance()
        {
            return s_instance;
        }

        void Awake()
        {
            s_instance = this;
        }

        public bool DeviceIsLow()
        {
            return level == LODLevel.Low;
        }

        public static bool IsIOS()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer;
        }
    }
}
