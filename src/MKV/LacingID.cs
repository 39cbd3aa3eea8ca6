namespace WELRIREX.Crew.MKV
{
    /// <summary>
    /// Values for the lacing elements of tracks.
    /// </summary>
    public enum LacingID
    {
        /// <summary>
        /// No lacing.
        /// </summary>
        No,
        /// <summary>
        /// Xiph lacing (same as OGG).
        /// </summary>
        Xiph,
        /// <summary>
        /// EBML lacing.
        /// </summary>
        EBML,
        /// <summary>
        /// Fixed size lacing.
        /// </summary>
        FixedSize
    }
}
