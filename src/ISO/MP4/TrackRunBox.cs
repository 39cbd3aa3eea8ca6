/*
 * Parses a track run box in a fixed sequence. It reads a four-byte flags value, and GetFlags turns
 * it into presence booleans via the TrFlags masks. Next come the sample count, an optional signed
 * data offset, optional first-sample flags, and then one Element per sample. Before any entry is
 * read, the sample count is checked against the bytes that remain, so a bad count throws instead
 * of allocating a huge array. Each entry reads up to four four-byte fields in a fixed order and
 * leaves absent ones at 0. GetSubBoxes runs only after the last entry.
 */
using System;
using WELRIREX.Crew.ISO.MP4.Utilities;

namespace WELRIREX.Crew.ISO.MP4
{
    /// <summary>
    /// Provides functionality to manage the track run box ('trun').
    /// </summary>
    /// <remarks>
    /// <para>ISO/IEC 14496-12:2012(E)</para>
    /// <para>Section 8.8.8</para>
    /// </remarks>
    public class TrackRunBox : Box
    {
        #region Fields

        /// <summary>
        /// The raw four-byte value that GetFlags tests against the TrFlags masks.
        /// </summary>
        private uint _tr_flags;
        private uint _sample_count;
        /// <summary>
        /// Signed, so negative offsets keep their sign; stays 0 when the flag is clear.
        /// </summary>
        private Int32 _data_offset;
        /// <summary>
        /// Stays null unless first_sample_flags_present is set.
        /// </summary>
        FirstSampleFlags _first_sample_flags;
        /// <summary>
        /// One Element per sample, sized from sample_count once it passes the bounds check.
        /// </summary>
        private Element[] _array;
        private bool _data_offset_present;
        private bool _first_sample_flags_present;
        private bool _sample_duration_present;
        private bool _sample_size_present;
        private bool _sample_flags_present;
        private bool _sample_composition_time_offsets_present;

        #endregion Fields

        #region Properties

        public uint tr_flags
        {
            get { return _tr_flags; }
            private set { _tr_flags = value; }
        }

        public uint sample_count
        {
            get { return _sample_count; }
            private set { _sample_count = value; }
        }

        public Int32 data_offset
        {
            get { return _data_offset; }
            private set { _data_offset = value; }
        }

        public FirstSampleFlags first_sample_flags
        {
            get { return _first_sample_flags; }
            private set { _first_sample_flags = value; }
        }

        public Element[] array
        {
            get { return _array; }
            private set { _array = value; }
        }

        public bool data_offset_present
        {
            get { return _data_offset_present; }
            private set { _data_offset_present = value; }
        }

        public bool first_sample_flags_present
        {
            get { return _first_sample_flags_present; }
            private set { _first_sample_flags_present = value; }
        }

        public bool sample_duration_present
        {
            get { return _sample_duration_present; }
            private set { _sample_duration_present = value; }
        }

        public bool sample_size_present
        {
            get { return _sample_size_present; }
            private set { _sample_size_present = value; }
        }

        public bool sample_flags_present
        {
            get { return _sample_flags_present; }
            private set { _sample_flags_present = value; }
        }

        public bool sample_composition_time_offsets_present
        {
            get { return _sample_composition_time_offsets_present; }
            private set { _sample_composition_time_offsets_present = value; }
        }

        #endregion Properties

        #region Initializers

        public TrackRunBox(
            System.IO.Stream stream,
            long offset,
            ulong length) : base(stream, ID.trun, offset, length)
        {
            tr_flags = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
            // Must come before every conditional read below, since the booleans it sets decide how
            // many bytes are consumed.
            GetFlags();

            // Taken straight from the stream, so it is bounded below before the array is
            // allocated.
            sample_count = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);

            if(data_offset_present)
            {
                data_offset = BitConverter.ToInt32(Functions.ReadBytes(stream, 4), 0);
            }

            if(first_sample_flags_present)
            {
                // FirstSampleFlags consumes four bytes: two of packed bits and two of degradation
                // priority.
                first_sample_flags = new FirstSampleFlags(stream);
            }

