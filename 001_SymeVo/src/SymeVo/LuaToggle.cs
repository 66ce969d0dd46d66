/*
 * Extends the UGUI toggle so the on and off states call separate Lua functions and also show or
 * hide the checkmark graphic's GameObject outright. OnValueChanged acts on the flag it is given,
 * while OnValueChangedWithIsOn ignores its argument and reads isOn instead. SetSelected and
 * SetUnSelected set isOn themselves, then run the same on or off steps. The audio delegate plays
 * only on the on path. Lua references set through the properties are registered with LuaRefUpdater
 * and released in OnDestroy.
 */
using UnityEngine;
using LuaInterface;
using UnityEngine.UI;

namespace SymeVo
{
    public class LuaToggle : Toggle
    {
        LuaTable luaTable = null;
        LuaFunction onClickFunc;
        LuaFunction offClickFunc;
        public VoidDelegate AudioDelegate;
        public delegate void VoidDelegate();

        public LuaToggle()
            : base()
        {
        }

        public void OnValueChanged(bool flag)
        {
            if (flag)
            {
                // 设置为子节点存在，解决Toggle放到List中的bug
                if ( null != graphic )
                    graphic.gameObject.SetActive(true);
                // The on function receives the GameObject and the table; the off path below passes
                // the same arguments.
                if (null != onClickFunc)
                    onClickFunc.Call(gameObject, luaTable);

                if (AudioDelegate != null)
                {
                    AudioDelegate();
                }
            }
            else
            {   
                //unity Toggle中（包括父类Selectable），默认 substate==Disabled 是 alpha调整
                //                                               substate==InactiveGraph 是 SendMessage("SetActive",false);
                //设置为子节点消失
                if (null != graphic)
                    graphic.gameObject.SetActive(false);
                // Turning off plays no audio, only the off function.
                if (null != offClickFunc)
                    offClickFunc.Call(gameObject, luaTable);
            }
        }

        public void OnValueChangedWithIsOn(bool flag)
        {
            // Reads the current isOn rather than the argument, so the outcome matches the toggle's
            // actual state even if the passed flag differs.
            if (this.isOn)
            {
                if (null != graphic)
                    graphic.gameObject.SetActive(true);
                if (null != onClickFunc)
                    onClickFunc.Call(gameObject, luaTable);

                if (AudioDelegate != null)
                {
                    AudioDelegate();
                }
            }
            else
            {
                if (null != graphic)
                    graphic.gameObject.SetActive(false);
                if (null != offClickFunc)
                    offClickFunc.Call(gameObject, luaTable);
            }
        }

        //设置选中时，处理gameObject为父节点
        public void SetSelected()
        {
            // Sets isOn first, so the graphic and the callbacks below agree with the toggle's
            // state.
            this.isOn = true;
            if (null != graphic)
                graphic.gameObject.SetActive(true);
            if (null != onClickFunc)
                onClickFunc.Call(gameObject, luaTable);

            if (AudioDelegate != null)
            {
                AudioDelegate();
            }
        }
        //设置非选中时，处理gameObject为父节点
        public void SetUnSelected()
        {
            // No audio plays when the toggle is deselected from code.
            this.isOn = false;
            if (null != graphic)
                graphic.gameObject.SetActive(false);
            if (null != offClickFunc)
                offClickFunc.Call(gameObject, luaTable);
        }

        public LuaTable m_LuaTable
        {
            get
            {
                return luaTable;
            }
            set
            {
                // The previous table is unregistered only when a different one replaces it.
                if (luaTable != null && luaTable != value)
                {
                    LuaRefUpdater.Remove(this, luaTable);
                }

                luaTable = value;
                LuaRefUpdater.AddToObj(luaTable, this);
            }
        }

        public LuaFunction m_OnClickFunc
        {
            get
            {
                return onClickFunc;
            }
            set
            {
                // The previous function is unregistered whenever a different one replaces it; the
                // new value is always registered.
                if (onClickFunc != null && onClickFunc != value)
                {
                    LuaRefUpdater.Remove(this, onClickFunc);
                }

                onClickFunc = value;
                LuaRefUpdater.AddToObj(onClickFunc, this);
            }
        }

        public LuaFunction m_OffClickFunc
        {
            get
            {
                return offClickFunc;
            }
            set
            {
                if (offClickFunc != null && offClickFunc != value)
                {
                    LuaRefUpdater.Remove(this, offClickFunc);
                }

                offClickFunc = value;
                LuaRefUpdater.AddToObj(offClickFunc, this);
            }
        }

        override protected void OnDestroy()
        {
            // LuaRefUpdater releases every reference tied to this toggle before the base teardown
            // runs.
            LuaRefUpdater.OnObjDestroy(this);
            base.OnDestroy();
        }
    }

}
