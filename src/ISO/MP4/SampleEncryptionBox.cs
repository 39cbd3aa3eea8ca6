/*
 * Declares the fields of a sample encryption UUID box but refuses to parse it. Constructing one
 * always throws, so its version, flags, sample count and vectors are never set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WELRIREX.Crew.ISO.MP4.Utilities;

namespace WELRIREX.Crew.ISO.MP4
{
    public class SampleEncryptionBox : UUIDBox
    {
        private byte version;
        private byte[] flags;
        private uint sampleCount;
        private List<byte[]> initializationVector;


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

        public uint SampleCount
        {
            get { return sampleCount; }
            private set { sampleCount = value; }
        }

        public List<byte[]> InitializationVector
        {
            get { return initializationVector; }
            private set { initializationVector = value; }
        }

        public SampleEncryptionBox(Stream stream, long offset, ulong length, Guid uuid)
            : base(stream, ID.uuid, offset, length, uuid)
        {
            // Thrown after the base constructors have stored offset, length and UUID. No body
            // bytes have been read from the stream at that point.
            throw new NotSupportedException("Encrypted content (DRM)!");
        }
    }
}
