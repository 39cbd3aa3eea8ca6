/*
 * Runs the command-line tool through Runner.Run and checks its output for two error cases, an
 * encrypted presentation and a gap in the chunk numbering, plus the date written into the MKV.
 */
using System;
using System.IO;
using WELRIREX.Crew.Tests.Support;
using Xunit;

namespace WELRIREX.Crew.Tests
{
    public class ErrorTests
    {
        [Fact]
        public void AnEncryptedPresentationIsReportedAsAnError()
        {
            string output;
            // The exit code is still 0 here; the error shows only in the output, which has no
            // "Done" line.
            Assert.Equal(0, Runner.Run(out output, null, Path.Combine(Runner.Media, "drm.ism", "Manifest"), Path.Combine(Runner.NewFolder(), "drm.mkv")));
            Assert.Contains("ERROR: Encrypted content (DRM)!", output);
            Assert.DoesNotContain("Done", output);
        }

        [Fact]
        public void ASkippedChunkIndexIsReportedAsAnError()
        {
            string manifest = Path.Combine(Runner.NewFolder(), "Manifest");
            // Renumbering the chunk n="1" to n="2" makes the list jump over index 1.
            File.WriteAllText(manifest, File.ReadAllText(Path.Combine(Runner.Media, "vod.ism", "Manifest")).Replace("<c n=\"1\" d=\"20000000\" />", "<c n=\"2\" d=\"20000000\" />"));
            string output;
            Runner.Run(out output, null, manifest, Path.Combine(Runner.NewFolder(), "vod.mkv"));
            Assert.Contains("ERROR: Missing chunk index: 1", output);
            Assert.DoesNotContain("Done", output);
        }

        [Fact]
        public void TheMkvDateIsTheUtcTimeOfTheMuxInAnyTimeZone()
        {
            string mkv = Path.Combine(Runner.NewFolder(), "vod.mkv");
            string output;
            Assert.Equal(0, Runner.Run(out output, "America/New_York", Path.Combine(Runner.Media, "vod.ism", "Manifest"), mkv));
            // The allowed window runs from two minutes before to one minute after the check, in
            // UTC, whatever zone the run was given.
            Assert.InRange(new MkvReader(mkv).Date, DateTime.UtcNow.AddMinutes(-2), DateTime.UtcNow.AddMinutes(1));
        }
    }
}
