using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using WELRIREX.Crew.ISO.MP4;
using WELRIREX.Crew.Tests.Support;
using Xunit;

namespace WELRIREX.Crew.Tests
{
    public class FragmentTests
    {
        /// <summary>
        /// A box: its big-endian size, its type, then its content.
        /// </summary>
        private static byte[] Box(string type, params byte[][] content)
        {
            byte[] body = Encoding.ASCII.GetBytes(type).Concat(content.SelectMany(part => part)).ToArray();
            return BitConverter.GetBytes(body.Length + 4).Reverse().Concat(body).ToArray();
        }

        [Fact]
        public void AFragmentRunsFromTheStreamPositionToTheEnd()
        {
            byte[] fragment = File.ReadAllBytes(Path.Combine(Runner.Media, "vod.ism", "QualityLevels(60000)", "Fragments(video=464399)"));
            MemoryStream stream = new MemoryStream(new byte[100].Concat(fragment).ToArray());
            stream.Position = 100;
            Assert.Equal(100, new Fragment(stream).GetBoxForID(ID.moof).Offset);
            Assert.Equal(stream.Length, stream.Position);
        }

        [Fact]
        public async Task MalformedSizesAreRefused()
        {
            // A trun without per-sample fields that counts more samples than bytes follow it.
            byte[] trun = Box("trun", new byte[] { 0, 0, 0, 0, 0xFF, 0xFF, 0xFF, 0xFF });
            Assert.Throws<MP4Exception>(() => new Fragment(new MemoryStream(Box("moof", Box("traf", trun)).Concat(Box("mdat")).ToArray())));

            // A box whose 64-bit size is 0, less than its own header.
            byte[] box = Box("free", new byte[8]);
            box[3] = 1;
            Task<Exception> read = Task.Run(() => Record.Exception(() => new Fragment(new MemoryStream(box))));
            Assert.Same(read, await Task.WhenAny(read, Task.Delay(10000)));
            Assert.IsType<MP4Exception>(await read);
        }
    }
}
