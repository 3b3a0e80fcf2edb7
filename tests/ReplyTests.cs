/*
 * Builds service replies by hand, parses them with ReturnModel and BooksReturn, and checks the
 * fields they expose: code, msg, result flag, page counts, and the book list or single book. Reply
 * wraps a data object in the envelope of code, msg, result and data, which the book server stub
 * also sends.
 */
using apireturn;
using Xunit;

namespace tests
{
    public class ReplyTests
    {
        /// <summary>
        /// The isbn and imageurl values carry surrounding spaces and image has a path prefix, so
        /// the tests can show that Isbn is trimmed and Image keeps only the file name, while
        /// Imageurl stays as given.
        /// </summary>
        const string Book = "{\"isbn\":\" 9787111 \",\"title\":\"T\",\"image\":\"/book_img/x.jpg\",\"chinatype\":\"c\",\"author\":\"a\",\"publisher\":\"p\",\"pubdate\":\"d\",\"pages\":\"1\",\"price\":\"2\",\"binding\":\"b\",\"series\":\"s\",\"isbn10\":\"i\",\"summary\":\"su\",\"authorIntro\":\"ai\",\"catalog\":\"ca\",\"imageurl\":\" /u.jpg \"}";

        static string Reply(bool result, string data)
        {
            return "{\"code\":200,\"msg\":\"ok\",\"result\":" + (result ? "true" : "false") + ",\"data\":" + data + "}";
        }

        [Fact]
        public void ReturnModelReadsCodeMsgAndCounts()
        {
            // Counts come from the data object, and when data or one of its count fields is
            // missing that count reads 0 while result stays true.
            ReturnModel m = new ReturnModel(Reply(true, "{\"pageNum\":2,\"total\":30,\"pages\":3}"));
            Assert.True(m.result);
            Assert.Equal(200, m.code);
            Assert.Equal("ok", m.msg);
            Assert.Equal(new[] { 2, 30, 3 }, new[] { m.pageNum, m.total, m.pages });

            m = new ReturnModel(Reply(true, "{}"));
            Assert.True(m.result);
            Assert.Equal(new[] { 0, 0, 0 }, new[] { m.pageNum, m.total, m.pages });

            m = new ReturnModel("{\"code\":200,\"msg\":\"ok\",\"result\":true}");
            Assert.True(m.result);
            Assert.Equal(200, m.code);

            m = new ReturnModel(Reply(true, "{\"total\":5}"));
            Assert.True(m.result);
            Assert.Equal(new[] { 0, 5, 0 }, new[] { m.pageNum, m.total, m.pages });
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("{\"code\":")]
        public void ReturnModelFailsOnEmptyOrBadReply(string json)
        {
            // Null, empty or truncated JSON does not throw; the model falls back to result false,
            // code 400 and the fixed failure message.
            ReturnModel m = new ReturnModel(json);
            Assert.False(m.result);
            Assert.Equal(400, m.code);
            Assert.Equal("链接失败", m.msg);
        }

        [Fact]
        public void BooksReturnReadsOneOrManyBooks()
        {
            // With two books, list holds both and books stays null, while the next case shows a
            // single book also exposed through books.
            BooksReturn two = new BooksReturn(Reply(true, "{\"pageNum\":1,\"total\":2,\"pages\":1,\"result\":[" + Book + "," + Book + "]}"));
            Assert.Equal(2, two.list.Count);
            Assert.Null(two.books);

            BooksReturn one = new BooksReturn(Reply(true, "{\"pageNum\":1,\"total\":1,\"pages\":1,\"result\":[" + Book + "]}"));
            Assert.Equal("x.jpg", one.books.Image);
            Assert.Equal("9787111", one.books.Isbn);
            Assert.Equal("ai", one.books.AuthorIntro);
            Assert.Equal(" /u.jpg ", one.books.Imageurl);

            Assert.Equal("T", new BooksReturn(Reply(true, "{\"result\":[" + Book + "]}")).books.Title);
            // A reply with no data object still gives an empty list, not null.
            Assert.Empty(new BooksReturn("{\"code\":200,\"msg\":\"ok\",\"result\":true}").list);
        }

        [Fact]
        public void BooksReturnLeavesListNullOnFailure()
        {
            // A false result flag leaves list null even though a data object is present.
            Assert.Null(new BooksReturn(Reply(false, "{}")).list);
        }
    }
}
