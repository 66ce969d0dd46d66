using System;

/// <summary>
/// Facts about the running build.
/// </summary>
public static class Util
{
    public static bool Is64Bit()
    {
        return Environment.Is64BitProcess;
    }

    public static bool IsCurVersionFormal(string version)
    {
        return AwakeScene.IsCurVersionFormal(version);
    }
}
