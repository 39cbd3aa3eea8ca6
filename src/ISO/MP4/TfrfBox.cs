/*
 * Parses a uuid box of the tfrf kind. It reads a one-byte version, three raw flag bytes and a
 * one-byte fragment count, then builds one Element per fragment. Each Element reads an absolute
 * time and a duration whose width depends on the version. Version 0 entries use four bytes per
 * value and version 1 entries use eight; any other version throws when the first Element is built.
 * GetSubBoxes runs only after the last entry is read.
 */
using WELRIREX.Crew.ISO.MP4;
using WELRIREX.Crew.ISO.MP4.Utilities;
using System;
using System.Linq;

namespace WELRIREX.Crew.ISO.MP4
{
    /// <summary>
    /// Provides functionality to manage the tfrf box.
    /// </summary>
    /// <remarks>
    /// <para>Exact specification of tfrf is available in the following document:
    /// https://storage.googleapis.com/mdm-pr/us-microsoft.com/Express/ExSD652_4.1%209May2012.pdf</para>
    /// </remarks>
    public class TfrfBox : UUIDBox
    {
        #region Fields

        private byte _version;
        /// <summary>
        /// Kept as the three raw bytes; no bit in them is decoded or changes what is read.
        /// </summary>
        private byte[] _flags;
        private uint _fragmentCount;
        private Element[] _array;

        #endregion Fields

        #region Properties

        public byte Version
        {
            get { return _version; }
            private set { _version = value; }
        }

        public byte[] Flags
        {
            get { return _flags; }
            private set { _flags = value; }
        }

        public uint FragmentCount
        {
            get { return _fragmentCount; }
            private set { _fragmentCount = value; }
        }

        public Element[] Array
        {
            get { return _array; }
            private set { _array = value; }
        }

        #endregion Properties

        #region Initializers

        public TfrfBox(
            System.IO.Stream stream,
            long offset,
            ulong length,
            Guid uuid) : base(stream, ID.uuid, offset, length, uuid)
        {
            Version = Functions.ReadBytes(stream, 1)[0];
            Flags = Functions.ReadBytes(stream, 3);
            // Read from a single byte, so at most 255 entries follow.
            FragmentCount = Functions.ReadBytes(stream, 1)[0];

            // Example: version 1 with a count of 2 reads 2 × 16 = 32 entry bytes; version 0 with
            // the same count reads 16.
            Array = new Element[FragmentCount];
            for(var index = 0; index < Array.Length; index++)
            {
                // The version is checked inside each Element, so a count of 0 accepts any version
                // without error.
                Array[index] = new Element(stream, Version);
            }

            GetSubBoxes(stream);
        }

        #endregion Initializers

        /// <summary>
        /// Provides functionality to manage the elements that exist in the tfrf box.
        /// </summary>
        /// <remarks>
        /// <para>Exact specification of tfrf is available in the following document:
        /// https://storage.googleapis.com/mdm-pr/us-microsoft.com/Express/ExSD652_4.1%209May2012.pdf</para>
        /// </remarks>
        public class Element
        {
            #region Fields

            private ulong _fragmentAbsoluteTime;
            private ulong _fragmentDuration;

            #endregion Fields

            #region Properties

            public ulong FragmentAbsoluteTime
            {
                get { return _fragmentAbsoluteTime; }
                private set { _fragmentAbsoluteTime = value; }
            }

            public ulong FragmentDuration
            {
                get { return _fragmentDuration; }
                private set { _fragmentDuration = value; }
            }

            #endregion Properties

            public Element(System.IO.Stream stream, byte version)
            {
                // Version 0 values are read as 32-bit and widened into the ulong properties.
                if (version == 0)
                {
                    FragmentAbsoluteTime = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
                    FragmentDuration = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
                }
                else if (version == 1)
                {
                    FragmentAbsoluteTime = BitConverter.ToUInt64(Functions.ReadBytes(stream, 8), 0);
                    FragmentDuration = BitConverter.ToUInt64(Functions.ReadBytes(stream, 8), 0);
                }
                else
                {
                    // Thrown from the first Element, after the version, flags and count bytes have
                    // already been consumed.
                    throw new MP4Exception(String.Concat("Invalid TfrfBox version '", version, "'!"));
                }
            }
        }
    }
}
