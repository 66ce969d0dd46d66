/*
 * Shows and hides the update loading screen by calling UGameManager methods by name, but only
 * after initialisation has succeeded. A ShowUI request made before that is remembered in m_IsShow
 * and replayed by UpdateForLoading.
 */
using UnityEngine;
using System.Net.Sockets;
using PelnoLor;

public class ShowUpdate : MonoBehaviour
{
    bool m_IsShow = false;
    bool m_IsInit = false;

    public bool IsInit
    {
        get
        {
            return m_IsInit;
        }
    }

    /// <summary>
    /// m_IsInit is set before the call so that a thrown exception can clear it again. The exception
    /// message is kept in exceptionError and sent as a BadInit game event.
    /// </summary>
    public void InitConfig()
    {
        m_IsInit = true;
        try
        {
            GameManager.Instance.UseUGameManager();//只有在使用的时候才初始化
        }
        catch (System.Exception ex)
        {
            m_IsInit = false;
            exceptionError = ex.Message;
            Debugger.LogError("InitConfig   failuere" + ex.Message);
            GameEvent.Instance.SendGameEvent(ex.Message, GameEvent.GameEvents.BadInit);
        }
    }

    public string exceptionError = string.Empty;
    public void ShowUI()
    {
        Debugger.Log("ShowUpdateLoading");
        m_IsShow = true;
        if (m_IsInit)
        {
            UGUtil.CallMethod("UGameManager", "ShowUpdateLoading");
        }
    }

    public void CloseUI()
    {
        if (m_IsShow && m_IsInit)
        {
            UGUtil.CallMethod("UGameManager", "CloseUpdateLoading");
            m_IsShow = false;
        }
    }

    /// <summary>
    /// Marks the component as initialised without calling UseUGameManager, then shows the screen if
    /// a show request is pending.
    /// </summary>
    public void UpdateForLoading()
    {
        m_IsInit = true;
        if (m_IsShow)
        {
            ShowUI();
        }
    }
}
