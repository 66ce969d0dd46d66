using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A press-and-hold tip: pressing the object calls OnPressedEvent (to show the tip) and releasing it calls
/// OnReleaseEvent (to hide it), each with the object and m_luaTable. The Lua references are released with
/// the component.
/// </summary>
public class PressTip : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    LuaFunction m_OnPressed;
    LuaFunction m_OnRelease;
    LuaTable m_Table;

    public LuaFunction OnPressedEvent
    {
        get { return m_OnPressed; }
        set
        {
            m_OnPressed = value;
            LuaRefUpdater.AddToObj(value, this);
        }
    }

    public LuaFunction OnReleaseEvent
    {
        get { return m_OnRelease; }
        set
        {
            m_OnRelease = value;
            LuaRefUpdater.AddToObj(value, this);
        }
    }

    public LuaTable m_luaTable
    {
        get { return m_Table; }
        set
        {
            m_Table = value;
            LuaRefUpdater.AddToObj(value, this);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (m_OnPressed != null)
        {
            m_OnPressed.Call(gameObject, m_Table);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (m_OnRelease != null)
        {
            m_OnRelease.Call(gameObject, m_Table);
        }
    }

    void OnDestroy()
    {
        LuaRefUpdater.OnObjDestroy(this);
    }
}
