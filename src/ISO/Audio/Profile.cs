namespace WELRIREX.Crew.ISO.Audio
{
    /// <summary>
    /// Profile for the sample.
    /// </summary>
    public enum Profile : byte
    {
        /// <summary>
        /// Main Profile.
        /// </summary>
        MAIN = 1,
        /// <summary>
        /// Low Complexity Profile.
        /// </summary>
        LC,
        /// <summary>
        /// Scalable Sample Rate Profile.
        /// </summary>
        SSR,
        /// <summary>
        /// Long Term Prediction Profile.
        /// </summary>
        LTP,
        /// <summary>
        /// Spectral Band Replication Profile.
        /// </summary>
        SBR,
        /// <summary>
        /// Scalable Profile (Scalable AAC).
        /// </summary>
        Scalable
    }
}
