using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using WELRIREX.Crew.ISO.AVC;
using WELRIREX.Crew.MKV;
using WELRIREX.Crew.SmoothStreaming.Utilities;
using WELRIREX.Crew.Windows.Media;

namespace WELRIREX.Crew.SmoothStreaming
{
    /// <summary>
    /// Class for a SmoothStreaming track (QualityLevel element).
    /// </summary>
    internal class TrackInfo
    {
        /// <summary>
        /// The element name of a track.
        /// </summary>
        public const string TrackElementName = "QualityLevel";
        /// <summary>
        /// The attribute name for the bitrate in bits per second.
        /// </summary>
        public const string BitrateAttributeName = "Bitrate";
        /// <summary>
        /// The attribute name for the four-character code of the codec.
        /// </summary>
        public const string FourCCAttributeName = "FourCC";
        /// <summary>
        /// The attribute name for the video width.
        /// </summary>
        public const string MaxWidthAttributeName = "MaxWidth";
        /// <summary>
        /// The attribute name for the video height.
        /// </summary>
        public const string MaxHeightAttributeName = "MaxHeight";
        /// <summary>
        /// The attribute name for the hex encoded codec private data.
        /// </summary>
        public const string CodecPrivateDataAttributeName = "CodecPrivateData";
        /// <summary>
        /// The attribute name for the audio sampling rate.
        /// </summary>
        public const string SamplingRateAttributeName = "SamplingRate";
        /// <summary>
        /// The attribute name for the number of audio channels.
        /// </summary>
        public const string ChannelsAttributeName = "Channels";
        /// <summary>
        /// The attribute name for the bits of an audio sample.
        /// </summary>
        public const string BitsPerSampleAttributeName = "BitsPerSample";
        /// <summary>
        /// The attribute name for the block alignment of the audio.
        /// </summary>
        public const string PacketSizeAttributeName = "PacketSize";
        /// <summary>
        /// The attribute name for the WAVE format tag of the audio.
        /// </summary>
        public const string AudioTagAttributeName = "AudioTag";

        private StreamInfo _stream;
        /// <summary>
        /// The stream of the track.
        /// </summary>
        public StreamInfo Stream
        {
            get { return _stream; }
            private set { _stream = value; }
        }
        private uint _bitrate;
        /// <summary>
        /// Bits per second.
        /// </summary>
        public uint Bitrate
        {
            get { return _bitrate; }
            private set { _bitrate = value; }
        }
        private IDictionary<string, string> _attributes;
        /// <summary>
        /// The attributes of the QualityLevel element.
        /// </summary>
        public IDictionary<string, string> Attributes
        {
            get { return _attributes; }
            private set { _attributes = value; }
        }

        /// <summary>
        /// Creates a new instance of a TrackInfo object.
        /// </summary>
        /// <param name="element">The source QualityLevel element.</param>
        /// <param name="stream">The stream of the track.</param>
        public TrackInfo(XmlNode element, StreamInfo stream)
        {
            Attributes = Parse.Attributes(element);
            Stream = stream;
            Bitrate = Parse.UInt32Attribute(Attributes, BitrateAttributeName);
        }

        /// <summary>
        /// A new MKV track entry for this track, with its codec, codec private data, name and
        /// language.
        /// </summary>
        public TrackEntry TrackEntry
        {
            get
            {
                TrackEntry trackEntry = Stream.Type == MediaStreamType.Video ? GetVideoTrackEntry() : GetAudioTrackEntry();

                string name, language;
                Stream.Attributes.TryGetValue(StreamInfo.NameAttributeName, out name);
                Stream.Attributes.TryGetValue(StreamInfo.LanguageAttributeName, out language);
                trackEntry.Name = name;
                MKV.Utilities.Functions.Languages languages = new MKV.Utilities.Functions.Languages();
                trackEntry.Language = languages.GetLanguageIDForBibliographicCode(language);
                if (trackEntry.Language == LanguageID.Undetermined) trackEntry.Language = languages.GetLanguageIDForTerminologyCode(language);

                return trackEntry;
            }
        }

