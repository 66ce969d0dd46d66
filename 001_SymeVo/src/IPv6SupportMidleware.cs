/*
 * Parses a server address string into an IPAddress after passing it through GetIPv6, which returns
 * the host unchanged; on a parse error it logs and parses the same string again.
 */
using UnityEngine;
using System.Net;
using System;
using UnityEngine.UI;

public class IPv6SupportMidleware
{
    private static string GetIPv6(string mHost)
    {
        return mHost;
    }

    public static IPAddress GetServerIP(string serverIp)
    {
        try
        {
            string tHostIPv4 = GetIPv6(serverIp);
            IPAddress localIP = IPAddress.Parse(tHostIPv4);
            return localIP;
        }
        catch (Exception e)
        {
            Debugger.Log("GetIPv6 error:" + e);
            return IPAddress.Parse(serverIp);
        }
    }
}
