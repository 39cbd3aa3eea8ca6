/*
 * Parses an MKV file into the few values the tests check, walking EBML elements held in byte
 * arrays. Elements splits a byte array into ID and content pairs. Children and Child keep the
 * pairs whose ID bytes match Functions.GetBytesForID. Each lookup scans only one level, so the
 * constructor descends from Segment to Info, Tracks and Cluster by passing each parent's content
 * to the next call. UInt and Float decode the big-endian values found there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WELRIREX.Crew.MKV;
using WELRIREX.Crew.MKV.Utilities;

namespace WELRIREX.Crew.Tests.Support
{
    /// <summary>
    /// Reads back what the tests check of an MKV file, by the element IDs of the project's own
    /// table: the segment's date and duration, and each track with its blocks.
    /// </summary>
    class MkvReader
    {
        /// <summary>
        /// Fields that do not apply to a track's kind stay 0. For example, an audio track has a
        /// Width of 0.
        /// </summary>
        public class Track
        {
            public string CodecID;
            public byte[] CodecPrivate;
            public ulong Width, Height, Channels;
            public float SamplingFrequency;
            public List<byte[]> Blocks = new List<byte[]>();
        }

        public DateTime Date { get; private set; }
        public float Duration { get; private set; }
        public List<Track> Tracks { get; private set; }

        public MkvReader(string path)
        {
            // Child filters by ID, so the EBML header element that comes before the segment is
            // passed over.
            byte[] segment = Child(File.ReadAllBytes(path), ID.Segment);
            byte[] info = Child(segment, ID.Info);
            // DateUTC counts nanoseconds from 2001-01-01, and dividing by 100 gives .NET ticks.
            // For example, 1,000,000,000 ns gives 10,000,000 ticks, which is one second.
            Date = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddTicks((long)UInt(Child(info, ID.DateUTC)) / 100);
            Duration = Float(Child(info, ID.Duration));

            Tracks = new List<Track>();
            foreach (byte[] entry in Children(Child(segment, ID.Tracks), ID.TrackEntry))
            {
                // Child returns null when the entry has no Video or Audio element, and the checks
                // below then leave those fields at 0.
                byte[] video = Child(entry, ID.Video), audio = Child(entry, ID.Audio);
                Tracks.Add(new Track
                {
                    CodecID = Encoding.ASCII.GetString(Child(entry, ID.CodecID)),
                    CodecPrivate = Child(entry, ID.CodecPrivate),
                    Width = video == null ? 0 : UInt(Child(video, ID.PixelWidth)),
                    Height = video == null ? 0 : UInt(Child(video, ID.PixelHeight)),
                    SamplingFrequency = audio == null ? 0 : Float(Child(audio, ID.SamplingFrequency)),
                    Channels = audio == null ? 0 : UInt(Child(audio, ID.Channels)),
                });
            }
            // A block starts with its track number (0x81 for track 1), a 16-bit time and flags.
            foreach (byte[] cluster in Children(segment, ID.Cluster))
                foreach (byte[] block in Children(cluster, ID.SimpleBlock))
                    Tracks[(block[0] & 0x7F) - 1].Blocks.Add(block.Skip(4).ToArray());
        }

        /// <summary>
        /// Each element is an ID, a size and then the content. The ID keeps its marker bits, so it
        /// can be compared byte for byte. The size is a variable-length integer with its marker bit
        /// masked off. For example, 0x85 is one byte long, and 0x85 &amp; 0x7F gives 5. The bytes
        /// 0x40 0x02 are two bytes long: 0x40 &amp; 0x3F gives 0, and shifting that and adding 0x02
        /// gives 2.
        /// </summary>
        private static IEnumerable<KeyValuePair<byte[], byte[]>> Elements(byte[] data)
        {
            for (int i = 0; i < data.Length;)
            {
                int idLength = Length(data[i]);
                byte[] id = new byte[idLength];
                Array.Copy(data, i, id, 0, idLength);
                i += idLength;
                int sizeLength = Length(data[i]);
                long size = data[i] & (0xFF >> sizeLength);
                for (int k = 1; k < sizeLength; k++) size = size << 8 | data[i + k];
                i += sizeLength;
                // Array.Copy throws if the stated size runs past the end of data.
                byte[] content = new byte[size];
                Array.Copy(data, i, content, 0, size);
                i += (int)size;
                yield return new KeyValuePair<byte[], byte[]>(id, content);
            }
        }

        /// <summary>
        /// Counts how many leading bits come before the first set bit. For example, 0x1A (0001
        /// 1010) gives a length of 4.
        /// </summary>
        private static int Length(byte first)
        {
            int length = 1;
            while ((first & (0x100 >> length)) == 0) length++;
            return length;
        }

        private static IEnumerable<byte[]> Children(byte[] data, ID id)
        {
            // The filter is lazy, so each call parses data again.
            return Elements(data).Where(element => element.Key.SequenceEqual(Functions.GetBytesForID(id))).Select(element => element.Value);
        }

        private static byte[] Child(byte[] data, ID id)
        {
            // Returns null when no child has the ID.
            return Children(data, id).FirstOrDefault();
        }

        private static ulong UInt(byte[] data)
        {
            // Reads the bytes as a big-endian unsigned number. For example, { 0x01, 0x00 } gives
            // 256, and an empty array gives 0.
            return data.Aggregate(0UL, (value, b) => value << 8 | b);
        }

        private static float Float(byte[] data)
        {
            // The bytes are reversed because MKV stores them big-endian and BitConverter reads
            // them in machine order, which is correct on a little-endian machine. Only the first
            // four bytes are read, so the value must be a 4-byte float.
            return BitConverter.ToSingle(data.Reverse().ToArray(), 0);
        }
    }
}
