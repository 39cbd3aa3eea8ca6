/*
 * Parses a fragment file from the stream's current position to its end as one untyped container
 * box.
 */
namespace WELRIREX.Crew.ISO.MP4
{
    public class Fragment : Box
    {
        public Fragment(System.IO.Stream stream)
            : base(stream, ID.unsupported, stream.Position, (ulong)(stream.Length - stream.Position))
        {
            GetSubBoxes(stream);

            // Checked only after GetSubBoxes has read every child.
            if (GetBoxForID(ID.moof) == null) throw new MP4Exception("'moof' box is mandatory!");
            if (GetBoxForID(ID.mdat) == null) throw new MP4Exception("'mdat' box is mandatory!");
        }
    }
}
