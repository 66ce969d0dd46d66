using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Web;

/// <summary>
/// The login server as ServerList sees it: an HttpListener on 127.0.0.1 (a free port) that answers each request
/// with the JSON that the test's function gives for its path and fields (a GET's query, a POST's form). Requests
/// keeps them in order, as "path field=value&amp;...".
/// </summary>
public sealed class LoginServer : IDisposable
{
    readonly HttpListener m_Listener = new HttpListener();
    readonly Func<string, NameValueCollection, string> m_Answer;

    public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();

    public LoginServer(Func<string, NameValueCollection, string> answer)
    {
        m_Answer = answer;
        Url = FreeUrl();
        m_Listener.Prefixes.Add(Url + "/");
        m_Listener.Start();
        Task.Run(Serve);
    }

    public string Url { get; private set; }

    // http://127.0.0.1 at a port that nothing listens on.
    public static string FreeUrl()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return "http://127.0.0.1:" + port;
    }

    // Ends when Dispose closes the listener.
    async Task Serve()
    {
        while (true)
        {
            HttpListenerContext context = await m_Listener.GetContextAsync();
            string fields = context.Request.HttpMethod == "POST"
                ? new StreamReader(context.Request.InputStream).ReadToEnd()
                : context.Request.Url.Query.TrimStart('?');
            NameValueCollection parsed = HttpUtility.ParseQueryString(fields);
            parsed.Remove("p");
            string path = context.Request.Url.AbsolutePath.TrimStart('/');
            Requests.Enqueue(path + " " + parsed);
            byte[] body = System.Text.Encoding.UTF8.GetBytes(m_Answer(path, parsed));
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    public void Dispose()
    {
        m_Listener.Close();
    }
}
