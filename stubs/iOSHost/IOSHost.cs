// Stand-in for the iOS host (the iOS app and its native SuperSDK are not on this machine), C# side: Use points an
// assembly's "__Internal" imports at ios_host.c's library (libioshost.so, built beside this assembly); the host
// (the player, a test) calls it once before the first native call, because the runtime takes one import resolver
// per assembly and C# 7.3 has no module initializer to do it unasked. Calls reads back what the library recorded;
// Answer hands the game an SDK answer through the callback that the game registered.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

public static class IOSHost
{
    const string Library = "ioshost";

    static readonly List<Assembly> s_Used = new List<Assembly>();

    // Other library names are left to the runtime's own search. A second call for the same assembly does nothing.
    public static void Use(Assembly assembly)
    {
        lock (s_Used)
        {
            if (s_Used.Contains(assembly))
                return;
            NativeLibrary.SetDllImportResolver(assembly, Resolve);
            s_Used.Add(assembly);
        }
    }

    static IntPtr Resolve(string name, Assembly assembly, DllImportSearchPath? searchPath)
    {
        if (name != "__Internal")
            return IntPtr.Zero;
        return NativeLibrary.Load(Library, typeof(IOSHost).Assembly, null);
    }

    // The calls so far, oldest first: the function's name, then its arguments as text (a bool as true/false, a null
    // string as empty).
    public static List<string[]> Calls
    {
        get
        {
            List<string[]> calls = new List<string[]>();
            foreach (string call in Marshal.PtrToStringUTF8(ioshost_calls()).Split('\x1e'))
            {
                if (call.Length > 0)
                    calls.Add(call.Split('\x1f'));
            }
            return calls;
        }
    }

    public static void ClearCalls()
    {
        ioshost_clear();
    }

    // False when the game has registered no callback (UnityCallIOS.SetCallBack).
    public static bool Answer(string eventName, string msg)
    {
        return ioshost_answer(eventName, msg) != 0;
    }

    [DllImport(Library)] static extern IntPtr ioshost_calls();

    [DllImport(Library)] static extern void ioshost_clear();

    [DllImport(Library)] static extern int ioshost_answer(string eventName, string msg);
}
