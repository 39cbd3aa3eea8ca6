/*
 * Holds the list of track entries and serializes them, in the order added, into one Tracks
 * element. Each entry is sent to its audio or video serializer according to its TrackType.
 */
using System;
using System.Collections.Generic;

namespace WELRIREX.Crew.MKV
{
    public class Tracks
    {
        public IList<TrackEntry> TrackEntries { get; private set; }
        public Tracks()
        {
            TrackEntries = new List<TrackEntry>();
        }

        public void AddTrack(TrackEntry trackEntry)
        {
            this.TrackEntries.Add(trackEntry);
        }

        public EBMLElement GetEBMLElement()
        {
            List<EBMLElement> contents = new List<EBMLElement>();

            for (int i = 0; i < TrackEntries.Count; i++)
            {
                // The cast follows TrackType. An entry whose TrackType is Audio but that is not an
                // AudioTrackEntry makes the as-cast null, and the call then throws
                // NullReferenceException.
                switch (TrackEntries[i].TrackType)
                {
                    case TrackType.Audio:
                        contents.Add((TrackEntries[i] as AudioTrackEntry).GetEBMLElement());
                        break;
                    case TrackType.Video:
                        contents.Add((TrackEntries[i] as VideoTrackEntry).GetEBMLElement());
                        break;
                    // Any TrackType other than Audio or Video stops serialization with a plain
                    // Exception.
                    default:
                        throw new Exception("Unsupported TrackType!");
                }
            }
            return new EBMLElement(ID.Tracks, Utilities.Functions.GetEBMLBytes(contents));
        }
    }
}
