/*
 * Builds an 8-char ID from a fresh GUID. For each i from 0 to 7, it adds bytes i and 8+i, takes
 * the sum modulo 35, and uses the result as an index into the digit-and-letter string.
 */
using System;

namespace AlneDor.Helper
{
    public class PrimaryKey
    {
        public static int rep = 0;
        public static int rep1 = 0;

        public static string GenerateID()
        {
            string result = string.Empty;
            string _baseString = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            char[] buffer = new char[8];
            Guid g = Guid.NewGuid();
            byte[] gba = g.ToByteArray();

            for (int i = 0; i < 8; i++)
            {
                // For example, bytes 200 and 100 sum to 300, and 300 % 35 is 20, which picks 'K'.
                buffer[i] = _baseString[(gba[i] + gba[8 + i]) % 35];
            }
            foreach (char buf in buffer)
            {
                result += buf.ToString();
            }
            return result;
        }
    }
}
