/*
 * Holds an element data size no larger than 2^56 - 2 and writes it as an EBML length-prefixed
 * integer, either in the fewest bytes or always in eight.
 */
using System;
using System.Linq;
using System.Text;

namespace WELRIREX.Crew.MKV
{
    public class datasize
    {
        public const ulong MinValue = 0;
        public const ulong MaxValue = 72057594037927934;
        private ulong value;

        public ulong Value { get => value; set
            {
                if (value > MaxValue) throw new Exception(string.Format("Data size '{0}' is greater than its max value!", value));
                this.value = value; 
            } }

        public datasize(ulong value)
        {
            Value = value;
        }

        public byte[] GetBytes()
        {
            byte[] bytes = BitConverter.GetBytes(Value);
            Array.Reverse(bytes);

            byte size = 1;
            while (Value > (Math.Pow(2, 7 * size) - 2)) size++;

            byte[] outBytes = new byte[size];
            Buffer.BlockCopy(bytes, 8 - size, outBytes, 0, size);
            outBytes[0] += (byte)Math.Pow(2, 8 - outBytes.Length);

            return outBytes;
        }

        public byte[] GetUInt64()
        {
            if (Value > MaxValue) throw new Exception(string.Format("Data size '{0}' is greater than its max value!", Value));
            byte[] bytes = BitConverter.GetBytes(Value);
            Array.Reverse(bytes);

            // Under MaxValue the top byte is always zero, so setting it to 0x01 marks an
            // eight-byte width without losing data.
            bytes[0] = 0x1;

            return bytes;
        }
    }
}
