/*
 * Loads a localized string table of integer keys and text values for a given language, and formats
 * entries from it. The LoadCSharpStringConf coroutine makes sure a copy of the language file
 * exists in persistent storage, fetching it from the Android app's assets the first time. It then
 * parses that copy into the shared static dictionary that GetStrById reads. Loading another
 * language clears the table first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Collections;
using PelnoLor;

public static class KVconfig
{
	/// <summary>
	/// Shared by the loader and GetStrById and filled only by OnLoad, so it stays empty until a
	/// load has parsed at least one line.
	/// </summary>
	private static Dictionary<int, string> m_dicStr = new Dictionary<int, string>();

    public static IEnumerator LoadCSharpStringConf(string languageType)
    {
        m_dicStr.Clear();

        var path = Application.streamingAssetsPath + "/local_" + languageType + ".conf";
        Debugger.Log("KVconfig LoadCSharpStringConf path: " + path);
        var path2 = Application.persistentDataPath + "/local_" + languageType + ".conf";

        // The file is fetched through the current Android activity's getFromAssets method and
        // written out only when no persisted copy exists; an existing copy is reused as it is.
        if (File.Exists(path2) == false)
        {
            Debugger.Log("当前路径不存在该配置文件 重新加载: " + path2);
            using (AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                AndroidJavaObject ajo = ajc.GetStatic<AndroidJavaObject>("currentActivity");
                var buff = ajo.Call<byte[]>("getFromAssets", "local_" + languageType + ".conf");
                if (buff != null)
                {
                    File.WriteAllBytes(path2, buff);
                }
                else
                {
                    Debugger.Log("当前配置加载失败，即将转为默认配置 重新加载: " + path2);
                    // When the fetch fails, the language falls back to "en" and the coroutine ends
                    // without parsing, so the table stays empty.
                    UpdateManager.Instance.ResetOriKVConfig("en");
                    Debugger.Log("转为默认配置： " + UpdateManager.Instance.GetCurLanguage());
                    yield break;
                }
            }
        }

        Debugger.Log("当前文件存在或已加载完成 继续: " + path2);
        try
        {
            string[] lines2 = File.ReadAllLines(path2);
            OnLoad(lines2);
        }
        catch (Exception exp)
        {
            Debugger.LogError(exp.Message);
            // Read errors are logged and also sent as a game event; the table keeps whatever
            // OnLoad added before the failure.
            GameEvent.Instance.SendGameEvent(exp.Message,8);
        }

        yield break;
    }

    private static void OnLoad(string[] lines)
    {
        int index = 0;
        foreach (string kv in lines)
        {
            index++;
            // Lines under three chars and lines starting with ';' are skipped as blank or comment
            // lines.
            if (kv.Length < 3)
            {
                continue;
            }
            if (kv[ 0]== ';')
            {
                continue;
            }

            // Only the text between the first and second '=' becomes the value: "12=Hello {0}"
            // stores "Hello {0}" under 12, and "5=a=b" stores "a".
            string[] kravalue = kv.Split('=');
            try
            {
                var id = int.Parse(kravalue[0]);
                if (m_dicStr.ContainsKey(id))
                {
                    // A repeated key overwrites the earlier one, so the last line wins.
                    m_dicStr[id] = kravalue[1];
                }
                else
                {
                    m_dicStr.Add(int.Parse(kravalue[0]), kravalue[1]);
                }
            }
            catch (Exception e)
            {
                // A non-numeric key or a line without '=' ends up here; index is the 1-based line
                // number, and the line is skipped.
                Debugger.LogError("int local.conf line = " + index + "\n" + e.Message);
                continue;
            }

        }
    }

	public static string GetStrById(int id, params string[] args)
	{
		try
		{
			if (m_dicStr.Count == 0)
			{
				return "No Load Conf";
			}
			
			// The value is a format string: with 12 mapped to "Hello {0}", GetStrById(12, "Tom")
			// returns "Hello Tom". A missing key or a bad format throws, is logged, and the call
			// returns "Unknown:" plus the id.
			return string.Format(m_dicStr[id],args);
		}
		catch (Exception e)
		{
			Debugger.LogError("can't find local.conf key = " + id + "\n" + e.Message);
		}

		return "Unknown:" + id;
	}

}
