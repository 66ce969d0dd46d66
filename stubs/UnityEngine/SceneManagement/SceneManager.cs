// Stand-in for Unity's UnityEngine.SceneManagement (the engine is not on this machine): scenes are built by
// builders that the host registers by name.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public struct Scene
    {
        internal string m_Name;

        public string name
        {
            get { return m_Name; }
        }

        public bool IsValid()
        {
            return m_Name != null;
        }
    }

    public static class SceneManager
    {
        static Scene s_Active = new Scene { m_Name = "" };

        public static Scene GetActiveScene()
        {
            return s_Active;
        }
    }
}
