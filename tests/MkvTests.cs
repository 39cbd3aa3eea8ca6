/*
 * Writes an MKV by hand from the vod manifest's track entries, with a few samples cut from one
 * fragment file, then reads it back to check that an audio track ending before the video starts
 * gets no blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WELRIREX.Crew.MKV;
using WELRIREX.Crew.SmoothStreaming;
using WELRIREX.Crew.Tests.Support;
using WELRIREX.Crew.Windows.Media;
using Xunit;

namespace WELRIREX.Crew.Tests
{
    public class MkvTests
    {
        [Fact]
        public void ATrackThatEndsBeforeTheOthersStartIsLeftWithoutBlocks()
        {
            ManifestInfo manifest;
            using (FileStream stream = File.OpenRead(Path.Combine(Runner.Media, "vod.ism", "Manifest")))
                manifest = ManifestInfo.ParseManifest(stream, new Uri("http://127.0.0.1/vod.ism/Manifest"));
            string fragment = Path.Combine(Runner.Media, "vod.ism", "QualityLevels(60000)", "Fragments(video=464399)");
            string path = Path.Combine(Runner.NewFolder(), "x.mkv");

            // As Record joins them: video from 1000 ms, and audio that ends at 40 ms.
            MKV.MKV mkv = new MKV.MKV(path);
            TrackEntry video = manifest.SelectedStreams[0].SelectedTracks[0].TrackEntry, audio = manifest.SelectedStreams[1].SelectedTracks[0].TrackEntry;
            video.TrackNumber = video.TrackUID = 1;
            audio.TrackNumber = audio.TrackUID = 2;
            // The two video samples run from 1000 to 1040 and from 1040 to 1080, which is the
            // Duration set below; the audio sample runs from 0 to 40.
            video.Samples = new List<MediaSample> { new MediaSample(fragment, 0, 8, 1000, 40, true), new MediaSample(fragment, 8, 8, 1040, 40, false) };
            audio.Samples = new List<MediaSample> { new MediaSample(fragment, 16, 8, 0, 40, true) };
            mkv.Segment.Tracks.AddTrack(video);
            mkv.Segment.Tracks.AddTrack(audio);
            // With a TimeScale of 10000000 this is 1000000 ns, so the sample times and Duration
            // above count in milliseconds.
            mkv.Segment.SegmentInfo.TimecodeScale = manifest.TimeScale / 10;
            mkv.Segment.SegmentInfo.Duration = 1080;
            mkv.Write();

            MkvReader reader = new MkvReader(path);
            Assert.Equal(2, reader.Tracks[0].Blocks.Count);
            Assert.Empty(reader.Tracks[1].Blocks);
        }
    }
}
