namespace WELRIREX.Crew.ismdownloader
{
    /// <summary>
    /// Which tracks of each stream are recorded.
    /// </summary>
    enum TrackSelectionMode
    {
        /// <summary>
        /// Every available track.
        /// </summary>
        All,
        /// <summary>
        /// The track of the highest bitrate.
        /// </summary>
        HighestQuality,
        /// <summary>
        /// The track of the lowest bitrate.
        /// </summary>
        LowestQuality
    }
}
