/*
 * Parses a track fragment header. A four-byte flags value is read first, and GetFlags turns its
 * bits into presence booleans. Then track_ID is read, followed by each optional field only when
 * its boolean is set. The optional reads follow a fixed order, so the stream position after
 * construction depends on which flags are set. Fields that are absent stay at 0, and
 * duration_is_empty is recorded without any data attached to it.
 */
using System;
using System.Linq;
using WELRIREX.Crew.ISO.MP4.Utilities;

namespace WELRIREX.Crew.ISO.MP4
{
    /// <summary>
    /// Provides functionality to manage the track fragment header box ('tfhd').
    /// </summary>
    /// <remarks>
    /// <para>ISO/IEC 14496-12:2012(E)</para>
    /// <para>Section 8.8.7</para>
    /// </remarks>
    public class TrackFragmentHeaderBox : Box
    {
        #region Fields

        /// <summary>
        /// The raw four-byte value from which GetFlags derives every presence boolean below.
        /// </summary>
        private uint _tf_flags;
        private uint _track_ID;
        /// <summary>
        /// The only optional field that takes eight bytes; all others take four.
        /// </summary>
        private ulong _base_data_offset;
        private uint _sample_description_index;
        private uint _default_sample_duration;
        private uint _default_sample_size;
        private uint _default_sample_flags;

        /// <summary>
        /// Set only by GetFlags; each one decides whether the matching field is read from the
        /// stream.
        /// </summary>
        private bool _base_data_offset_present;
        private bool _sample_description_index_present;
        private bool _default_sample_duration_present;
        private bool _default_sample_size_present;
        private bool _default_sample_flags_present;
        private bool _duration_is_empty;

        #endregion Fields

        #region Properties

        public uint tf_flags
        {
            get { return _tf_flags; }
            private set { _tf_flags = value; }
        }

        public uint track_ID
        {
            get { return _track_ID; }
            private set { _track_ID = value; }
        }

        public ulong base_data_offset
        {
            get { return _base_data_offset; }
            private set { _base_data_offset = value; }
        }

        public uint sample_description_index
        {
            get { return _sample_description_index; }
            private set { _sample_description_index = value; }
        }

        public uint default_sample_duration
        {
            get { return _default_sample_duration; }
            private set { _default_sample_duration = value; }
        }

        public uint default_sample_size
        {
            get { return _default_sample_size; }
            private set { _default_sample_size = value; }
        }

        public uint default_sample_flags
        {
            get { return _default_sample_flags; }
            private set { _default_sample_flags = value; }
        }

        public bool base_data_offset_present
        {
            get { return _base_data_offset_present; }
            private set { _base_data_offset_present = value; }
        }

        public bool sample_description_index_present
        {
            get { return _sample_description_index_present; }
            private set { _sample_description_index_present = value; }
        }

        public bool default_sample_duration_present
        {
            get { return _default_sample_duration_present; }
            private set { _default_sample_duration_present = value; }
        }

        public bool default_sample_size_present
        {
            get { return _default_sample_size_present; }
            private set { _default_sample_size_present = value; }
        }

        public bool default_sample_flags_present
        {
            get { return _default_sample_flags_present; }
            private set { _default_sample_flags_present = value; }
        }

        public bool duration_is_empty
        {
            get { return _duration_is_empty; }
            private set { _duration_is_empty = value; }
        }

        #endregion Properties

        #region Initializers

        public TrackFragmentHeaderBox(
            System.IO.Stream stream,
            long offset,
            ulong length) : base(stream, ID.tfhd, offset, length)
        {
            // Read the flags from the stream.
            tf_flags = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
            // Must run before the conditional reads; otherwise every boolean stays false, none of
            // the optional fields is consumed, and GetSubBoxes would start inside them.
            GetFlags();

            // Always read, regardless of the flags.
            track_ID = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
            // Example: flags 0x000009 set the 0x1 and 0x8 bits, so eight bytes of base_data_offset
            // and four of default_sample_duration follow track_ID, 16 bytes in all.
            if (base_data_offset_present)
            {
                base_data_offset = BitConverter.ToUInt64(Functions.ReadBytes(stream, 8), 0);
            }
            if (sample_description_index_present)
            {
                sample_description_index = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
            }
            if (default_sample_duration_present)
            {
                default_sample_duration = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
            }
            if (default_sample_size_present)
            {
                default_sample_size = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
            }
            if (default_sample_flags_present)
            {
                default_sample_flags = BitConverter.ToUInt32(Functions.ReadBytes(stream, 4), 0);
            }
            // This flag adds no field, so nothing is read for it.
            if (duration_is_empty)
            {
                // Duration is empty!
            }
            // Starts at the byte after the last optional field that was read.
            GetSubBoxes(stream);
        }

        #endregion Initializers
  
        #region Methods

        /// <summary>
        /// Each boolean is true when its mask bit is set in tf_flags; these masks are the only link
        /// between the flags value and the fields the constructor reads.
        /// </summary>
        private void GetFlags()
        {
            // Bit masks for the tfhd flags.
            base_data_offset_present = !((0x000001 & tf_flags) == 0x000000);
            sample_description_index_present = !((0x000002 & tf_flags) == 0x000000);
            default_sample_duration_present = !((0x000008 & tf_flags) == 0x000000);
            default_sample_size_present = !((0x000010 & tf_flags) == 0x000000);
            default_sample_flags_present = !((0x000020 & tf_flags) == 0x000000);

            // This bit is tested alone and does not cause any extra bytes to be read.
            duration_is_empty = !((0x010000 & tf_flags) == 0x000000);
        }

        #endregion Methods
    }
}
