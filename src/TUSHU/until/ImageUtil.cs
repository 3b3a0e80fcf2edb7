/*
 * Scales an image to fit inside a target size while keeping its aspect ratio, drawing it with
 * bicubic interpolation onto a new bitmap that the caller receives and owns; the source image is
 * only read.
 */
using System.Drawing;
namespace TUSHU.until
{
    public class ImageUtil
    {
        public static Image resizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;
            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;
            nPercentW = ((float)size.Width / sourceWidth);
            nPercentH = ((float)size.Height / sourceHeight);
            // The smaller ratio wins so both sides fit: 400x200 into 100x100 gives 0.25 and 0.5,
            // so 0.25 yields 100x50; a target larger than the source enlarges the image, and the
            // int casts truncate any fraction.
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);
            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();
            return b;
        }
    }
}
