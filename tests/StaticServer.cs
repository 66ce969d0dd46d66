using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

/// <summary>
/// The update server as the game sees it: a static file server on 127.0.0.1 (a free port, or the one given) for a
/// folder that a test made. A path that has no file answers 404; a POST is answered like a GET of its path; a
/// request other than GET or POST answers 501. A Range from a byte on ("bytes=N-") is answered with the file from
/// there (206).
/// </summary>
public sealed class StaticServer : IDisposable
{
    readonly HttpListener m_Listener = new HttpListener();
    readonly string m_Root;

    /// <summary>
    /// Each request as "METHOD /path", then its Range and the body of a POST when there are.
    /// </summary>
    public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();

    public StaticServer(string root, int port = 0)
    {
        m_Root = root;
        if (port == 0)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }
        Port = port;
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
            HttpListenerRequest request = context.Request;
            string path = Path.Combine(m_Root, Uri.UnescapeDataString(request.Url.AbsolutePath).TrimStart('/'));
            string range = request.Headers["Range"];
            string posted = new StreamReader(request.InputStream).ReadToEnd();
            Requests.Enqueue(request.HttpMethod + " " + request.Url.AbsolutePath + (range == null ? "" : " " + range) + (posted.Length == 0 ? "" : " " + posted));
            if (request.HttpMethod != "GET" && request.HttpMethod != "POST")
                context.Response.StatusCode = 501;
            else if (!File.Exists(path))
                context.Response.StatusCode = 404;
            else
            {
                byte[] body = File.ReadAllBytes(path);
                Match from = Regex.Match(range ?? "", @"^bytes=(\d+)-");
                int start = from.Success ? Math.Min(int.Parse(from.Groups[1].Value), body.Length) : 0;
                if (from.Success)
                {
                    context.Response.StatusCode = 206;
                    context.Response.AddHeader("Content-Range", "bytes " + start + "-" + (body.Length - 1) + "/" + body.Length);
                }
                context.Response.ContentLength64 = body.Length - start;
                context.Response.OutputStream.Write(body, start, body.Length - start);
            }
            context.Response.Close();
        }
    }

    public void Dispose()
    {
        m_Listener.Close();
    }
}
