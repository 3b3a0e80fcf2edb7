/*
 * Command-line demo that reads a URL, an ISBN, an image path, a phone number and a millisecond
 * count, in that order, from the arguments. It posts the ISBN as a form field to the URL and
 * prints the parsed reply and each book. It then writes a thumbnail of the image to thumb.png and
 * prints the phone check and the converted time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using apireturn;
using client;
using model;
using TUSHU.until;
using until;

namespace example
{
    /// <summary>
    /// 示例: Example.exe URL ISBN IMAGE PHONE MILLIS
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // Passing false writes UTF-8 without a byte-order mark, so non-ASCII book fields print
            // without a stray mark at the start.
            Console.OutputEncoding = new UTF8Encoding(false);
            string url = args[0];
            string isbn = args[1];

            //按isbn查询图书
            if (!StringUtil.IsNotNull(isbn))
            {
                // A null or whitespace-only ISBN skips only the request; the image, phone and time
                // steps below still run.
                Console.WriteLine("isbn is blank, nothing posted");
            }
            else
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("isbn", isbn);
                BooksReturn ret = new BooksReturn(HttpPostClient.sendPost(url, dic));
                Console.WriteLine("code: " + ret.code + ", msg: " + ret.msg + ", total: " + ret.total);
                // list stays null when the reply's result flag is false, as ReplyTests expects, so
                // the loop needs this guard.
                if (ret.list != null)
                {
                    foreach (Books b in ret.list)
                    {
                        Console.WriteLine(b.Isbn + " | " + b.Title + " | " + b.Author + " | " + b.Publisher + " | " + b.Image);
                    }
                }
            }

            //缩略图
            Image img = Image.FromFile(args[2]);
            // The thumbnail keeps the aspect ratio inside the 100x100 box, so a 400x300 image
            // gives 100x75.
            Image thumb = ImageUtil.resizeImage(img, new Size(100, 100));
            thumb.Save("thumb.png", ImageFormat.Png);
            Console.WriteLine("image: " + img.Width + "x" + img.Height + " -> thumb.png " + thumb.Width + "x" + thumb.Height);

            Console.WriteLine("phone " + args[3] + ": " + StringUtil.checkPhone(args[3]));
            // The fifth argument is milliseconds since the Unix epoch, shown as local time; 1500
            // prints 1.5 seconds after the local epoch.
            Console.WriteLine("time: " + StringUtil.ConvertLongToDateTime(long.Parse(args[4])));
        }
    }
}
