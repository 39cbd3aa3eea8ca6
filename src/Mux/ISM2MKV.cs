using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using WELRIREX.Crew;
using WELRIREX.Crew.ISO.MP4;
using WELRIREX.Crew.Mux;
using WELRIREX.Crew.SmoothStreaming;

namespace WELRIREX.Crew.Mux
{
    /// <summary>
    /// The muxer part of a SMOOTH platform.
    /// Take a manifest and convert it into a MKV file in realtime.
    /// </summary>
    class ISM2MKV
    {
        private MuxerState state;
        private ManifestInfo manifest;
        private DirectoryInfo workingDirectory;
        private MKV.MKV mkv;
        private bool stop;
        private TimeSpan duration;
        private bool download;
        private TimeSpan stopAfter;
        private bool timeShift;
        private Cookie cookie;
        private WebProxy proxy;


        /// <summary>
        /// Current state of the muxer.
        /// </summary>
        public MuxerState State
        {
            get { return state; }
            private set { state = value; }
        }

        /// <summary>
        /// Manifest informations of SMOOTH platform.
        /// </summary>
        public ManifestInfo Manifest
        {
            get { return manifest; }
            private set { manifest = value; }
        }

        /// <summary>
        /// Working directory of the muxer.
        /// </summary>
        public DirectoryInfo WorkingDirectory
        {
            get { return workingDirectory; }
            set { workingDirectory = value; }
        }

        /// <summary>
        /// MKV object contains all MKV structure and data.
        /// </summary>
        public MKV.MKV MKV
        {
            get { return mkv; }
            private set { mkv = value; }
        }

        /// <summary>
        /// Used to stopping recording.
        /// </summary>
        private bool Stop
        {
            get { return stop; }
            set { stop = value; }
        }

        /// <summary>
        /// Recorded duration.
        /// </summary>
        public TimeSpan Duration
        {
            get { return duration; }
            private set { duration = value; }
        }

        /// <summary>
        /// False: Offline muxing.
        /// </summary>
        public bool Download
        {
            get { return download; }
            set { download = value; }
        }

        /// <summary>
        /// This event is raised when Duration property is changed.
        /// </summary>
        public event EventHandler DurationChanged;

        /// <summary>
        /// This event is raises when State property is changed.
        /// </summary>
        public event EventHandler StateChanged;

        /// <summary>
        /// Stop the recording process after some time.
        /// </summary>
        public TimeSpan StopAfter
        {
            get { return stopAfter; }
            set { stopAfter = value; }
        }

        /// <summary>
        /// Set the position of live background.
        /// </summary>
        public bool TimeShift
        {
            get { return timeShift; }
            set { timeShift = value; }
        }

        /// <summary>
        /// For secure medias.
        /// </summary>
        public Cookie Cookie
        {
            get { return cookie; }
            set { cookie = value; }
        }

        public WebProxy Proxy
        {
            get { return proxy; }
            set { proxy = value; }
        }

        /// <summary>
        /// Create a muxer object and init it by manifest data.
        /// </summary>
        /// <param name="manifestUri">Uri of the manifest.</param>
        /// <param name="mkvPath">Path of the MKV file output.</param>
        public ISM2MKV(Uri manifestUri, string mkvPath)
            : this(manifestUri, mkvPath, null, null)
        { }

        /// <summary>
        /// Create a muxer object and init it by manifest data.
        /// </summary>
        /// <param name="manifestUri">Uri of the manifest.</param>
        /// <param name="mkvPath">Path of the MKV file output.</param>
        /// <param name="cookie">For secure medias.</param>
        public ISM2MKV(Uri manifestUri, string mkvPath, Cookie cookie)
            : this(manifestUri, mkvPath, cookie, null)
        { }

        /// <summary>
        /// Create a muxer object and init it by manifest data.
        /// </summary>
        /// <param name="manifestUri">Uri of the manifest.</param>
        /// <param name="mkvPath">Path of the MKV file output.</param>
        /// <param name="proxy">For download media.</param>
        public ISM2MKV(Uri manifestUri, string mkvPath, WebProxy proxy)
            : this(manifestUri, mkvPath, null, proxy)
        { }

