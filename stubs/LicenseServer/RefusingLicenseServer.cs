// Stand-in for the vendor's licence activation server (the token and activation endpoints that
// PerfectIt.Licensing.LicenseActivationService calls). The real server can't be had, so this one
// listens on this machine only and refuses every request: no token, no activation.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LicenseServer
{
    public sealed class RefusingLicenseServer : IDisposable
    {
        public const string RefusedBody = "{\"Status\":\"Refused\"}";

        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;

        /// <summary>
        /// Starts listening on the loopback address; port 0 picks a free one.
        /// </summary>
        public RefusingLicenseServer(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            BaseAddress = $"http://127.0.0.1:{port}";
            _listener.Prefixes.Add(BaseAddress + "/");
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        /// <summary>
        /// The address to give the activation service, e.g. http://127.0.0.1:51234.
        /// </summary>
        public string BaseAddress { get; }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                var body = Encoding.UTF8.GetBytes(RefusedBody);
                context.Response.StatusCode = (int)HttpStatusCode.Forbidden;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
