/*
 * Provides static string helpers: a blank check, an eleven-character mobile number check built
 * from three regular expressions, and a conversion from epoch milliseconds to a local DateTime.
 */
namespace until
{
    /// <summary>
    /// 对字符串的一些操作
    /// </summary>
    public class StringUtil
    {

        public static bool IsNotNull(string str)
        {
            if (str == null)
            {
                return false;
            }
            // Whitespace-only input counts as empty, so null, "" and "   " all return false.
            if ("".Equals(str.Trim()))
            {
                return false;
            }

            return true;
        }

        /**
         * 验证手机号
         * @param phone
         * @return
         */
        public static bool checkPhone(string phone)
        {
            // Only exactly eleven characters go on to the patterns; the patterns are alternatives,
            // so a match against any one accepts: "13912345678" matches the first through 1, 3, 9
            // and eight more digits.
            if (phone.Length < 11 || phone.Length > 11)
            {
                return false;
            }
            else
            {
                string one = "^1[3578][01379]\\d{8}$";
                System.Text.RegularExpressions.Regex regexone = new System.Text.RegularExpressions.Regex(one);
                string two = "^1[34578][01256]\\d{8}";
                System.Text.RegularExpressions.Regex regextwo = new System.Text.RegularExpressions.Regex(two);

                string thr = "^(1[012345678]\\d{8}|1[345678][012356789]\\d{8})$";
                System.Text.RegularExpressions.Regex regexthr = new System.Text.RegularExpressions.Regex(thr);
                if (regexone.IsMatch(phone) || regextwo.IsMatch(phone) || regexthr.IsMatch(phone))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        //long类型转换为DateTime
        public static System.DateTime ConvertLongToDateTime(long d)
        {
            // d is milliseconds since the Unix epoch. The sum is taken in UTC and then moved to local
            // time, so the zone's offset on that date applies.
            System.DateTime time = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
            // Appending four zeros multiplies by 10,000, turning milliseconds into 100-nanosecond
            // ticks: 1000 becomes 10000000 ticks, one second; a value above long.MaxValue / 10000
            // makes long.Parse throw OverflowException.
            long lTime = long.Parse(d + "0000");
            System.TimeSpan toNow = new System.TimeSpan(lTime);
            System.DateTime targetDt = time.Add(toNow).ToLocalTime();
            return targetDt;
        }  

    }
}
