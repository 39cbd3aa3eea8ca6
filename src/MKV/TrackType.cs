namespace WELRIREX.Crew.MKV
{
    /// <summary>
    /// Type of a track.
    /// </summary>
    public enum TrackType
    {
        /// <summary>
        /// Video track.
        /// </summary>
        Video,
        /// <summary>
        /// Audio track.
        /// </summary>
        Audio,
        /// <summary>
        /// Complex track (combined audio and video).
        /// </summary>
        Complex,
        /// <summary>
        /// Logo track.
        /// </summary>
        Logo,
        /// <summary>
        /// Subtitle track.
        /// </summary>
        Subtitle,
        /// <summary>
        /// Buttons track.
        /// </summary>
        Buttons,
        /// <summary>
        /// Control track.
        /// </summary>
        Control
    }
}
