using System;
using System.Net.Sockets;
using System.Text;

/// <summary>
/// SDK工具类
/// </summary>
internal class SDKUtils
{
    /// <summary>
    /// 把unicode的字符串转化成utf-8
    /// </summary>
    /// <param name="unicodeString">原始字符串</param>
    /// <returns>utf-8字符串</returns>
    public static string GetUtf8String(string unicodeString)
    {
        // Null and empty input both give string.Empty, so callers never get null back.
        if (unicodeString == string.Empty || unicodeString == null)
        {
            return string.Empty;
        }
        var utf8 = new UTF8Encoding();
        // Encoding and decoding with the same UTF8Encoding gives back the same text for
        // well-formed input.
        var encodedBytes = utf8.GetBytes(unicodeString);
        var returnValue = utf8.GetString(encodedBytes);
        return returnValue;
    }

    /// <summary>
    /// 转变成32进制数字
    /// </summary>
    public static string Convert10To32(long n)
    {
        // Digits come out least significant first. For 42: 42&31=10 gives "A", then 42>>5=1 gives
        // "1", so the result is "A1". Zero gives "0".
        var mod = (int)n & 31;
        var s = ConvertToAsc(mod);
        n >>= 5;
        while (n > 0)
        {
            mod = (int)n & 31;
            s += ConvertToAsc(mod);
            n >>= 5;
        }
        return s;
    }

    /// <summary>
    /// 获取32进制数字对应ASCII码的大写字母
    /// </summary>
    private static string ConvertToAsc(int digit)
    {
        if (digit > 9 && digit <= 255)
        {
            // Adding 55 maps 10 to ASCII 65 'A' and 31 to 86 'V'; digits 0 to 9 skip this branch
            // and return their decimal text.
            digit = digit + 55;
            var b = new byte[1];
            b[0] = (byte)digit;
            var s = Convert.ToString(System.Text.Encoding.ASCII.GetString(b));
            return s;
        }
        return digit.ToString();
    }
}
