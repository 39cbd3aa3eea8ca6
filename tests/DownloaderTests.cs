/*
 * Checks the exit codes of Downloader.Download against a local MediaServer: a missing path and a
 * refused connection give 1 and leave no file at the destination, while a found manifest gives 0
 * and a byte-for-byte copy.
 */
using System;
using System.IO;
using WELRIREX.Crew.Tests.Support;
using Xunit;

namespace WELRIREX.Crew.Tests
{
    public class DownloaderTests
    {
        [Fact]
        public void AFailedDownloadReturnsOneAndLeavesNoFile()
        {
            Uri destination = new Uri(Path.Combine(Runner.NewFolder(), "QualityLevels(60000)", "Fragments(video=0)"));
            Downloader downloader = new Downloader(null, null);
            using (MediaServer server = new MediaServer(Runner.Media))
            {
                Assert.Equal(1, downloader.Download(new Uri(server.Url("vod.ism/missing")), destination));
                Assert.False(File.Exists(destination.LocalPath));

                Assert.Equal(0, downloader.Download(new Uri(server.Url("vod.ism/Manifest")), destination));
                Assert.Equal(File.ReadAllBytes(Path.Combine(Runner.Media, "vod.ism", "Manifest")), File.ReadAllBytes(destination.LocalPath));
                // The server is gone: the connection is refused.
                server.Dispose();
                // The destination still holds the copy made just above, so this also checks that a
                // failed download does not leave that earlier file in place.
                Assert.Equal(1, downloader.Download(new Uri(server.Url("vod.ism/Manifest")), destination));
                Assert.False(File.Exists(destination.LocalPath));
            }
        }
    }
}
