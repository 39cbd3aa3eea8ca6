/*
 * Runs the ISM entry point with command-line Arguments against the sample presentations, some
 * served by a local MediaServer, and checks the resulting MKV through MkvReader. The tests cover
 * the -quality, -stopafter, -cookie and -proxy options, muxing again from the working directory
 * left beside an output file, and a live recording driven through ISM2MKV's Record, Mux and
 * StopRecording.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using WELRIREX.Crew.ismdownloader;
using WELRIREX.Crew.Mux;
using WELRIREX.Crew.Tests.Support;
using Xunit;

namespace WELRIREX.Crew.Tests
{
    public class OptionsTests
    {
        private static readonly string VodManifest = Path.Combine(Runner.Media, "vod.ism", "Manifest");

        /// <summary>
        /// The vod video tracks are 64 and 32 pixels wide and the audio track reports width 0, so
        /// the widths show which video tracks were kept, with audio last in every case.
        /// </summary>
        [Theory]
        [InlineData("all", new[] { 64UL, 32UL, 0UL })]
        [InlineData("lowest", new[] { 32UL, 0UL })]
        [InlineData("highest", new[] { 64UL, 0UL })]
        public void QualitySelectsTheTracksOfEachStream(string quality, ulong[] widths)
        {
            string mkv = Path.Combine(Runner.NewFolder(), "vod.mkv");
            new ISM(new Arguments(new[] { VodManifest, mkv, "-quality", quality }));
            MkvReader reader = new MkvReader(mkv);
            Assert.Equal(widths, reader.Tracks.Select(track => track.Width));
            Assert.Equal("A_AAC", reader.Tracks.Last().CodecID);
        }

        [Fact]
        public void AnUnknownQualityPrintsTheUsage()
        {
            string output;
            // "best" is none of all, highest or lowest, so the run exits with 1 and prints the
            // usage.
            Assert.Equal(1, Runner.Run(out output, null, VodManifest, "x.mkv", "-quality", "best"));
            Assert.Contains("Usage:", output);
        }

        [Fact]
        public void StopAfterEndsTheRecording()
        {
            string mkv = Path.Combine(Runner.NewFolder(), "vod.mkv");
            new ISM(new Arguments(new[] { VodManifest, mkv, "-stopafter", "00:00:02" }));
            Assert.InRange(new MkvReader(mkv).Duration, 2000f, 4100f);

            Assert.Equal(new TimeSpan(1, 30, 0), new Arguments(new[] { "a", "b", "-stopafter", "01:30:00" }).StopAfter);
            // Only hh:mm:ss with colons parses; a dot in either place throws.
            Assert.ThrowsAny<Exception>(() => new Arguments(new[] { "a", "b", "-stopafter", "00:01.30" }));
            Assert.ThrowsAny<Exception>(() => new Arguments(new[] { "a", "b", "-stopafter", "00.01:30" }));
        }

        [Fact]
        public void EveryRequestCarriesTheCookie()
        {
            using (MediaServer server = new MediaServer(Runner.Media))
            {
                // session and abc are the cookie's name and value; three or more requests means
                // fragments were fetched as well as the manifest.
                new ISM(new Arguments(new[] { server.Url("vod.ism/Manifest"), Path.Combine(Runner.NewFolder(), "vod.mkv"), "-stopafter", "00:00:01", "-cookie", "session", "abc", "/", "127.0.0.1" }));
                Assert.True(server.Requests.Count >= 3);
                Assert.All(server.Requests, request => Assert.Equal("abc", request.Cookies["session"].Value));
            }
        }

        [Fact]
        public void EveryRequestGoesThroughTheProxy()
        {
            string mkv = Path.Combine(Runner.NewFolder(), "vod.mkv");
            using (MediaServer proxy = new MediaServer(Runner.Media))
            {
                // media.invalid uses a reserved top-level domain that never resolves, so the
                // recording can only succeed if every request goes to the proxy, which sees the
                // original host in each URL.
                new ISM(new Arguments(new[] { "http://media.invalid/vod.ism/Manifest", mkv, "-stopafter", "00:00:01", "-proxy", "http://127.0.0.1:" + proxy.Port }));
                Assert.True(proxy.Requests.Count >= 3);
                Assert.All(proxy.Requests, request => Assert.Equal("media.invalid", request.Url.Host));
            }
            Assert.Equal(2, new MkvReader(mkv).Tracks.Count);
        }

        [Fact]
        public void AWorkingDirectoryMuxesAgainOffline()
        {
            string folder = Path.Combine(Runner.NewFolder(), "my recordings");
            using (MediaServer server = new MediaServer(Runner.Media))
                new ISM(new Arguments(new[] { server.Url("vod.ism/Manifest"), Path.Combine(folder, "vod.mkv"), "-stopafter", "00:00:03" }));

            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            // Another reader holds a fragment open meanwhile.
            FileStream reader = File.Open(Path.Combine(folder, "vod", "QualityLevels(60000)", "Fragments(video=464399)"), FileMode.Open, FileAccess.Read, FileShare.Read);
            // The working directory is named after the output file without its extension, and its
            // manifest is named here in lower case.
            try { new ISM(new Arguments(new[] { Path.Combine(folder, "vod", "manifest"), Path.Combine(folder, "again.mkv") })); }
            finally { Console.SetOut(console); reader.Close(); }

            Assert.Contains("Muxing from HDD", output.ToString());
            MkvReader recorded = new MkvReader(Path.Combine(folder, "vod.mkv")), muxed = new MkvReader(Path.Combine(folder, "again.mkv"));
            Assert.Equal(recorded.Tracks.Select(track => track.CodecID + track.Width + track.Blocks.Count), muxed.Tracks.Select(track => track.CodecID + track.Width + track.Blocks.Count));
        }

        [Fact]
        public void ALiveRecordingFollowsTheFragmentsUntilStopped()
        {
            // The manifest lists only the first chunk of each stream, as when it was read early.
            string live = Runner.CopyPresentation("live.ism", manifest => Regex.Replace(manifest, "<c n=\"[12]\".*\n", ""));
            string mkv = Path.Combine(Runner.NewFolder(), "live.mkv");
            using (MediaServer server = new MediaServer(live))
            {
                Arguments arguments = new Arguments(new[] { server.Url("live.ism/Manifest"), mkv });
                ISM2MKV muxer = new ISM2MKV(new Uri(arguments.ManifestUrl), arguments.Output, arguments.Cookie, arguments.Proxy);
                Assert.True(muxer.Manifest.IsLive);
                Assert.Single(muxer.Manifest.SelectedStreams[0].ChunkList);
                // As a key press does once the third second is recorded.
                muxer.DurationChanged += (sender, e) => { if (muxer.Duration.TotalSeconds > 3) muxer.StopRecording(); };
                Assert.Equal(0, muxer.Record());
                Assert.Equal(0, muxer.Mux());
            }
            MkvReader reader = new MkvReader(mkv);
            Assert.Equal(2, reader.Tracks.Count);
            Assert.InRange(reader.Duration, 3500f, 4500f);
        }
    }
}
