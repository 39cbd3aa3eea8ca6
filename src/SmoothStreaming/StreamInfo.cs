using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using WELRIREX.Crew.SmoothStreaming.Utilities;
using WELRIREX.Crew.Windows.Media;

namespace WELRIREX.Crew.SmoothStreaming
{
    /// <summary>
    /// Class for a SmoothStreaming stream (StreamIndex element).
    /// </summary>
    internal class StreamInfo
    {
        /// <summary>
        /// The element name of a stream.
        /// </summary>
        public const string StreamElementName = "StreamIndex";
        /// <summary>
        /// The attribute name for the stream type.
        /// </summary>
        public const string TypeAttributeName = "Type";
        /// <summary>
        /// The attribute name for the url template of the fragments.
        /// </summary>
        public const string UrlAttributeName = "Url";
        /// <summary>
        /// The attribute name for the stream name.
        /// </summary>
        public const string NameAttributeName = "Name";
        /// <summary>
        /// The attribute name for the ISO 639-2 language code.
        /// </summary>
        public const string LanguageAttributeName = "Language";
        /// <summary>
        /// The Type of a video stream.
        /// </summary>
        public const string VideoType = "video";
        /// <summary>
        /// The Type of an audio stream.
        /// </summary>
        public const string AudioType = "audio";

        private MediaStreamType _type;
        /// <summary>
        /// Audio or video.
        /// </summary>
        public MediaStreamType Type
        {
            get { return _type; }
            private set { _type = value; }
        }
        private IList<TrackInfo> _availableTracks;
        /// <summary>
        /// A track for each quality level, highest bitrate first.
        /// </summary>
        public IList<TrackInfo> AvailableTracks
        {
            get { return _availableTracks; }
            private set { _availableTracks = value; }
        }
        private IList<TrackInfo> _selectedTracks;
        /// <summary>
        /// The tracks to record; the highest bitrate at first.
        /// </summary>
        public IList<TrackInfo> SelectedTracks
        {
            get { return _selectedTracks; }
            private set { _selectedTracks = value; }
        }
        private IList<ChunkInfo> _chunkList;
        /// <summary>
        /// The chunks of the stream in manifest order.
        /// </summary>
        public IList<ChunkInfo> ChunkList
        {
            get { return _chunkList; }
            private set { _chunkList = value; }
        }
        private IDictionary<string, string> _attributes;
        /// <summary>
        /// The attributes of the StreamIndex element.
        /// </summary>
        public IDictionary<string, string> Attributes
        {
            get { return _attributes; }
            private set { _attributes = value; }
        }
        private Uri _manifestUri;
        /// <summary>
        /// Chunk urls are relative to the manifest.
        /// </summary>
        private Uri ManifestUri
        {
            get { return _manifestUri; }
            set { _manifestUri = value; }
        }

        /// <summary>
        /// Creates a new instance of a StreamInfo object.
        /// </summary>
        /// <param name="element">The source StreamIndex element.</param>
        /// <param name="manifestUri">Where the manifest stands.</param>
        public StreamInfo(XmlNode element, Uri manifestUri)
        {
            Attributes = Parse.Attributes(element);
            ManifestUri = manifestUri;
            Type = Attributes[TypeAttributeName] == VideoType ? MediaStreamType.Video : MediaStreamType.Audio;

            List<TrackInfo> tracks = new List<TrackInfo>();
            foreach (XmlNode node in element.SelectNodes(TrackInfo.TrackElementName)) tracks.Add(new TrackInfo(node, this));
            AvailableTracks = tracks.OrderByDescending(track => track.Bitrate).ToList();
            SelectedTracks = new List<TrackInfo>();
            SelectedTracks.Add(AvailableTracks[0]);

            ChunkList = new List<ChunkInfo>();
            // A chunk without a start time starts where the one before it ended.
            ulong start = 0;
            foreach (XmlNode node in element.SelectNodes(ChunkInfo.StreamFragmentElementName))
            {
                ChunkInfo chunk = new ChunkInfo(node, (uint)ChunkList.Count, start);
                ChunkList.Add(chunk);
                start = chunk.StartTime + chunk.Duration;
            }
        }

        /// <summary>
        /// Fills the url template of the stream for a fragment.
        /// </summary>
        /// <param name="track">Track of the fragment.</param>
        /// <param name="startTime">Start time of the fragment.</param>
        /// <param name="url">The fragment's url, resolved against the manifest's.</param>
        /// <param name="fragmentName">The fragment's path relative to the manifest.</param>
        public void GetChunkUrl(TrackInfo track, ulong startTime, out Uri url, out string fragmentName)
        {
            fragmentName = Attributes[UrlAttributeName]
                .Replace("{bitrate}", track.Bitrate.ToString()).Replace("{Bitrate}", track.Bitrate.ToString())
                .Replace("{start time}", startTime.ToString()).Replace("{start_time}", startTime.ToString());
            url = new Uri(ManifestUri, fragmentName);
        }
    }
}
