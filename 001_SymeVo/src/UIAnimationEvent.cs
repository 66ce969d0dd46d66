/*
 * Holds a Lua function and a Lua table for this object. Each is registered with LuaRefUpdater when
 * assigned, and the previous one is removed when a different reference replaces it.
 */
using UnityEngine;
using LuaInterface;

public class UIAnimationEvent : MonoBehaviour
{
    private LuaFunction animationFinish = null;
    private LuaTable animationFinishTable = null;

    public LuaFunction m_AnimationFinish
    {
        get { return animationFinish; }
        set
        {
            if (animationFinish != null && animationFinish != value)
            {
                LuaRefUpdater.Remove(this, animationFinish);
            }
            animationFinish = value;
            LuaRefUpdater.AddToObj(animationFinish, this);
        }
    }
    public LuaTable m_AnimationFinishTable
    {
        get { return animationFinishTable; }
        set
        {
            if (animationFinishTable != null && animationFinishTable != value)
            {
                LuaRefUpdater.Remove(this, animationFinishTable);
            }
            animationFinishTable = value;
            LuaRefUpdater.AddToObj(animationFinishTable, this);
        }
    }
    public void AnimationFinish()
    {


    }

    /// <summary>
    /// Releases every Lua reference registered against this object and drops both fields when the
    /// object is destroyed.
    /// </summary>
    void OnDestroy()
    {
        LuaRefUpdater.OnObjDestroy(this);
        animationFinish = null;
        animationFinishTable = null;
    }
}
