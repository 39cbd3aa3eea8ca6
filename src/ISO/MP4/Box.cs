using System;
using System.Collections.Generic;
using System.IO;
using WELRIREX.Crew.ISO.MP4;
using WELRIREX.Crew.ISO.MP4.Utilities;

namespace WELRIREX.Crew.ISO.MP4
{
    /// <summary>
    /// Contain data and metadata descripting the presentation (MovieBox), a single timed sequence of such data (TrackBox),
    /// elements makes up a track (MediaBox) and all of the tracks used to create a meaningful presentation (FileTypeBox).
    /// Each box can contain other boxes.
    /// </summary>
    public class Box
    {
        private long offset;
        private ulong length;
        private ID id;
        private IList<Box> boxes;


        /// <summary>
        /// Address of box in a file.
        /// </summary>
        public long Offset
        {
            get { return offset; }
            private set { offset = value; }
        }

        /// <summary>
        /// Size of the box.
        /// </summary>
        public ulong Length
        {
            get { return length; }
            private set { length = value; }
        }

        /// <summary>
        /// Type of the box (ID).
        /// </summary>
        public ID ID
        {
            get { return id; }
            private set { id = value; }
        }

        /// <summary>
        /// Contained boxes.
        /// </summary>
        public IList<Box> Boxes
        {
            get { return boxes; }
            private set { boxes = value; }
        }


        /// <summary>
        /// Create a box object.
        /// </summary>
        /// <param name="stream">Source stream of the box.</param>
        public Box(Stream stream, ID id, long offset, ulong length)
        {
            // Nothing is read from the stream here; subclasses read their own fields and call
            // GetSubBoxes.
            ID = id;
            Length = length;
            Offset = offset;
            Boxes = new List<Box>();
        }

        /// <summary>
        /// Recursive method. Explore the box.
        /// </summary>
        /// <param name="stream">Source stream of the box.</param>
        public void GetSubBoxes(Stream stream)
        {
            // Reads children until the stream reaches Offset plus Length. GetBox must advance the
            // stream, or this loop never ends.
            while (stream.Position < Offset + (long)Length)
            {
                long boxOffset;
                ulong boxLength;
                Box box = Functions.GetBox(stream, out boxOffset, out boxLength);
                // A null box is dropped without error, and reading continues.
                if (box != null)
                {
                    //Only one quantity of boxes that we defined.
                    switch (box.ID)
                    {
                        // Each of these types may occur at most once under one parent; a second
                        // one throws MP4Exception. Unlisted types such as trun or uuid may repeat.
                        case MP4.ID.dinf:
                        case MP4.ID.dref:
                        case MP4.ID.fpar:
                        case MP4.ID.frma:
                        case MP4.ID.ftyp:
                        case MP4.ID.hdlr:
                        case MP4.ID.hmhd:
                        case MP4.ID.imif:
                        case MP4.ID.mdhd:
                        case MP4.ID.mdia:
                        case MP4.ID.mfhd:
                        case MP4.ID.mfra:
                        case MP4.ID.mfro:
                        case MP4.ID.minf:
                        case MP4.ID.moov:
                        case MP4.ID.mvhd:
                        case MP4.ID.nmhd:
                        case MP4.ID.schm:
                        case MP4.ID.sinf:
                        case MP4.ID.smhd:
                        case MP4.ID.srpp:
                        case MP4.ID.stbl:
                        case MP4.ID.stco:
                        case MP4.ID.stsc:
                        case MP4.ID.stsd:
                        case MP4.ID.stss:
                        case MP4.ID.stsz:
                        case MP4.ID.stz2:
                        case MP4.ID.tfhd:
                        case MP4.ID.tkhd:
                        case MP4.ID.trex:
                        case MP4.ID.url:
                        case MP4.ID.urn:
                        case MP4.ID.vmhd:
                        case MP4.ID.co64:
                            foreach (Box b in Boxes) if (b.ID == box.ID) throw new MP4Exception("Quantity of '" + box.ID + "' box is more than 1!");
                            break;
                    }

                    Boxes.Add(box);
                }
            }
        }

        /// <summary>
        /// Get a box for given ID.
        /// </summary>
        /// <param name="id">ID value.</param>
        /// <returns>Null if box does not exists. The box otherwise.</returns>
        public Box GetBoxForID(ID id)
        {
            foreach (Box box in Boxes)
            {
                // Only the first match is returned; later boxes of a repeatable type are reached
                // through Boxes.
                if (box.ID == id) return box;
            }
            return null;
        }
    }
}
