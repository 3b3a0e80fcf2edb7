/*
 * Turns a JSON reply into book objects: the base constructor receives the raw string first, then
 * the second constructor reads result and obj to copy each element of data.result into a Books
 * instance, exposing a lone match separately through books.
 */
using model;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace apireturn
{
    /// <summary>
    /// 图书返回类
    /// </summary>
    public class BooksReturn : ReturnModel
    {
        /// <summary>
        /// Stays null when result is false; otherwise holds one entry per array element, in array
        /// order.
        /// </summary>
        public IList<Books> list;

        /// <summary>
        /// Set only when the list has exactly one entry; zero or several books leave it null.
        /// </summary>
        public Books books;
        public BooksReturn(bool result, string msg, int code) 
            : base(result,msg,code)
        {
            
        }
        
        /// <summary>
        /// The list is built only when the base parse reports success, from data.result, an array of
        /// book objects; with no data.result the list is empty.
        /// </summary>
        public BooksReturn(string jsonstr)
            :base(jsonstr)
        {
            if (result)
            {
                // The token is serialised and parsed again, so data.result must be a JSON array; a
                // missing token becomes an empty array and so an empty list.
                JArray jar = JArray.Parse((obj.SelectToken("data.result") ?? new JArray()).ToString());

                list = new List<Books>();
                for (int i = 0; i < jar.Count; i++)
                {
                    JObject jb = (JObject)jar[i];
                    Books b = new Books();
                    // Each element must be an object carrying every key read below; the values
                    // pass through the Books setters, which trim them.
                    b.Isbn = jb["isbn"].ToString();
                    b.Title = jb["title"].ToString();
                    b.Image = jb["image"].ToString();
                    b.Chinatype = jb["chinatype"].ToString();

                    b.Author = jb["author"].ToString();
                    b.Publisher = jb["publisher"].ToString();
                    b.Pubdate = jb["pubdate"].ToString();
                    b.Pages = jb["pages"].ToString();

                    b.Price = jb["price"].ToString();
                    b.Binding = jb["binding"].ToString();

                    b.Series = jb["series"].ToString();
                    b.Isbn10 = jb["isbn10"].ToString();

                    b.Summary = jb["summary"].ToString();
                    b.AuthorIntro = jb["authorIntro"].ToString();

                    //图书目录
                    b.Catalog = jb["catalog"].ToString();

                    //赋值格式化之后图片格式
                    b.Imageurl = jb["imageurl"].ToString();
                    list.Add(b);
                }

                if (list != null && list.Count == 1)
                {
                    books = list[0];
                }
            }
           
            
        }
    }
}
