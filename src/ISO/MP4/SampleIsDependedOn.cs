namespace WELRIREX.Crew.ISO.MP4
{
    /// <summary>
    /// Possible values for depended on samples.
    /// </summary>
    public enum SampleIsDependedOn : byte
    {
        /// <summary>
        /// No information.
        /// </summary>
        SampleIsDependedOnUnknown = 0,
        /// <summary>
        /// Is not disposable. 
        /// </summary>
        SampleIsNotDisposable = 1,
        /// <summary>
        /// Is disposable.
        /// </summary>
        SampleIsDisposable = 2,
        /// <summary>
        /// Reserved
        /// </summary>
        Reserved = 3
    }
}
