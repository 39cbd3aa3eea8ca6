/*
 * Builds the Matroska Segment Info block and serializes it as one Info element. The constructor
 * fills in the application names from the entry assembly, a random 16-byte segment UID, the
 * current UTC time and a timecode scale. Callers can change TimecodeScale and Duration before
 * calling GetEBMLElement.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

namespace WELRIREX.Crew.MKV
{
    public class Info
    {
        public static readonly ID ID = ID.Info;
        public string MuxingApp { get; private set; }
        public string WritingApp { get; private set; }
        public byte[] SegmentUID { get; private set; }
        public DateTime DateUTC { get; private set; }
        public ulong TimecodeScale { get; set; }
        public float Duration { get; set; }

        public Info()
        {
            AssemblyName info = Assembly.GetEntryAssembly().GetName();
            this.MuxingApp = info.Name + " v" + info.Version;
            this.WritingApp = info.Name + " v" + info.Version;

            this.SegmentUID = new byte[16];
            // Sixteen random bytes identify this segment.
            new Random().NextBytes(SegmentUID);
            this.DateUTC = DateTime.UtcNow;
            // In Matroska the timecode scale counts nanoseconds per tick, so 1000000 makes one
            // tick equal 1 ms.
            this.TimecodeScale = 1000000ul;
        }

        public EBMLElement GetEBMLElement()
        {
            List<EBMLElement> contents = new List<EBMLElement>();

            // An empty or null application name leaves out its element.
            if (!string.IsNullOrEmpty(MuxingApp))
                contents.Add(new EBMLElement(ID.MuxingApp, Encoding.ASCII.GetBytes(MuxingApp)));
            if (!string.IsNullOrEmpty(WritingApp))
                contents.Add(new EBMLElement(ID.WritingApp, Encoding.ASCII.GetBytes(WritingApp)));

            contents.Add(new EBMLElement(ID.SegmentUID, SegmentUID));
            contents.Add(new EBMLElement(ID.DateUTC, new date(DateUTC).GetBytes()));
            contents.Add(new EBMLElement(ID.TimecodeScale, new vint(TimecodeScale).GetBytes()));
            // Duration stays 0 unless it is set, and then no Duration element is written. A
            // positive value is written as a float via flt.
            if (Duration > 0)
                contents.Add(new EBMLElement(ID.Duration, new flt(Duration).GetBytes()));
            
            return new EBMLElement(ID, Utilities.Functions.GetEBMLBytes(contents));
        }
    }
}
