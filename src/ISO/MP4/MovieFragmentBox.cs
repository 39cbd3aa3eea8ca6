/*
 * Reads a 'moof' box's children from the stream and fails unless an 'mfhd' header is among them.
 */
using System.IO;

namespace WELRIREX.Crew.ISO.MP4
{
    public class MovieFragmentBox : Box
    {
        public MovieFragmentBox(Stream stream, long offset, ulong length)
            : base(stream, ID.moof, offset, length)
        {
            GetSubBoxes(stream);

            if (GetBoxForID(ID.mfhd) == null) throw new MP4Exception("'mfhd' box is mandatory!");
        }
    }
}
