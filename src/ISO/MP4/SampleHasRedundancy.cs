namespace WELRIREX.Crew.ISO.MP4
{
    /// <summary>
    /// Possible values for sample redundancy.
    /// </summary>
    public enum SampleHasRedundancy : byte
    {
        /// <summary>
        /// No information.
        /// </summary>
        RedundantCodingUnknown = 0,
        /// <summary>
        /// Redundent coding.
        /// </summary>
        RedundantCoding = 1,
        /// <summary>
        /// No redundant coding.
        /// </summary>
        NoRedundantCoding = 2,
        /// <summary>
        /// Reserved.
        /// </summary>
        Reserved = 3
    }
}