        private TrackEntry GetVideoTrackEntry()
        {
            string fourCC;
            Attributes.TryGetValue(FourCCAttributeName, out fourCC);
            uint width = Parse.UInt32Attribute(Attributes, MaxWidthAttributeName);
            uint height = Parse.UInt32Attribute(Attributes, MaxHeightAttributeName);
            byte[] codecPrivateData = Utils.HexDecodeString(Attributes[CodecPrivateDataAttributeName]);

            if (fourCC == "H264" || fourCC == "AVC1")
            {
                VideoTrackEntry avc = new VideoTrackEntry(new Video(width, height), CodecID.V_AVC);
                avc.CodecPrivate = GetAVCDecoderConfigurationRecord(codecPrivateData).GetBytes();
                return avc;
            }

            // VC-1 (WVC1) and any other FourCC: a BITMAPINFOHEADER whose compression is the FourCC,
            // followed by the codec private data.
            VideoTrackEntry vfw = new VideoTrackEntry(new Video(width, height), CodecID.V_MS);
            BITMAPINFOHEADER header = new BITMAPINFOHEADER((uint)(40 + codecPrivateData.Length), (int)width, (int)height, 1, 24, BitConverter.ToUInt32(Encoding.ASCII.GetBytes(fourCC), 0), 0, 0, 0, 0, 0);
            vfw.CodecPrivate = Functions.CombineBytes(header.GetBytes(), codecPrivateData);
            return vfw;
        }

        /// <summary>
        /// The SPS (NAL type 7) and PPS (NAL type 8) units of the codec private data, each after a
        /// 00 00 00 01 start code, in a record of 4-byte NAL lengths, as the fragments carry them.
        /// </summary>
        private static AVCDecoderConfigurationRecord GetAVCDecoderConfigurationRecord(byte[] codecPrivateData)
        {
            List<byte[]> sps = new List<byte[]>();
            List<byte[]> pps = new List<byte[]>();
            int position = IndexOfStartCode(codecPrivateData, 0);
            while (position != -1)
            {
                int next = IndexOfStartCode(codecPrivateData, position + 4);
                byte[] unit = new byte[(next == -1 ? codecPrivateData.Length : next) - position - 4];
                Buffer.BlockCopy(codecPrivateData, position + 4, unit, 0, unit.Length);
                if ((unit[0] & 0x1F) == 7) sps.Add(unit);
                else if ((unit[0] & 0x1F) == 8) pps.Add(unit);
                position = next;
            }

            // Profile, compatibility and level are SPS bytes 1, 2 and 3.
            return new AVCDecoderConfigurationRecord(sps[0][1], sps[0][2], sps[0][3], 3, sps, pps);
        }

        private static int IndexOfStartCode(byte[] data, int start)
        {
            for (int i = start; i + 4 <= data.Length; i++)
                if (data[i] == 0 && data[i + 1] == 0 && data[i + 2] == 0 && data[i + 3] == 1) return i;
            return -1;
        }

        private TrackEntry GetAudioTrackEntry()
        {
            ushort audioTag = (ushort)Parse.UInt32Attribute(Attributes, AudioTagAttributeName);
            string codecName = Functions.GetCodecNameForAudioTag(audioTag);
            uint samplingRate = Parse.UInt32Attribute(Attributes, SamplingRateAttributeName);
            uint channels = Parse.UInt32Attribute(Attributes, ChannelsAttributeName);
            uint bitsPerSample = Parse.UInt32Attribute(Attributes, BitsPerSampleAttributeName);
            string hex;
            Attributes.TryGetValue(CodecPrivateDataAttributeName, out hex);
            byte[] codecPrivateData = Utils.HexDecodeString(hex);

            AudioTrackEntry audio;
            if (codecName == "AAC")
            {
                // The AudioSpecificConfig as it stands.
                audio = new AudioTrackEntry(new Audio(samplingRate, channels), CodecID.A_AAC);
                audio.CodecPrivate = codecPrivateData;
            }
            else
            {
                // WMA and any other codec: a WAVEFORMATEX followed by the codec private data.
                audio = new AudioTrackEntry(new Audio(samplingRate, channels), CodecID.A_MS);
                MemoryStream waveFormatEx = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(waveFormatEx);
                writer.Write(audioTag);
                writer.Write((ushort)channels);
                writer.Write(samplingRate);
                writer.Write(Bitrate / 8);
                writer.Write((ushort)Parse.UInt32Attribute(Attributes, PacketSizeAttributeName));
                writer.Write((ushort)bitsPerSample);
                writer.Write((ushort)codecPrivateData.Length);
                writer.Write(codecPrivateData);
                audio.CodecPrivate = waveFormatEx.ToArray();
            }
            audio.Audio.BitDepth = bitsPerSample;
            audio.CodecName = codecName;
            return audio;
        }
    }
}
