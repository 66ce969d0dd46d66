namespace SymeVo
{
    /// <summary>
    /// Lazily created shared instance of T; ms_instance stays null until Instance is first read.
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        public static T ms_instance;

        public static T Instance
        {
            get
            {
                if (ms_instance == null)
                {
                    ms_instance = new T();
                }
                return ms_instance;
            }
        }
    }
}
