using System;
using System.IO;

namespace WELRIREX.Crew.ISO.MP4
{
    /// <summary>
    /// Contain UUID in the parameters of the box to identify it.
    /// </summary>
    public class UUIDBox : Box
    {
        /// <summary>
        /// ID stays uuid for every subclass. The Guid is what tells a tfxd or tfrf box apart, as
        /// ParseFragment checks.
        /// </summary>
        private Guid uuid;


        /// <summary>
        /// Unique identifier of the box.
        /// </summary>
        public Guid UUID
        {
            get { return uuid; }
            private set { uuid = value; }
        }

        /// <summary>
        /// Create an 'UUIDBox' object.
        /// </summary>
        /// <param name="stream">Source stream to load).</param>
        /// <param name="id">ID of the box.</param>
        /// <param name="offset">Position of the box in the file.</param>
        /// <param name="length">Length of the box.</param>
        /// <param name="uuid">UUID value readed.</param>
        public UUIDBox(Stream stream, ID id, long offset, ulong length, Guid uuid)
            : base(stream, id, offset, length)
        {
            UUID = uuid;
        }
    }
}
