using System;
using System.IO;
using WELRIREX.Crew.ISO.MP4.Utilities;

namespace WELRIREX.Crew.ISO.MP4
{
    public class MovieFragmentHeaderBox : Box
    {
        private uint sequenceNumber;

        /// <summary>
        /// Associates this fragment with the metadata.
        /// Starts with 1 and increments by 1 for each following fragment.
        /// </summary>
        public uint SequenceNumber
        {
            get { return sequenceNumber; }
            private set { sequenceNumber = value; }
        }

        /// <summary>
        /// Create an 'MovieFragmentHeaderBox' object.
        /// </summary>
        /// <param name="stream">Stream to load.</param>
        /// <param name="offset">Position of the box in the file.</param>
        /// <param name="length">Length of the box.</param>
        public MovieFragmentHeaderBox(Stream stream, long offset, ulong length)
            : base(stream, ID.mfhd, offset, length)
        {
            // 16 bytes: 8 for size and type, 4 for version and flags, 4 for the sequence number.
            if (Length != 16) throw new MP4Exception("Invalid '" + ID + "' length!");

            // Version and flags are skipped, not stored.
            stream.Seek(4, SeekOrigin.Current);
            SequenceNumber = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);

            GetSubBoxes(stream);
        }
    }
}
