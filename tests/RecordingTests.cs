/*
 * Runs the downloader end to end as its own Mono process through Runner, then checks its exit
 * code, its console output and the MKV it writes, which MkvReader reads back. The first test
 * serves stubs/media through MediaServer and downloads the vod.ism manifest over HTTP. The second
 * gives the program a manifest file on disk, rewritten to declare other codecs, and compares its
 * tracks with those of a run on the unchanged manifest. The third runs the program with no
 * arguments.
 */
using System.IO;
using System.Linq;
using WELRIREX.Crew.Tests.Support;
using Xunit;

namespace WELRIREX.Crew.Tests
{
    public class RecordingTests
    {
        [Fact]
        public void RecordsAnOnDemandPresentationIntoAnMkv()
        {
            // NewFolder creates only the temporary folder, so the program must create "my
            // recordings" itself. Runner quotes each argument, so the path with a space reaches
            // the program as one argument.
            string folder = Path.Combine(Runner.NewFolder(), "my recordings");
            string output;
            // Run waits for the process to exit, so the server stays up for the whole download and
            // is disposed only afterwards. A null time zone leaves TZ unset.
            using (MediaServer server = new MediaServer(Runner.Media))
                Assert.Equal(0, Runner.Run(out output, null, server.Url("vod.ism/Manifest"), Path.Combine(folder, "vod.mkv")));

            Assert.Contains("Downloading finished!", output);
            Assert.EndsWith("Done", output.TrimEnd());
            // The files the program downloads are kept in a folder named after the MKV, next to
            // it.
            Assert.True(File.Exists(Path.Combine(folder, "vod", "manifest")));
            Assert.Equal(3, Directory.GetFiles(Path.Combine(folder, "vod", "QualityLevels(60000)")).Length);
            MkvReader mkv = new MkvReader(Path.Combine(folder, "vod.mkv"));
            Assert.Equal(new[] { "V_MPEG4/ISO/AVC", "A_AAC" }, mkv.Tracks.Select(track => track.CodecID));
            // Width and height are compared as one array, so a failure shows both values.
            Assert.Equal(new[] { 64UL, 48UL }, new[] { mkv.Tracks[0].Width, mkv.Tracks[0].Height });
            Assert.Equal(22050f, mkv.Tracks[1].SamplingFrequency);
            Assert.Equal(1UL, mkv.Tracks[1].Channels);
            Assert.All(mkv.Tracks, track => Assert.NotEmpty(track.Blocks));
            // The duration is a float read straight from the segment info, so the test checks a
            // range instead of an exact value.
            Assert.InRange(mkv.Duration, 5500f, 6500f);
        }

        [Fact]
        public void MuxesVc1AndWmaTracks()
        {
            // CopyPresentation copies vod.ism into a new folder and edits only its manifest. The
            // video FourCC becomes WVC1, and the audio becomes WMAP with its own packet size,
            // audio tag and codec private data. The fragment files are copied unchanged.
            string folder = Runner.CopyPresentation("vod.ism", manifest => manifest
                .Replace("FourCC=\"H264\" MaxWidth=\"64\" MaxHeight=\"48\" CodecPrivateData=\"0000000167f4000a9196411ec044000003000400000300503c4899200000000168ebcc448440\"", "FourCC=\"WVC1\" MaxWidth=\"64\" MaxHeight=\"48\" CodecPrivateData=\"250000010FCBE6F1A10A\"")
                .Replace("FourCC=\"AACL\"", "FourCC=\"WMAP\"").Replace("PacketSize=\"4\" AudioTag=\"255\" CodecPrivateData=\"138856e500\"", "PacketSize=\"1486\" AudioTag=\"354\" CodecPrivateData=\"10000300000000000000000000E000000000\""));
            string output;
            Assert.Equal(0, Runner.Run(out output, null, Path.Combine(folder, "vod.ism", "Manifest"), Path.Combine(folder, "x.mkv")));
            Assert.EndsWith("Done", output.TrimEnd());
            // This reference run uses the untouched manifest, and its exit code is not checked.
            // Its blocks carry the same sample bytes the edited run must write.
            Runner.Run(out output, null, Path.Combine(Runner.Media, "vod.ism", "Manifest"), Path.Combine(folder, "h264.mkv"));

            MkvReader ms = new MkvReader(Path.Combine(folder, "x.mkv")), h264 = new MkvReader(Path.Combine(folder, "h264.mkv"));
            Assert.Equal(new[] { "V_MS/VFW/FOURCC", "A_MS/ACM" }, ms.Tracks.Select(track => track.CodecID));
            // The codec private data is checked only by its length.
            Assert.Equal(new[] { 50, 36 }, ms.Tracks.Select(track => track.CodecPrivate.Length));
            // The same samples: WMA blocks lace two, behind a byte that counts the laced frames.
            Assert.Equal(h264.Tracks[0].Blocks.SelectMany(block => block), ms.Tracks[0].Blocks.SelectMany(block => block));
            Assert.Equal(h264.Tracks[1].Blocks.SelectMany(block => block), ms.Tracks[1].Blocks.SelectMany(block => block.Skip(1)));
        }

        [Fact]
        public void PrintsTheUsageWithoutArguments()
        {
            string output;
            Assert.Equal(1, Runner.Run(out output, null));
            Assert.Contains("Usage:", output);
        }
    }
}
