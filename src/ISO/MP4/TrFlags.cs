namespace WELRIREX.Crew.ISO.MP4
{
    /// <summary>
    /// Possible values for the track flags.
    /// </summary>
    public enum TrFlags : uint
    {
        /// <summary>
        /// Sample data present.
        /// </summary>
        data_offset_present = 0x000001,
        /// <summary>
        /// First sample flags present.
        /// </summary>
        first_sample_flags_present = 0x000004,
        /// <summary>
        /// Sample duration present.
        /// </summary>
        sample_duration_present = 0x000100,
        /// <summary>
        /// Sample size present.
        /// </summary>
        sample_size_present = 0x000200,
        /// <summary>
        /// Sample flags present.
        /// </summary>
        sample_flags_present = 0x000400,
        /// <summary>
        /// Sample composition time is present.
        /// </summary>
        sample_composition_time_offsets_present = 0x000800
    }
}