        /// <summary>
        /// Create a muxer object and init it by manifest data.
        /// </summary>
        /// <param name="manifestUri">Uri of the manifest.</param>
        /// <param name="mkvPath">Path of the MKV file output.</param>
        /// <param name="cookie">For secure medias.</param>
        /// <param name="proxy">For download media.</param>
        public ISM2MKV(Uri manifestUri, string mkvPath, Cookie cookie, WebProxy proxy)
        {
            Cookie = cookie;
            Proxy = proxy;

            Download = true;

            // The working directory sits beside the output file and takes its name without
            // extension, e.g. "C:\rec\show.mkv" gives "C:\rec\show". The manifest copy and the
            // fragments go there.
            WorkingDirectory = new DirectoryInfo(Path.GetDirectoryName(mkvPath) + "\\" + Path.GetFileNameWithoutExtension(mkvPath));
            if (!WorkingDirectory.Exists)
            {
                // Any failure to create it, not only denied access, becomes an ArgumentException.
                try
                {
                    //Create.
                    Directory.CreateDirectory(WorkingDirectory.FullName);
                }
                catch
                {
                    //Deny access.
                    throw new ArgumentException("Cannot create working directory!");
                }
            }

            MKV = new MKV.MKV(mkvPath);

            TimeShift = true;

            // Zero means no time limit; Record checks StopAfter only when its ticks are non-zero.
            StopAfter = new TimeSpan(0);
            Stop = false;

            // Init runs last so the working directory, Download flag and MKV are ready when the
            // manifest is fetched.
            Init(manifestUri);
        }

        /// <summary>
        /// Load manifest file into stream and get informations.
        /// </summary>
        /// <param name="manifestUri">Path of a manifest file which downloaded.</param>
        private void Init(Uri manifestUri)
        {
            ChangeState(MuxerState.Initializing);

            if (!Directory.Exists(WorkingDirectory.FullName)) Directory.CreateDirectory(WorkingDirectory.FullName);

            // A manifest that exists as a local file switches to offline mode. Nothing is
            // downloaded, and fragments are read from the chunk URLs themselves.
            if (File.Exists(manifestUri.LocalPath)) Download = false;

            Uri newmanifestUri = manifestUri;

            if (Download)
            {
                // The downloaded manifest is stored as "manifest" in the working directory and
                // parsed from there.
                newmanifestUri = new Uri(WorkingDirectory.FullName + "\\manifest");
                Downloader downloader = new Downloader(Cookie, Proxy);
                downloader.Download(manifestUri, newmanifestUri);
            }

            //Read manifest.
            using (FileStream stream = new FileStream(newmanifestUri.LocalPath, FileMode.Open, FileAccess.Read))
                Manifest = ManifestInfo.ParseManifest(stream, manifestUri);

            ChangeState(MuxerState.InitializeCompleted);
        }

