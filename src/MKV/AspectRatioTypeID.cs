namespace WELRIREX.Crew.MKV
{
    /// <summary>
    /// Aspect ratio type for aspect ratio free or fixed.
    /// </summary>
    public enum AspectRatioTypeID
    {
        /// <summary>
        /// Has free aspect ratio (can be interpolated).
        /// </summary>
        FreeResizing,
        /// <summary>
        /// Has to keep apect ratio but can be interpolated.
        /// </summary>
        KeepAspectRatio,
        /// <summary>
        /// Has fixed aspect ratio (cannot be interpolated).
        /// </summary>
        Fixed
    }
}
