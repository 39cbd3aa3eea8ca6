using System;
using System.IO;

namespace WELRIREX.Crew.ISO.MP4.Utilities
{
    /// <summary>
    /// Static helpers that read ISO base media boxes from a stream. Every multi-byte field in the
    /// file is big-endian.
    /// </summary>
    class Functions
    {
        public static byte[] ReadBytes(Stream stream, Int32 numBytes)
        {
            Byte[] data = new Byte[numBytes];
            // A tail of exactly numBytes still passes. Any shorter tail throws before anything is
            // read.
            if (stream.Position > stream.Length - numBytes) throw new MP4Exception("Stream index out of range!");

            stream.Read(data, 0, numBytes);
            // Reversing puts the big-endian file bytes into the order BitConverter expects on a
            // little-endian host, e.g. 00 00 00 10 reads as 16.
            Array.Reverse(data);
            return (data);
        }

        /// <summary>
        /// Returns the box type and leaves the stream just past the header, which is 8 bytes, or 16
        /// when a 64-bit size follows. offset is where the header starts, and length includes the
        /// header.
        /// </summary>
        public static ID ReadBoxHeader(Stream stream, out Int64 offset, out UInt64 length)
        {
            offset = stream.Position;
            if (stream.Length - stream.Position < 8) throw new MP4Exception("Box is too short!");
            length = BitConverter.ToUInt32(ReadBytes(stream, 4), 0);
            UInt32 boxType = BitConverter.ToUInt32(ReadBytes(stream, 4), 0);
            // A 32-bit size of 1 means the real size is in the 64-bit field that follows the type.
            if (length == 1) length = BitConverter.ToUInt64(ReadBytes(stream, 8), 0);
            else if (length == 0) length = (UInt64)(stream.Length - offset); // 0 means the box extends to the end of the file
            // A box smaller than its own header would send the next read back to this header.
            if (length < (UInt64)(stream.Position - offset)) throw new MP4Exception("Box is smaller than its header!");
            // A box whose declared end lies past the stream end is rejected, so a later seek to
            // offset + length stays inside the stream.
            if (offset + (Int64)length > stream.Length) throw new MP4Exception("Box ends outside the file!");

            // Each case is the four ASCII type characters read as one big-endian number, e.g.
            // 0x6D6F6F66 is "moof".
            switch (boxType)
            {
                case 0x66747970: return ID.ftyp;
                case 0x7064696E: return ID.pdin;
                case 0x6D6F6F76: return ID.moov;
                case 0x6D766864: return ID.mvhd;
                case 0x7472616B: return ID.trak;
                case 0x746B6864: return ID.tkhd;
                case 0x74726566: return ID.tref;
                case 0x65647473: return ID.edts;
                case 0x656C7374: return ID.elst;
                case 0x6D646961: return ID.mdia;
                case 0x6D646864: return ID.mdhd;
                case 0x68646C72: return ID.hdlr;
                case 0x6D696E66: return ID.minf;
                case 0x766D6864: return ID.vmhd;
                case 0x736D6864: return ID.smhd;
                case 0x686D6864: return ID.hmhd;
                case 0x6E6D6864: return ID.nmhd;
                case 0x64696E66: return ID.dinf;
                case 0x64726566: return ID.dref;
                case 0x7374626C: return ID.stbl;
                case 0x73747364: return ID.stsd;
                case 0x73747473: return ID.stts;
                case 0x63747473: return ID.ctts;
                case 0x73747363: return ID.stsc;
                case 0x7374737A: return ID.stsz;
                case 0x73747A32: return ID.stz2;
                case 0x7374636F: return ID.stco;
                case 0x636F3634: return ID.co64;
                case 0x73747373: return ID.stss;
                case 0x73747368: return ID.stsh;
                case 0x70616462: return ID.padb;
                case 0x73746470: return ID.stdp;
                case 0x73626770: return ID.sbgp;
                case 0x73677064: return ID.sgpd;
                case 0x73756273: return ID.subs;
                case 0x6D766578: return ID.mvex;
                case 0x6D656864: return ID.mehd;
                case 0x74726578: return ID.trex;
                case 0x69706D63: return ID.ipmc;
                case 0x6D667261: return ID.mfra;
                case 0x74667261: return ID.tfra;
                case 0x6D66726F: return ID.mfro;
                case 0x66726565: return ID.free;
                case 0x736B6970: return ID.skip;
                case 0x75647461: return ID.udta;
                case 0x63707274: return ID.cprt;
                case 0x6D657461: return ID.meta;
                case 0x696C6F63: return ID.iloc;
                case 0x6970726F: return ID.ipro;
                case 0x73696E66: return ID.sinf;
                case 0x66726D61: return ID.frma;
                case 0x696D6966: return ID.imif;
                case 0x7363686D: return ID.schm;
                case 0x73636869: return ID.schi;
                case 0x69696E66: return ID.iinf;
                case 0x786D6C20: return ID.xml;
                case 0x62786D6C: return ID.bxml;
                case 0x7069746D: return ID.pitm;
                case 0x6669696E: return ID.fiin;
                case 0x7061656E: return ID.paen;
                case 0x66706172: return ID.fpar;
                case 0x66656372: return ID.fecr;
                case 0x73656772: return ID.segr;
                case 0x6769746E: return ID.gitn;
                case 0x7473656C: return ID.tsel;
                case 0x6D65636F: return ID.meco;
                case 0x6D657265: return ID.mere;
                // Movie Fragment Boxes
                case 0x6D6F6F66: return ID.moof;
                case 0x6D666864: return ID.mfhd;
                case 0x74726166: return ID.traf;
                case 0x74666864: return ID.tfhd;
                case 0x7472756E: return ID.trun;
                case 0x73647470: return ID.sdtp;
                // Media Data Box
                case 0x6D646174: return ID.mdat;
                // UUID Box
                case 0x75756964: return ID.uuid;
                // Other Boxes
                default:
                    // An unknown type is not an error here. GetBox skips it by its length.
                    return ID.unsupported;
            }
        }