            // Worked example: with sample duration and size flagged and the other two clear, each
            // entry takes 8 bytes; with all four flagged it takes 16.
            int bytes_per_sample = (sample_duration_present ? 4 : 0)
                + (sample_size_present ? 4 : 0)
                + (sample_flags_present ? 4 : 0)
                + (sample_composition_time_offsets_present ? 4 : 0);
            if (bytes_per_sample > 0)
            {
                // Bytes left before the box end. Example: offset 1000, length 100 and position
                // 1020 give 80, so with 8 bytes per sample a count of 10 passes and 11 (88 bytes)
                // throws.
                long available = offset + (long) length - stream.Position;
                // On seekable streams the bound is tightened to what the stream itself still
                // holds; Stream.Length would throw on a non-seekable stream, so it is skipped
                // there.
                if (stream.CanSeek)
                {
                    available = Math.Min(available, stream.Length - stream.Position);
                }
                // available is tested for a negative value first because casting it to ulong would
                // wrap to a huge number; the product is done in ulong, so a count near
                // uint.MaxValue times 16 cannot overflow.
                if (available < 0 || (ulong) sample_count * (ulong) bytes_per_sample > (ulong) available)
                {
                    throw new MP4Exception(String.Concat("Invalid TrackRunBox sample_count '", sample_count, "'!"));
                }
            }
            else if (stream.CanSeek && sample_count > stream.Length - stream.Position)
            {
                // With no per-sample fields nothing is read and every entry holds zeros, but each
                // sample still takes at least one byte of the media data that follows in the stream.
                throw new MP4Exception(String.Concat("Invalid TrackRunBox sample_count '", sample_count, "'!"));
            }

            // Allocated only after the bounds checks above.
            array = new Element[sample_count];
            for (int index = 0; index < array.Length; index++)
            {
                // Fields whose flag is clear keep these zeros in the Element.
                uint sample_duration = 0;
                uint sample_size = 0;
                uint sample_flags = 0;
                uint sample_composition_time_offset = 0;

                // The four reads follow a fixed order (duration, size, flags, composition time
                // offset), which must match the layout of each entry.
                if(sample_duration_present)
                {
                    sample_duration = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
                }
                if (sample_size_present)
                {
                    sample_size = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
                }
                if (sample_flags_present)
                {
                    sample_flags = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
                }
                if (sample_composition_time_offsets_present)
                {
                    sample_composition_time_offset = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
                }

                array[index] = new Element(sample_duration, sample_size, sample_flags, sample_composition_time_offset);
            }

            // Starts at the byte after the last entry.
            GetSubBoxes(stream);
        }

        #endregion Initializers

        #region Methods

        /// <summary>
        /// Each boolean is true when any bit of its TrFlags mask is set in tr_flags.
        /// </summary>
        private void GetFlags()
        {
            // Bit masks for the trun flags.
            data_offset_present = !(((uint)TrFlags.data_offset_present & tr_flags) == 0x000000);
            first_sample_flags_present = !(((uint)TrFlags.first_sample_flags_present & tr_flags) == 0x000000);
            sample_duration_present = !(((uint)TrFlags.sample_duration_present & tr_flags) == 0x000000);
            sample_size_present = !(((uint)TrFlags.sample_size_present & tr_flags) == 0x000000);
            sample_flags_present = !(((uint)TrFlags.sample_flags_present & tr_flags) == 0x000000);
            sample_composition_time_offsets_present = !(((uint)TrFlags.sample_composition_time_offsets_present & tr_flags) == 0x000000);
        }

        #endregion Methods

        /// <summary>
        /// Decodes the first-sample flags field; every setter is private, so the values are fixed
        /// once the constructor returns.
        /// </summary>
        public class FirstSampleFlags
        {
            #region Fields

