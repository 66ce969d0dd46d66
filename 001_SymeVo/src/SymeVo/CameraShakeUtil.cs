using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// Shared access to the camera that shakes; Init names it, with the shake type to use.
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
    }
}
