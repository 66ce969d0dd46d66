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

    /// <summary>
    /// The rule of AwakeScene.IsCurVersionFormal: a build type starting with "st", or "sn" or "s0",
    /// is a formal (public) build.
    /// </summary>
    public static bool IsCurVersionFormal(string version)
    {
        return version.StartsWith("st") || version.Equals("sn") || version.Equals("s0");
    }
}
