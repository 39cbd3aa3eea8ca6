/*
 * Wraps a single-precision float and writes its four IEEE 754 bytes in big-endian order.
 */
using System;
using System.Linq;
using System.Text;

namespace WELRIREX.Crew.MKV
{
    public class flt
    {
        public const float MinValue = Single.MinValue;
        public const float MaxValue = Single.MaxValue;
        private float _value;

        public float Value { get => _value; set => _value = value; }

        public flt(float value)
        {
            Value = value;
        }

        public byte[] GetBytes()
        {
            byte[] bytes = BitConverter.GetBytes(Value);
            // BitConverter uses machine byte order, so reversing gives big-endian output on a
            // little-endian host.
            Array.Reverse(bytes);

            return bytes;
        }
    }
}
