/*
 * An HTTP server on the loopback address for a single test, listening on a port it finds free. A
 * background task takes requests one at a time, records path, SOAPAction header and body in order,
 * and replies with the status and text the handler returns for the body. Dispose stops the
 * listener, which ends the loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace BrireDex.Tests.Business
{
    /// <summary>
    /// An HTTP server on 127.0.0.1 for one test: it keeps each request and answers it with what the handler gives.
    /// </summary>
    sealed class LoopbackServer : IDisposable
    {
        readonly HttpListener m_listener = new HttpListener();
        readonly Task m_loop;

        public LoopbackServer(Func<string, (int Status, string Body)> handler)
        {
            // Binding to port 0 lets the system pick a free port, which is read back and then
            // released for HttpListener.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            Url = "http://127.0.0.1:" + port + "/";
            m_listener.Prefixes.Add(Url);
            m_listener.Start();
            // The loop runs on a pool thread, so the constructor returns as soon as the listener
            // is started.
            m_loop = Task.Run(() => Serve(handler));
        }

        public string Url { get; }

        /// <summary>
        /// Path, SOAPAction header and body of each request, in order.
        /// </summary>
        public List<(string Path, string SoapAction, string Body)> Requests { get; } = new List<(string, string, string)>();

        void Serve(Func<string, (int Status, string Body)> handler)
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // GetContext blocks until a request arrives, or throws once Stop is called.
                    context = m_listener.GetContext();
                }
                catch (Exception) when (!m_listener.IsListening)
                {
                    // The exception ends the loop only when it comes from stopping; any other
                    // exception ends the task as faulted.
                    return;
                }

                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                // Adds are locked on the list because the loop thread writes while the test thread
                // may be reading.
                lock (Requests)
                {
                    Requests.Add((context.Request.Url.AbsolutePath, context.Request.Headers["SOAPAction"], body));
                }

                (int status, string reply) = handler(body);
                // ContentLength64 must be the UTF-8 byte count, which differs from the character
                // count for non-ASCII replies.
                byte[] data = Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            m_listener.Stop();
            m_listener.Close();
            // The wait is capped at five seconds, so a loop stuck in a handler cannot block
            // Dispose forever.
            m_loop.Wait(TimeSpan.FromSeconds(5));
        }
    }
}
