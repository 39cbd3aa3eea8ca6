/*
 * Byte-array helpers that join two arrays and convert between bytes and uppercase hex text.
 */
using System;
using System.Globalization;

namespace WELRIREX.Crew
{
    public class Utils
    {
        /// <summary>
        /// Returns a new array holding a followed by b; neither input is changed.
        /// </summary>
        public static byte[] CombineBytes(byte[] a, byte[] b)
        {
            byte[] result = new byte[a.Length + b.Length];
            Buffer.BlockCopy(a, 0, result, 0, a.Length);
            Buffer.BlockCopy(b, 0, result, a.Length, b.Length);
            return result;
        }
        /// <summary>
        /// BitConverter gives uppercase pairs such as "0A-FF"; removing the dashes leaves "0AFF".
        /// </summary>
        public static string HexEncodeString(byte[] input)
        {
            return BitConverter.ToString(input).Replace("-", "");
        }
        /// <summary>
        /// Returns null rather than throwing for null, empty, odd-length or non-hex input; "0aFF"
        /// decodes to 0x0A, 0xFF.
        /// </summary>
        public static byte[] HexDecodeString(string hexEncodedData)
        {
            if (string.IsNullOrEmpty(hexEncodedData))
                return null;
            if ((hexEncodedData.Length % 2) != 0)
                return null;
            int numBytes = hexEncodedData.Length / 2;
            byte[] bytes = new byte[numBytes];
            for (int x = 0; x < numBytes; ++x)
            {
                if (!byte.TryParse(hexEncodedData.Substring(x * 2, 2),
                        NumberStyles.HexNumber, CultureInfo.InvariantCulture,
                        out bytes[x]))
                {
                    return null;
                }
            }
            return bytes;
        }
    }
}
