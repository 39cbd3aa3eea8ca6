namespace WELRIREX.Crew.Windows.Media
{
    /// <summary>
    /// Type of a media stream.
    /// </summary>
    public enum MediaStreamType
    {
        /// <summary>
        /// Audio stream.
        /// </summary>
        Audio,
        /// <summary>
        /// Video stream.
        /// </summary>
        Video
    }
}
