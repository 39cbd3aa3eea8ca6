/*
 * Holds the eleven fields of a 40-byte Windows BITMAPINFOHEADER and converts them to and from that
 * byte layout. One constructor parses a raw block field by field at fixed offsets, and the other
 * takes each value directly. GetBytes writes the same offsets back, so bytes that are parsed and
 * then written come out unchanged. Byte order follows BitConverter, which matches the structure's
 * little-endian layout on little-endian hosts.
 */
using System;

namespace WELRIREX.Crew.Windows.Media
{
    public class BITMAPINFOHEADER
    {
        private uint _biSize;
        private int _biWidth;
        /// <summary>
        /// Height is signed because Windows uses a negative height for a top-down bitmap; the class
        /// keeps the sign as given.
        /// </summary>
        private int _biHeight;
        private ushort _biPlanes;
        private ushort _biBitCount;
        private uint _biCompression;
        private uint _biSizeImage;
        private int _biXPelsPerMeter;
        private int _biYPelsPerMeter;
        private uint _biClrUsed;
        private uint _biClrImportant;

        public uint biSize { get => _biSize; set => _biSize = value; }
        public int biWidth { get => _biWidth; set => _biWidth = value; }
        public int biHeight { get => _biHeight; set => _biHeight = value; }
        public ushort biPlanes { get => _biPlanes; set => _biPlanes = value; }
        public ushort biBitCount { get => _biBitCount; set => _biBitCount = value; }
        public uint biCompression { get => _biCompression; set => _biCompression = value; }
        public uint biSizeImage { get => _biSizeImage; set => _biSizeImage = value; }
        public int biXPelsPerMeter { get => _biXPelsPerMeter; set => _biXPelsPerMeter = value; }
        public int biYPelsPerMeter { get => _biYPelsPerMeter; set => _biYPelsPerMeter = value; }
        public uint biClrUsed { get => _biClrUsed; set => _biClrUsed = value; }
        public uint biClrImportant { get => _biClrImportant; set => _biClrImportant = value; }

        public BITMAPINFOHEADER(byte[] data)
        {
            // The input must be exactly 40 bytes, so a longer block with trailing data is rejected
            // rather than cut short.
            if (data.Length != 40)
                throw new Exception("Invalid BITMAPINFOHEADER data!");

            // biSize is read as stored and is not checked against 40.
            biSize = BitConverter.ToUInt32(data, 0);
            biWidth = BitConverter.ToInt32(data, 4);
            biHeight = BitConverter.ToInt32(data, 8);
            // biPlanes and biBitCount are 16-bit, so each takes two bytes and the offsets after
            // them still add up to 40.
            biPlanes = BitConverter.ToUInt16(data, 12);
            biBitCount = BitConverter.ToUInt16(data, 14);
            biCompression = BitConverter.ToUInt32(data, 16);
            biSizeImage = BitConverter.ToUInt32(data, 20);
            biXPelsPerMeter = BitConverter.ToInt32(data, 24);
            biYPelsPerMeter = BitConverter.ToInt32(data, 28);
            biClrUsed = BitConverter.ToUInt32(data, 32);
            biClrImportant = BitConverter.ToUInt32(data, 36);
        }

        /// <summary>
        /// The values are stored without checks, so GetBytes writes whatever biSize and the other
        /// fields hold, even if they disagree.
        /// </summary>
        public BITMAPINFOHEADER(uint biSize, int biWidth, int biHeight, ushort biPlanes, ushort biBitCount, uint biCompression, uint biSizeImage, int biXPelsPerMeter, int biYPelsPerMeter, uint biClrUsed, uint biClrImportant)
        {
            this.biSize = biSize;
            this.biWidth = biWidth;
            this.biHeight = biHeight;
            this.biPlanes = biPlanes;
            this.biBitCount = biBitCount;
            this.biCompression = biCompression;
            this.biSizeImage = biSizeImage;
            this.biXPelsPerMeter = biXPelsPerMeter;
            this.biYPelsPerMeter = biYPelsPerMeter;
            this.biClrUsed = biClrUsed;
            this.biClrImportant = biClrImportant;
        }

        public byte[] GetBytes()
        {
            // Each field lands at the offset it was read from; the eleven copies cover all 40
            // bytes with no gaps.
            byte[] data = new byte[40];

            Buffer.BlockCopy(BitConverter.GetBytes(biSize), 0, data, 0, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(biWidth), 0, data, 4, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(biHeight), 0, data, 8, 4);
            // Only two bytes are copied here because BitConverter returns two for a ushort.
            Buffer.BlockCopy(BitConverter.GetBytes(biPlanes), 0, data, 12, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(biBitCount), 0, data, 14, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(biCompression), 0, data, 16, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(biSizeImage), 0, data, 20, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(biXPelsPerMeter), 0, data, 24, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(biYPelsPerMeter), 0, data, 28, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(biClrUsed), 0, data, 32, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(biClrImportant), 0, data, 36, 4);

            return data;
        }
    }
}
