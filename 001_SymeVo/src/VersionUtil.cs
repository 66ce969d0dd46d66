using System;
using System.Text.RegularExpressions;
#if MICROCLIENT
using PelteNix;
#else
using UnityEngine;
#endif
public static class VersionUtil
{
    public static string Zero()
    {
        return "0.0.0.0";
    }

    public static string Encode(string version)
    {
        string str = version.Replace(".", "_");
        return str;
    }

    public static string Decode(string version)
    {
        string str = version.Replace("_", ".");
        return str;
    }

    public static int[] Decomp(string inVersion)
    {
        Match match = Regex.Match(inVersion, @"^([0-9]+)\.([0-9]+)\.([0-9]+)\.([0-9]+)$");
        if (match.Success)
        {
            int[] ret = {
                    int.Parse(match.Groups[1].Value),
                    int.Parse(match.Groups[2].Value),
                    int.Parse(match.Groups[3].Value),
                    int.Parse(match.Groups[4].Value)
                    };
            return ret;
        }
        else
        {
            return new int[4];
        }
    }

    public static int Compare(string inVer0, string inVer1)
    {
        int[] v0 = Decomp(inVer0);
        int[] v1 = Decomp(inVer1);
        for (int i = 0; i < 4; i++)
        {
            if (v0[i] > v1[i])
            {
                return 1;
            }
            if (v0[i] < v1[i])
            {
                return -1;
            }
        }
        return 0;
    }

    public static bool IsValid(string inVersion)
    {
        Match match = Regex.Match(inVersion, @"([0-9]+)\.([0-9]+)\.([0-9]+)\.([0-9]+)$");
        return match.Success;
    }

    public static string DecodePackageVersion(string folderName)
    {
        Match match = Regex.Match(folderName, @"^([0-9]+_[0-9]+_[0-9]+_[0-9]+)-([0-9]+_[0-9]+_[0-9]+_[0-9]+)-Update$");
        Match match2 = Regex.Match(folderName, @"^NewPackage-([0-9]+_[0-9]+_[0-9]+_[0-9]+)$");
        if (match.Success)
        {
            return Decode(match.Groups[2].Value);
        }
        if (match2.Success)
        {
            return Decode(match2.Groups[1].Value);
        }
        return string.Empty;
    }

    public static string DecodePatchSrcVersion(string folderName)
    {
        Match match = Regex.Match(folderName, @"^([0-9]+_[0-9]+_[0-9]+_[0-9]+)-([0-9]+_[0-9]+_[0-9]+_[0-9]+)-Update$");
        if (match.Success)
        {
            return Decode(match.Groups[1].Value);
        }
        return string.Empty;
    }
}