        /// <summary>
        /// Reads a 16-byte extended type. The first three fields are big-endian integers. The last
        /// eight bytes are reversed again so they keep file order.
        /// </summary>
        public static Guid GetUUID(Stream stream)
        {
            int data1 = BitConverter.ToInt32(ReadBytes(stream, 4), 0);
            short data2 = BitConverter.ToInt16(ReadBytes(stream, 2), 0);
            short data3 = BitConverter.ToInt16(ReadBytes(stream, 2), 0);
            byte[] data4 = ReadBytes(stream, 8);
            Array.Reverse(data4);
            return new Guid(data1, data2, data3, data4);
        }

        /// <summary>
        /// Builds only fragment, media data and known uuid boxes. Any other box is skipped and null
        /// is returned, so callers must allow for null.
        /// </summary>
        public static Box GetBox(Stream stream, out Int64 offset, out UInt64 length)
        {
            switch (ReadBoxHeader(stream, out offset, out length))
            {
                case ID.moof: return new MovieFragmentBox(stream, offset, length);
                case ID.mfhd: return new MovieFragmentHeaderBox(stream, offset, length);
                case ID.traf: return new TrackFragmentBox(stream, offset, length);
                case ID.tfhd: return new TrackFragmentHeaderBox(stream, offset, length);
                case ID.trun: return new TrackRunBox(stream, offset, length);
                case ID.sdtp: return new SampleDependencyTypeBox(stream, offset, length);
                case ID.mdat: return new MediaDataBox(stream, offset, length);
                case ID.uuid: return GetUUIDBox(stream, offset, length);
            }
            // Seeks relative to the current position to the byte after this box. This lands on the
            // next sibling whatever the header size was.
            stream.Seek(offset + (long)length - stream.Position, SeekOrigin.Current);
            return null;
        }

        /// <summary>
        /// Expects the stream to sit just past the box header, because it reads the 16-byte uuid
        /// before choosing a type.
        /// </summary>
        public static UUIDBox GetUUIDBox(Stream stream, Int64 offset, UInt64 length)
        {
            Guid uuid = GetUUID(stream);
            if (uuid == UUID.TfxdBox)
                return new TfxdBox(stream, offset, length, uuid);
            else if (uuid == UUID.TfrfBox)
                return new TfrfBox(stream, offset, length, uuid);
            else if (uuid == UUID.SampleEncryptionBox)
                return new SampleEncryptionBox(stream, offset, length, uuid);

            // An unknown uuid box is skipped in the same way as other unsupported boxes.
            stream.Seek(offset + (long)length - stream.Position, SeekOrigin.Current);
            return null;
        }
    }
}
