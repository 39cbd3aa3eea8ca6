/*
 * Represents the mdat box by seeking the stream straight to offset plus length, skipping its
 * payload.
 */
namespace WELRIREX.Crew.ISO.MP4
{
    public class MediaDataBox : Box
    {
        public MediaDataBox(System.IO.Stream stream, long offset, ulong length) : base(stream, ID.mdat, offset, length)
        {
            stream.Seek(offset + (long) length - stream.Position, System.IO.SeekOrigin.Current);
        }
    }
}