        /// <summary>
        /// Record the medias.
        /// Runthrough manifest, download fragments and parse them after every fragment update time.
        /// Do for all medias until stream is finished.
        /// </summary>
        public int Record()
        {
            //Not init yet.
            if (State != MuxerState.InitializeCompleted) return 1;

            // Returns 1 and does nothing unless Init has completed, so a second call after
            // recording also returns 1.
            ChangeState(MuxerState.Recording);

            //Make a list of selected tracks to record.
            IList<Track> tracksToRecord = new List<Track>();
            foreach (StreamInfo stream in Manifest.SelectedStreams)
            {
                foreach (TrackInfo track in stream.SelectedTracks) tracksToRecord.Add(new Track(track));
            }

            //Create track entries for MKV.
            IList<MKV.TrackEntry> trackEntries = new List<MKV.TrackEntry>();
            for (int i = 0; i < tracksToRecord.Count; i++)
            {
                trackEntries.Add(tracksToRecord[i].TrackInfo.TrackEntry);
                // Track numbers and UIDs are 1-based and follow the order of tracksToRecord, so
                // index i means the same track in both lists. The fragment loop relies on that
                // pairing.
                trackEntries[i].TrackNumber = (uint)(i + 1);
                trackEntries[i].TrackUID = (uint)(i + 1);
                trackEntries[i].Samples = new List<WELRIREX.Crew.Windows.Media.MediaSample>();
            }

            //Seek media.
            TimeSpan position = new TimeSpan(0, 0, 0);

            //Determine start point of tracks for all medias.
            for (int i = 0; i < tracksToRecord.Count; i++) tracksToRecord[i].NextChunk = tracksToRecord[i].TrackInfo.Stream.ChunkList[0].StartTime;

            // Converts the seek position to manifest units, dropping fractions of a second, e.g.
            // 5.7 s at a timescale of 10,000,000 gives 50,000,000. With position zero this is 0.
            ulong istart = ((ulong)position.Ticks / TimeSpan.TicksPerSecond) * Manifest.TimeScale;

            //Find next chunk to record.
            for (int i = 0; i < tracksToRecord.Count; i++)
            {
                // Moves to the first chunk that starts at or after the seek point.
                int next = 0;
                while (next < tracksToRecord[i].TrackInfo.Stream.ChunkList.Count && tracksToRecord[i].TrackInfo.Stream.ChunkList[next].StartTime < tracksToRecord[i].NextChunk + istart) next++;
                tracksToRecord[i].NextChunk = tracksToRecord[i].TrackInfo.Stream.ChunkList[next].StartTime;
            }

            //Find the next fragment to record.
            int current = -1;
            for (int i = 0; i < tracksToRecord.Count; i++)
            {
                // The track with the earliest next chunk is recorded first; on a tie the lower
                // index wins.
                if (current == -1 || tracksToRecord[current].NextChunk > tracksToRecord[i].NextChunk) current = i;
            }

            float timestamp = 0f;
            if (current != -1)
            {
                ulong startchunk = 0;
                // Start of the first recorded chunk. All reported durations are measured from it.
                ulong beginchunk = tracksToRecord[current].NextChunk;

                //Loop until stream(s) is/are finished.
                do
                {
                    startchunk = tracksToRecord[current].NextChunk;

                    //Check live url/HTTP downloading path.
                    Uri url;
                    string fragmentName;
                    tracksToRecord[current].TrackInfo.Stream.GetChunkUrl(tracksToRecord[current].TrackInfo, startchunk, out url, out fragmentName);
                    Uri loadUrl = url;
                    if (Download)
                    {
                        //Used in order to request the server (as a normal browser) (HTTP downloading).
                        loadUrl = GetFragmentUri(fragmentName);
                        Downloader downloader = new Downloader(Cookie, Proxy);
                        // A return of 1 counts as failure and is retried once after five seconds.
                        // The retry's result is not checked; a file that is still missing is
                        // caught by the existence test below.
                        if (downloader.Download(url, loadUrl) == 1)
                        {
                            //Retry.
                            System.Threading.Thread.Sleep(5000);
                            downloader.Download(url, loadUrl);
                        }
                    }

                    // A fragment file that does not exist ends that track for the rest of the
                    // recording.
                    if (!File.Exists(loadUrl.LocalPath)) tracksToRecord[current].Online = false;

                    if (tracksToRecord[current].Online)
                    {
                        //Read the fragment.
                        ulong nextFragmentStart;
                        // If the fragment carries a tfrf entry, nextFragmentStart comes from it
                        // rather than from the end of the last sample.
                        ParseFragment(loadUrl.LocalPath, trackEntries[current].Samples, tracksToRecord[current].TrackInfo.Stream.Type, startchunk, out nextFragmentStart);

                        //Update tracks.
                        tracksToRecord[current].NextChunk = nextFragmentStart;
                    }

                    // Elapsed manifest units of the current track. At a timescale of 10,000,000,
                    // 20,000,000 units give a timestamp of 2000 ms and a Duration of 2 s.
                    ulong durationChunk = tracksToRecord[current].NextChunk - beginchunk;
                    timestamp = Convert.ToSingle((durationChunk * 1000d / Manifest.TimeScale));
                    ChangeDuration(new TimeSpan((long)(((double)durationChunk / Manifest.TimeScale) * TimeSpan.TicksPerSecond)));

                    //Time of stopping expired.
                    if ((StopAfter.Ticks != 0 && Duration > StopAfter) || Stop) tracksToRecord[current].Online = false;

                    //Next fragment to record.
                    current = 0;
                    // Picks the smallest NextChunk and moves past the current track when it is
                    // offline. The loop ends as soon as the picked track is offline, whatever the
                    // state of the others.
                    for (int i = 1; i < tracksToRecord.Count; i++)
                    {
                        //Searching smaller.
                        if (!tracksToRecord[current].Online || tracksToRecord[current].NextChunk > tracksToRecord[i].NextChunk) current = i;
                    }
                }
                while (tracksToRecord[current].Online);
            }

            //Set general information of MKV.
            MKV.Segment.SegmentInfo.TimecodeScale = Manifest.TimeScale / 10;
            // Last elapsed time in milliseconds; 0 when no track was selected.
            MKV.Segment.SegmentInfo.Duration = timestamp;

            //Set track entries data of MKV.
            foreach (MKV.TrackEntry trackEntry in trackEntries) MKV.Segment.Tracks.AddTrack(trackEntry);

            ChangeState(MuxerState.RecordCompleted);

            return 0;
        }

