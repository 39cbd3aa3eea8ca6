namespace WELRIREX.Crew.ISO.MP4
{
    /// <summary>
    /// Possible values for depending samples.
    /// </summary>
    public enum SampleDependsOn : byte
    {
        /// <summary>
        /// No information.
        /// </summary>
        SampleDependsOnUnknown = 0,
        /// <summary>
        /// Depending on others.
        /// </summary>
        SampleDependsOnOthers = 1,
        /// <summary>
        /// Not depending on others.
        /// </summary>
        SampleDoesNotDependOnOthers = 2,
        /// <summary>
        /// Reserved.
        /// </summary>
        Reserved = 3
    }
}
