using System.Text;

namespace ZalviRo.Utils
{
    public static class Util
    {
        /// <summary>
        /// The text a Code 128 barcode font prints for code: start B, the characters of code set B,
        /// the modulo-103 checksum and the stop character, each symbol value v written as
        /// (char)(v + 32), or (char)(v + 100) from 95 on, and 0 as (char)194.
        /// </summary>
        public static string getCode128(string code)
        {
            const int startB = 104, stop = 106;
            StringBuilder sb = new StringBuilder();
            sb.Append(symbol(startB));
            int sum = startB;
            for (int i = 0; i < code.Length; i++)
            {
                int v = code[i] - 32;
                sum += v * (i + 1);
                sb.Append(symbol(v));
            }
            sb.Append(symbol(sum % 103));
            sb.Append(symbol(stop));
            return sb.ToString();
        }

        private static char symbol(int v)
        {
            return v == 0 ? (char)194 : v < 95 ? (char)(v + 32) : (char)(v + 100);
        }
    }
}
