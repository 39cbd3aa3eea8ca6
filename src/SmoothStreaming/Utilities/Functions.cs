/*
 * Static helpers: one maps a Smooth Streaming AudioTag to a codec name, and the other joins two
 * byte arrays.
 */
using System;

namespace WELRIREX.Crew.SmoothStreaming.Utilities
{
    class Functions
    {
        public static string GetCodecNameForAudioTag(ushort audioTag)
        {
            switch (audioTag)
            {
                case 0x000001: return "LPCM";
                case 0x000055: return "MP3";
                case 0x0000FF: return "AAC";
                case 0x000161: return "WMA2";
                case 0x000162: return "WMAP";
                case 0x001601: return "AAC";
                case 0x00FFFE: return "Vendor-extensible format";
            }

            // Any tag not listed, including 0, throws instead of returning a name.
            throw new SmoothStreamingException("Unsupported AudioTag '" + audioTag + "'!");
        }

        public static byte[] CombineBytes(byte[] a, byte[] b)
        {
            // The result is a new array holding a's bytes and then b's; {1,2} and {3} give
            // {1,2,3}.
            byte[] c = new byte[a.Length + b.Length];

            Buffer.BlockCopy(a, 0, c, 0, a.Length);
            Buffer.BlockCopy(b, 0, c, a.Length, b.Length);

            return c;
        }
    }
}
