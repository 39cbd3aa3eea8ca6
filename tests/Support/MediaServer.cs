using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace WELRIREX.Crew.Tests.Support
{
    /// <summary>
    /// Stands in for the IIS Smooth Streaming server: serves the files of a folder over HTTP on a
    /// free port, for any host name, so that it also answers as a proxy, and keeps every request
    /// it took.
    /// </summary>
    sealed class MediaServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string root;

        public int Port { get; private set; }
        public ConcurrentQueue<HttpListenerRequest> Requests { get; private set; }

        public MediaServer(string root)
        {
            this.root = root;
            Requests = new ConcurrentQueue<HttpListenerRequest>();
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            listener.Prefixes.Add("http://*:" + Port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url(string path)
        {
            return "http://127.0.0.1:" + Port + "/" + path;
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                Requests.Enqueue(context.Request);
                string file = Path.Combine(root, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/'));
                if (File.Exists(file))
                {
                    byte[] body = File.ReadAllBytes(file);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
