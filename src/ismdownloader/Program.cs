/*
 * Console entry point. It prints a banner, parses the command line, runs one ISM job and reports
 * the outcome with a console message and a Windows system sound. If parsing fails, it shows help
 * and exits with code 1 before any job runs. Only NotSupportedException, SmoothStreamingException
 * and MP4Exception are reported as errors. Any other exception propagates out of Main, and then
 * neither Error nor Done runs.
 */
using System;
using WELRIREX.Crew.SmoothStreaming;
using WELRIREX.Crew.ISO.MP4;
using WELRIREX.Crew.Mux;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;

namespace WELRIREX.Crew.ismdownloader
{
    class Program
    {
        /// <summary>
        /// Flag values for the winmm PlaySound call. Only SND_ASYNC and SND_FILENAME are used here.
        /// </summary>
        public enum PlaySoundFlags : int
        {
            SND_SYNC = 0x0000,
            SND_ASYNC = 0x0001,
            SND_NODEFAULT = 0x0002,
            SND_MEMORY = 0x0004,
            SND_LOOP = 0x0008,
            SND_NOSTOP = 0x0010,
            SND_NOWAIT = 0x00002000,
            SND_ALIAS = 0x00010000,
            SND_ALIAS_ID = 0x00110000,
            SND_FILENAME = 0x00020000,
            SND_RESOURCE = 0x00040004
        }

        /// <summary>
        /// P/Invoke into winmm.dll, so the sound calls need Windows.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern bool PlaySound(string szSound, IntPtr hMod, PlaySoundFlags flags);

        static void Main(string[] args)
        {            
            Logo();
            Arguments arguments = null;
            try
            {
                arguments = new Arguments(args);
            }
            catch (Exception)
            {
                // Help calls Environment.Exit, so arguments is never null when the job starts.
                Help();
            }

            try
            {
                // The ISM constructor performs the whole download and mux, so this line returns
                // only when the job has finished.
                new ISM(arguments);
            }
            catch (NotSupportedException ex)
            {
                // The return skips Done, so a failed run plays only the error sound.
                Error(ex.Message);
                return;
            }
            catch (SmoothStreamingException ex)
            {
                Error(ex.Message);
                return;
            }
            catch (MP4Exception ex)
            {
                Error(ex.Message);
                return;
            }

            Done();
        }

        static private void Error(string errorMsg)
        {
            Console.WriteLine("ERROR: " + errorMsg);
            // The Windows folder, e.g. C:\Windows, where the Media folder sits.
            string file = Environment.GetFolderPath(Environment.SpecialFolder.Windows) + "\\Media\\Windows Critical Stop.wav";
            // SND_FILENAME makes the first argument a file path. SND_ASYNC returns without waiting
            // for playback to finish.
            PlaySound(file, IntPtr.Zero, PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_FILENAME);
        }

        static private void Done()
        {
            Console.WriteLine("Done");
            // Done plays a different system sound than Error, so success and failure can be told
            // apart by ear.
            string file = Environment.GetFolderPath(Environment.SpecialFolder.Windows) + "\\Media\\notify.wav";
            PlaySound(file, IntPtr.Zero, PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_FILENAME);
        }

        static private void Warning(string warningMsg)
        {
            Console.WriteLine("WARNING: " + warningMsg);
        }

        /// <summary>
        /// Prints the entry assembly's name and version followed by a credit line. The returned 0
        /// is ignored by Main.
        /// </summary>
        static private int Logo()
        {
            AssemblyName _assemblyInfo = Assembly.GetEntryAssembly().GetName();
            Console.WriteLine(_assemblyInfo.Name + " v" + _assemblyInfo.Version + " beta");
            Console.WriteLine("Created by Example-Team");

            Console.WriteLine();
            return 0;
        }

        /// <summary>
        /// Lists the supported formats and the usage line, then ends the process.
        /// </summary>
        static private void Help()
        {
            Console.WriteLine("Implementations:");
            Console.WriteLine("- Microsoft IIS Smooth Streaming");
            Console.WriteLine("- ISO MP4");
            Console.WriteLine("- MKV");
            Console.WriteLine();
            Console.WriteLine("Supported media stream formats:");
            Console.WriteLine("- Audio: AAC, WMA");
            Console.WriteLine("- Video: H264, VC-1");
            Console.WriteLine();
            Console.WriteLine("Output conatiner format:");
            Console.WriteLine("- MKV");
            Console.WriteLine();
            Console.WriteLine("Usage:");
            Console.WriteLine("ismdownloader <manifest url> <mkv file>");
            Console.WriteLine("example: ismdownloader \"http://mediadl.microsoft.com/mediadl/iisnet/smoothmedia/Experience/BigBuckBunny_720p.ism/Manifest\" \"C:\\ISM\\bunny.mkv\"");
            // Exit code 1 marks a bad command line, and nothing after the Help call in Main runs.
            Environment.Exit(1);
        }
    }
}
