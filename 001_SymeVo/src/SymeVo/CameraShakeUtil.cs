using System;
using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// Shared access to the camera that shakes; Init names it, with the shake type to use. DoShake shakes a
    /// camera with the settings of its CameraShake (one with the defaults is added when it has none), strength
    /// times as far.
    /// </summary>
    public class CameraShakeUtil
    {
        static readonly CameraShakeUtil s_instance = new CameraShakeUtil();

        GameObject m_camera;
        int m_shakeType;

        public static CameraShakeUtil Instance
        {
            get { return s_instance; }
        }

        public void Init(GameObject camera, int shakeType)
        {
            m_camera = camera;
            m_shakeType = shakeType;
        }

        /// <summary>
        /// Shakes camera (the one given to Init when null); callback runs when the shake is over.
        /// </summary>
        public void DoShake(GameObject camera, int strength, Action callback)
        {
            if (camera == null)
            {
                camera = m_camera;
            }
            if (camera == null || strength <= 0)
            {
                return;
            }
            CameraShake shake = camera.GetComponent<CameraShake>();
            if (shake == null)
            {
                shake = camera.AddComponent<CameraShake>();
            }
            shake.Shake((CameraShake.ShakeType)m_shakeType, shake.numberOfShakes, shake.shakeAmount * strength, shake.rotationAmount * strength,
                shake.distance, shake.speed, shake.decay, shake.guiShakeModifier, shake.multiplyByTimeScale, callback);
        }
    }
}
