/*
 * Reads ISO base media file boxes from a stream and builds objects for the movie-fragment-related
 * boxes it recognises. GetBox reads a header through ReadBoxHeader, which leaves the stream just
 * past the header, and then passes the stream to the matching box constructor. uuid boxes go
 * through GetUUIDBox, which reads the 16-byte extended type and picks a class by Guid. Boxes with
 * no class are skipped by seeking to their end, and null is returned so the caller can go on to
 * the next box. Multi-byte fields are read big-endian through ReadBytes.
 */
using System;
using System.IO;

namespace WELRIREX.Crew.ISO.MP4.Utilities
{
    class Functions
    {
        /// <summary>
        /// Throws if fewer than numBytes remain. It then reverses the big-endian bytes so that
        /// BitConverter on a little-endian host yields the right value: file bytes 00 00 00 18
        /// become 18 00 00 00, which ToUInt32 reads as 24.
        /// </summary>
        public static byte[] ReadBytes(Stream stream, Int32 numBytes)
        {
            Byte[] data = new Byte[numBytes];
            if (stream.Position > stream.Length - numBytes) throw new MP4Exception("Stream index out of range!");

            stream.Read(data, 0, numBytes);
            Array.Reverse(data);
            return (data);
        }

        /// <summary>
        /// Returns the box type and reports the box start and its full size including the header.
        /// The stream ends just after the header, which is 8 bytes long, or 16 when a 64-bit size
        /// follows.
        /// </summary>
        public static ID ReadBoxHeader(Stream stream, out Int64 offset, out UInt64 length)
        {
            offset = stream.Position;
            if (stream.Length - stream.Position < 8) throw new MP4Exception("Box is too short!");
            length = BitConverter.ToUInt32(ReadBytes(stream, 4), 0);
            UInt32 boxType = BitConverter.ToUInt32(ReadBytes(stream, 4), 0);
            // A 32-bit size of 1 means the real size is in the next 64-bit field.
            if (length == 1) length = BitConverter.ToUInt64(ReadBytes(stream, 8), 0);
            else if (length == 0) length = (UInt64)(stream.Length - offset); // 0 means the box extends to the end of the file
            // A box smaller than its own header would send the next read back to this header.
            if (length < (UInt64)(stream.Position - offset)) throw new MP4Exception("Box is smaller than its header!");
            // Together with the check above, a box must cover its own header and fit inside the
            // stream; for example, a 24-byte box at offset 100 in a 120-byte stream is rejected.
            if (offset + (Int64)length > stream.Length) throw new MP4Exception("Box ends outside the file!");

            // The value of each ID is its four ASCII type characters read as one big-endian
            // number, e.g. 0x6D6F6F66 for "moof".
            switch (boxType)
            {
                case (uint)ID.ftyp: return ID.ftyp;
                case (uint)ID.pdin: return ID.pdin;
                case (uint)ID.moov: return ID.moov;
                case (uint)ID.mvhd: return ID.mvhd;
                case (uint)ID.trak: return ID.trak;
                case (uint)ID.tkhd: return ID.tkhd;
                case (uint)ID.tref: return ID.tref;
                case (uint)ID.edts: return ID.edts;
                case (uint)ID.elst: return ID.elst;
                case (uint)ID.mdia: return ID.mdia;
                case (uint)ID.mdhd: return ID.mdhd;
                case (uint)ID.hdlr: return ID.hdlr;
                case (uint)ID.minf: return ID.minf;
                case (uint)ID.vmhd: return ID.vmhd;
                case (uint)ID.smhd: return ID.smhd;
                case (uint)ID.hmhd: return ID.hmhd;
                case (uint)ID.nmhd: return ID.nmhd;
                case (uint)ID.dinf: return ID.dinf;
                case (uint)ID.dref: return ID.dref;
                case (uint)ID.stbl: return ID.stbl;
                case (uint)ID.stsd: return ID.stsd;
                case (uint)ID.stts: return ID.stts;
                case (uint)ID.ctts: return ID.ctts;
                case (uint)ID.stsc: return ID.stsc;
                case (uint)ID.stsz: return ID.stsz;
                case (uint)ID.stz2: return ID.stz2;
                case (uint)ID.stco: return ID.stco;
                case (uint)ID.co64: return ID.co64;
                case (uint)ID.stss: return ID.stss;
                case (uint)ID.stsh: return ID.stsh;
                case (uint)ID.padb: return ID.padb;
                case (uint)ID.stdp: return ID.stdp;
                case (uint)ID.sbgp: return ID.sbgp;
                case (uint)ID.sgpd: return ID.sgpd;
                case (uint)ID.subs: return ID.subs;
                case (uint)ID.mvex: return ID.mvex;
                case (uint)ID.mehd: return ID.mehd;
                case (uint)ID.trex: return ID.trex;
                case (uint)ID.ipmc: return ID.ipmc;
                case (uint)ID.mfra: return ID.mfra;
                case (uint)ID.tfra: return ID.tfra;
                case (uint)ID.mfro: return ID.mfro;
                case (uint)ID.free: return ID.free;
                case (uint)ID.skip: return ID.skip;
                case (uint)ID.udta: return ID.udta;
                case (uint)ID.cprt: return ID.cprt;
                case (uint)ID.meta: return ID.meta;
                case (uint)ID.iloc: return ID.iloc;
                case (uint)ID.ipro: return ID.ipro;
                case (uint)ID.sinf: return ID.sinf;
                case (uint)ID.frma: return ID.frma;
                case (uint)ID.imif: return ID.imif;
                case (uint)ID.schm: return ID.schm;
                case (uint)ID.schi: return ID.schi;
                case (uint)ID.iinf: return ID.iinf;
                case (uint)ID.xml: return ID.xml;
                case (uint)ID.bxml: return ID.bxml;
                case (uint)ID.pitm: return ID.pitm;
                case (uint)ID.fiin: return ID.fiin;
                case (uint)ID.paen: return ID.paen;
                case (uint)ID.fpar: return ID.fpar;
                case (uint)ID.fecr: return ID.fecr;
                case (uint)ID.segr: return ID.segr;
                case (uint)ID.gitn: return ID.gitn;
                case (uint)ID.tsel: return ID.tsel;
                case (uint)ID.meco: return ID.meco;
                case (uint)ID.mere: return ID.mere;
                // Movie Fragment Boxes
                case (uint)ID.moof: return ID.moof;
                case (uint)ID.mfhd: return ID.mfhd;
                case (uint)ID.traf: return ID.traf;
                case (uint)ID.tfhd: return ID.tfhd;
                case (uint)ID.trun: return ID.trun;
                case (uint)ID.sdtp: return ID.sdtp;
                // Media Data Box
                case (uint)ID.mdat: return ID.mdat;
                // UUID Box
                case (uint)ID.uuid: return ID.uuid;
                // Other Boxes
                default:
                    // Any type not listed returns unsupported, with the stream still positioned
                    // just after the header.
                    return ID.unsupported;
            }
        }

        /// <summary>
        /// Reads 16 bytes into a Guid whose text matches the bytes in file order. The first three
        /// fields are read as big-endian numbers, which is how Guid's constructor takes them. The
        /// last eight bytes are reversed back, undoing ReadBytes, because they are kept as a byte
        /// sequence.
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
        /// Each box constructor receives the stream just after the header; the uuid case first
        /// reads its Guid before choosing a class.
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
            // Unknown types seek to offset + length so that the next call reads the following
            // header; null marks a skipped box.
            stream.Seek(offset + (long)length - stream.Position, SeekOrigin.Current);
            return null;
        }

        /// <summary>
        /// Called with the stream just after the box header. It consumes the 16-byte uuid, so the
        /// chosen constructor starts at the payload that follows it.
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

            // A uuid box that matches none of the known Guids is skipped the same way as an
            // unknown type in GetBox.
            stream.Seek(offset + (long)length - stream.Position, SeekOrigin.Current);
            return null;
        }
    }
}
