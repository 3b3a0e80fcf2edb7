// Stand-in for the book service, for trying the library here: not the real service.
// It answers every form POST with the books from books.json whose fields equal each posted
// field that names one of them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace stubs
{
    class Program
    {
        static readonly string[] keys = { "isbn", "title", "image", "chinatype", "author", "publisher", "pubdate", "pages",
            "price", "binding", "series", "isbn10", "summary", "authorIntro", "catalog", "imageurl" };

        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8080";
            JArray books = JArray.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "books.json")));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("book service stand-in on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string form = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                IEnumerable<JToken> matches = books.Children();
                foreach (string pair in form.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = pair.Split(new[] { '=' }, 2);
                    string key = Uri.UnescapeDataString(kv[0].Replace('+', ' '));
                    string value = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
                    if (keys.Contains(key))
                    {
                        matches = matches.Where(b => value.Equals(b[key].ToString()));
                    }
                }
                JArray found = new JArray(matches);
                JObject data = new JObject(new JProperty("pageNum", 1), new JProperty("total", found.Count),
                    new JProperty("pages", 1), new JProperty("result", found));
                JObject reply = new JObject(new JProperty("code", 200), new JProperty("msg", "ok"),
                    new JProperty("result", true), new JProperty("data", data));
                byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString());
                ctx.Response.ContentType = "application/json;charset=UTF-8";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }
    }
}
