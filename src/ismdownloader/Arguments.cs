/*
 * Parses the command line. The manifest URL and the output come first, followed by optional flags
 * in any order, each followed by its own values. Flag names are matched case-insensitively, and
 * unrecognised arguments are skipped one at a time. Defaults are a zero StopAfter and
 * highest-quality track selection.
 */
using System;
using System.Net;

namespace WELRIREX.Crew.ismdownloader
{
    class Arguments
    {
        private Cookie _Cookie;
        private WebProxy _Proxy;
        private String _ManifestUrl;
        private String _Output;
        private TimeSpan _StopAfter;
        private TrackSelectionMode _TrackSelectionMode;

        public Cookie Cookie { get { return _Cookie; } set { _Cookie = value; } }
        public WebProxy Proxy { get { return _Proxy; } set { _Proxy = value; } }
        public String ManifestUrl { get { return _ManifestUrl; } set { _ManifestUrl = value; } }
        public String Output { get { return _Output; } set { _Output = value; } }
        public TimeSpan StopAfter { get { return _StopAfter; } set { _StopAfter = value; } }
        public TrackSelectionMode TrackSelectionMode { get { return _TrackSelectionMode; } set { _TrackSelectionMode = value; } }

        /// <summary>
        /// args[0] is the manifest URL and args[1] the output; flag parsing starts at index 2.
        /// </summary>
        public Arguments(String[] args)
        {
            if (args.Length < 2) throw new ArgumentException("Length of arguments is less than 2!");
            ManifestUrl = args[0];
            Output = args[1];
            StopAfter = new TimeSpan(0);
            TrackSelectionMode = TrackSelectionMode.HighestQuality;

            for (int i = 2; i < args.Length; i++)
            {
                switch (args[i].ToLower())
                {
                    case "-cookie":
                        // -cookie takes four values, passed to Cookie as name, value, path and
                        // domain. Advancing i past them keeps them from being read as flags.
                        Cookie = new Cookie(args[i + 1], args[i + 2], args[i + 3], args[i + 4]);
                        i += 4;
                        break;
                    case "-proxy":
                        // The true argument makes the proxy bypass local addresses.
                        Proxy = new WebProxy(args[i + 1], true);
                        i += 1;
                        break;
                    case "-quality":
                        TrackSelectionMode = ParseTrackSelectionMode(args[i + 1]);
                        i += 1;
                        break;
                    case "-stopafter":
                        StopAfter = ParseTimeSpan(args[i + 1]);
                        i += 1;
                        break;
                }
            }
        }

        private TrackSelectionMode ParseTrackSelectionMode(String value)
        {
            // The value is compared case-sensitively, unlike the flag names.
            switch (value)
            {
                case "all": return TrackSelectionMode.All;
                case "highest": return TrackSelectionMode.HighestQuality;
                case "lowest": return TrackSelectionMode.LowestQuality;
            }
            throw new ArgumentException("Invalid quality attribute!");
        }

        /// <summary>
        /// Takes two characters per field at fixed positions, so "01:30:05" gives 1 h 30 min 5 s.
        /// TimeSpan folds over-range parts, so "00:90:00" becomes 1 h 30 min.
        /// </summary>
        private TimeSpan ParseTimeSpan(String value) // value = "hh:mm:ss"
        {
            if (value[2] != ':' || value[5] != ':') throw new Exception("Invalid stop time format!");
            byte hours, minutes, seconds;
            if (!byte.TryParse(value.Substring(0, 2), out hours)) throw new Exception("Invalid hours format!");
            if (!byte.TryParse(value.Substring(3, 2), out minutes)) throw new Exception("Invalid minutes format!");
            if (!byte.TryParse(value.Substring(6, 2), out seconds)) throw new Exception("Invalid seconds format!");

            return new TimeSpan(hours, minutes, seconds);
        }
    }
}
