using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The login server list and the SDK login state.
/// </summary>
public class ServerList : MonoBehaviour
{
    public static ServerList Instance { get; private set; }

    public bool SDKLoginSuccess = false;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// 0 .. count-1 in a random order, each once.
    /// </summary>
    public static List<int> ShufflePro(int count)
    {
        List<int> list = new List<int>(count);
        for (int i = 0; i < count; i++)
        {
            list.Add(i);
        }
        for (int i = count - 1; i > 0; i--)
        {
            int j = Random.Range(0, i + 1);
            int t = list[i];
            list[i] = list[j];
            list[j] = t;
        }
        return list;
    }
}
