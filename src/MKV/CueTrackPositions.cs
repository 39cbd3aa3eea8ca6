using System.Text;

namespace WELRIREX.Crew.MKV
{
    /// <summary>
    /// CueTrackPositions element class, contains the position of a codec frame in the file (no seeking required).
    /// </summary>
    public class CueTrackPositions
    {
        private ulong _cueTrack;
        /// <summary>
        /// The codec frame track number.
        /// </summary>
        public ulong CueTrack
        {
            get { return _cueTrack; }
            // Setters are internal, so code outside this assembly can read a position but not
            // change it after construction.
            internal set { _cueTrack = value; }
        }
        private ulong _cueClusterPosition;
        /// <summary>
        /// Position of codec frame in the file.
        /// </summary>
        public ulong CueClusterPosition
        {
            get { return _cueClusterPosition; }
            internal set { _cueClusterPosition = value; }
        }
        /// <summary>
        /// CueTrackPositions element ID.
        /// </summary>
        public readonly ID ID = ID.CueTrackPositions;

        /// <summary>
        /// Creates an instance of the class CueTrackPositions.
        /// </summary>
        /// <param name="cueTrack">The codec frame track number.</param>
        /// <param name="cueClusterPosition">Position of codec frame in the file.</param>
        public CueTrackPositions(ulong cueTrack, ulong cueClusterPosition)
        {
            this.CueTrack = cueTrack;
            this.CueClusterPosition = cueClusterPosition;
        }
        /// <summary>
        /// Returns an array of bytes that represents the CueTrackPositions element.
        /// </summary>
        /// <returns>An array of bytes that represents the CueTrackPositions element.</returns>
        public byte[] GetBytes()
        {
            // Starts empty so the two children below are appended in a fixed order: track first,
            // then cluster position.
            byte[] data = new byte[0];

            data = Utils.CombineBytes(data, new EBMLElement(ID.CueTrack, new vint(this.CueTrack).GetBytes()).GetBytes());
            data = Utils.CombineBytes(data, new EBMLElement(ID.CueClusterPosition, new vint(this.CueClusterPosition).GetBytes()).GetBytes());

            // The children are wrapped only after both are combined, so the outer element's
            // payload holds exactly the CueTrack and CueClusterPosition elements.
            return new EBMLElement(this.ID, data).GetBytes();
        }
    }
}
