/*
 * Reads a 'traf' box's children from the stream and fails unless a 'tfhd' header is among them.
 */
using System.IO;

namespace WELRIREX.Crew.ISO.MP4
{
    public class TrackFragmentBox : Box
    {
        public TrackFragmentBox(Stream stream, long offset, ulong length)
            : base(stream, ID.traf, offset, length)
        {
            GetSubBoxes(stream);

            if (GetBoxForID(ID.tfhd) == null) throw new MP4Exception("'tfhd' box is mandatory!");
        }
    }
}
