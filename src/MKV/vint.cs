/*
 * Writes an unsigned integer as big-endian bytes with the leading zero bytes removed, giving its
 * shortest unsigned form.
 */
using System;
using System.Linq;
using System.Text;

namespace WELRIREX.Crew.MKV
{
    public class vint
    {
        public const ulong MinValue = 0;
        public const ulong MaxValue = UInt64.MaxValue;
        private ulong _value;

        public ulong Value { get => _value; set => _value = value; }

        public vint(ulong value)
        {
            Value = value;
        }

        public byte[] GetBytes()
        {
            byte[] bytes = BitConverter.GetBytes(Value);
            Array.Reverse(bytes);

            byte index = 0;
            while (bytes[index] == 0 && index + 1 < bytes.Length) index++;

            byte[] outBytes = new byte[bytes.Length - index];
            for (int i = 0; i < outBytes.Length; i++) outBytes[i] = bytes[index + i];

            return outBytes;
        }
    }
}