        /// <summary>
        /// Build the local location of a fragment inside the working directory.
        /// </summary>
        /// <param name="fragmentName">Name of the fragment file.</param>
        private Uri GetFragmentUri(string fragmentName)
        {
            Uri baseUri = new Uri(WorkingDirectory.FullName.TrimEnd('\\', '/') + "\\");
            Uri fragmentUri = new Uri(WorkingDirectory.FullName + "\\" + fragmentName);
            // Names such as "..\x" that resolve outside the working directory throw. So does an
            // empty name, which resolves to the directory itself.
            if (!baseUri.IsBaseOf(fragmentUri) || fragmentUri.AbsolutePath.Length <= baseUri.AbsolutePath.Length) throw new ArgumentException("Invalid fragment name '" + fragmentName + "'!");
            return fragmentUri;
        }

        /// <summary>
        /// Change duration and raise appropriate event.
        /// </summary>
        /// <param name="duration">Duration value.</param>
        private void ChangeDuration(TimeSpan duration)
        {
            Duration = duration;

            // Handlers run synchronously on the thread that changed the value, before that thread
            // continues.
            if (DurationChanged != null)
            {
                DurationChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Change state and raise appropriate event.
        /// </summary>
        /// <param name="state">State value.</param>
        private void ChangeState(MuxerState state)
        {
            State = state;

            if (StateChanged != null)
            {
                StateChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Stop the recording process.
        /// </summary>
        public int StopRecording()
        {
            //Not recording.
            if (State != MuxerState.Recording) return 1;

            // Only raises the flag; Record notices it after finishing its current fragment.
            Stop = true;

            return 0;
        }

        /// <summary>
        /// Mux in WorkingDirectory.
        /// </summary>
        public int Mux()
        {
            //Not well recorded.
            if (State != MuxerState.RecordCompleted) return 1;

            // Samples were stored with their fragment path and offset, not their bytes, so the
            // fragment files are still referenced here.
            ChangeState(MuxerState.Muxing);

            MKV.Write();

            ChangeState(MuxerState.MuxCompleted);

            return 0;
        }

        /// <summary>
        /// Parse a fragment file and save samples and informations.
        /// </summary>
        /// <param name="path">Path of the fragment file to parse.</param>
        /// <param name="samples">List of the samples to save.</param>
        /// <param name="type">Type of stream to parse.</param>
        /// <param name="starttime">Start point of the fragment.</param>
        /// <param name="nextstarttime">Start point of the next fragment.</param>
        private int ParseFragment(string path, IList<WELRIREX.Crew.Windows.Media.MediaSample> samples, WELRIREX.Crew.Windows.Media.MediaStreamType type, ulong starttime, out ulong nextstarttime)
        {
            // The whole box tree is built in the Fragment constructor, so the file is closed right
            // after.
            Fragment fragment;
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read)) fragment = new Fragment(stream);

            MovieFragmentBox moof = fragment.GetBoxForID(ID.moof) as MovieFragmentBox;
            TrackFragmentBox traf = moof.GetBoxForID(ID.traf) as TrackFragmentBox;
            // moof is already guaranteed by Fragment. traf and trun are checked here because they
            // are used unconditionally below.
            if (traf == null) throw new ArgumentException("'traf' box is missing!");
            TrackFragmentHeaderBox tfhd = traf.GetBoxForID(ID.tfhd) as TrackFragmentHeaderBox;
            TrackRunBox trun = traf.GetBoxForID(ID.trun) as TrackRunBox;
            if (trun == null) throw new ArgumentException("'trun' box is missing!");

            MediaDataBox mdat = fragment.GetBoxForID(ID.mdat) as MediaDataBox;

            foreach (Box box in traf.Boxes)
            {
                if (box.ID == ID.uuid)
                {
                    UUIDBox uuidBox = box as UUIDBox;
                    // A tfxd box replaces the start time passed in with the fragment's own
                    // absolute time.
                    if (uuidBox.UUID == UUID.TfxdBox) starttime = (uuidBox as TfxdBox).FragmentAbsoluteTime;
                }
            }

            // Samples lie back to back from the start of mdat's payload; 8 skips its size and type
            // header.
            long sampleOffset = mdat.Offset + 8;
            int defaultSampleSize = (int)tfhd.default_sample_size;
            uint defaultSampleDuration = tfhd.default_sample_duration;
            
            if (trun.sample_count != 0)
                for (int i = 0; i < trun.sample_count; i++)
                {
                    // A zero default in tfhd means the per-sample value from trun is used.
                    if (tfhd.default_sample_size == 0) defaultSampleSize = (int)trun.array[i].sample_size;

                    if (tfhd.default_sample_duration == 0) defaultSampleDuration = trun.array[i].sample_duration;

                    bool keyframe;

                    // In video only the first sample of each fragment is a keyframe; every audio
                    // sample is one.
                    if (i == 0 || type == WELRIREX.Crew.Windows.Media.MediaStreamType.Audio) keyframe = true; else keyframe = false;

                    // Times are divided by 10,000, e.g. 20,000,000 becomes 2000, which is
                    // milliseconds at a timescale of 10,000,000.
                    samples.Add(new WELRIREX.Crew.Windows.Media.MediaSample(path, sampleOffset, defaultSampleSize, starttime / 10000, defaultSampleDuration / 10000, keyframe));

                    starttime += defaultSampleDuration;
                    sampleOffset += defaultSampleSize;
                }

            // Without a tfrf entry, the next fragment starts where the last sample ends.
            nextstarttime = starttime;

            if (traf != null)
            {
                foreach (Box box in traf.Boxes)
                {
                    if (box.ID == ID.uuid)
                    {
                        UUIDBox uuidBox = box as UUIDBox;
                        // The first tfrf entry gives the absolute start of the following fragment.
                        if (uuidBox.UUID == UUID.TfrfBox && (uuidBox as TfrfBox).FragmentCount != 0) nextstarttime = (uuidBox as TfrfBox).Array[0].FragmentAbsoluteTime;
                    }
                }
            }

            // The list holds all samples of the track, so this needs at least one. EndTime is set
            // in undivided manifest units.
            samples[samples.Count - 1].EndTime = nextstarttime;

            return 0;
        }

        /// <summary>
        /// Record informations of a media track.
        /// </summary>
        private class Track
        {
            private TrackInfo track;
            private bool online;
            /// <summary>
            /// Manifest time units; the record loop always takes the track with the smallest value
            /// next.
            /// </summary>
            private ulong nextChunk;


            /// <summary>
            /// Source data.
            /// </summary>
            public TrackInfo TrackInfo
            {
                get { return track; }
                private set { track = value; }
            }

            /// <summary>
            /// False: end of stream.
            /// </summary>
            public bool Online
            {
                get { return online; }
                set { online = value; }
            }

            /// <summary>
            /// Start time of the next chunk.
            /// </summary>
            public ulong NextChunk
            {
                get { return nextChunk; }
                set { nextChunk = value; }
            }


            /// <summary>
            /// Create a new object.
            /// </summary>
            /// <param name="track">Source data.</param>
            public Track(TrackInfo track)
            {
                TrackInfo = track;
                // Every track starts online. Only the record loop takes it offline, and never
                // back.
                Online = true;
            }
        }
    }
}
