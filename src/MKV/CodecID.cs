namespace WELRIREX.Crew.MKV
{
    /// <summary>
    /// EBML ID codec.
    /// </summary>
    public enum CodecID
    {
        /// <summary>
        /// Video AVC codec type.
        /// </summary>
        V_AVC,
        /// <summary>
        /// Video MS codec type (for totally unknown codec types).
        /// </summary>
        V_MS,
        /// <summary>
        /// Audio AAC codec type.
        /// </summary>
        A_AAC,
        /// <summary>
        /// Audio MS codec type (for totally unknown codec types).
        /// </summary>
        A_MS
    }
}
