using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using WELRIREX.Crew.SmoothStreaming.Utilities;
using WELRIREX.Crew.Windows.Media;

namespace WELRIREX.Crew.SmoothStreaming
{
    /// <summary>
    /// Class for a SmoothStreaming manifest.
    /// </summary>
    internal class ManifestInfo
    {
        /// <summary>
        /// The element name of a manifest.
        /// </summary>
        public const string ManifestElementName = "SmoothStreamingMedia";
        /// <summary>
        /// The attribute name for the time scale.
        /// </summary>
        public const string TimeScaleAttributeName = "TimeScale";
        /// <summary>
        /// The attribute name for the live flag.
        /// </summary>
        public const string IsLiveAttributeName = "IsLive";
        /// <summary>
        /// The time scale when the manifest gives none: 100 ns units.
        /// </summary>
        public const ulong DefaultTimeScale = 10000000;

        private ulong _timeScale;
        /// <summary>
        /// Units per second of every time in the manifest and its fragments.
        /// </summary>
        public ulong TimeScale
        {
            get { return _timeScale; }
            private set { _timeScale = value; }
        }
        private bool _isLive;
        /// <summary>
        /// True: the presentation is still being encoded.
        /// </summary>
        public bool IsLive
        {
            get { return _isLive; }
            private set { _isLive = value; }
        }
        private IList<StreamInfo> _selectedStreams;
        /// <summary>
        /// The audio and video streams to record.
        /// </summary>
        public IList<StreamInfo> SelectedStreams
        {
            get { return _selectedStreams; }
            private set { _selectedStreams = value; }
        }

        /// <summary>
        /// Reads a manifest document.
        /// </summary>
        /// <param name="stream">The manifest document.</param>
        /// <param name="manifestUri">Where the manifest stands; chunk urls are relative to it.</param>
        public static ManifestInfo ParseManifest(Stream stream, Uri manifestUri)
        {
            XmlDocument document = new XmlDocument();
            document.Load(stream);
            return new ManifestInfo(document.DocumentElement, manifestUri);
        }

        /// <summary>
        /// Creates a new instance of a ManifestInfo object.
        /// </summary>
        /// <param name="element">The source manifest element.</param>
        /// <param name="manifestUri">Where the manifest stands.</param>
        public ManifestInfo(XmlNode element, Uri manifestUri)
        {
            if (element.Name != ManifestElementName) throw new SmoothStreamingException(string.Format("Source element is not a(n) {0} element!", ManifestElementName));

            IDictionary<string, string> attributes = Parse.Attributes(element);

            TimeScale = DefaultTimeScale;
            if (attributes.ContainsKey(TimeScaleAttributeName)) TimeScale = Parse.UInt64Attribute(attributes, TimeScaleAttributeName);

            string isLive;
            IsLive = attributes.TryGetValue(IsLiveAttributeName, out isLive) && isLive.ToUpperInvariant() == "TRUE";

            SelectedStreams = new List<StreamInfo>();
            foreach (XmlNode node in element.SelectNodes(StreamInfo.StreamElementName))
            {
                // Only audio and video are recorded; text streams are passed over.
                XmlAttribute type = node.Attributes[StreamInfo.TypeAttributeName];
                if (type != null && (type.Value == StreamInfo.VideoType || type.Value == StreamInfo.AudioType)) SelectedStreams.Add(new StreamInfo(node, manifestUri));
            }
        }

        /// <summary>
        /// A line for each selected stream, each followed by a line for each of its selected
        /// tracks.
        /// </summary>
        public string GetDescription()
        {
            StringBuilder description = new StringBuilder();
            foreach (StreamInfo stream in SelectedStreams)
            {
                description.AppendLine(stream.Type + " stream:");
                foreach (TrackInfo track in stream.SelectedTracks)
                {
                    IDictionary<string, string> attributes = track.Attributes;
                    if (stream.Type == MediaStreamType.Video)
                        description.AppendLine(string.Format("  {0}, {1} bps, {2}x{3}", attributes[TrackInfo.FourCCAttributeName], track.Bitrate, attributes[TrackInfo.MaxWidthAttributeName], attributes[TrackInfo.MaxHeightAttributeName]));
                    else
                        description.AppendLine(string.Format("  {0}, {1} bps, {2} Hz, {3} channel(s)", Functions.GetCodecNameForAudioTag((ushort)Parse.UInt32Attribute(attributes, TrackInfo.AudioTagAttributeName)), track.Bitrate, attributes[TrackInfo.SamplingRateAttributeName], attributes[TrackInfo.ChannelsAttributeName]));
                }
            }
            return description.ToString();
        }
    }
}
