/*
 * Checks the helpers in ImageUtil and StringUtil: resizing into a box while keeping the aspect
 * ratio, blank-string detection, the eleven-digit phone check, and converting milliseconds to
 * local time.
 */
using System;
using System.Drawing;
using TUSHU.until;
using until;
using Xunit;

namespace tests
{
    public class UtilTests
    {
        [Fact]
        public void ResizeKeepsRatioInsideBox()
        {
            // 400x300 is fitted into 100x100: the longer side becomes 100, a factor of 0.25, so
            // 300 becomes 75; the tall case mirrors it.
            Image wide = ImageUtil.resizeImage(new Bitmap(400, 300), new Size(100, 100));
            Assert.Equal(new Size(100, 75), wide.Size);
            Image tall = ImageUtil.resizeImage(new Bitmap(300, 400), new Size(100, 100));
            Assert.Equal(new Size(75, 100), tall.Size);
        }

        [Fact]
        public void IsNotNullRejectsNullAndBlanks()
        {
            Assert.False(StringUtil.IsNotNull(null));
            // Whitespace-only text counts as empty, while text padded with spaces counts as
            // present.
            Assert.False(StringUtil.IsNotNull(" \t "));
            Assert.True(StringUtil.IsNotNull(" a "));
        }

        [Fact]
        public void CheckPhoneNeedsElevenDigitsAndPrefix()
        {
            // Passes with 11 digits starting with 13; 10 or 12 digits, or a leading 2, fail.
            Assert.True(StringUtil.checkPhone("13912345678"));
            Assert.False(StringUtil.checkPhone("1391234567"));
            Assert.False(StringUtil.checkPhone("130123456789"));
            Assert.False(StringUtil.checkPhone("23912345678"));
        }

        [Fact]
        public void ConvertLongToDateTimeAddsMilliseconds()
        {
            // The epoch is converted to local time first, so the expected value holds in any zone
            // the machine runs in.
            DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime();
            Assert.Equal(epoch.AddSeconds(1.5).Ticks, StringUtil.ConvertLongToDateTime(1500).Ticks);

            // 2017-07-14 02:40 UTC falls in Berlin's summer time, UTC+2, not 1970's UTC+1.
            string tz = Environment.GetEnvironmentVariable("TZ");
            try
            {
                // Setting TZ and clearing the cache makes the process pick up the new zone where
                // TZ is honoured, and the finally block restores both so other tests keep the
                // original zone.
                Environment.SetEnvironmentVariable("TZ", "Europe/Berlin");
                TimeZoneInfo.ClearCachedData();
                Assert.Equal(new DateTime(2017, 7, 14, 4, 40, 0), StringUtil.ConvertLongToDateTime(1500000000000));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", tz);
                TimeZoneInfo.ClearCachedData();
            }
        }
    }
}
