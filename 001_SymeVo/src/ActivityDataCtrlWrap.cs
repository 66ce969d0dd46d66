/*
 * Exposes ActivityDataCtrl to Lua through tolua-style callbacks. Register declares the class, a
 * parameterless constructor, a type query, string conversion and four fields that Lua can both
 * read and write. Every callback receives the raw Lua state and reads its arguments from stack
 * slots: slot 1 holds the object, and for setters slot 2 holds the new value. Each callback
 * returns how many values it pushed back for Lua. Managed exceptions are caught inside each
 * callback and turned into Lua errors instead of crossing the native boundary.
 */
using System;
using LuaInterface;

public class ActivityDataCtrlWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(ActivityDataCtrl), typeof(System.Object));
        L.RegFunction("New", _CreateActivityDataCtrl);
        L.RegFunction("GetClassType", GetClassType);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Each RegVar pairs a getter with a setter, so all four fields are readable and writable
        // from Lua under exactly these names.
        L.RegVar("id", get_id, set_id);
        L.RegVar("jump", get_jump, set_jump);
        L.RegVar("web_path", get_web_path, set_web_path);
        L.RegVar("texture", get_texture, set_texture);
        L.EndClass();
    }

    /// <summary>
    /// MonoPInvokeCallback marks the static method as callable from native code. Ahead-of-time
    /// compiled platforms such as IL2CPP need this for methods handed to the Lua runtime.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateActivityDataCtrl(IntPtr L)
    {
        try
        {
            // lua_gettop gives the number of arguments passed. Only a call with none builds an
            // object, so ActivityDataCtrl.New(x) raises the "invalid arguments" error instead of
            // ignoring x.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                ActivityDataCtrl obj = new ActivityDataCtrl();
                ToLua.PushObject(L, obj);
                // Returning 1 tells Lua that one result, the new object, is on the stack.
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ActivityDataCtrl.New");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // classType is a static field set once, so every call pushes the same Type for
        // ActivityDataCtrl.
        ToLua.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_id(IntPtr L)
    {
        object o = null;

        try
        {
            // If slot 1 is nil and ToObject yields null, the cast still succeeds. The field read
            // below then throws, and the catch reports "attempt to index id on a nil value".
            o = ToLua.ToObject(L, 1);
            ActivityDataCtrl obj = (ActivityDataCtrl)o;
            System.String ret = obj.id;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            // A non-null object of another type fails the cast instead, and that exception's own
            // message is reported.
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index id on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_jump(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ActivityDataCtrl obj = (ActivityDataCtrl)o;
            System.Int32 ret = obj.jump;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index jump on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_web_path(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ActivityDataCtrl obj = (ActivityDataCtrl)o;
            System.String ret = obj.web_path;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index web_path on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_texture(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ActivityDataCtrl obj = (ActivityDataCtrl)o;
            UnityEngine.Texture2D ret = obj.texture;
            // The texture goes through ToLua.Push rather than a string or integer push because it
            // is a Unity object, not a Lua primitive.
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index texture on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_id(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ActivityDataCtrl obj = (ActivityDataCtrl)o;
            System.String arg0 = ToLua.CheckString(L, 2);
            obj.id = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index id on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_jump(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ActivityDataCtrl obj = (ActivityDataCtrl)o;
            // luaL_checknumber yields a double and the cast truncates toward zero, so assigning
            // 3.7 stores 3 and -2.9 stores -2.
            System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.jump = arg0;
            // Setters return 0 because an assignment leaves no result for Lua.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index jump on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_web_path(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ActivityDataCtrl obj = (ActivityDataCtrl)o;
            System.String arg0 = ToLua.CheckString(L, 2);
            obj.web_path = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index web_path on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_texture(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ActivityDataCtrl obj = (ActivityDataCtrl)o;
            UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Texture2D));
            obj.texture = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index texture on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// This is a static field initializer, so it is set before any static member runs even though
    /// it is declared after the methods; GetClassType therefore never pushes null.
    /// </summary>
    static Type classType = typeof(ActivityDataCtrl);
}