            private SampleDependsOn _sample_depends_on;
            private SampleIsDependedOn _sample_is_depended_on;
            private SampleHasRedundancy _sample_has_redundancy;
            private byte _sample_padding_value;
            private bool _sample_is_difference_sample;
            private ushort _sample_degradation_priority;

            #endregion Fields

            #region Properties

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

            public byte sample_padding_value
            {
                get { return _sample_padding_value; }
                private set { _sample_padding_value = value; }
            }

            public bool sample_is_difference_sample
            {
                get { return _sample_is_difference_sample; }
                private set { _sample_is_difference_sample = value; }
            }

            public ushort sample_degradation_priority
            {
                get { return _sample_degradation_priority; }
                private set { _sample_degradation_priority = value; }
            }

            #endregion Properties

            #region Initializers

            public FirstSampleFlags(System.IO.Stream stream)
            {
                // Worked example: a value of 615 (0x267) has bit 0 set, so
                // sample_is_difference_sample is true; 615 >> 1 = 307, and 307 % 8 = 3 gives the
                // padding value; 307 >> 3 = 38 is then decoded below.
                ushort first_sample_flags = BitConverter.ToUInt16(Functions.ReadBytes(stream, 2), 0);
                sample_is_difference_sample = !((0x0001 & first_sample_flags) == 0x0000); 
                first_sample_flags >>= 1;
                // The padding value is the three bits above the difference bit, so it ranges from
                // 0 to 7.
                sample_padding_value = (byte) (first_sample_flags % 8);
                first_sample_flags >>= 3;

                // Example continued: 38 % 4 = 2 selects NoRedundantCoding.
                byte determinate = (byte) (first_sample_flags % 4);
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

                // The cast to byte drops bits above the lowest eight, which leaves the two
                // remaining 2-bit pairs intact; bits above the lowest ten of the original 16-bit
                // value are never stored.
                first_sample_flags = (byte) (first_sample_flags >> 2);
                // Example continued: 38 >> 2 = 9, and 9 % 4 = 1 selects SampleIsNotDisposable.
                determinate = (byte) (first_sample_flags % 4);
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

                // This shift exposes the last pair, the depends-on code; the pairs are read from
                // low to high, so reordering these blocks would mislabel them. In the example, 9
                // >> 2 = 2 selects SampleDoesNotDependOnOthers.
                first_sample_flags = (byte) (first_sample_flags >> 2);
                determinate = (byte) (first_sample_flags % 4);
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

                // A separate two-byte read after the packed bits; it is not taken from the value
                // decoded above.
                sample_degradation_priority = BitConverter.ToUInt16(Functions.ReadBytes(stream, 2), 0);
            }

            #endregion Initializers
        }

        /// <summary>
        /// Provides functionality to manage the elements that exist in the trun box.
        /// </summary>
        /// <remarks>
        /// <para>ISO/IEC 14496-12:2012(E)</para>
        /// <para>Section 8.8.8.2</para>
        /// </remarks>
        public class Element
        {
            #region Fields

            private uint _sample_duration;
            private uint _sample_size;
            private uint _sample_flags;
            private uint _sample_composition_time_offset;

            #endregion Fields

            #region Properties

            public uint sample_duration
            {
                get { return _sample_duration; }
                private set { _sample_duration = value; }
            }

            public uint sample_size
            {
                get { return _sample_size; }
                private set { _sample_size = value; }
            }

            public uint sample_flags
            {
                get { return _sample_flags; }
                private set { _sample_flags = value; }
            }

            public uint sample_composition_time_offset
            {
                get { return _sample_composition_time_offset; }
                private set { _sample_composition_time_offset = value; }
            }

            #endregion Properties

            /// <summary>
            /// Stores the four values as given; absent fields arrive here as 0.
            /// </summary>
            public Element(uint sample_duration, uint sample_size, uint sample_flags, uint sample_composition_time_offset)
            {
                this.sample_duration = sample_duration;
                this.sample_size = sample_size;
                this.sample_flags = sample_flags;
                this.sample_composition_time_offset = sample_composition_time_offset;
            }
        }
    }
}
