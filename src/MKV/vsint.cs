/*
 * Writes a signed integer in the fewest big-endian two's-complement bytes that still keep its
 * sign.
 */
using System;
using System.Linq;
using System.Text;

namespace WELRIREX.Crew.MKV
{
    public class vsint
    {
        public const long MinValue = Int64.MinValue;
        public const long MaxValue = Int64.MaxValue;
        private long _value;

        public long Value { get => _value; set => _value = value; }

        public vsint(long value)
        {
            Value = value;
        }

        public byte[] GetBytes()
        {
            byte[] bytes = BitConverter.GetBytes(Value);
            Array.Reverse(bytes);

            bool isNegative = (bytes[0] & 0x80) != 0;
            byte index = 0;

            // A leading 0xFF is dropped only when the next byte's top bit is set, so the sign
            // survives; -1 becomes 0xFF, while -129 stays 0xFF 0x7F.
            if (isNegative)
                while (bytes[index] == 0xFF && index + 1 < bytes.Length && (bytes[index + 1] & 0x80) != 0) index++;

            else
                while (bytes[index] == 0 && index + 1 < bytes.Length && (bytes[index + 1] & 0x80) == 0) index++;

            byte[] outBytes = new byte[bytes.Length - index];
            for (int i = 0; i < outBytes.Length; i++) outBytes[i] = bytes[index + i];

            return outBytes;
        }
    }
}
