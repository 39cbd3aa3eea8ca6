namespace WELRIREX.Crew.MKV
{
    /// <summary>
    /// Stereo-3D video mode.
    /// </summary>
    public enum StereoModeID
    {
        /// <summary>
        /// Mono (no stereo).
        /// </summary>
        Mono,
        /// <summary>
        /// Right eye.
        /// </summary>
        RightEye,
        /// <summary>
        /// Left eye.
        /// </summary>
        LeftEye,
        /// <summary>
        /// Both eyes.
        /// </summary>
        BothEyes
    }
}
