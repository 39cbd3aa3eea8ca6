using System;

namespace WELRIREX.Crew.ISO.MP4
{
    /// <summary>
    /// Container class for UUIDs.
    /// </summary>
    public class UUID
    {
        /// <summary>
        /// Track Fragment Extended Header Box
        /// </summary>
        public static readonly Guid TfxdBox = new Guid("6D1D9B05-42D5-44E6-80E2-141DAFF757B2");

        /// <summary>
        /// Track Fragment Reference Box
        /// </summary>
        public static readonly Guid TfrfBox = new Guid("D4807EF2-CA39-4695-8E54-26CB9E46A79F");

        /// <summary>
        /// Sample Encryption Box
        /// </summary>
        public static readonly Guid SampleEncryptionBox = new Guid("A2394F52-5A9B-4F14-A244-6C427C648DF4");

    }
}
