/*
 * Runs one download-and-mux job from parsed command-line arguments, doing all the work in the
 * constructor. It builds an ISM2MKV muxer and adjusts track selection on the selected streams. It
 * then records with a running duration display and finally muxes the result to MKV. For live
 * manifests, a second thread waits for a key press and then asks the muxer to stop recording.
 */
using System;
using WELRIREX.Crew.Mux;
using WELRIREX.Crew.SmoothStreaming;
using System.Threading;

namespace WELRIREX.Crew.ismdownloader
{
    class ISM
    {
        private ISM2MKV muxer;

        public ISM(Arguments arguments)
        {
            muxer = new ISM2MKV(new Uri(arguments.ManifestUrl), arguments.Output, arguments.Cookie, arguments.Proxy);
            muxer.StopAfter = arguments.StopAfter;

            // Any other mode leaves the manifest's default track selection unchanged.
            switch (arguments.TrackSelectionMode)
            {
                case TrackSelectionMode.All:
                    foreach (StreamInfo stream in muxer.Manifest.SelectedStreams)
                    {
                        stream.SelectedTracks.Clear();
                        foreach (TrackInfo track in stream.AvailableTracks)
                            stream.SelectedTracks.Add(track);
                    }
                    break;
                case TrackSelectionMode.LowestQuality:
                    foreach (StreamInfo stream in muxer.Manifest.SelectedStreams)
                    {
                        stream.SelectedTracks.Clear();
                        // Each stream keeps only the last entry of AvailableTracks, which this
                        // mode treats as the lowest quality.
                        stream.SelectedTracks.Add(stream.AvailableTracks[stream.AvailableTracks.Count-1]);
                    }
                    break;
            }

            // When Download is false the muxer works from data already on disk.
            if (!muxer.Download)
                Console.WriteLine("Muxing from HDD\n");


            Console.Write(muxer.Manifest.GetDescription());

            // The thread is always created but is started only for live streams.
            Thread stopThread = new Thread(new ThreadStart(StopRecording));

            if (muxer.Manifest.IsLive)
            {
                Console.WriteLine("Press any key to stop recording!");
                stopThread.Start();
            }

            Console.WriteLine("Recording duration:");
            // Each DurationChanged event reprints the current duration on the same console line.
            muxer.DurationChanged += new EventHandler(DisplayDuration);

            muxer.Record();
            // This ends the key-wait thread if recording stopped without a key press.
            stopThread.Abort();
            Console.WriteLine();
            Console.WriteLine("Downloading finished!");
            DateTime start = DateTime.Now;

            Console.WriteLine();
            Console.WriteLine("Muxing selected tracks to MKV");
            // Muxing starts only after Record has returned.
            muxer.Mux();
            Console.WriteLine("Mux completed in " + DateTime.Now.Subtract(start).ToString());
        }

        private void StopRecording()
        {
            // Blocks until one key is pressed, without echoing it, then stops recording.
            Console.ReadKey(true);
            muxer.StopRecording();
        }

        private void DisplayDuration(object sender, EventArgs e)
        {
            // The carriage return moves to the start of the line, so each update overwrites the
            // previous duration.
            Console.Write("\r" + muxer.Duration);
        }
    }
}
