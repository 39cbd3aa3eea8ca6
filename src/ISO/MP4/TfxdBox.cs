/*
 * Reads a UUID box that carries a fragment's absolute start time and duration, then parses any
 * boxes nested after those fields. ParseFragment in the muxer replaces the chunk start time it got
 * from the manifest with FragmentAbsoluteTime.
 */
using System;
using System.IO;
using WELRIREX.Crew.Windows.Media;
using WELRIREX.Crew.ISO.MP4.Utilities;

namespace WELRIREX.Crew.ISO.MP4
{
    public class TfxdBox : UUIDBox
    {
        private byte version;
        private byte[] flags;
        private ulong fragmentAbsoluteTime;
        private ulong fragmentDuration;


        public byte Version
        {
            get { return version; }
            private set { version = value; }
        }

        public byte[] Flags
        {
            get { return flags; }
            private set { flags = value; }
        }

        public ulong FragmentAbsoluteTime
        {
            get { return fragmentAbsoluteTime; }
            private set { fragmentAbsoluteTime = value; }
        }

        public ulong FragmentDuration
        {
            get { return fragmentDuration; }
            private set { fragmentDuration = value; }
        }


        public TfxdBox(Stream stream, long offset, ulong length, Guid uuid)
            : base(stream, ID.uuid, offset, length, uuid)
        {
            // Reads from the current stream position, so the caller must already have consumed the
            // box header and UUID.
            Version = Functions.ReadBytes(stream, 1)[0];
            Flags = Functions.ReadBytes(stream, 3);

            // Version 0 stores both times as 32-bit values widened to ulong, an 8-byte body.
            // Version 1 stores 64-bit values, a 16-byte body.
            if (Version == 0)
            {
                FragmentAbsoluteTime = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
                FragmentDuration = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
            }
            else if (Version == 1)
            {
                FragmentAbsoluteTime = BitConverter.ToUInt64(Functions.ReadBytes(stream, 8), 0);
                FragmentDuration = BitConverter.ToUInt64(Functions.ReadBytes(stream, 8), 0);
            }
            else throw new MP4Exception("Invalid TfxdBox version '" + Version + "'!");

            // Reads any remaining children up to Offset plus Length.
            GetSubBoxes(stream);
        }
    }
}
