/*
 * Debug overlay that measures and draws runtime figures. Update averages frames over
 * updateInterval to produce an FPS string. Timers started in Start sample network byte totals and
 * Lua memory every second, and ask the Lua manager to collect objects every ten seconds. OnGUI
 * draws these figures, plus live counters it queries itself, as a column of green labels near the
 * right edge of the screen. Start also tries to read version and build information from a JSON
 * file in StreamingAssets.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using PelnoLor.Net;
using SymeVo;
using LuaInterface;
using UnityEngine.UI;

namespace PelnoLor
{
    public class TestFPS : MonoBehaviour
    {
        /// <summary>
        /// Seconds between FPS readouts; Start and each readout reset the countdown to this value.
        /// </summary>
        public float updateInterval = 0.5f;
        public float updateIntervalNet = 1f;

        /// <summary>
        /// Byte totals recorded at the previous one-second sample, used to turn running totals into
        /// per-second differences.
        /// </summary>
        double LastReceive;
        double LastSend;
        double perReceive;
        double perSend;
        uint UseMemory;
        private float accum;
        private int frames;
        private float timeleft;
        private string format = string.Empty;
        private string svn_versions = string.Empty;
        private string build_date = string.Empty;
        private string curMem;

        private GUIStyle style;
        private GUIStyle style1;

        private void Start()
        {
            timeleft = updateInterval;

            System.IO.StreamReader sr = null;

            try
            {
                // If the open fails, the error is only logged and sr stays null. The parse below
                // is then skipped and both strings stay empty.
                sr = System.IO.File.OpenText(Application.streamingAssetsPath + "//svn_versions.txt");
            }
            catch (System.Exception e)
            {
                Debug.Log(e.Message);
            }

            if (sr != null)
            {
                string line = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();

                // The text is expected to be a JSON object with "svn_versions" and "build_date"
                // entries.
                LitJson.JsonData content = LitJson.JsonMapper.ToObject(line);
                svn_versions = content["svn_versions"].ToString();
                build_date = content["build_date"].ToString();
            }

            // InvokeRepeating finds methods by name, so renaming CalNetPack, GetLuaMem or
            // ClearUnusedObj stops these timers. The first two start after 1 s and repeat every
            // second; the cleanup starts after 10 s and repeats every 10 s.
            InvokeRepeating("CalNetPack", 1, 1f);
            InvokeRepeating("GetLuaMem", 1, 1f);
            InvokeRepeating("ClearUnusedObj", 10, 10f);
        }

        private void ClearUnusedObj()
        {
            if (LuaScriptMgr.Instance != null)
            {
                //清除未使用无法自动删除的对象
                LuaScriptMgr.Instance.CollectObject();
            }
        }

        public void CalNetPack()
        {
            // Because this runs once per second, each difference is bytes per second. For example,
            // totals of 10240 and then 15360 give perReceive 5120, drawn as 5.00 KB per second.
            perReceive = NetworkManager.Instance.receiveBytes - LastReceive;
            perSend = NetworkManager.Instance.sendBytes - LastSend;
            LastReceive = NetworkManager.Instance.receiveBytes;
            LastSend = NetworkManager.Instance.sendBytes;
        }

        public void GetLuaMem()
        {
            // While no Lua manager exists the sample is skipped, leaving curMem at its last value,
            // or null before the first success.
            if (LuaScriptMgr.Instance == null) return;
            curMem = LuaScriptMgr.Instance.LuaMemReport();
        }

        private void OnGUI()
        {
            // Both styles are rebuilt on every OnGUI call, which Unity can make several times per
            // frame.
            style = new GUIStyle();
            style.normal.textColor = new Color(0, 1, 0);
            style.fontSize = 30;

            style1 = new GUIStyle();
            // The white background sets the Lua object count label apart; the other labels use the
            // style with no background.
            style1.normal.background = Texture2D.whiteTexture;
            style1.normal.textColor = new Color(0, 1, 0);
            style1.fontSize = 30;

            // Every label starts 750 pixels left of the right edge, and rows step down by about 50
            // pixels.
            GUI.Label(new Rect(Screen.width - 750, 10, Screen.width, 110), "帧率:" + format, style);
            GUI.Label(new Rect(Screen.width - 750, 50, Screen.width, 110), "接收包总流量: " + string.Format("{0:F}", NetworkManager.Instance.receiveBytes / 1024d) + "KB    发送包总流量: " + string.Format("{0:F}", NetworkManager.Instance.sendBytes / 1024d) + "   TimeTotal: " + Time.realtimeSinceStartup, style);
            GUI.Label(new Rect(Screen.width - 750, 100, Screen.width, 110), "每秒接收: " + string.Format("{0:F}", perReceive / 1024d) + "KB    每秒发送: " + string.Format("{0:F}", perSend / 1024d), style);
            GUI.Label(new Rect(Screen.width - 750, 150, Screen.width, 110), "分辨率: " + string.Format("{0} x {1}", Screen.currentResolution.width, Screen.currentResolution.height), style);
            GUI.Label(new Rect(Screen.width - 750, 200, Screen.width, 110), "当前ab总数: " + AssetDepot.LoadedBundleCount, style);

            string text = "当前Lua对象总数: " + LuaScriptMgr.Instance.lua.translator.objects.GetCount();
            text += "/" + LuaScriptMgr.Instance.lua.translator.objects.Count;
            GUI.Label(new Rect(Screen.width - 750, 250, 370, 90), text, style1);

            // Dividing by 1048576 (1024 × 1024) turns bytes into megabytes with integer
            // truncation, so 5,500,000 bytes shows as 5MB.
            UseMemory = UnityEngine.Profiling.Profiler.GetMonoUsedSize() / 1048576;
            GUI.Label(new Rect(Screen.width - 750, 300, Screen.width, 110), "Lua当前占用内存: " + curMem, style);
            GUI.Label(new Rect(Screen.width - 750, 350, Screen.width, 110), "Mono内存占用: " + UseMemory + "MB", style);

            // Calls the Lua function GetCount on EventMgr on every GUI pass. The label is drawn
            // only when a result array comes back, using its first element as an int.
            object[] results = LuaScriptMgr.Instance.CallLuaFunction("EventMgr", "GetCount");
            if (results != null)
            {
                GUI.Label(new Rect(Screen.width - 750, 400, Screen.width, 110), "Listener数量: " + System.Convert.ToInt32(results[0]), style);
            }
        }

        void Update()
        {
            // timeleft counts down with scaled deltaTime while accum sums unscaled time, so the
            // readout is frames divided by real elapsed time. For example, 30 frames over 0.5 s
            // gives "60.00".
            timeleft -= Time.deltaTime;
            accum += Time.unscaledDeltaTime;
            ++frames;

            if (timeleft <= 0.0)
            {
                float fps = (float)(frames / accum);
                format = string.Format("{0:F2}", fps);
                timeleft = updateInterval;
                accum = 0.0f;
                frames = 0;
            }
        }

        /// <summary>
        /// ContextMenu adds "GarbageCollect" to the component's Inspector context menu, so a full
        /// collection can be forced by hand in the editor.
        /// </summary>
        [ContextMenu("GarbageCollect")]
        void CollectGarbage()
        {
            System.GC.Collect();
        }
    }
}
