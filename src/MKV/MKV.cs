/*
 * Writes a whole Matroska file in stages. First the EBML header and the Segment head are written,
 * then Functions.WriteClusters appends the clusters, then the Cues follow. Last, once the file
 * length is known, the Segment's size field is patched in place. Segment.Offset, set during Write,
 * ties these stages together.
 */
using System;
using System.Text;
using System.IO;
using WELRIREX.Crew.MKV.Utilities;

namespace WELRIREX.Crew.MKV
{
    public class MKV
    {
        public string Path { get; private set; }
        public EBMLHeader EBMLHeader { get; set; }
        public Segment Segment { get; set; }

        public MKV(string path)
        {
            this.Path = path;
            this.EBMLHeader = new EBMLHeader();
            this.Segment = new Segment();
        }

        public byte[] Write()
        {
            try
            {
                if (!new DirectoryInfo(Path).Parent.Exists && new DirectoryInfo(Path).Parent != null)
                    new DirectoryInfo(Path).Parent.Create();
            }
            catch (IOException)
            {
                throw new DownloadException("Cannot not create the output directory: " + Path);
            }

            byte[] data = new byte[0];
            data = Utils.CombineBytes(data, EBMLHeader.GetBytes());
            // Segment.Offset records where the Segment element starts, which is right after the
            // header.
            Segment.Offset = data.Length;
            data = Utils.CombineBytes(data, Segment.GetBytes());
            FileStream fs = new FileStream(Path, FileMode.Create);
            fs.Write(data, 0, data.Length);
            fs.Close();
            // The Segment payload begins 12 bytes after Segment.Offset: a 4-byte Segment ID plus
            // an 8-byte size field.
            Cues cues = Functions.WriteClusters(Path, Segment.Offset + 12, Segment.Tracks);
            fs = new FileStream(Path, FileMode.Append);
            // Opening in Append mode puts Position at the end of the file, which is where the Cues
            // start.
            cues.Offset = fs.Position;
            data = cues.GetBytes();
            fs.Write(data, 0, data.Length);
            fs.Close();

            FileInfo fileInfo = new FileInfo(Path);
            fs = new FileStream(Path, FileMode.Open);
            // This skips the 4-byte Segment ID and the first size byte, then overwrites the
            // remaining 7 bytes. For a 1,000,000-byte file with the Segment at offset 40, datasize
            // is 1,000,000 - 40 - 12 = 999,948. On a little-endian host Reverse makes the value
            // big-endian, and bytes 1 to 7 are written.
            fs.Seek(Segment.Offset + 5, SeekOrigin.Begin);
            ulong datasize = (ulong)(fileInfo.Length - Segment.Offset - 12);
            data = BitConverter.GetBytes(datasize);
            Array.Reverse(data);
            fs.Write(data, 1, 7);
            fs.Close();

            // The value returned is the reversed 8-byte size array, not the file contents.
            return data;
        }
    }
}
