/*
 * Extends the UGUI slider so its events reach Lua. The constructor subscribes to onValueChanged
 * and forwards each new value. Ending a drag calls the stored function and the audio delegate.
 * Releasing the pointer calls a separate function with no arguments. Each Lua reference set
 * through a property is registered with LuaRefUpdater against this slider, and OnDestroy releases
 * them through that same helper.
 */
using LuaInterface;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SymeVo
{
    public class LuaSlider : Slider, IEndDragHandler
    {
        LuaTable luaTable = null;
        LuaFunction func;
        LuaFunction upClickFunc;
        public VoidDelegate AudioDelegate;
        public delegate void VoidDelegate();

        LuaFunction onValueChangeFunc;

        public LuaSlider() : base()
        {
            // The listener is added in the constructor, so it is in place before any value change,
            // including changes made by setting value from code.
            onValueChanged.AddListener(delegate(float value) {
                OnValueChanged(value);
            });
        }

        private void OnValueChanged(float value)
        {
            if (onValueChangeFunc != null)
            {
                // The Lua function receives the GameObject, the table and the new value.
                onValueChangeFunc.Call(gameObject, luaTable, value);
            }
        }

        /// <summary>
        /// Runs only when a drag ends, so a tap without dragging does not call func or play audio.
        /// </summary>
        public void OnEndDrag(PointerEventData eventData)
        {
            if (func != null)
            {
                func.Call(gameObject, luaTable);
            }

            if (AudioDelegate != null)
            {
                AudioDelegate();
            }
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            base.OnPointerUp(eventData);
            // Unlike the other callbacks, this one is called with no arguments.
            if (upClickFunc != null)
                upClickFunc.Call();
        }

        public LuaTable m_LuaTable
        {
            get
            {
                return luaTable;
            }
            set
            {
                // The new table is registered with LuaRefUpdater; the setter does not unregister
                // the previous one.
                luaTable = value;
                LuaRefUpdater.AddToObj(luaTable, this);
            }
        }

        public LuaFunction m_Func
        {
            get
            {
                return func;
            }
            set
            {
                // The old function is kept registered while IsExing() returns true; otherwise it
                // is released when a different one replaces it.
                if (func != null && func != value && !func.IsExing())
                {
                    LuaRefUpdater.Remove(this, func);
                }

                func = value;
                LuaRefUpdater.AddToObj(func, this);
            }
        }

        public LuaFunction m_UpClickFunc
        {
            get
            {
                return upClickFunc;
            }
            set
            {
                if (upClickFunc != null && upClickFunc != value && !upClickFunc.IsExing())
                {
                    LuaRefUpdater.Remove(this, upClickFunc);
                }

                upClickFunc = value;
                LuaRefUpdater.AddToObj(upClickFunc, this);
            }
        }

        public LuaFunction m_OnValueChangeFunc
        {
            get
            {
                return onValueChangeFunc;
            }
            set
            {
                if (onValueChangeFunc != null && onValueChangeFunc != value && !onValueChangeFunc.IsExing())
                {
                    LuaRefUpdater.Remove(this, onValueChangeFunc);
                }

                onValueChangeFunc = value;
                LuaRefUpdater.AddToObj(onValueChangeFunc, this);
            }
        }

        override protected void OnDestroy()
        {
            // References are released before the base teardown runs.
            LuaRefUpdater.OnObjDestroy(this);
            base.OnDestroy();
        }
    }
}
