/*
 * Sends form-encoded key/value pairs by HTTP POST and returns the response body as text, with
 * every failure folded into one sentinel string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace client
{
    public class HttpPostClient
    {
        /// <summary>
        /// 发送POST请求
        /// </summary>
        /// <param name="url">请求的url</param>
        /// <param name="dic">需要发送的键值对</param>
        /// <returns></returns>
        public static string sendPost(String url, Dictionary<String, String> dic)
        {
            string result = "";
            try
            {
                StringBuilder builder = new StringBuilder();
                int i = 0;
                foreach (KeyValuePair<string, string> item in dic)
                {
                    // The counter puts & before every pair except the first; keys and values are
                    // percent-encoded and a null value becomes empty, so {a: "x y", b: null}
                    // yields a=x%20y&b=.
                    if (i > 0)
                        builder.Append("&");
                    builder.AppendFormat("{0}={1}", Uri.EscapeDataString(item.Key),
                        item.Value == null ? "" : Uri.EscapeDataString(item.Value));
                    i++;
                }
                byte[] data = Encoding.UTF8.GetBytes(builder.ToString());

                //创建请求
                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                // ContentLength is the UTF-8 byte count, not the character count, and must be set
                // before the request stream is opened.
                req.ContentLength = data.Length;

                //提交请求
                Stream stream = req.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();
                //接收响应
                HttpWebResponse res = req.GetResponse() as HttpWebResponse;
                Stream resstream = res.GetResponseStream();
                using (StreamReader sr = new StreamReader(resstream, Encoding.GetEncoding("utf-8")))
                {
                    result = sr.ReadToEnd();
                }
            }
            catch
            {
                // Any exception, including the WebException that GetResponse throws for an error
                // status, yields the literal string "404" instead of a body.
                result = "404";
            }

            return result;
        }
    }
}
