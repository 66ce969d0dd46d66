// Stand-in for Unity's Java bridge (AndroidJavaClass/AndroidJavaObject) and the Android host behind it (neither is
// on this machine): the activity's getFromAssets reads the packaged file from Application.streamingAssetsPath,
// as an APK's assets are the StreamingAssets; any other call does nothing and answers the default value.
using System;
using System.IO;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public T Call<T>(string methodName, params object[] args)
        {
            if (methodName == "getFromAssets" && typeof(T) == typeof(byte[]) && args.Length == 1)
            {
                string path = Path.Combine(Application.streamingAssetsPath, (string)args[0]);
                return File.Exists(path) ? (T)(object)File.ReadAllBytes(path) : default(T);
            }
            return default(T);
        }

        public void Call(string methodName, params object[] args)
        {
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }

        public T GetStatic<T>(string fieldName) where T : class
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject() : null;
        }
    }
}
