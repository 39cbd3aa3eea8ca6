namespace WELRIREX.Crew.MKV
{
    /// <summary>
    /// Display unit ID.
    /// </summary>
    public enum DisplayUnitID
    {
        /// <summary>
        /// Display in pixel units.
        /// </summary>
        Pixels,
        /// <summary>
        /// Display in cm units.
        /// </summary>
        Centimeters,
        /// <summary>
        /// Display in inches units.
        /// </summary>
        Inches,
        /// <summary>
        /// Display ratio aspect unit.
        /// </summary>
        DisplayAspectRatio
    }
}
