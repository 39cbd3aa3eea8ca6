using System;
using System.Collections.Generic;
using System.Xml;
using WELRIREX.Crew.SmoothStreaming.Utilities;

namespace WELRIREX.Crew.SmoothStreaming
{
    /// <summary>
    /// Class for a SmoothStreaming Chunk.
    /// </summary>
    internal class ChunkInfo
    {
        /// <summary>
        /// The element name of a chunk.
        /// </summary>
        public const string StreamFragmentElementName = "c";
        /// <summary>
        /// The attribute name for the fragment number.
        /// </summary>
        public const string FragmentNumberAttributeName = "n";
        /// <summary>
        /// The attribute name for the fragment duration.
        /// </summary>
        public const string FragmentDurationAttributeName = "d";
        /// <summary>
        /// The attribute name for the fragment time.
        /// </summary>
        public const string FragmentTimeAttributeName = "t";
        
        private uint _index;
        /// <summary>
        /// The sequential index value starting with 0.
        /// </summary>
        public uint Index
        {
            get { return _index; }
            internal set { _index = value; }
        }
        private ulong _duration;
        /// <summary>
        /// The fragment duration in units specified by the TimeScale attribute of the containing StreamIndex element.
        /// </summary>
        public ulong Duration
        {
            get { return _duration; }
            internal set { _duration = value; }
        }
        private ulong _startTime;
        /// <summary>
        /// The fragment time in units specified by the TimeScale attribute of the containing StreamIndex element.
        /// </summary>
        public ulong StartTime
        {
            get { return _startTime; }
            internal set { _startTime = value; }
        }
        private IDictionary<string, string> _attributes;
        /// <summary>
        /// The attributes of the StreamFragment element.
        /// </summary>
        public IDictionary<string, string> Attributes
        {
            get { return _attributes; }
            set { _attributes = value; }
        }

        /// <summary>
        /// Creates a new instance of a ChunkInfo object.
        /// </summary>
        /// <param name="element">The source chunk element.</param>
        /// <param name="index">The expected chunk index.</param>
        /// <param name="starttime">The start time used when the element gives none.</param>
        public ChunkInfo(XmlNode element, uint index, ulong starttime)
        {
            // The element name must be exactly "c"; the comparison is case-sensitive, so any other
            // name throws before attributes are read.
            if (element.Name != StreamFragmentElementName) throw new SmoothStreamingException(string.Format("Source element is not a(n) {0} element!", StreamFragmentElementName));

            // Attributes are parsed once here, and every later lookup reads from this dictionary.
            Attributes = Parse.Attributes(element);

            Index = index;
            if (Attributes.ContainsKey(FragmentNumberAttributeName)) Index = Parse.UInt32Attribute(Attributes, FragmentNumberAttributeName);
            // The expected index is the default, so a chunk without an "n" attribute always
            // passes; an explicit "n" must equal it. For example, expected 3 with n="4" throws
            // "Missing chunk index: 3".
            if (Index != index) throw new SmoothStreamingException("Missing chunk index: " + index);

            StartTime = starttime;
            // An explicit "t" attribute overrides the caller's start time; without it the supplied
            // value is kept unchanged.
            if (Attributes.ContainsKey(FragmentTimeAttributeName)) StartTime = Parse.UInt64Attribute(Attributes, FragmentTimeAttributeName);

            // Without a "d" attribute, Duration keeps its default of 0.
            if (Attributes.ContainsKey(FragmentDurationAttributeName)) Duration = Parse.UInt64Attribute(Attributes, FragmentDurationAttributeName);

        }        
    }
}
