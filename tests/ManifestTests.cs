/*
 * Builds small SmoothStreamingMedia documents in memory from string templates and parses them with
 * ManifestInfo.ParseManifest, then checks stream selection, chunk start times, track order, chunk
 * URLs and the MKV track entry each codec yields. Manifest wraps stream markup in the root element
 * and gives a base URI for the chunk URLs to resolve against. Entry drops one QualityLevel into a
 * stream template and returns the entry of its first selected track. Expected codec private data
 * is written as hex and traced from the attributes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using WELRIREX.Crew.MKV;
using WELRIREX.Crew.SmoothStreaming;
using Xunit;

namespace WELRIREX.Crew.Tests
{
    public class ManifestTests
    {
        /// <summary>
        /// {0} marks where QualityLevel elements go; this template spells the URL placeholders
        /// {bitrate} and {start time}, the audio one {Bitrate} and {start_time}, so both spellings
        /// are checked.
        /// </summary>
        private const string Video = "<StreamIndex Type=\"video\" Name=\"main\" Language=\"ger\" Url=\"QualityLevels({bitrate})/Fragments(video={start time})\">{0}<c t=\"100\" d=\"10\" /></StreamIndex>";
        private const string Audio = "<StreamIndex Type=\"audio\" Url=\"QualityLevels({Bitrate})/Fragments(audio={start_time})\">{0}<c d=\"10\" /></StreamIndex>";
        /// <summary>
        /// The codec private data holds an SPS and a PPS, each after a 00 00 00 01 start code.
        /// </summary>
        private const string H264 = "<QualityLevel Bitrate=\"60000\" FourCC=\"H264\" MaxWidth=\"64\" MaxHeight=\"48\" CodecPrivateData=\"0000000167f4000a0000000168ebccc4\" />";
        /// <summary>
        /// The codec name comes from AudioTag, 255 here, not from the FourCC.
        /// </summary>
        private const string AAC = "<QualityLevel Bitrate=\"32000\" FourCC=\"AACL\" SamplingRate=\"22050\" Channels=\"1\" BitsPerSample=\"16\" PacketSize=\"4\" AudioTag=\"255\" CodecPrivateData=\"138856e500\" />";

        private static ManifestInfo Manifest(string streams, string attributes = "")
        {
            string xml = "<SmoothStreamingMedia " + attributes + ">" + streams + "</SmoothStreamingMedia>";
            return ManifestInfo.ParseManifest(new MemoryStream(Encoding.UTF8.GetBytes(xml)), new Uri("http://127.0.0.1:8080/vod.ism/Manifest"));
        }

        private static TrackEntry Entry(string stream, string level)
        {
            return Manifest(stream.Replace("{0}", level)).SelectedStreams[0].SelectedTracks[0].TrackEntry;
        }

        [Fact]
        public void ReadsTheManifestAndItsAudioAndVideoStreams()
        {
            // The text stream between the two is left out of SelectedStreams, and with no
            // TimeScale attribute the scale is 10000000.
            ManifestInfo manifest = Manifest(Video.Replace("{0}", H264) + "<StreamIndex Type=\"text\" Url=\"x\"><c d=\"1\" /></StreamIndex>" + Audio.Replace("{0}", AAC), "IsLive=\"true\"");
            Assert.Equal(new[] { Windows.Media.MediaStreamType.Video, Windows.Media.MediaStreamType.Audio }, manifest.SelectedStreams.Select(stream => stream.Type).ToArray());
            Assert.Equal(10000000UL, manifest.TimeScale);
            Assert.True(manifest.IsLive);
            Assert.Equal("Video stream:\n  H264, 60000 bps, 64x48\nAudio stream:\n  AAC, 32000 bps, 22050 Hz, 1 channel(s)\n", manifest.GetDescription().Replace("\r", ""));

            manifest = Manifest(Video.Replace("{0}", H264), "TimeScale=\"1000\"");
            Assert.Equal(1000UL, manifest.TimeScale);
            Assert.False(manifest.IsLive);

            Assert.Throws<SmoothStreamingException>(() => ManifestInfo.ParseManifest(new MemoryStream(Encoding.UTF8.GetBytes("<Media />")), new Uri("http://127.0.0.1/Manifest")));
            // "60k" fails the unsigned integer parse of Bitrate, and the message names the
            // attribute.
            Assert.Contains("'Bitrate'", Assert.Throws<SmoothStreamingException>(() => Manifest(Video.Replace("{0}", H264.Replace("60000", "60k")))).Message);
        }

        [Fact]
        public void ChunksWithoutStartTimeFollowTheChunkBefore()
        {
            // A chunk without t starts where the one before ends: 100 + 10 = 110; the third has
            // t=500, so the last, with neither t nor d, starts at 500 + 5 = 505.
            StreamInfo stream = Manifest(Video.Replace("{0}", H264).Replace("<c t=\"100\" d=\"10\" />", "<c t=\"100\" d=\"10\" /><c d=\"20\" /><c t=\"500\" d=\"5\" /><c />")).SelectedStreams[0];
            Assert.Equal(new[] { 100UL, 110UL, 500UL, 505UL }, stream.ChunkList.Select(chunk => chunk.StartTime));
            // A first chunk without t starts at 0.
            Assert.Equal(0UL, Manifest(Audio.Replace("{0}", AAC)).SelectedStreams[0].ChunkList[0].StartTime);
        }

        [Fact]
        public void TracksAreOrderedByBitrateAndTheHighestIsSelected()
        {
            // Given as 30000, 60000, 45000, the tracks come back highest first, and only the first
            // of them is selected.
            StreamInfo stream = Manifest(Video.Replace("{0}", H264.Replace("60000", "30000") + H264 + H264.Replace("60000", "45000"))).SelectedStreams[0];
            Assert.Equal(new[] { 60000U, 45000U, 30000U }, stream.AvailableTracks.Select(track => track.Bitrate));
            Assert.Equal(new[] { stream.AvailableTracks[0] }, stream.SelectedTracks);
            Assert.Same(stream, stream.SelectedTracks[0].Stream);
        }

        [Fact]
        public void ChunkUrlFillsTheTemplateBesideTheManifest()
        {
            ManifestInfo manifest = Manifest(Video.Replace("{0}", H264) + Audio.Replace("{0}", AAC));
            Uri url;
            string fragmentName;
            StreamInfo video = manifest.SelectedStreams[0];
            // The filled template replaces the last segment of the manifest URI, so
            // vod.ism/Manifest becomes vod.ism/QualityLevels(60000)/Fragments(video=464399).
            video.GetChunkUrl(video.SelectedTracks[0], 464399, out url, out fragmentName);
            Assert.Equal("http://127.0.0.1:8080/vod.ism/QualityLevels(60000)/Fragments(video=464399)", url.ToString());
            Assert.Equal("QualityLevels(60000)/Fragments(video=464399)", fragmentName);

            StreamInfo audio = manifest.SelectedStreams[1];
            audio.GetChunkUrl(audio.SelectedTracks[0], 0, out url, out fragmentName);
            Assert.Equal("QualityLevels(32000)/Fragments(audio=0)", fragmentName);
        }

        [Fact]
        public void H264TrackEntryCarriesTheDecoderConfigurationRecord()
        {
            VideoTrackEntry entry = (VideoTrackEntry)Entry(Video, H264);
            Assert.Equal(CodecID.V_AVC, entry.CodecID);
            // SPS 67 f4 00 0a and PPS 68 eb cc c4, each behind a 16-bit length.
            Assert.Equal("01F4000AFFE1000467F4000A010004" + "68EBCCC4", Utils.HexEncodeString(entry.CodecPrivate));
            // The stream's Name "main" and Language "ger" become the track name and German.
            Assert.Equal(new[] { 64UL, 48UL }, new[] { entry.Video.PixelWidth, entry.Video.PixelHeight });
            Assert.Equal("main", entry.Name);
            Assert.Equal(LanguageID.German, entry.Language);
        }

        [Fact]
        public void AacTrackEntryCarriesTheAudioSpecificConfig()
        {
            AudioTrackEntry entry = (AudioTrackEntry)Entry(Audio, AAC);
            Assert.Equal(CodecID.A_AAC, entry.CodecID);
            Assert.Equal("138856E500", Utils.HexEncodeString(entry.CodecPrivate));
            Assert.Equal(22050f, entry.Audio.SamplingFrequency);
            Assert.Equal(1UL, entry.Audio.Channels);
            Assert.Equal(16UL, entry.Audio.BitDepth);
            Assert.Equal("AAC", entry.CodecName);
            // The audio template has no Language attribute.
            Assert.Equal(LanguageID.Undetermined, entry.Language);

            // Only the AudioTag changes here, so it alone decides whether the entry can be built.
            Assert.Throws<SmoothStreamingException>(() => Entry(Audio, AAC.Replace("AudioTag=\"255\"", "AudioTag=\"2\"")));
        }

        [Fact]
        public void Vc1TrackEntryCarriesABitmapInfoHeader()
        {
            // Any FourCC other than H264 or AVC1 takes the BITMAPINFOHEADER path; the private data
            // is 10 bytes, so biSize is 40 + 10 = 50, hex 32.
            TrackEntry entry = Entry(Video, H264.Replace("H264", "WVC1").Replace("0000000167f4000a0000000168ebccc4", "253CED345D32459F4452"));
            Assert.Equal(CodecID.V_MS, entry.CodecID);
            // biSize 50, 64 x 48, 1 plane, 24 bits, WVC1, five zero fields, then the 10 bytes.
            Assert.Equal("32000000" + "40000000" + "30000000" + "0100" + "1800" + "57564331" + string.Concat(Enumerable.Repeat("00000000", 5)) + "253CED345D32459F4452", Utils.HexEncodeString(entry.CodecPrivate));
        }

        [Fact]
        public void WmaTrackEntryCarriesAWaveFormatEx()
        {
            // The replacements set FourCC WMAP, AudioTag 354 (0x162), PacketSize 1486 and 18 bytes
            // of private data; 4000 is Bitrate 32000 / 8, and cbSize is that length, 0x12.
            TrackEntry entry = Entry(Audio, AAC.Replace("AACL", "WMAP").Replace("255", "354").Replace("\"4\"", "\"1486\"").Replace("138856e500", "10000300000000000000000000E000000000"));
            Assert.Equal(CodecID.A_MS, entry.CodecID);
            Assert.Equal("WMAP", entry.CodecName);
            // Tag 0x162, 1 channel, 22050 Hz, 4000 bytes a second, block align 1486, 16 bits, cbSize 18.
            Assert.Equal("6201" + "0100" + "22560000" + "A00F0000" + "CE05" + "1000" + "1200" + "10000300000000000000000000E000000000", Utils.HexEncodeString(entry.CodecPrivate));
        }
    }
}
