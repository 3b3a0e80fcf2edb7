/*
 * Holds one book record as string properties plus a numeric id and three plain integer fields.
 * Every string setter except Imageurl trims its input and keeps null as null, so values filled
 * from JSON lose leading and trailing whitespace. The Image getter rewrites its stored path on
 * read by removing a fixed folder prefix. All properties are virtual, so subclasses can override
 * both accessors.
 */
using System;


namespace model
{
    /// <summary>
    /// 图书
    /// </summary>
    public class Books
    {

        /// <summary>
        /// Leaves every string null and every integer zero until values are assigned.
        /// </summary>
        public Books() { }

        private int id;
        private string isbn;
        private string title;
        private string chinatype;
        private string author;
        private string publisher;
        private string pubdate;
        private string image;

        //格式化之后的图片地址
        private string imageurl;

        /// <summary>
        /// Unlike the other string properties, Imageurl stores its value untrimmed.
        /// </summary>
        public virtual string Imageurl
        {
            get { return imageurl; }
            set { imageurl = value; }
        }
        private string binding;
        private string catalog;
        private string pages;
        private string isbn10;
        private string authorIntro;
        private string summary;
        private string series;
        private string price;
        private string salePrice;
        private string count;
        private string version;
        private string format;
        private string src;
        private string type;
        private string tag1;
        private string tag2;
        private string tag3;
        private string rating;



        /// <summary>
        /// Id stores its value unchanged; BooksReturn does not assign it, so parsed books keep 0.
        /// </summary>
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual string Isbn
        {
            get { return isbn; }
            // Trimming happens on assignment, so reading back returns the trimmed text: " 978-7 "
            // is stored as "978-7"; null skips Trim and is stored as null. The other trimming
            // setters follow the same rule.
            set { isbn = value == null ? null : value.Trim(); }
        }

        public virtual string Title
        {
            get { return title; }
            set { title = value == null ? null : value.Trim(); }
        }

        public virtual string Chinatype
        {
            get { return chinatype; }
            set { chinatype = value == null ? null : value.Trim(); }
        }

        public virtual string Author
        {
            get { return author; }
            set { author = value == null ? null : value.Trim(); }
        }

        public virtual string Publisher
        {
            get { return publisher; }
            set { publisher = value == null ? null : value.Trim(); }
        }

        public virtual string Pubdate
        {
            get { return pubdate; }
            set { pubdate = value == null ? null : value.Trim(); }
        }

        public virtual string Image
        {
            get {
                // The length check requires more than the ten characters of "/book_img/" itself,
                // so a bare prefix is returned unchanged.
                if (image != null && image.Length > 10)
                {
                    if (image.StartsWith("/book_img/", StringComparison.Ordinal))
                    {
                        // Replace removes every occurrence, not only the leading one, and writes
                        // back to the field, so the first read changes the stored value:
                        // "/book_img/a.jpg" becomes "a.jpg", and later reads see that.
                        image = image.Replace("/book_img/", "");
                    }
                }
                return image; }
            // Trimming runs before the getter's check, so " /book_img/a.jpg" is trimmed on set and
            // then stripped on read.
            set { image = value == null ? null : value.Trim(); }
        }

        public virtual string Binding
        {
            get { return binding; }
            set { binding = value == null ? null : value.Trim(); }
        }

        public virtual string Catalog
        {
            get { return catalog; }
            set { catalog = value == null ? null : value.Trim(); }
        }

        public virtual string Pages
        {
            get { return pages; }
            set { pages = value == null ? null : value.Trim(); }
        }

        public virtual string Isbn10
        {
            get { return isbn10; }
            set { isbn10 = value == null ? null : value.Trim(); }
        }

        public virtual string AuthorIntro
        {
            get { return authorIntro; }
            set { authorIntro = value == null ? null : value.Trim(); }
        }

        public virtual string Summary
        {
            get { return summary; }
            set { summary = value == null ? null : value.Trim(); }
        }

        public virtual string Series
        {
            get { return series; }
            set { series = value == null ? null : value.Trim(); }
        }

        public virtual string Price
        {
            get { return price; }
            set { price = value == null ? null : value.Trim(); }
        }

        public virtual string SalePrice
        {
            get { return salePrice; }
            set { salePrice = value == null ? null : value.Trim(); }
        }

        public virtual string Count
        {
            get { return count; }
            set { count = value == null ? null : value.Trim(); }
        }

        public virtual string Version
        {
            get { return version; }
            set { version = value == null ? null : value.Trim(); }
        }

        public virtual string Format
        {
            get { return format; }
            set { format = value == null ? null : value.Trim(); }
        }

        public virtual string Src
        {
            get { return src; }
            set { src = value == null ? null : value.Trim(); }
        }

        public virtual string Type
        {
            get { return type; }
            set { type = value == null ? null : value.Trim(); }
        }

        public virtual string Tag1
        {
            get { return tag1; }
            set { tag1 = value == null ? null : value.Trim(); }
        }

        public virtual string Tag2
        {
            get { return tag2; }
            set { tag2 = value == null ? null : value.Trim(); }
        }

        public virtual string Tag3
        {
            get { return tag3; }
            set { tag3 = value == null ? null : value.Trim(); }
        }

        public virtual string Rating
        {
            get { return rating; }
            set { rating = value == null ? null : value.Trim(); }
        }

        /// <summary>
        /// stock, libbusid and bookshelfid are public fields rather than properties, so they take
        /// values as given, with no trimming or checks.
        /// </summary>
        public int stock;

        
        public int libbusid;

        public int bookshelfid;
    }
}
