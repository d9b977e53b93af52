/*
 * Offers string extensions that parse with TryParse and fall back instead of throwing: 0 for
 * numbers, DateTime.MinValue for dates and false for booleans.
 */
using System;

namespace Fenrotia
{
    /// <summary>
    /// 字符串转换的扩展方法；无法转换时返回该类型的默认值
    /// </summary>
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        public static int ToInt32(this string str)
        {
            int value;
            // A null or non-numeric string such as "12a" gives 0, the same result as "0".
            return int.TryParse(str, out value) ? value : 0;
        }

        public static double ToDouble(this string str)
        {
            double value;
            return double.TryParse(str, out value) ? value : 0;
        }

        public static decimal ToDecimal(this string str)
        {
            decimal value;
            return decimal.TryParse(str, out value) ? value : 0;
        }

        public static bool ToBoolean(this string str)
        {
            bool value;
            // Only "true" or "false", in any letter case, parse; anything else gives false.
            return bool.TryParse(str, out value) && value;
        }

        public static DateTime ToDateTime(this string str)
        {
            DateTime value;
            return DateTime.TryParse(str, out value) ? value : DateTime.MinValue;
        }
    }
}
