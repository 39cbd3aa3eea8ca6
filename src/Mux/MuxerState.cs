namespace WELRIREX.Crew.Mux
{
    /// <summary>
    /// States of the muxer, in the order a run passes through them.
    /// </summary>
    public enum MuxerState
    {
        /// <summary>
        /// The manifest is being loaded.
        /// </summary>
        Initializing,
        /// <summary>
        /// The manifest is loaded; recording can start.
        /// </summary>
        InitializeCompleted,
        /// <summary>
        /// Fragments are being recorded.
        /// </summary>
        Recording,
        /// <summary>
        /// Recording has ended; muxing can start.
        /// </summary>
        RecordCompleted,
        /// <summary>
        /// The MKV file is being written.
        /// </summary>
        Muxing,
        /// <summary>
        /// The MKV file is written.
        /// </summary>
        MuxCompleted
    }
}
