using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace WELRIREX.Crew.Tests.Support
{
    /// <summary>
    /// Where the tests find the presentations and a folder of their own, and the program run as a
    /// user runs it.
    /// </summary>
    static class Runner
    {
        /// <summary>
        /// The folder of the tests, where the build copied ismdownloader.exe and libwinmm.so.
        /// </summary>
        private static readonly string Folder = Path.GetDirectoryName(typeof(Runner).Assembly.Location);

        /// <summary>
        /// stubs/media of the checkout.
        /// </summary>
        public static readonly string Media = FindMedia();

        private static string FindMedia()
        {
            for (DirectoryInfo folder = new DirectoryInfo(Folder); folder != null; folder = folder.Parent)
            {
                string media = Path.Combine(folder.FullName, "stubs", "media");
                if (Directory.Exists(media)) return media;
            }
            throw new DirectoryNotFoundException("stubs/media");
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ismdownloader-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Copies a presentation of stubs/media into a new folder, with its manifest changed, and
        /// returns the folder.
        /// </summary>
        public static string CopyPresentation(string name, Func<string, string> changeManifest)
        {
            string folder = NewFolder();
            string source = Path.Combine(Media, name);
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(folder, name, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            string manifest = Path.Combine(folder, name, "Manifest");
            File.WriteAllText(manifest, changeManifest(File.ReadAllText(manifest)));
            return folder;
        }

        /// <summary>
        /// Runs ismdownloader.exe under Mono with MONO_IOMAP=all, as the README's start command
        /// does, and returns its exit code.
        /// </summary>
        public static int Run(out string output, string timeZone, params string[] args)
        {
            string exe = Path.Combine(Folder, "ismdownloader.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Join(" ", new[] { exe }.Concat(args).Select(arg => "\"" + arg + "\"")));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardInput = true;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (timeZone != null) start.EnvironmentVariables["TZ"] = timeZone;
            using (Process process = Process.Start(start))
            {
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
