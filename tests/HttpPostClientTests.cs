/*
 * Runs HttpPostClient.sendPost against a one-shot HttpListener on a free loopback port. The first
 * test checks how the form body is encoded and that the reply text comes back unchanged. The
 * second checks that a port with nothing listening yields the string "404".
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using client;
using Xunit;

namespace tests
{
    public class HttpPostClientTests
    {
        /// <summary>
        /// Binding to port 0 lets the operating system pick an unused port, and the listener is
        /// stopped at once so the test can reuse that number.
        /// </summary>
        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public async Task SendPostEncodesFormAndReturnsBody()
        {
            string url = "http://127.0.0.1:" + FreePort() + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            string body = null;
            // The server runs on another task because sendPost blocks until the reply arrives, so
            // body is read only after awaiting the task.
            Task server = Task.Run(() =>
            {
                HttpListenerContext ctx = listener.GetContext();
                body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                byte[] reply = Encoding.UTF8.GetBytes("{\"msg\":\"好\"}");
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            });

            string result = HttpPostClient.sendPost(url, new Dictionary<string, string>
                { { "q", "a&b=c" }, { "title", "图书" }, { "none", null } });
            await server;
            listener.Stop();

            // Values are percent-encoded as UTF-8, so the & and = inside a value cannot split
            // fields, and a null value is sent as empty after "=".
            Assert.Equal("q=a%26b%3Dc&title=%E5%9B%BE%E4%B9%A6&none=", body);
            Assert.Equal("{\"msg\":\"好\"}", result);
        }

        [Fact]
        public void SendPostGives404WhenNothingListens()
        {
            string url = "http://127.0.0.1:" + FreePort() + "/";
            Assert.Equal("404", HttpPostClient.sendPost(url, new Dictionary<string, string> { { "isbn", "1" } }));
        }
    }
}
