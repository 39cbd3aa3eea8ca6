/*
 * Parses a sample dependency box. After the base Box constructor runs, it reads a four-byte
 * version value and derives the entry count from the box length. It then decodes one byte per
 * sample into an Element. Each byte is split from the low end into three 2-bit codes (redundancy,
 * is-depended-on, depends-on), which are mapped onto the shared enums, and the top two bits are
 * kept as reserved. GetSubBoxes is called only after the last entry byte has been consumed.
 */
using WELRIREX.Crew.ISO.MP4.Utilities;
using System;
using System.Linq;

namespace WELRIREX.Crew.ISO.MP4
{
    /// <summary>
    /// Provides functionality to get if random access from a chunk (within a sample group) is possible,
    /// and if possible at which samples.
    /// </summary>
    /// <remarks>
    /// <para>ISO/IEC 14496-12:2012(E)</para>
    /// <para>Section 8.6.4</para>
    /// </remarks>
    public class SampleDependencyTypeBox : Box
    {
        #region Fields

        private uint _version;
        /// <summary>
        /// One Element per entry byte, in the order the bytes appear in the stream; its length
        /// equals the derived sample count.
        /// </summary>
        private Element[] _array;

        #endregion Fields

        #region Properties

        public uint version
        {
            get { return _version; }
            private set { _version = value; }
        }

        public Element[] array
        {
            get { return _array; }
            private set { _array = value; }
        }

        #endregion Properties

        #region Initializers

        public SampleDependencyTypeBox(System.IO.Stream stream, long offset, ulong length) : base(stream, WELRIREX.Crew.ISO.MP4.ID.sdtp, offset, length)
        {
            // These four bytes are consumed before the length check, so the stream has already
            // moved past them when an invalid length throws.
            version = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);

            // Rejected first because the count below subtracts 12; a smaller length would make
            // that subtraction negative and produce a huge unsigned count.
            if (this.Length < 12)
            {
                throw new MP4Exception(String.Concat("Invalid SampleDependencyTypeBox length '", this.Length, "'!"));
            }
            // Each entry is one byte, so the count is the box length less 12; for example, a
            // Length of 20 gives 8 entries.
            uint sample_count = (uint)this.Length - 12;
            // Only checked on seekable streams, since Stream.Length is unavailable otherwise; it
            // stops a bogus length from allocating an array larger than the bytes left to read.
            if (stream.CanSeek && sample_count > stream.Length - stream.Position)
            {
                throw new MP4Exception(String.Concat("Invalid SampleDependencyTypeBox length '", this.Length, "'!"));
            }
            array = new Element[sample_count];

            for(int index = 0; index < array.Length; index++)
            {
                // These defaults are always replaced, because each value of determinate from 0 to
                // 3 has its own branch below.
                SampleDependsOn sample_depends_on = SampleDependsOn.SampleDependsOnUnknown;
                SampleIsDependedOn sample_is_depended_on = SampleIsDependedOn.SampleIsDependedOnUnknown;
                SampleHasRedundancy sample_has_redundancy = SampleHasRedundancy.RedundantCodingUnknown;

                // Worked example: byte 0x26 gives 38 % 4 = 2 (NoRedundantCoding), then 9 % 4 = 1
                // (SampleIsNotDisposable), then 2 % 4 = 2 (SampleDoesNotDependOnOthers), and
                // reserved ends as 0.
                byte sample = Functions.ReadBytes(stream, 1)[0];
                byte determinate = (byte)(sample % 4);
                if (0 == determinate)
                {
                    sample_has_redundancy = SampleHasRedundancy.RedundantCodingUnknown;
                }
                if (1 == determinate)
                {
                    sample_has_redundancy = SampleHasRedundancy.RedundantCoding;
                }
                if (2 == determinate)
                {
                    sample_has_redundancy = SampleHasRedundancy.NoRedundantCoding;
                }
                if (3 == determinate)
                {
                    sample_has_redundancy = SampleHasRedundancy.Reserved;
                }

                // Shifting right by two drops the pair just decoded, so that % 4 reads the next
                // pair.
                sample = (byte) (sample >> 2);
                determinate = (byte)(sample % 4);
                if (0 == determinate)
                {
                    sample_is_depended_on = SampleIsDependedOn.SampleIsDependedOnUnknown;
                }
                if (1 == determinate)
                {
                    sample_is_depended_on = SampleIsDependedOn.SampleIsNotDisposable;
                }
                if (2 == determinate)
                {
                    sample_is_depended_on = SampleIsDependedOn.SampleIsDisposable;
                }
                if (3 == determinate)
                {
                    sample_is_depended_on = SampleIsDependedOn.Reserved;
                }

                sample = (byte) (sample >> 2);
                determinate = (byte)(sample % 4);
                if (0 == determinate)
                {
                    sample_depends_on = SampleDependsOn.SampleDependsOnUnknown;
                }
                if (1 == determinate)
                {
                    sample_depends_on = SampleDependsOn.SampleDependsOnOthers;
                }
                if (2 == determinate)
                {
                    sample_depends_on = SampleDependsOn.SampleDoesNotDependOnOthers;
                }
                if (3 == determinate)
                {
                    sample_depends_on = SampleDependsOn.Reserved;
                }

                // After three 2-bit shifts only the top two bits of the original byte remain, so
                // reserved is always 0 to 3.
                sample = (byte)(sample >> 2);

                byte reserved = sample;
                array[index] = new Element(reserved, sample_depends_on, sample_is_depended_on, sample_has_redundancy);
            }

            // Runs after the loop, so it starts reading at the byte that follows the last entry.
            GetSubBoxes(stream);
        }

        #endregion Initializers

        #region Methods

        /// <summary>
        /// Holds the decoded fields of one entry byte; the values are fixed at construction since
        /// every setter is private.
        /// </summary>
        public class Element
        {
            #region Fields

            private byte _reserved;
            private SampleDependsOn _sample_depends_on;
            private SampleIsDependedOn _sample_is_depended_on;
            private SampleHasRedundancy _sample_has_redundancy;

            #endregion Fields

            #region Properties

            public byte reserved
            {
                get { return _reserved; }
                private set { _reserved = value; }
            }

            public SampleDependsOn sample_depends_on
            {
                get { return _sample_depends_on; }
                private set { _sample_depends_on = value; }
            }

            public SampleIsDependedOn sample_is_depended_on
            {
                get { return _sample_is_depended_on; }
                private set { _sample_is_depended_on = value; }
            }

            public SampleHasRedundancy sample_has_redundancy
            {
                get { return _sample_has_redundancy; }
                private set { _sample_has_redundancy = value; }
            }
            #endregion Properties

            #region Initializers

            /// <summary>
            /// Stores the values exactly as given, without checking them.
            /// </summary>
            public Element(byte reserved, SampleDependsOn sample_depends_on, SampleIsDependedOn sample_is_depended_on, SampleHasRedundancy sample_has_redundancy)
            {
                this.reserved = reserved;
                this.sample_depends_on = sample_depends_on;
                this.sample_is_depended_on = sample_is_depended_on;
                this.sample_has_redundancy = sample_has_redundancy;
            }

            #endregion Initializers
        }

        #endregion Methods
    }
}
