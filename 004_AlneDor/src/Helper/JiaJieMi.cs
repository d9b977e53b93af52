/*
 * Provides a reversible character-shift encoding for strings and an MD5-based signature check.
 * EncodeStr pads the input to a multiple of four chars, ending with a digit that gives the pad
 * length. It then writes each four-char block back to front with each char code lowered by 9, and
 * DecodeStr undoes these steps. GetSign hashes four labelled credential values. IFHeFa decodes an
 * encoded signature and encoded credentials, then compares the decoded signature with one
 * recomputed from the decoded credentials.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

namespace AlneDor.Helper
{
    public static class JiaJieMi
    {
        /// <summary>
        /// Expects EncodeStr output: a length that is a multiple of four and a pad digit as the
        /// last decoded char. Otherwise Substring throws ArgumentOutOfRangeException or int.Parse
        /// throws FormatException.
        /// </summary>
        public static string DecodeStr(string lpszSrc)
        {
            string szDecode = "";
            int i, j;

            string szSrc = lpszSrc;
            int len = szSrc.Length;
            for (i = 0; i < len; i += 4)
            {
                char[] ch1 = szSrc.Substring(i, 4).ToCharArray();
                for (j = 3; j >= 0; j--)
                {
                    char ch = (char)(ch1[j] + 9);
                    szDecode += ch.ToString();
                }
            }
            // The last decoded char is the pad count k (1 to 4) written by EncodeStr. Removing k
            // chars from the end drops the pad letters and the digit; for example, 8 chars with k
            // = 3 keep the first 5.
            j = int.Parse(szDecode.Substring(szDecode.Length - 1, 1));
            if (j > 0)
            {
                szDecode = szDecode.Remove(len - j, j);
            }
            return szDecode;
        }
        public static string EncodeStr(this string lpszSrc)
        {
            string szEncode = "";
            int i, j, k;
            string szTmp;

            string szSrc = lpszSrc;

            int len = szSrc.Length;

            // k is always 1 to 4: a length of 5 gives k = 3, and a length of 8 gives k = 4, which
            // adds a whole extra block.
            k = 4 - (len % 4);

            // Appends k-1 pad chars and then the digit k. For k = 3 these are (char)119 'w',
            // (char)116 't' and '3', so 5 + 3 = 8 chars are encoded.
            for (i = 0; i < k - 1; i++)
            {
                char ch = (char)(122 - k - i * 3);
                szSrc += ch.ToString();
            }

            szTmp = k.ToString();
            szSrc += szTmp;
            for (i = 0; i < (len + k); i += 4)
            {
                szTmp = szSrc.Substring(i, 4);
                char[] ch1 = szTmp.ToCharArray();
                for (j = 3; j >= 0; j--)
                {
                    // Each block is emitted back to front, with every char code lowered by 9;
                    // DecodeStr raises it by 9 again.
                    char ch = (char)(ch1[j] - 9);
                    szEncode += ch.ToString();
                }
            }
            return szEncode;
        }
        public static String GetMd5Str(String ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Takes 8 hash bytes starting at index 4 and strips the dashes, giving 16 uppercase
            // hex chars. Because of Encoding.Default, the bytes hashed depend on the runtime's
            // default encoding.
            string t2 = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(ConvertString)), 4, 8);
            t2 = t2.Replace("-", "");
            return t2;
        }

        public static string GetSign(string strUserLogin, string strPassword, string strClientVer, string strMac)
        {
            // Labels are placed between the values so that the boundaries count: login "ab" with
            // password "c" hashes differently from login "a" with password "bc".
            return GetMd5Str("strUserLogin" + strUserLogin + "strPassword" + strPassword + "strClientVer" + strClientVer + "strMac" + strMac).ToUpper();
        }

        public static string IFHeFa(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac)
        {
            string DstrUserLogin = DecodeStr(strUserLogin);
            string DstrSign = DecodeStr(strSign);
            string DstrPassword = DecodeStr(strPassword);
            string DstrClientVer = DecodeStr(strClientVer);
            string DstrMac = DecodeStr(strMac);
            // All five inputs must be EncodeStr output, because DecodeStr throws on anything else
            // before any comparison happens.
            string newSign = GetSign(DstrUserLogin, DstrPassword, DstrClientVer, DstrMac).ToUpper();

            if (DstrSign == newSign)
                return "合法";
            else
                return "不合法";
        }
    }
}
