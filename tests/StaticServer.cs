using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// The update server as the game sees it: a static file server on 127.0.0.1 (a free port) for a folder that a
/// test made. A path that has no file answers 404; a request other than GET answers 501.
/// </summary>
public sealed class StaticServer : IDisposable
{
    readonly HttpListener m_Listener = new HttpListener();
    readonly string m_Root;

    public StaticServer(string root)
    {
        m_Root = root;
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        m_Listener.Prefixes.Add(Url + "/");
        m_Listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public int Port { get; private set; }

    public string Url
    {
        get { return "http://127.0.0.1:" + Port; }
    }

    void Serve()
    {
        while (m_Listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = m_Listener.GetContext();
            }
            catch (Exception)
            {
                return;
            }
            string path = Path.Combine(m_Root, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/'));
            if (context.Request.HttpMethod != "GET")
                context.Response.StatusCode = 501;
            else if (!File.Exists(path))
                context.Response.StatusCode = 404;
            else
            {
                byte[] body = File.ReadAllBytes(path);
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            context.Response.Close();
        }
    }

    public void Dispose()
    {
        m_Listener.Close();
    }
}
