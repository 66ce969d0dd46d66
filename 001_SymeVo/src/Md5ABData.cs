/*
 * Holds a table of string keys mapped to string values read from md5ab.conf into a static
 * dictionary. LoadABMd5Conf fills it at most once per run. After that, GetMd5ById looks up single
 * entries and CopyMd5 copies the whole table into a caller's dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Text;
using System.Collections;
using PelnoLor;

public static class Md5ABData
{
	private static Dictionary<string, string> m_dicStr = new Dictionary<string, string>();
	
	private static bool s_isLoaded = false;
    public static  IEnumerator LoadABMd5Conf()
    {
		// The flag is set before loading, so every later call returns at once, even if this call
		// loaded nothing.
		if (s_isLoaded == false)
		{
			s_isLoaded = true;
			m_dicStr.Clear();
            var path = Application.streamingAssetsPath + "/md5ab.conf";

            var path2 = Application.persistentDataPath + "/md5ab.conf";
            // Data is read only from the Android assets, and only while no md5ab.conf exists in
            // persistent storage; when that file exists, the table stays empty.
            if (File.Exists(path2) == false)
            {
                using (AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    AndroidJavaObject ajo = ajc.GetStatic<AndroidJavaObject>("currentActivity");
                    var buff = ajo.Call<byte[]>("getFromAssets", "md5ab.conf");
                    if (buff != null)
                    {
                        // The bytes are decoded with Encoding.Default and split into lines on '\n'
                        // only.
                        var text = Encoding.Default.GetString(buff);
                        OnLoad(text.Split('\n'));
                    }else
                    {
                        yield break;
                    }
                }
            }
        }
		yield break;
	}

    private static void OnLoad(string[] lines)
    {
        int index = 0;
        foreach (string kv in lines)
        {
            index++;
            if (kv.Length < 3)
            {
                continue;
            }
            if (kv[0] == ';')
            {
                continue;
            }

            // Same line rules as KVconfig.OnLoad: short lines and ';' lines are skipped, the text
            // between the first and second '=' is kept, and a later duplicate overwrites an
            // earlier one.
            string[] kravalue = kv.Split('=');
            try
            {
                var id = kravalue[0];
                if (m_dicStr.ContainsKey(id))
                {
                    m_dicStr[id] = kravalue[1];
                }
                else
                {
                    m_dicStr.Add(kravalue[0], kravalue[1]);
                }
            }
            catch (Exception e)
            {
                Debugger.LogError("int md5ab.conf line = " + index + "\n" + e.Message);
                continue;
            }

        }
    }

	public static string GetMd5ById(string id)
	{
		try
		{
			if (m_dicStr.Count == 0)
			{
				// Three sentinel strings mark the failure cases: "No Load Conf" for an empty
				// table, "No File" for an unknown key, and "Unknown:" plus the key when the lookup
				// throws, such as on a null key.
				return "No Load Conf";
			}
			
			if(m_dicStr.ContainsKey(id))
			{
				return m_dicStr[id];
			}
			return "No File";
		}
		catch (Exception e)
		{
			Debugger.LogError("can't find md5ab.conf key = " + id + "\n" + e.Message);
		}

		return "Unknown:" + id;
	}

	public static void CopyMd5(Dictionary<string, string> targetDic)
	{
		try
		{
			foreach(string key in m_dicStr.Keys)
			{
				// Dictionary.Add throws on a key the target already holds; the catch then ends the
				// whole copy, so keys after the first clash are not copied.
				targetDic.Add(key, m_dicStr[key]);
				Debugger.Log("CopyMd5 add:" + key + "  " + m_dicStr[key]);
			}
		}
		catch (Exception e)
		{
			Debugger.LogError("CopyMd5 error " + e.Message);
		}
	}
	
	public static void ClearAll()
	{
		// s_isLoaded stays true, so a later LoadABMd5Conf call will not refill the table.
		m_dicStr.Clear();
	}
}
