/*
 * Serializes the head of the Matroska Segment: a Void placeholder, the Info block and the Tracks
 * block, inside a Segment element. MKV.Write later overwrites that element's size field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WELRIREX.Crew.MKV.Utilities;

namespace WELRIREX.Crew.MKV
{
    public class Segment
    {
        /// <summary>
        /// Byte position of the Segment in the output file. MKV.Write sets it, then uses it to
        /// place the clusters and to patch the size.
        /// </summary>
        public long Offset;
        public static readonly ID ID = ID.Segment;
        public SeekHead SeekHead { get; internal set; }
        public Info SegmentInfo { get; internal set; }
        public Tracks Tracks { get; internal set; }

        public Segment()
        {
            this.SegmentInfo = new Info();
            this.Tracks = new Tracks();
        }

        public byte[] GetBytes()
        {
            List<EBMLElement> contents = new List<EBMLElement>();
            // Reserves 64 bytes at the start of the Segment payload. Nothing in this class writes
            // into them.
            contents.Add((new Void(64)).GetEBMLElement());
            contents.Add(SegmentInfo.GetEBMLElement());
            contents.Add(Tracks.GetEBMLElement());

            EBMLElement ebml = new EBMLElement(ID, Functions.GetEBMLBytes(contents), true);

            return ebml.GetBytes();
        }
    }
}
