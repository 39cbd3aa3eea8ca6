/*
 * Turns Matroska model values into the bytes and values written to a file, and writes the cluster
 * part of that file. GetBytesForID and the GetVIntFor… and GetStringForCodecID helpers map enum
 * members to fixed EBML IDs, integer codes and codec strings, and throw for anything without a
 * case. GetIDandSizeBytes and GetEBMLBytes build element framing on top of those. WriteClusters
 * consumes the caller's Tracks: it trims and aligns start times, merges samples across tracks in
 * start order with GetNextSample, and appends one Cluster element at a time to the file. It
 * returns a cue point per cluster. The nested Languages class maps LanguageID values to
 * three-letter codes and back by scanning one array.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using WELRIREX.Crew.Windows.Media;

namespace WELRIREX.Crew.MKV.Utilities
{
    /// <summary>
    /// Holds only static helpers plus the nested Languages class, so there is no instance state to
    /// set up. The one piece of state that outlives a call is the Tracks object that WriteClusters
    /// changes in place.
    /// </summary>
    class Functions
    {
        #region Public Static Functions

        /// <summary>
        /// Encodes a boolean as an unsigned EBML integer: true gives 1 and false gives 0. It is
        /// meant for the Flag… elements mapped in GetBytesForID, which store flags as numbers
        /// rather than as a separate boolean type.
        /// </summary>
        public static vint GetVIntForFlag(bool flag)
        {
            if (flag)
                return new vint(1);

            return new vint(0);
        }

        /// <summary>
        /// Returns the ID bytes that go in front of an element's size, exactly as they are to
        /// appear in the file, with no further encoding applied. The result is one to four bytes
        /// long, depending on the element. Every call allocates a new array, so a caller may change
        /// or combine the result without affecting later calls.
        /// </summary>
        public static byte[] GetBytesForID(ID id)
        {
            // The cases are grouped by where the element sits: first the EBML header and signature
            // elements, then Segment and its SeekHead, Info, Cluster, Tracks and Cues children.
            // Only the element itself decides the result; the grouping has no effect on the
            // lookup.
            switch (id)
            {
                // The header element and its children below are the first thing a reader checks in
                // a file. A change to any of these byte values changes the output format itself,
                // not just a label.
                case ID.EBML:
                    return new byte[] { 0x1A, 0x45, 0xDF, 0xA3 };
                // The header child IDs are two bytes each and share the same first byte. They are
                // told apart only by the second byte, so a copy-and-paste slip here would make two
                // elements indistinguishable.
                case ID.EBMLVersion:
                    return new byte[] { 0x42, 0x86 };
                case ID.EBMLReadVersion:
                    return new byte[] { 0x42, 0xF7 };
                case ID.EBMLMaxIDLength:
                    return new byte[] { 0x42, 0xF2 };
                case ID.EBMLMaxSizeLength:
                    return new byte[] { 0x42, 0xF3 };
                case ID.DocType:
                    return new byte[] { 0x42, 0x82 };
                case ID.DocTypeVersion:
                    return new byte[] { 0x42, 0x87 };
                case ID.DocTypeReadVersion:
                    return new byte[] { 0x42, 0x85 };
                // Some IDs are a single byte. GetIDandSizeBytes does not care about the width,
                // because it prepends whatever array this method returns.
                case ID.CRC32:
                    return new byte[] { 0xBF };
                case ID.Void:
                    return new byte[] { 0xEC };
                // The signature elements are mapped here so they can be framed like any other
                // element. Nothing in this file produces their payloads.
                case ID.SignatureSlot:
                    return new byte[] { 0x1B, 0x53, 0x86, 0x67 };
                case ID.SignatureAlgo:
                    return new byte[] { 0x7E, 0x8A };
                case ID.SignatureHash:
                    return new byte[] { 0x7E, 0x9A };
                case ID.SignaturePublicKey:
                    return new byte[] { 0x7E, 0xA5 };
                case ID.Signature:
                    return new byte[] { 0x7E, 0xB5 };
                case ID.SignatureElements:
                    return new byte[] { 0x7E, 0x5B };
                case ID.SignatureElementList:
                    return new byte[] { 0x7E, 0x7B };
                case ID.SignedElement:
                    return new byte[] { 0x65, 0x32 };
                // Segment is the four-byte parent of everything from SeekHead to Cues. The
                // segmentOffset passed to WriteClusters is the reference point from which cluster
                // positions inside the segment are measured.
                case ID.Segment:
                    return new byte[] { 0x18, 0x53, 0x80, 0x67 };
                #region Segment.SeekHead
                // SeekHead and its children let a reader jump to top-level elements. SeekID
                // carries the ID bytes of a target element, which can be taken from this same
                // method.
                case ID.SeekHead:
                    return new byte[] { 0x11, 0x4D, 0x9B, 0x74 };
                case ID.Seek:
                    return new byte[] { 0x4D, 0xBB };
                // SeekID and SeekPosition differ only in their last byte. Swapping them would
                // silently point seek entries at the wrong data.
                case ID.SeekID:
                    return new byte[] { 0x53, 0xAB };
                case ID.SeekPosition:
                    return new byte[] { 0x53, 0xAC };
                #endregion
                #region Segment.Info
                // Info and its children describe the segment as a whole. The three-byte IDs below,
                // such as PrevUID and TimecodeScale, show that widths vary inside one group.
                case ID.Info:
                    return new byte[] { 0x15, 0x49, 0xA9, 0x66 };
                case ID.SegmentUID:
                    return new byte[] { 0x73, 0xA4 };
                case ID.SegmentFilename:
                    return new byte[] { 0x73, 0x84 };
                // PrevUID/PrevFilename and NextUID/NextFilename pair up: each pair differs only in
                // its first byte, and the UID and filename members differ only in their middle and
                // last bytes.
                case ID.PrevUID:
                    return new byte[] { 0x3C, 0xB9, 0x23 };
                case ID.PrevFilename:
                    return new byte[] { 0x3C, 0x83, 0xAB };
                case ID.NextUID:
                    return new byte[] { 0x3E, 0xB9, 0x23 };
                case ID.NextFilename:
                    return new byte[] { 0x3E, 0x83, 0xBB };
                case ID.SegmentFamily:
                    return new byte[] { 0x44, 0x44 };
                case ID.ChapterTranslate:
                    return new byte[] { 0x69, 0x24 };
                case ID.ChapterTranslateEditionUID:
                    return new byte[] { 0x69, 0xFC };
                case ID.ChapterTranslateCodec:
                    return new byte[] { 0x69, 0xBF };
                case ID.ChapterTranslateID:
                    return new byte[] { 0x69, 0xA5 };
                // TimecodeScale is one of the few three-byte IDs in the Info group. Any code that
                // copies a fixed two-byte width for Info children would break on it.
                case ID.TimecodeScale:
                    return new byte[] { 0x2A, 0xD7, 0xB1 };
                case ID.Duration:
                    return new byte[] { 0x44, 0x89 };
                case ID.DateUTC:
                    return new byte[] { 0x44, 0x61 };
                case ID.Title:
                    return new byte[] { 0x7B, 0xA9 };
                case ID.MuxingApp:
                    return new byte[] { 0x4D, 0x80 };
                case ID.WritingApp:
                    return new byte[] { 0x57, 0x41 };
                #endregion
                #region Segment.Cluster
                // WriteClusters frames every flushed MemoryStream with this ID through
                // GetIDandSizeBytes. The cue positions it records point at the first of these four
                // bytes.
                case ID.Cluster:
                    return new byte[] { 0x1F, 0x43, 0xB6, 0x75 };
                // WriteClusters writes this element first in every cluster it starts, with the
                // cluster's start time relative to trackTimeOffset as an unsigned integer. Block
                // timestamps inside the cluster are 16-bit offsets from that value.
                case ID.Timecode:
                    return new byte[] { 0xE7 };
                case ID.SilentTracks:
                    return new byte[] { 0x58, 0x54 };
                case ID.SilentTrackNumber:
                    return new byte[] { 0x58, 0xD7 };
                case ID.Position:
                    return new byte[] { 0xA7 };
                case ID.PrevSize:
                    return new byte[] { 0xAB };
                case ID.SimpleBlock:
                    return new byte[] { 0xA3 };
                // BlockGroup, Block, BlockVirtual and the related single-byte IDs are mapped for
                // completeness. WriteClusters emits only SimpleBlock content and never wraps
                // samples in a BlockGroup.
                case ID.BlockGroup:
                    return new byte[] { 0xA0 };
                case ID.Block:
                    return new byte[] { 0xA1 };
                case ID.BlockVirtual:
                    return new byte[] { 0xA2 };
                case ID.BlockAdditions:
                    return new byte[] { 0x75, 0xA1 };
                case ID.BlockMore:
                    return new byte[] { 0xA6 };
                case ID.BlockAddID:
                    return new byte[] { 0xEE };
                case ID.BlockAdditional:
                    return new byte[] { 0xA5 };
                case ID.BlockDuration:
                    return new byte[] { 0x9B };
                case ID.ReferencePriority:
                    return new byte[] { 0xFA };
                case ID.ReferenceBlock:
                    return new byte[] { 0xFB };
                case ID.ReferenceVirtual:
                    return new byte[] { 0xFD };
                case ID.CodecState:
                    return new byte[] { 0xA4 };
                case ID.Slices:
                    return new byte[] { 0x8E };
                case ID.TimeSlice:
                    return new byte[] { 0xE8 };
                case ID.LaceNumber:
                    return new byte[] { 0xCC };
                case ID.FrameNumber:
                    return new byte[] { 0xCD };
                case ID.BlockAdditionID:
                    return new byte[] { 0xCB };
                case ID.Delay:
                    return new byte[] { 0xCE };
                case ID.ClusterDuration:
                    return new byte[] { 0xCF };
                case ID.EncryptedBlock:
                    return new byte[] { 0xAF };
                #endregion
                #region Segment.Tracks
                // Tracks is the four-byte parent of the TrackEntry list. Its children below hold
                // the per-track settings whose values come from the GetVIntFor… helpers further
                // down.
                case ID.Tracks:
                    return new byte[] { 0x16, 0x54, 0xAE, 0x6B };
                case ID.TrackEntry:
                    return new byte[] { 0xAE };
                // TrackNumber holds the same number WriteClusters passes to each SimpleBlock, and
                // the number it records in each cue point.
                case ID.TrackNumber:
                    return new byte[] { 0xD7 };
                case ID.TrackUID:
                    return new byte[] { 0x73, 0xC5 };
                // The value stored under this ID comes from GetVIntForTrackType, which throws for
                // track types it does not list.
                case ID.TrackType:
                    return new byte[] { 0x83 };
                // FlagEnabled, FlagDefault, FlagForced and FlagLacing hold 0 or 1 values such as
                // those from GetVIntForFlag.
                case ID.FlagEnabled:
                    return new byte[] { 0xB9 };
                case ID.FlagDefault:
                    return new byte[] { 0x88 };
                case ID.FlagForced:
                    return new byte[] { 0x55, 0xAA };
                case ID.FlagLacing:
                    return new byte[] { 0x9C };
                case ID.MinCache:
                    return new byte[] { 0x6D, 0xE7 };
                case ID.MaxCache:
                    return new byte[] { 0x6D, 0xF8 };
                case ID.DefaultDuration:
                    return new byte[] { 0x23, 0xE3, 0x83 };
                case ID.TrackTimecodeScale:
                    return new byte[] { 0x23, 0x31, 0x4F };
                case ID.TrackOffset:
                    return new byte[] { 0x53, 0x7F };
                case ID.MaxBlockAdditionID:
                    return new byte[] { 0x55, 0xEE };
                case ID.Name:
                    return new byte[] { 0x53, 0x6E };
                // The payload of this element is a three-letter code such as those held by the
                // Languages class at the end of this class.
                case ID.Language:
                    return new byte[] { 0x22, 0xB5, 0x9C };
                // The payload of this element is a string such as those from GetStringForCodecID,
                // which knows only four codecs.
                case ID.CodecID:
                    return new byte[] { 0x86 };
                case ID.CodecPrivate:
                    return new byte[] { 0x63, 0xA2 };
                case ID.CodecName:
                    return new byte[] { 0x25, 0x86, 0x88 };
                case ID.AttachmentLink:
                    return new byte[] { 0x74, 0x46 };
                case ID.CodecSettings:
                    return new byte[] { 0x3A, 0x96, 0x97 };
                case ID.CodecInfoURL:
                    return new byte[] { 0x3B, 0x40, 0x40 };
                case ID.CodecDownloadURL:
                    return new byte[] { 0x26, 0xB2, 0x40 };
                case ID.CodecDecodeAll:
                    return new byte[] { 0xAA };
                case ID.TrackOverlay:
                    return new byte[] { 0x6F, 0xAB };
                case ID.TrackTranslate:
                    return new byte[] { 0x66, 0x24 };
                case ID.TrackTranslateEditionUID:
                    return new byte[] { 0x66, 0xFC };
                case ID.TrackTranslateCodec:
                    return new byte[] { 0x66, 0xBF };
                case ID.TrackTranslateTrackID:
                    return new byte[] { 0x66, 0xA5 };
                // Video and Audio are master elements whose children follow them in the list.
                // Their IDs are single bytes while most of their children use two or three.
                case ID.Video:
                    return new byte[] { 0xE0 };
                case ID.FlagInterlaced:
                    return new byte[] { 0x9A };
                // The payload here can come from GetVIntForStereoMode, which maps the four
                // StereoModeID members to 0 through 3.
                case ID.StereoMode:
                    return new byte[] { 0x53, 0xB8 };
                case ID.PixelWidth:
                    return new byte[] { 0xB0 };
                case ID.PixelHeight:
                    return new byte[] { 0xBA };
                case ID.PixelCropBottom:
                    return new byte[] { 0x54, 0xAA };
                case ID.PixelCropTop:
                    return new byte[] { 0x54, 0xBB };
                case ID.PixelCropLeft:
                    return new byte[] { 0x54, 0xCC };
                case ID.PixelCropRight:
                    return new byte[] { 0x54, 0xDD };
                case ID.DisplayWidth:
                    return new byte[] { 0x54, 0xB0 };
                case ID.DisplayHeight:
                    return new byte[] { 0x54, 0xBA };
                // The payload here can come from GetVIntForDisplayUnit, which maps the four units
                // to 0 through 3.
                case ID.DisplayUnit:
                    return new byte[] { 0x54, 0xB2 };
                // The payload here can come from GetVIntForAspectRatioType, which maps the three
                // types to 0 through 2.
                case ID.AspectRatioType:
                    return new byte[] { 0x54, 0xB3 };
                case ID.ColourSpace:
                    return new byte[] { 0x2E, 0xB5, 0x24 };
                case ID.GammaValue:
                    return new byte[] { 0x2F, 0xB5, 0x23 };
                case ID.FrameRate:
                    return new byte[] { 0x23, 0x83, 0xE3 };
                // Audio's children are mapped here. WriteClusters looks at a track's CodecID, not
                // at these settings, when it decides how many samples go into one block.
                case ID.Audio:
                    return new byte[] { 0xE1 };
                case ID.SamplingFrequency:
                    return new byte[] { 0xB5 };
                case ID.OutputSamplingFrequency:
                    return new byte[] { 0x78, 0xB5 };
                case ID.Channels:
                    return new byte[] { 0x9F };
                case ID.ChannelPositions:
                    return new byte[] { 0x7D, 0x7B };
                case ID.BitDepth:
                    return new byte[] { 0x62, 0x64 };
                // The content encoding elements are nested several levels deep.
                // ContentEncodingOrder, Scope, Type and Compression differ only in their last
                // byte, so the order of the cases carries no meaning.
                case ID.ContentEncodings:
                    return new byte[] { 0x6D, 0x80 };
                case ID.ContentEncoding:
                    return new byte[] { 0x62, 0x40 };
                case ID.ContentEncodingOrder:
                    return new byte[] { 0x50, 0x31 };
                case ID.ContentEncodingScope:
                    return new byte[] { 0x50, 0x32 };
                case ID.ContentEncodingType:
                    return new byte[] { 0x50, 0x33 };
                case ID.ContentCompression:
                    return new byte[] { 0x50, 0x34 };
                case ID.ContentCompAlgo:
                    return new byte[] { 0x42, 0x54 };
                case ID.ContentCompSettings:
                    return new byte[] { 0x42, 0x55 };
                case ID.ContentEncryption:
                    return new byte[] { 0x50, 0x35 };
                case ID.ContentEncAlgo:
                    return new byte[] { 0x47, 0xE1 };
                case ID.ContentEncKeyID:
                    return new byte[] { 0x47, 0xE2 };
                case ID.ContentSignature:
                    return new byte[] { 0x47, 0xE3 };
                case ID.ContentSigKeyID:
                    return new byte[] { 0x47, 0xE4 };
                case ID.ContentSigAlgo:
                    return new byte[] { 0x47, 0xE5 };
                case ID.ContentSigHashAlgo:
                    return new byte[] { 0x47, 0xE6 };
                #endregion
                #region Segment.Cues
                // Cues is the four-byte parent of the cue index. WriteClusters returns a Cues
                // object whose CuePoint entries hold a cluster time, a track number and a cluster
                // position.
                case ID.Cues:
                    return new byte[] { 0x1C, 0x53, 0xBB, 0x6B };
                // CueTime, CueTrackPositions, CueTrack and CueClusterPosition below are the
                // children that would carry those three values when the Cues object is turned into
                // bytes.
                case ID.CuePoint:
                    return new byte[] { 0xBB };
                case ID.CueTime:
                    return new byte[] { 0xB3 };
                case ID.CueTrackPositions:
                    return new byte[] { 0xB7 };
                case ID.CueTrack:
                    return new byte[] { 0xF7 };
                case ID.CueClusterPosition:
                    return new byte[] { 0xF1 };
                case ID.CueBlockNumber:
                    return new byte[] { 0x53, 0x78 };
                case ID.CueCodecState:
                    return new byte[] { 0xEA };
                case ID.CueReference:
                    return new byte[] { 0xDB };
                case ID.CueRefTime:
                    return new byte[] { 0x96 };
                case ID.CueRefCluster:
                    return new byte[] { 0x97 };
                case ID.CueRefNumber:
                    return new byte[] { 0x53, 0x5F };
                case ID.CueRefCodecState:
                    return new byte[] { 0xEB };
                #endregion
                // Any ID without a case lands here, including an integer cast to ID that names no
                // member; the message then shows the number instead of a name. Callers get a plain
                // Exception, not ArgumentException, so catch blocks must be broad enough to see
                // it.
                default:
                    throw new Exception(string.Format("EMBL ID '{0}' is invalid!", id));
            }
        }

        /// <summary>
        /// Maps the track kind to its numeric code, which is stored under the TrackType ID. The
        /// codes are not consecutive: they jump from 0x03 to 0x10 and from 0x12 to 0x20.
        /// </summary>
        public static vint GetVIntForTrackType(TrackType trackType)
        {
            switch (trackType)
            {
                case TrackType.Video:
                    return new vint(0x01);
                case TrackType.Audio:
                    return new vint(0x02);
                case TrackType.Complex:
                    return new vint(0x03);
                // Logo, Subtitle and Buttons share the 0x10 range and Control uses 0x20. Changing
                // any of these values changes how a reader sees the track's kind.
                case TrackType.Logo:
                    return new vint(0x10);
                case TrackType.Subtitle:
                    return new vint(0x11);
                case TrackType.Buttons:
                    return new vint(0x12);
                case TrackType.Control:
                    return new vint(0x20);
                // A TrackType without a case, for example an undefined integer cast to the enum,
                // throws rather than falling back to a default.
                default:
                    throw new Exception(string.Format("TrackType '{0}' is invalid!", trackType));
            }
        }

        /// <summary>
        /// Only four CodecID members have a string. Any other member throws, so adding a codec to
        /// the enum also needs a case here before a track using it can be written.
        /// </summary>
        public static string GetStringForCodecID(CodecID codecID)
        {
            switch (codecID)
            {
                case CodecID.V_AVC:
                    return "V_MPEG4/ISO/AVC";
                case CodecID.V_MS:
                    return "V_MS/VFW/FOURCC";
                case CodecID.A_AAC:
                    return "A_AAC";
                // A_MS is also the one codec that WriteClusters packs two samples per SimpleBlock
                // for, with fixed-size lacing.
                case CodecID.A_MS:
                    return "A_MS/ACM";
                // Like the other mappers, this throws a plain Exception that names the unknown
                // member.
                default:
                    throw new Exception(string.Format("CodecID '{0}' is invalid!", codecID));
            }
        }

        /// <summary>
        /// Maps the four StereoModeID members to 0, 1, 2 and 3 in declaration order. Any other
        /// value throws.
        /// </summary>
        public static vint GetVIntForStereoMode(StereoModeID stereoMode)
        {
            switch (stereoMode)
            {
                case StereoModeID.Mono:
                    return new vint(0);
                case StereoModeID.RightEye:
                    return new vint(1);
                case StereoModeID.LeftEye:
                    return new vint(2);
                case StereoModeID.BothEyes:
                    return new vint(3);
                // An unknown StereoModeID throws instead of writing 0, so a bad value fails loudly
                // rather than silently becoming mono.
                default:
                    throw new Exception(string.Format("StereoMode '{0}' is invalid!", stereoMode));
            }
        }

        /// <summary>
        /// Maps pixels, centimetres, inches and display aspect ratio to 0 through 3. An unlisted
        /// value throws.
        /// </summary>
        public static vint GetVIntForDisplayUnit(DisplayUnitID displayUnit)
        {
            switch (displayUnit)
            {
                case DisplayUnitID.Pixels:
                    return new vint(0);
                case DisplayUnitID.Centimeters:
                    return new vint(1);
                case DisplayUnitID.Inches:
                    return new vint(2);
                case DisplayUnitID.DisplayAspectRatio:
                    return new vint(3);
                default:
                    throw new Exception(string.Format("DisplayUnit '{0}' is invalid!", displayUnit));
            }
        }

        /// <summary>
        /// Maps free resizing, keep aspect ratio and fixed to 0 through 2. An unlisted value
        /// throws.
        /// </summary>
        public static vint GetVIntForAspectRatioType(AspectRatioTypeID aspectRatioType)
        {
            switch (aspectRatioType)
            {
                case AspectRatioTypeID.FreeResizing:
                    return new vint(0);
                case AspectRatioTypeID.KeepAspectRatio:
                    return new vint(1);
                case AspectRatioTypeID.Fixed:
                    return new vint(2);
                default:
                    throw new Exception(string.Format("AspectRatioType '{0}' is invalid!", aspectRatioType));
            }
        }

        /// <summary>
        /// Concatenates the serialized bytes of each element in list order, with nothing placed
        /// between them. The result is the payload of a parent element, which GetIDandSizeBytes can
        /// then frame.
        /// </summary>
        public static byte[] GetEBMLBytes(List<EBMLElement> elements)
        {
            // Starting from an empty array means an empty list returns a zero-length payload
            // rather than null.
            byte[] data = new byte[0];
            // A null list throws when Count is read. A null entry throws when GetBytes is called
            // on it.
            for (int i = 0; i < elements.Count; i++)
                data = Utils.CombineBytes(data, elements[i].GetBytes());

            // For elements A and B this returns A's bytes followed by B's bytes; reordering the
            // list reorders the output.
            return data;
        }

        /// <summary>
        /// Frames a payload as ID, then size, then payload, and stores the result back in the
        /// caller's variable through ref. The same array is also returned, so callers may use
        /// either. WriteClusters ignores the return value and relies on the ref.
        /// </summary>
        public static byte[] GetIDandSizeBytes(ID id, ref byte[] data)
        {
            // tmp is reused for the size bytes and then for the ID bytes.
            byte[] tmp;

            // The size is taken from the payload's length before anything is prepended. For a
            // 10-byte payload it encodes 10, not 10 plus the header.
            tmp = new datasize((ulong)data.LongLength).GetBytes();
            // The size goes in front first, so that prepending the ID next leaves the order ID,
            // size, payload.
            data = Utils.CombineBytes(tmp, data);

            // GetBytesForID throws for an unmapped ID. That happens after data has already been
            // replaced with size plus payload, so on failure the caller's variable is left half
            // framed.
            tmp = Functions.GetBytesForID(id);
            // For ID.Cluster and a 10-byte payload the result is the four ID bytes, then the size
            // bytes, then the 10 payload bytes.
            data = Utils.CombineBytes(tmp, data);

            // Returns the same reference that was just stored in data.
            return data;
        }

        /// <summary>
        /// Interleaves the samples of all tracks into Matroska clusters, appends each cluster to
        /// the file at path and returns one cue point per cluster. Cue positions are relative to
        /// segmentOffset. Output times are shifted so the earliest kept sample is at 0. The samples
        /// are consumed: on return every track's Samples list is empty, and tracks that had none, or
        /// none left after the trim, have been removed.
        /// </summary>
        public static Cues WriteClusters(string path, long segmentOffset, Tracks tracks)
        {
            // Holds the bytes of the cluster being flushed, after they have been framed with the
            // Cluster ID and size.
            byte[] data = new byte[0];
            byte[] tmpData;
            // Holds the bytes of each sample in the block being built: one entry normally, two for
            // an A_MS block. It is cleared after every block.
            List<byte[]> blockContent = new List<byte[]>();
            FileStream fs;
            // Time of the open cluster's first block, relative to trackTimeOffset. Every block
            // timestamp in that cluster is measured from it, and it is written into the cluster's
            // Timecode element.
            ulong clusterTime = 0;
            // Byte offset of the cluster being written, measured from segmentOffset. It is
            // recomputed from the file length just before each write.
            long clusterPosition = 0;
            // Collects the Timecode element and the SimpleBlocks of the open cluster. A zero
            // length means no cluster is open, and that is how a new cluster is detected below.
            MemoryStream cluster = new MemoryStream();
            // The samples taken for the current block; the first one supplies the start time and
            // the key-frame flag.
            List<MediaSample> clusterBlocks = new List<MediaSample>();
            long timestamp;
            // Gets one cue point per cluster written, in file order.
            Cues cues = new Cues();

            // Only a null argument is rejected here. A Tracks object with no entries passes and
            // returns empty cues below.
            if (tracks == null)
                throw new ArgumentException("Tracks is empty!");

            #region Calculate trackTimeOffset

            // Walks backwards so RemoveAt does not shift entries that have not been checked yet.
            // This changes the caller's Tracks: after the call, tracks that had no samples are
            // gone. The start time code below reads Samples[0] of every entry without a count check
            // and relies on this removal.
            int index = tracks.TrackEntries.Count;
            for (; index > 0; --index)
                if (tracks.TrackEntries[index - 1].Samples.Count == 0)
                    tracks.TrackEntries.RemoveAt(index - 1);

            // When no track has samples, nothing is written to the file and the returned Cues has
            // no points.
            if (tracks.TrackEntries.Count == 0)
                return cues;

            // The total is taken before the trim below, so the progress percentage is measured
            // against every sample passed in, including those later dropped.
            ulong totalSampleCount = 0;
            foreach (TrackEntry t in tracks.TrackEntries)
                totalSampleCount += (ulong)t.Samples.Count;

            // Counts samples handed to blocks so far, for the progress output only.
            ulong sampleCount = 0;

            // Finds the latest first-sample start across all tracks, i.e. the moment by which
            // every track has begun. Example: video starts at 0 and audio at 40, giving 40.
            ulong minMaxStartTime = tracks.TrackEntries[0].Samples[0].StartTime;
            for (index = 1; index < tracks.TrackEntries.Count; ++index)
                if (minMaxStartTime < tracks.TrackEntries[index].Samples[0].StartTime)
                    minMaxStartTime = tracks.TrackEntries[index].Samples[0].StartTime;

            // Drops leading samples that end before every track has begun. With the example above,
            // a video sample from 0 to 33 is dropped (33 < 40), while one from 33 to 66 is kept. A
            // sample ending exactly at 40 is kept, because the test is strict.
            for (index = 0; index < tracks.TrackEntries.Count; ++index)
                while (tracks.TrackEntries[index].Samples.Count > 0 && tracks.TrackEntries[index].Samples[0].EndTime < minMaxStartTime)
                    tracks.TrackEntries[index].Samples.RemoveAt(0);

            // A track whose samples all end before that point is left empty by the trim and is
            // removed as well.
            for (index = tracks.TrackEntries.Count; index > 0; --index)
                if (tracks.TrackEntries[index - 1].Samples.Count == 0)
                    tracks.TrackEntries.RemoveAt(index - 1);

            // The track whose first sample set minMaxStartTime keeps that sample as long as its
            // EndTime is not below its StartTime. So at least one track is left for these reads.
            // The offset is the earliest remaining start; in the example, video now starts at 33
            // and audio at 40, so the offset is 33, and output times become 0 and 7.
            ulong trackTimeOffset = tracks.TrackEntries[0].Samples[0].StartTime;
            for (index = 1; index < tracks.TrackEntries.Count; ++index)
                if (trackTimeOffset > tracks.TrackEntries[index].Samples[0].StartTime)
                    trackTimeOffset = tracks.TrackEntries[index].Samples[0].StartTime;

            #endregion

            // Finds the first video track, if any. Its key frames are what open new clusters.
            int videoTrackEntryIndex = 0;
            while (videoTrackEntryIndex < tracks.TrackEntries.Count && tracks.TrackEntries[videoTrackEntryIndex].TrackType != TrackType.Video)
                ++videoTrackEntryIndex;
            // Without a video track, the first remaining track drives cluster splits and is the
            // track named in every cue point.
            ulong clusterTrackNumber = tracks.TrackEntries[0].TrackNumber;
            if (videoTrackEntryIndex != tracks.TrackEntries.Count)
                clusterTrackNumber = tracks.TrackEntries[videoTrackEntryIndex].TrackNumber;

            int trackEntryIndex;
            ulong trackNumber;
            int sampleMultiply;
            // Each pass takes the earliest pending sample across all tracks, so blocks are written
            // in start-time order. The loop ends when every track's Samples list is empty.
            while (GetNextSample(tracks, out trackEntryIndex))
            {
                // A_MS tracks get two samples per block, laced as equal-sized frames. Every other
                // codec gets one sample per block with no lacing.
                if (tracks.TrackEntries[trackEntryIndex].CodecID == CodecID.A_MS)
                    sampleMultiply = 2;
                else
                    sampleMultiply = 1;

                // Counts the planned number even if fewer samples are left. A final A_MS block
                // holding one sample still adds 2.
                sampleCount += (ulong)sampleMultiply;

                // Moves samples from the front of the track's list into clusterBlocks. This is
                // where the caller's lists are emptied.
                for (int i = 0; i < sampleMultiply; ++i)
                    if (tracks.TrackEntries[trackEntryIndex].Samples.Count > 0)
                    {
                        clusterBlocks.Add(tracks.TrackEntries[trackEntryIndex].Samples[0]);
                        tracks.TrackEntries[trackEntryIndex].Samples.RemoveAt(0);
                    }
                    else
                    {
                        // A track that runs out mid-block ends up with a one-sample block, but it
                        // is still written with fixed-size lacing.
                        break;
                    }

                // The block is written under the number of the track that supplied the sample.
                trackNumber = tracks.TrackEntries[trackEntryIndex].TrackNumber;
                // Offset of this block from the open cluster's time, computed in unsigned
                // arithmetic. It relies on the block not starting before clusterTime plus
                // trackTimeOffset, which holds when each track's samples are in start-time order.
                // For the very first block it is 0, because that sample's start equals the offset.
                timestamp = Convert.ToInt64(clusterBlocks[0].StartTime - clusterTime - trackTimeOffset);
                // && binds tighter than ||, so this reads: (a cluster is open AND the sample is
                // from the split track AND it is a key frame) OR the offset no longer fits in 16
                // bits. Example: cluster time 1000 and a block at 33800 give 32800, which is above
                // 32767, so a new cluster starts even without a key frame.
                if (cluster.Length != 0 && trackNumber == clusterTrackNumber && clusterBlocks[0].IsKeyFrame || timestamp > short.MaxValue)
                {
                    // Rewinds so the whole stream can be read back. The stream position is at its
                    // end after the writes.
                    cluster.Seek(0, SeekOrigin.Begin);
                    // The array is sized to the stream length so the single Read call copies the
                    // whole cluster.
                    data = new byte[cluster.Length];
                    cluster.Read(data, 0, data.Length);
                    // The open cluster is replaced by an empty stream, so the Length == 0 test
                    // below starts the next cluster with this same sample.
                    cluster = new MemoryStream();

                    // After this call data holds the Cluster ID, its size and the cluster
                    // contents, through the ref parameter.
                    Functions.GetIDandSizeBytes(ID.Cluster, ref data);
                    // The file is opened in append mode for each cluster and closed right after.
                    // Other content in the file, such as headers written before this call, stays
                    // in front.
                    fs = new FileStream(path, FileMode.Append);
                    // In append mode the position is the current end of the file, i.e. where this
                    // cluster begins. Example: a file of 5000 bytes with segmentOffset 48 gives a
                    // cluster position of 4952.
                    clusterPosition = fs.Position - segmentOffset;
                    fs.Write(data, 0, data.Length);
                    fs.Close();
                    // The carriage return puts each percentage back at the start of the same
                    // console line. Integer division floors it, so 250 of 1000 samples shows 25%.
                    Console.Write("\r" + sampleCount * 100 / totalSampleCount + "%");
                    // The cue uses clusterTime from before it is reassigned below, so it names the
                    // cluster just written, not the one about to open.
                    cues.CuePoints.Add(new CuePoint(clusterTime, clusterTrackNumber, (ulong)clusterPosition));
                }

                // Runs for the first block of the run and right after every flush. This is the
                // only place a Timecode element is written.
                if (cluster.Length == 0)
                {
                    // Example: an offset of 33 and a block starting at 1033 give a cluster time of
                    // 1000.
                    clusterTime = clusterBlocks[0].StartTime - trackTimeOffset;

                    // The Timecode must be the first bytes of the stream, before any block is
                    // added.
                    tmpData = new EBMLElement(ID.Timecode, new vint(clusterTime).GetBytes()).GetBytes();
                    cluster.Write(tmpData, 0, tmpData.Length);
                }

                // Each sample's bytes become one frame of the block, in the order they were taken.
                for (int i = 0; i < clusterBlocks.Count; ++i)
                    blockContent.Add(clusterBlocks[i].GetBytes());

                // Recomputed because a new cluster may have just opened; the first block of a
                // cluster then gets 0. The split test above keeps the value within the 16-bit
                // range; Convert.ToInt16 throws an OverflowException for anything outside it.
                timestamp = Convert.ToInt16(clusterBlocks[0].StartTime - clusterTime - trackTimeOffset);

                // The key-frame flag of the block is taken from its first sample only.
                if (sampleMultiply == 1)
                    tmpData = new SimpleBlock(trackNumber, (short)timestamp, clusterBlocks[0].IsKeyFrame, LacingID.No, blockContent).GetBytes();
                else
                    tmpData = new SimpleBlock(trackNumber, (short)timestamp, clusterBlocks[0].IsKeyFrame, LacingID.FixedSize, blockContent).GetBytes();

                // The block is added to the open cluster stream. Clusters reach the file only when
                // they are flushed.
                cluster.Write(tmpData, 0, tmpData.Length);

                // Both lists are reused for the next block, so they must be emptied here, or the
                // next block would repeat these samples.
                blockContent.Clear();
                clusterBlocks.Clear();
            }
            // The loop always leaves an open cluster, because at least one sample was written.
            // This final flush writes it and closes the run.
            cluster.Seek(0, SeekOrigin.Begin);
            data = new byte[cluster.Length];
            cluster.Read(data, 0, data.Length);

            // Same framing as inside the loop; data is replaced through ref.
            Functions.GetIDandSizeBytes(ID.Cluster, ref data);
            fs = new FileStream(path, FileMode.Append);
            // The last cluster's position is measured the same way, from the end of the file
            // before the write.
            clusterPosition = fs.Position - segmentOffset;
            fs.Write(data, 0, data.Length);
            fs.Close();
            // Ends the line that the progress output kept overwriting.
            Console.WriteLine();

            // The last cluster gets its cue here, so the number of cue points equals the number of
            // clusters written.
            cues.CuePoints.Add(new CuePoint(clusterTime, clusterTrackNumber, (ulong)clusterPosition));

            // The caller is left to write the returned cues, plus anything that must follow the
            // clusters.
            return cues;
        }

        /// <summary>
        /// Finds the track whose next pending sample starts earliest, which is a plain linear scan
        /// over all tracks on every call. On equal start times the lower index wins, because the
        /// comparison is strict. Example: two tracks both at 500 give index 0.
        /// </summary>
        private static bool GetNextSample(Tracks tracks, out int trackEntryIndex)
        {
            // -1 means no candidate has been found yet; the scan's first condition skips empty
            // tracks.
            trackEntryIndex = -1;

            // Empty tracks are skipped, so tracks that run out during writing drop out of the
            // merge without being removed from the list.
            for (int i = 0; i < tracks.TrackEntries.Count; ++i)
                if (tracks.TrackEntries[i].Samples.Count > 0 && (trackEntryIndex == -1 || tracks.TrackEntries[i].Samples[0].StartTime < tracks.TrackEntries[trackEntryIndex].Samples[0].StartTime))
                    trackEntryIndex = i;

            // False only when every track's Samples list is empty, which ends the writing loop.
            // trackEntryIndex is then left at -1 and must not be used.
            if (trackEntryIndex == -1)
                return false;

            return true;
        }
        #endregion

        #region Languages

        /// <summary>
        /// Converts between LanguageID values and three-letter codes. Each entry holds two codes:
        /// the first is returned by the Bibliographic methods and the second by the Terminology
        /// methods. For most entries they are equal; for German they are "ger" and "deu".
        /// </summary>
        public class Languages
        {
            /// <summary>
            /// An instance field, so each new Languages builds the whole table again; keeping one
            /// instance avoids that. Several IDs share a code, for example Castilian and Spanish
            /// both use "spa". Array order therefore decides which ID a reverse lookup returns.
            /// </summary>
            private language[] languages = new language[] {
                #region language
			new language(LanguageID.Abkhazian, "Abkhazian",
                new List<string> { "abk", "abk" }),
            new language(LanguageID.Achinese, "Achinese",
                new List<string> { "ace", "ace" }),
            new language(LanguageID.Acoli, "Acoli",
                new List<string> { "ach", "ach" }),
            new language(LanguageID.Adangme, "Adangme",
                new List<string> { "ada", "ada" }),
            new language(LanguageID.Adygei, "Adygei",
                new List<string> { "ady", "ady" }),
            new language(LanguageID.Adyghe, "Adyghe",
                new List<string> { "ady", "ady" }),
            new language(LanguageID.Afar, "Afar",
                new List<string> { "aar", "aar" }),
            new language(LanguageID.Afrihili, "Afrihili",
                new List<string> { "afh", "afh" }),
            new language(LanguageID.Afrikaans, "Afrikaans",
                new List<string> { "afr", "afr" }),
            new language(LanguageID.AfroAsiaticlanguages, "Afro-Asiatic languages",
                new List<string> { "afa", "afa" }),
            new language(LanguageID.Ainu, "Ainu",
                new List<string> { "ain", "ain" }),
            new language(LanguageID.Akan, "Akan",
                new List<string> { "aka", "aka" }),
            new language(LanguageID.Akkadian, "Akkadian",
                new List<string> { "akk", "akk" }),
            new language(LanguageID.Albanian, "Albanian",
                new List<string> { "alb", "sqi" }),
            new language(LanguageID.Alemannic, "Alemannic",
                new List<string> { "gsw", "gsw" }),
            new language(LanguageID.Aleut, "Aleut",
                new List<string> { "ale", "ale" }),
            new language(LanguageID.Algonquianlanguages, "Algonquian languages",
                new List<string> { "alg", "alg" }),
            new language(LanguageID.Alsatian, "Alsatian",
                new List<string> { "gsw", "gsw" }),
            new language(LanguageID.Altaiclanguages, "Altaic languages",
                new List<string> { "tut", "tut" }),
            new language(LanguageID.Amharic, "Amharic",
                new List<string> { "amh", "amh" }),
            new language(LanguageID.Angika, "Angika",
                new List<string> { "anp", "anp" }),
            new language(LanguageID.ApachelanguagesALTLang21, "Apache languages",
                new List<string> { "apa", "apa" }),
            new language(LanguageID.Arabic, "Arabic",
                new List<string> { "ara", "ara" }),
            new language(LanguageID.Aragonese, "Aragonese",
                new List<string> { "arg", "arg" }),
            new language(LanguageID.Arapaho, "Arapaho",
                new List<string> { "arp", "arp" }),
            new language(LanguageID.Arawak, "Arawak",
                new List<string> { "arw", "arw" }),
            new language(LanguageID.Armenian, "Armenian",
                new List<string> { "arm",  "hye" }),
            new language(LanguageID.Aromanian, "Aromanian",
                new List<string> { "rup", "rup" }),
            new language(LanguageID.Artificiallanguages, "Artificial languages",
                new List<string> { "art", "art" }),
            new language(LanguageID.Arumanian, "Arumanian",
                new List<string> { "rup", "rup" }),
            new language(LanguageID.Assamese, "Assamese",
                new List<string> { "asm", "asm" }),
            new language(LanguageID.Asturian, "Asturian",
                new List<string> { "ast", "ast" }),
            new language(LanguageID.Asturleonese, "Asturleonese",
                new List<string> { "ast", "ast" }),
            new language(LanguageID.AthapascanlanguagesALTLang36, "Athapascan languages",
                new List<string> { "ath", "ath" }),
            new language(LanguageID.Australianlanguages, "Australian languages",
                new List<string> { "aus", "aus" }),
            new language(LanguageID.Austronesianlanguages, "Austronesian languages",
                new List<string> { "map", "map" }),
            new language(LanguageID.Avaric, "Avaric",
                new List<string> { "ava", "ava" }),
            new language(LanguageID.Avestan, "Avestan",
                new List<string> { "ave", "ave" }),
            new language(LanguageID.Awadhi, "Awadhi",
                new List<string> { "awa", "awa" }),
            new language(LanguageID.Aymara, "Aymara",
                new List<string> { "aym", "aym" }),
            new language(LanguageID.Azerbaijani, "Azerbaijani",
                new List<string> { "aze", "aze" }),
            new language(LanguageID.Bable, "Bable",
                new List<string> { "ast", "ast" }),
            new language(LanguageID.Balinese, "Balinese",
                new List<string> { "ban", "ban" }),
            new language(LanguageID.Balticlanguages, "Baltic languages",
                new List<string> { "bat", "bat" }),
            new language(LanguageID.Baluchi, "Baluchi",
                new List<string> { "bal", "bal" }),
            new language(LanguageID.Bambara, "Bambara",
                new List<string> { "bam", "bam" }),
            new language(LanguageID.Bamilekelanguages, "Bamileke languages",
                new List<string> { "bai", "bai" }),
            new language(LanguageID.Bandalanguages, "Banda languages",
                new List<string> { "bad", "bad" }),
            new language(LanguageID.Bantulanguages, "Bantu languages",
                new List<string> { "bnt", "bnt" }),
            new language(LanguageID.Basa, "Basa",
                new List<string> { "bas", "bas" }),
            new language(LanguageID.Bashkir, "Bashkir",
                new List<string> { "bak", "bak" }),
            new language(LanguageID.Basque, "Basque",
                new List<string> { "baq", "eus" }),
            new language(LanguageID.Bataklanguages, "Batak languages",
                new List<string> { "btk", "btk" }),
            new language(LanguageID.Bedawiyet, "Bedawiyet",
                new List<string> { "bej", "bej" }),
            new language(LanguageID.Beja, "Beja",
                new List<string> { "bej", "bej" }),
            new language(LanguageID.Belarusian, "Belarusian",
                new List<string> { "bel", "bel" }),
            new language(LanguageID.Bemba, "Bemba",
                new List<string> { "bem", "bem" }),
            new language(LanguageID.Bengali, "Bengali",
                new List<string> { "ben", "ben" }),
            new language(LanguageID.Berberlanguages, "Berber languages",
                new List<string> { "ber", "ber" }),
            new language(LanguageID.Bhojpuri, "Bhojpuri",
                new List<string> { "bho", "bho" }),
            new language(LanguageID.Biharilanguages, "Bihari languages",
                new List<string> { "bih", "bih" }),
            new language(LanguageID.Bikol, "Bikol",
                new List<string> { "bik", "bik" }),
            new language(LanguageID.Bilin, "Bilin",
                new List<string> { "byn", "byn" }),
            new language(LanguageID.Bini, "Bini",
                new List<string> { "bin", "bin" }),
            new language(LanguageID.Bislama, "Bislama",
                new List<string> { "bis", "bis" }),
            new language(LanguageID.Blin, "Blin",
                new List<string> { "byn", "byn" }),
            new language(LanguageID.Bliss, "Bliss",
                new List<string> { "zbl", "zbl" }),
            new language(LanguageID.Blissymbolics, "Blissymbolics",
                new List<string> { "zbl", "zbl" }),
            new language(LanguageID.Blissymbols, "Blissymbols",
                new List<string> { "zbl", "zbl" }),
            new language(LanguageID.BokmålNorwegian, "Bokmål, Norwegian",
                new List<string> { "nob", "nob" }),
            new language(LanguageID.Bosnian, "Bosnian",
                new List<string> { "bos", "bos" }),
            new language(LanguageID.Braj, "Braj",
                new List<string> { "bra", "bra" }),
            new language(LanguageID.Breton, "Breton",
                new List<string> { "bre", "bre" }),
            new language(LanguageID.Buginese, "Buginese",
                new List<string> { "bug", "bug" }),
            new language(LanguageID.Bulgarian, "Bulgarian",
                new List<string> { "bul", "bul" }),
            new language(LanguageID.Buriat, "Buriat",
                new List<string> { "bua", "bua" }),
            new language(LanguageID.Burmese, "Burmese",
                new List<string> { "bur", "mya" }),
            new language(LanguageID.Caddo, "Caddo",
                new List<string> { "cad", "cad" }),
            new language(LanguageID.Castilian, "Castilian",
                new List<string> { "spa", "spa" }),
            new language(LanguageID.Catalan, "Catalan",
                new List<string> { "cat", "cat" }),
            new language(LanguageID.Caucasianlanguages, "Caucasian languages",
                new List<string> { "cau", "cau" }),
            new language(LanguageID.Cebuano, "Cebuano",
                new List<string> { "ceb", "ceb" }),
            new language(LanguageID.Celticlanguages, "Celtic languages",
                new List<string> { "cel", "cel" }),
            new language(LanguageID.CentralAmericanIndianlanguages, "Central American Indian languages",
                new List<string> { "cai", "cai" }),
            new language(LanguageID.CentralKhmer, "Central Khmer",
                new List<string> { "khm", "khm" }),
            new language(LanguageID.Chagatai, "Chagatai",
                new List<string> { "chg", "chg" }),
            new language(LanguageID.Chamiclanguages, "Chamic languages",
                new List<string> { "cmc", "cmc" }),
            new language(LanguageID.Chamorro, "Chamorro",
                new List<string> { "cha", "cha" }),
            new language(LanguageID.Chechen, "Chechen",
                new List<string> { "che", "che" }),
            new language(LanguageID.Cherokee, "Cherokee",
                new List<string> { "chr", "chr" }),
            new language(LanguageID.Chewa, "Chewa",
                new List<string> { "nya", "nya" }),
            new language(LanguageID.Cheyenne, "Cheyenne",
                new List<string> { "chy", "chy" }),
            new language(LanguageID.Chibcha, "Chibcha",
                new List<string> { "chb", "chb" }),
            new language(LanguageID.Chichewa, "Chichewa",
                new List<string> { "nya", "nya" }),
            new language(LanguageID.Chinese, "Chinese",
                new List<string> { "chi", "zho" }),
            new language(LanguageID.Chinookjargon, "Chinook jargon",
                new List<string> { "chn", "chn" }),
            new language(LanguageID.Chipewyan, "Chipewyan",
                new List<string> { "chp", "chp" }),
            new language(LanguageID.Choctaw, "Choctaw",
                new List<string> { "cho", "cho" }),
            new language(LanguageID.Chuang, "Chuang",
                new List<string> { "zha", "zha" }),
            new language(LanguageID.ChurchSlavic, "Church Slavic",
                new List<string> { "chu", "chu" }),
            new language(LanguageID.ChurchSlavonic, "Church Slavonic",
                new List<string> { "chu", "chu" }),
            new language(LanguageID.Chuukese, "Chuukese",
                new List<string> { "chk", "chk" }),
            new language(LanguageID.Chuvash, "Chuvash",
                new List<string> { "chv", "chv" }),
            new language(LanguageID.ClassicalNepalBhasa, "Classical Nepal Bhasa",
                new List<string> { "nwc", "nwc" }),
            new language(LanguageID.ClassicalNewari, "Classical Newari",
                new List<string> { "nwc", "nwc" }),
            new language(LanguageID.ClassicalSyriac, "Classical Syriac",
                new List<string> { "syc", "syc" }),
            new language(LanguageID.CookIslandsMaori, "Cook Islands Maori",
                new List<string> { "rar", "rar" }),
            new language(LanguageID.Coptic, "Coptic",
                new List<string> { "cop", "cop" }),
            new language(LanguageID.Cornish, "Cornish",
                new List<string> { "cor", "cor" }),
            new language(LanguageID.Corsican, "Corsican",
                new List<string> { "cos", "cos" }),
            new language(LanguageID.Cree, "Cree",
                new List<string> { "cre", "cre" }),
            new language(LanguageID.Creek, "Creek",
                new List<string> { "mus", "mus" }),
            new language(LanguageID.Creolesandpidgins, "Creoles and pidgins",
                new List<string> { "crp", "crp" }),
            new language(LanguageID.CreolesandpidginsEnglishbased, "Creoles and pidgins, English based",
                new List<string> { "cpe", "cpe" }),
            new language(LanguageID.CreolesandpidginsFrenchbased, "Creoles and pidgins, French-based",
                new List<string> { "cpf", "cpf" }),
            new language(LanguageID.CreolesandpidginsPortugueseBased, "Creoles and pidgins, Portuguese-based",
                new List<string> { "cpp", "cpp" }),
            new language(LanguageID.CrimeanTatar, "Crimean Tatar",
                new List<string> { "crh", "crh" }),
            new language(LanguageID.CrimeanTurkish, "Crimean Turkish",
                new List<string> { "crh", "crh" }),
            new language(LanguageID.Croatian, "Croatian",
                new List<string> { "hrv", "hrv" }),
            new language(LanguageID.Cushiticlanguages, "Cushitic languages",
                new List<string> { "cus", "cus" }),
            new language(LanguageID.Czech, "Czech",
                new List<string> { "cze", "ces" }),
            new language(LanguageID.Dakota, "Dakota",
                new List<string> { "dak", "dak" }),
            new language(LanguageID.Danish, "Danish",
                new List<string> { "dan", "dan" }),
            new language(LanguageID.Dargwa, "Dargwa",
                new List<string> { "dar", "dar" }),
            new language(LanguageID.Delaware, "Delaware",
                new List<string> { "del", "del" }),
            new language(LanguageID.DeneSuline, "Dene Suline",
                new List<string> { "chp", "chp" }),
            new language(LanguageID.Dhivehi, "Dhivehi",
                new List<string> { "div", "div" }),
            new language(LanguageID.Dimili, "Dimili",
                new List<string> { "zza", "zza" }),
            new language(LanguageID.Dimli, "Dimli",
                new List<string> { "zza", "zza" }),
            new language(LanguageID.Dinka, "Dinka",
                new List<string> { "din", "din" }),
            new language(LanguageID.Divehi, "Divehi",
                new List<string> { "div", "div" }),
            new language(LanguageID.Dogri, "Dogri",
                new List<string> { "doi", "doi" }),
            new language(LanguageID.Dogrib, "Dogrib",
                new List<string> { "dgr", "dgr" }),
            new language(LanguageID.Dravidianlanguages, "Dravidian languages",
                new List<string> { "dra", "dra" }),
            new language(LanguageID.Duala, "Duala",
                new List<string> { "dua", "dua" }),
            new language(LanguageID.Dutch, "Dutch",
                new List<string> { "dut", "nld" }),
            new language(LanguageID.DutchMiddle125013501500, "Dutch, Middle (ca.1050-1350)",
                new List<string> { "dum", "dum" }),
            new language(LanguageID.Dyula, "Dyula",
                new List<string> { "dyu", "dyu" }),
            new language(LanguageID.Dzongkha, "Dzongkha",
                new List<string> { "dzo", "dzo" }),
            new language(LanguageID.EasternFrisian, "Eastern Frisian",
                new List<string> { "frs", "frs" }),
            new language(LanguageID.Edo, "Edo",
                new List<string> { "bin", "bin" }),
            new language(LanguageID.Efik, "Efik",
                new List<string> { "efi", "efi" }),
            new language(LanguageID.EgyptianAncient, "Egyptian (Ancient)",
                new List<string> { "egy", "egy" }),
            new language(LanguageID.Ekajuk, "Ekajuk",
                new List<string> { "eka", "eka" }),
            new language(LanguageID.Elamite, "Elamite",
                new List<string> { "elx", "elx" }),
            new language(LanguageID.English, "English",
                new List<string> { "eng", "eng" }),
            new language(LanguageID.EnglishMiddle110015000, "English, Middle (1100-1500)",
                new List<string> { "enm", "enm" }),
            new language(LanguageID.EnglishOldca45011000, "English, Old (ca.450-1100)",
                new List<string> { "ang", "ang" }),
            new language(LanguageID.Erzya, "Erzya",
                new List<string> { "myv", "myv" }),
            new language(LanguageID.Esperanto, "Esperanto",
                new List<string> { "epo", "epo" }),
            new language(LanguageID.Estonian, "Estonian",
                new List<string> { "est", "est" }),
            new language(LanguageID.Ewe, "Ewe",
                new List<string> { "ewe", "ewe" }),
            new language(LanguageID.Ewondo, "Ewondo",
                new List<string> { "ewo", "ewo" }),
            new language(LanguageID.Fang, "Fang",
                new List<string> { "fan", "fan" }),
            new language(LanguageID.Fanti, "Fanti",
                new List<string> { "fat", "fat" }),
            new language(LanguageID.Faroese, "Faroese",
                new List<string> { "fao", "fao" }),
            new language(LanguageID.Fijian, "Fijian",
                new List<string> { "fij", "fij" }),
            new language(LanguageID.Filipino, "Filipino",
                new List<string> { "fil", "fil" }),
            new language(LanguageID.Finnish, "Finnish",
                new List<string> { "fin", "fin" }),
            new language(LanguageID.FinnoUgrianlanguages, "Finno-Ugrian languages",
                new List<string> { "fiu", "fiu" }),
            new language(LanguageID.Flemish, "Flemish",
                new List<string> { "dut", "nld" }),
            new language(LanguageID.Fon, "Fon",
                new List<string> { "fon", "fon" }),
            new language(LanguageID.French, "French",
                new List<string> { "fre", "fra" }),
            new language(LanguageID.FrenchMiddle141514001600, "French, Middle (ca.1400-1600)",
                new List<string> { "frm", "frm" }),
            new language(LanguageID.FrenchOldca84214001, "French, Old (842-ca.1400)",
                new List<string> { "fro", "fro" }),
            new language(LanguageID.Friulian, "Friulian",
                new List<string> { "fur", "fur" }),
            new language(LanguageID.Fulah, "Fulah",
                new List<string> { "ful", "ful" }),
            new language(LanguageID.Ga, "Ga",
                new List<string> { "gaa", "gaa" }),
            new language(LanguageID.Gaelic, "Gaelic",
                new List<string> { "gla", "gla" }),
            new language(LanguageID.GalibiCarib, "Galibi Carib",
                new List<string> { "car", "car" }),
            new language(LanguageID.Galician, "Galician",
                new List<string> { "glg", "glg" }),
            new language(LanguageID.Ganda, "Ganda",
                new List<string> { "lug", "lug" }),
            new language(LanguageID.Gayo, "Gayo",
                new List<string> { "gay", "gay" }),
            new language(LanguageID.Gbaya, "Gbaya",
                new List<string> { "gba", "gba" }),
            new language(LanguageID.Geez, "Geez",
                new List<string> { "gez", "gez" }),
            new language(LanguageID.Georgian, "Georgian",
                new List<string> { "geo", "kat" }),
            new language(LanguageID.German, "German",
                new List<string> { "ger", "deu" }),
            new language(LanguageID.GermanLow, "German, Low",
                new List<string> { "nds", "nds" }),
            new language(LanguageID.GermanMiddleHighca10501500, "German, Middle High (ca.1050-1500)",
                new List<string> { "gmh", "gmh" }),
            new language(LanguageID.GermanOldHighca75010500, "German, Old High (ca.750-1050)",
                new List<string> { "goh", "goh" }),
            new language(LanguageID.Germaniclanguages, "Germanic languages",
                new List<string> { "gem", "gem" }),
            new language(LanguageID.Gikuyu, "Gikuyu",
                new List<string> { "kik", "kik" }),
            new language(LanguageID.Gilbertese, "Gilbertese",
                new List<string> { "gil", "gil" }),
            new language(LanguageID.Gondi, "Gondi",
                new List<string> { "gon", "gon" }),
            new language(LanguageID.Gorontalo, "Gorontalo",
                new List<string> { "gor", "gor" }),
            new language(LanguageID.Gothic, "Gothic",
                new List<string> { "got", "got" }),
            new language(LanguageID.Grebo, "Grebo",
                new List<string> { "grb", "grb" }),
            new language(LanguageID.GreekancientTo1453, "Greek, Ancient (to 1453)",
                new List<string> { "grc", "grc" }),
            new language(LanguageID.GreekModern14532103, "Greek, Modern (1453-)",
                new List<string> { "gre", "ell" }),
            new language(LanguageID.Greenlandic, "Greenlandic",
                new List<string> { "kal", "kal" }),
            new language(LanguageID.Guarani, "Guarani",
                new List<string> { "grn", "grn" }),
            new language(LanguageID.Gujarati, "Gujarati",
                new List<string> { "guj", "guj" }),
            new language(LanguageID.GwichIn, "Gwich'in",
                new List<string> { "gwi", "gwi" }),
            new language(LanguageID.Haida, "Haida",
                new List<string> { "hai", "hai" }),
            new language(LanguageID.Haitian, "Haitian",
                new List<string> { "hat", "hat" }),
            new language(LanguageID.HaitianCreole, "Haitian Creole",
                new List<string> { "hat", "hat" }),
            new language(LanguageID.Hausa, "Hausa",
                new List<string> { "hau", "hau" }),
            new language(LanguageID.Hawaiian, "Hawaiian",
                new List<string> { "haw", "haw" }),
            new language(LanguageID.Hebrew, "Hebrew",
                new List<string> { "heb", "heb" }),
            new language(LanguageID.Herero, "Herero",
                new List<string> { "her", "her" }),
            new language(LanguageID.Hiligaynon, "Hiligaynon",
                new List<string> { "hil", "hil" }),
            new language(LanguageID.Himachalilanguages, "Himachali languages",
                new List<string> { "him", "him" }),
            new language(LanguageID.Hindi, "Hindi",
                new List<string> { "hin", "hin" }),
            new language(LanguageID.HiriMotu, "Hiri Motu",
                new List<string> { "hmo", "hmo" }),
            new language(LanguageID.Hittite, "Hittite",
                new List<string> { "hit", "hit" }),
            new language(LanguageID.Hmong, "Hmong",
                new List<string> { "hmn", "hmn" }),
            new language(LanguageID.Hungarian, "Hungarian",
                new List<string> { "hun", "hun" }),
            new language(LanguageID.Hupa, "Hupa",
                new List<string> { "hup", "hup" }),
            new language(LanguageID.Iban, "Iban",
                new List<string> { "iba", "iba" }),
            new language(LanguageID.Icelandic, "Icelandic",
                new List<string> { "ice", "isl" }),
            new language(LanguageID.Ido, "Ido",
                new List<string> { "ido", "ido" }),
            new language(LanguageID.Igbo, "Igbo",
                new List<string> { "ibo", "ibo" }),
            new language(LanguageID.Ijolanguages, "Ijo languages",
                new List<string> { "ijo", "ijo" }),
            new language(LanguageID.Iloko, "Iloko",
                new List<string> { "ilo", "ilo" }),
            new language(LanguageID.ImperialAramaic7003001BCE, "Imperial Aramaic (700-300 BCE)",
                new List<string> { "arc", "arc" }),
            new language(LanguageID.InariSami, "Inari Sami",
                new List<string> { "smn", "smn" }),
            new language(LanguageID.Indiclanguages, "Indic languages",
                new List<string> { "inc", "inc" }),
            new language(LanguageID.IndoEuropeanlanguages, "Indo-European languages",
                new List<string> { "ine", "ine" }),
            new language(LanguageID.Indonesian, "Indonesian",
                new List<string> { "ind", "ind" }),
            new language(LanguageID.Ingush, "Ingush",
                new List<string> { "inh", "inh" }),
            new language(LanguageID.InterlinguaInternationalAuxiliaryLanguageAssociation, "Interlingua (International Auxiliary Language Association)",
                new List<string> { "ina", "ina" }),
            new language(LanguageID.Interlingue, "Interlingue",
                new List<string> { "ile", "ile" }),
            new language(LanguageID.Inuktitut, "Inuktitut",
                new List<string> { "iku", "iku" }),
            new language(LanguageID.Inupiaq, "Inupiaq",
                new List<string> { "ipk", "ipk" }),
            new language(LanguageID.Iranianlanguages, "Iranian languages",
                new List<string> { "ira", "ira" }),
            new language(LanguageID.Irish, "Irish",
                new List<string> { "gle", "gle" }),
            new language(LanguageID.IrishMiddle9001200, "Irish, Middle (900-1200)",
                new List<string> { "mga", "mga" }),
            new language(LanguageID.IrishOldTo900, "Irish, Old (to 900)",
                new List<string> { "sga", "sga" }),
            new language(LanguageID.Iroquoianlanguages, "Iroquoian languages",
                new List<string> { "iro", "iro" }),
            new language(LanguageID.Italian, "Italian",
                new List<string> { "ita", "ita" }),
            new language(LanguageID.Japanese, "Japanese",
                new List<string> { "jpn", "jpn" }),
            new language(LanguageID.Javanese, "Javanese",
                new List<string> { "jav", "jav" }),
            new language(LanguageID.Jingpho, "Jingpho",
                new List<string> { "kac", "kac" }),
            new language(LanguageID.JudeoArabic, "Judeo-Arabic",
                new List<string> { "jrb", "jrb" }),
            new language(LanguageID.JudeoPersian, "Judeo-Persian",
                new List<string> { "jpr", "jpr" }),
            new language(LanguageID.Kabardian, "Kabardian",
                new List<string> { "kbd", "kbd" }),
            new language(LanguageID.Kabyle, "Kabyle",
                new List<string> { "kab", "kab" }),
            new language(LanguageID.Kachin, "Kachin",
                new List<string> { "kac", "kac" }),
            new language(LanguageID.Kalaallisut, "Kalaallisut",
                new List<string> { "kal", "kal" }),
            new language(LanguageID.Kalmyk, "Kalmyk",
                new List<string> { "xal", "xal" }),
            new language(LanguageID.Kamba, "Kamba",
                new List<string> { "kam", "kam" }),
            new language(LanguageID.Kannada, "Kannada",
                new List<string> { "kan", "kan" }),
            new language(LanguageID.Kanuri, "Kanuri",
                new List<string> { "kau", "kau" }),
            new language(LanguageID.Kapampangan, "Kapampangan",
                new List<string> { "pam", "pam" }),
            new language(LanguageID.KaraKalpak, "Kara-Kalpak",
                new List<string> { "kaa", "kaa" }),
            new language(LanguageID.KarachayBalkar, "Karachay-Balkar",
                new List<string> { "krc", "krc" }),
            new language(LanguageID.Karelian, "Karelian",
                new List<string> { "krl", "krl" }),
            new language(LanguageID.Karenlanguages, "Karen languages",
                new List<string> { "kar", "kar" }),
            new language(LanguageID.Kashmiri, "Kashmiri",
                new List<string> { "kas", "kas" }),
            new language(LanguageID.Kashubian, "Kashubian",
                new List<string> { "csb", "csb" }),
            new language(LanguageID.Kawi, "Kawi",
                new List<string> { "kaw", "kaw" }),
            new language(LanguageID.Kazakh, "Kazakh",
                new List<string> { "kaz", "kaz" }),
            new language(LanguageID.Khasi, "Khasi",
                new List<string> { "kha", "kha" }),
            new language(LanguageID.Khoisanlanguages, "Khoisan languages",
                new List<string> { "khi", "khi" }),
            new language(LanguageID.Khotanese, "Khotanese",
                new List<string> { "kho", "kho" }),
            new language(LanguageID.Kikuyu, "Kikuyu",
                new List<string> { "kik", "kik" }),
            new language(LanguageID.Kimbundu, "Kimbundu",
                new List<string> { "kmb", "kmb" }),
            new language(LanguageID.Kinyarwanda, "Kinyarwanda",
                new List<string> { "kin", "kin" }),
            new language(LanguageID.Kirdki, "Kirdki",
                new List<string> { "zza", "zza" }),
            new language(LanguageID.Kirghiz, "Kirghiz",
                new List<string> { "kir", "kir" }),
            new language(LanguageID.Kirmanjki, "Kirmanjki",
                new List<string> { "zza", "zza" }),
            new language(LanguageID.Klingon, "Klingon",
                new List<string> { "tlh", "tlh" }),
            new language(LanguageID.Komi, "Komi",
                new List<string> { "kom", "kom" }),
            new language(LanguageID.Kongo, "Kongo",
                new List<string> { "kon", "kon" }),
            new language(LanguageID.Konkani, "Konkani",
                new List<string> { "kok", "kok" }),
            new language(LanguageID.Korean, "Korean",
                new List<string> { "kor", "kor" }),
            new language(LanguageID.Kosraean, "Kosraean",
                new List<string> { "kos", "kos" }),
            new language(LanguageID.Kpelle, "Kpelle",
                new List<string> { "kpe", "kpe" }),
            new language(LanguageID.Krulanguages, "Kru languages",
                new List<string> { "kro", "kro" }),
            new language(LanguageID.Kuanyama, "Kuanyama",
                new List<string> { "kua", "kua" }),
            new language(LanguageID.Kumyk, "Kumyk",
                new List<string> { "kum", "kum" }),
            new language(LanguageID.Kurdish, "Kurdish",
                new List<string> { "kur", "kur" }),
            new language(LanguageID.Kurukh, "Kurukh",
                new List<string> { "kru", "kru" }),
            new language(LanguageID.Kutenai, "Kutenai",
                new List<string> { "kut", "kut" }),
            new language(LanguageID.Kwanyama, "Kwanyama",
                new List<string> { "kua", "kua" }),
            new language(LanguageID.Kyrgyz, "Kyrgyz",
                new List<string> { "kir", "kir" }),
            new language(LanguageID.Ladino, "Ladino",
                new List<string> { "lad", "lad" }),
            new language(LanguageID.Lahnda, "Lahnda",
                new List<string> { "lah", "lah" }),
            new language(LanguageID.Lamba, "Lamba",
                new List<string> { "lam", "lam" }),
            new language(LanguageID.LandDayaklanguages, "Land Dayak languages",
                new List<string> { "day", "day" }),
            new language(LanguageID.Lao, "Lao",
                new List<string> { "lao", "lao" }),
            new language(LanguageID.Latin, "Latin",
                new List<string> { "lat", "lat" }),
            new language(LanguageID.Latvian, "Latvian",
                new List<string> { "lav", "lav" }),
            new language(LanguageID.Leonese, "Leonese",
                new List<string> { "ast", "ast" }),
            new language(LanguageID.Letzeburgesch, "Letzeburgesch",
                new List<string> { "ltz", "ltz" }),
            new language(LanguageID.Lezghian, "Lezghian",
                new List<string> { "lez", "lez" }),
            new language(LanguageID.Limburgan, "Limburgan",
                new List<string> { "lim", "lim" }),
            new language(LanguageID.Limburger, "Limburger",
                new List<string> { "lim", "lim" }),
            new language(LanguageID.Limburgish, "Limburgish",
                new List<string> { "lim", "lim" }),
            new language(LanguageID.Lingala, "Lingala",
                new List<string> { "lin", "lin" }),
            new language(LanguageID.Lithuanian, "Lithuanian",
                new List<string> { "lit", "lit" }),
            new language(LanguageID.Lojban, "Lojban",
                new List<string> { "jbo", "jbo" }),
            new language(LanguageID.LowGerman, "Low German",
                new List<string> { "nds", "nds" }),
            new language(LanguageID.LowSaxon, "Low Saxon",
                new List<string> { "nds", "nds" }),
            new language(LanguageID.LowerSorbian, "Lower Sorbian",
                new List<string> { "dsb", "dsb" }),
            new language(LanguageID.Lozi, "Lozi",
                new List<string> { "loz", "loz" }),
            new language(LanguageID.LubaKatanga, "Luba-Katanga",
                new List<string> { "lub", "lub" }),
            new language(LanguageID.LubaLulua, "Luba-Lulua",
                new List<string> { "lua", "lua" }),
            new language(LanguageID.Luiseno, "Luiseno",
                new List<string> { "lui", "lui" }),
            new language(LanguageID.LuleSami, "Lule Sami",
                new List<string> { "smj", "smj" }),
            new language(LanguageID.Lunda, "Lunda",
                new List<string> { "lun", "lun" }),
            new language(LanguageID.LuoKenyaandTanzania, "Luo (Kenya and Tanzania)",
                new List<string> { "luo", "luo" }),
            new language(LanguageID.Lushai, "Lushai",
                new List<string> { "lus", "lus" }),
            new language(LanguageID.Luxembourgish, "Luxembourgish",
                new List<string> { "ltz", "ltz" }),
            new language(LanguageID.MacedoRomanian, "Macedo-Romanian",
                new List<string> { "rup", "rup" }),
            new language(LanguageID.Macedonian, "Macedonian",
                new List<string> { "mac", "mkd" }),
            new language(LanguageID.Madurese, "Madurese",
                new List<string> { "mad", "mad" }),
            new language(LanguageID.Magahi, "Magahi",
                new List<string> { "mag", "mag" }),
            new language(LanguageID.Maithili, "Maithili",
                new List<string> { "mai", "mai" }),
            new language(LanguageID.Makasar, "Makasar",
                new List<string> { "mak", "mak" }),
            new language(LanguageID.Malagasy, "Malagasy",
                new List<string> { "mlg", "mlg" }),
            new language(LanguageID.Malay, "Malay",
                new List<string> { "may", "msa" }),
            new language(LanguageID.Malayalam, "Malayalam",
                new List<string> { "mal", "mal" }),
            new language(LanguageID.Maldivian, "Maldivian",
                new List<string> { "div", "div" }),
            new language(LanguageID.Maltese, "Maltese",
                new List<string> { "mlt", "mlt" }),
            new language(LanguageID.Manchu, "Manchu",
                new List<string> { "mnc", "mnc" }),
            new language(LanguageID.Mandar, "Mandar",
                new List<string> { "mdr", "mdr" }),
            new language(LanguageID.Mandingo, "Mandingo",
                new List<string> { "man", "man" }),
            new language(LanguageID.Manipuri, "Manipuri",
                new List<string> { "mni", "mni" }),
            new language(LanguageID.Manobolanguages, "Manobo languages",
                new List<string> { "mno", "mno" }),
            new language(LanguageID.Manx, "Manx",
                new List<string> { "glv", "glv" }),
            new language(LanguageID.Maori, "Maori",
                new List<string> { "mao", "mri" }),
            new language(LanguageID.Mapuche, "Mapuche",
                new List<string> { "arn", "arn" }),
            new language(LanguageID.Mapudungun, "Mapudungun",
                new List<string> { "arn", "arn" }),
            new language(LanguageID.Marathi, "Marathi",
                new List<string> { "mar", "mar" }),
            new language(LanguageID.Mari, "Mari",
                new List<string> { "chm", "chm" }),
            new language(LanguageID.Marshallese, "Marshallese",
                new List<string> { "mah", "mah" }),
            new language(LanguageID.Marwari, "Marwari",
                new List<string> { "mwr", "mwr" }),
            new language(LanguageID.Masai, "Masai",
                new List<string> { "mas", "mas" }),
            new language(LanguageID.Mayanlanguages, "Mayan languages",
                new List<string> { "myn", "myn" }),
            new language(LanguageID.Mende, "Mende",
                new List<string> { "men", "men" }),
            new language(LanguageID.MikmaqALTLang347, "Mi'kmaq",
                new List<string> { "mic", "mic" }),
            new language(LanguageID.Micmac, "Micmac",
                new List<string> { "mic", "mic" }),
            new language(LanguageID.Minangkabau, "Minangkabau",
                new List<string> { "min", "min" }),
            new language(LanguageID.Mirandese, "Mirandese",
                new List<string> { "mwl", "mwl" }),
            new language(LanguageID.Mohawk, "Mohawk",
                new List<string> { "moh", "moh" }),
            new language(LanguageID.Moksha, "Moksha",
                new List<string> { "mdf", "mdf" }),
            new language(LanguageID.Moldavian, "Moldavian",
                new List<string> { "rum", "ron" }),
            new language(LanguageID.Moldovan, "Moldovan",
                new List<string> { "rum", "ron" }),
            new language(LanguageID.MonKhmerlanguages, "Mon-Khmer languages",
                new List<string> { "mkh", "mkh" }),
            new language(LanguageID.Mong, "Mong",
                new List<string> { "hmn", "hmn" }),
            new language(LanguageID.Mongo, "Mongo",
                new List<string> { "lol", "lol" }),
            new language(LanguageID.Mongolian, "Mongolian",
                new List<string> { "mon", "mon" }),
            new language(LanguageID.Mossi, "Mossi",
                new List<string> { "mos", "mos" }),
            new language(LanguageID.Multiplelanguages, "Multiple languages",
                new List<string> { "mul", "mul" }),
            new language(LanguageID.Mundalanguages, "Munda languages",
                new List<string> { "mun", "mun" }),
            new language(LanguageID.NKo, "N'Ko",
                new List<string> { "nqo", "nqo" }),
            new language(LanguageID.Nahuatllanguages, "Nahuatl languages",
                new List<string> { "nah", "nah" }),
            new language(LanguageID.Nauru, "Nauru",
                new List<string> { "nau", "nau" }),
            new language(LanguageID.Navaho, "Navaho",
                new List<string> { "nav", "nav" }),
            new language(LanguageID.Navajo, "Navajo",
                new List<string> { "nav", "nav" }),
            new language(LanguageID.NdebeleNorth, "Ndebele, North",
                new List<string> { "nde", "nde" }),
            new language(LanguageID.NdebeleSouth, "Ndebele, South",
                new List<string> { "nbl", "nbl" }),
            new language(LanguageID.Ndonga, "Ndonga",
                new List<string> { "ndo", "ndo" }),
            new language(LanguageID.Neapolitan, "Neapolitan",
                new List<string> { "nap", "nap" }),
            new language(LanguageID.NepalBhasa, "Nepal Bhasa",
                new List<string> { "new", "new" }),
            new language(LanguageID.Nepali, "Nepali",
                new List<string> { "nep", "nep" }),
            new language(LanguageID.Newari, "Newari",
                new List<string> { "new", "new" }),
            new language(LanguageID.Nias, "Nias",
                new List<string> { "nia", "nia" }),
            new language(LanguageID.NigerKordofanianlanguages, "Niger-Kordofanian languages",
                new List<string> { "nic", "nic" }),
            new language(LanguageID.NiloSaharanlanguages, "Nilo-Saharan languages",
                new List<string> { "ssa", "ssa" }),
            new language(LanguageID.Niuean, "Niuean",
                new List<string> { "niu", "niu" }),
            new language(LanguageID.Nolinguisticcontent, "No linguistic content",
                new List<string> { "zxx", "zxx" }),
            new language(LanguageID.Nogai, "Nogai",
                new List<string> { "nog", "nog" }),
            new language(LanguageID.NorseOld, "Norse, Old",
                new List<string> { "non", "non" }),
            new language(LanguageID.NorthAmericanIndianlanguages, "North American Indian languages",
                new List<string> { "nai", "nai" }),
            new language(LanguageID.NorthNdebele, "North Ndebele",
                new List<string> { "nde", "nde" }),
            new language(LanguageID.NorthernFrisian, "Northern Frisian",
                new List<string> { "frr", "frr" }),
            new language(LanguageID.NorthernSami, "Northern Sami",
                new List<string> { "sme", "sme" }),
            new language(LanguageID.NorthernSotho, "Northern Sotho",
                new List<string> { "nso", "nso" }),
            new language(LanguageID.Norwegian, "Norwegian",
                new List<string> { "nor", "nor" }),
            new language(LanguageID.NorwegianBokmål, "Norwegian Bokmål",
                new List<string> { "nob", "nob" }),
            new language(LanguageID.NorwegianNynorsk, "Norwegian Nynorsk",
                new List<string> { "nno", "nno" }),
            new language(LanguageID.Notapplicable, "Not applicable",
                new List<string> { "zxx", "zxx" }),
            new language(LanguageID.Nubianlanguages, "Nubian languages",
                new List<string> { "nub", "nub" }),
            new language(LanguageID.NuosuISO6392, "Nuosu",
                new List<string> { "iii", "iii" }),
            new language(LanguageID.Nyamwezi, "Nyamwezi",
                new List<string> { "nym", "nym" }),
            new language(LanguageID.Nyanja, "Nyanja",
                new List<string> { "nya", "nya" }),
            new language(LanguageID.Nyankole, "Nyankole",
                new List<string> { "nyn", "nyn" }),
            new language(LanguageID.NynorskNorwegian, "Nynorsk, Norwegian",
                new List<string> { "nno", "nno" }),
            new language(LanguageID.Nyoro, "Nyoro",
                new List<string> { "nyo", "nyo" }),
            new language(LanguageID.Nzima, "Nzima",
                new List<string> { "nzi", "nzi" }),
            new language(LanguageID.Occidental, "Occidental",
                new List<string> { "ile", "ile" }),
            new language(LanguageID.OccitanPost1500, "Occitan (post 1500)",
                new List<string> { "oci", "oci" }),
            new language(LanguageID.OccitanOldTo1500, "Occitan, Old (to 1500)",
                new List<string> { "pro", "pro" }),
            new language(LanguageID.OfficialAramaic7003001BCE, "Official Aramaic (700-300 BCE)",
                new List<string> { "arc", "arc" }),
            new language(LanguageID.Oirat, "Oirat",
                new List<string> { "xal", "xal" }),
            new language(LanguageID.Ojibwa, "Ojibwa",
                new List<string> { "oji", "oji" }),
            new language(LanguageID.OldBulgarian, "Old Bulgarian",
                new List<string> { "chu", "chu" }),
            new language(LanguageID.OldChurchSlavonic, "Old Church Slavonic",
                new List<string> { "chu", "chu" }),
            new language(LanguageID.OldNewari, "Old Newari",
                new List<string> { "nwc", "nwc" }),
            new language(LanguageID.OldSlavonic, "Old Slavonic",
                new List<string> { "chu", "chu" }),
            new language(LanguageID.Oriya, "Oriya",
                new List<string> { "ori", "ori" }),
            new language(LanguageID.Oromo, "Oromo",
                new List<string> { "orm", "orm" }),
            new language(LanguageID.Osage, "Osage",
                new List<string> { "osa", "osa" }),
            new language(LanguageID.Ossetian, "Ossetian",
                new List<string> { "oss", "oss" }),
            new language(LanguageID.Ossetic, "Ossetic",
                new List<string> { "oss", "oss" }),
            new language(LanguageID.Otomianlanguages, "Otomian languages",
                new List<string> { "oto", "oto" }),
            new language(LanguageID.Pahlavi, "Pahlavi",
                new List<string> { "pal", "pal" }),
            new language(LanguageID.Palauan, "Palauan",
                new List<string> { "pau", "pau" }),
            new language(LanguageID.Pali, "Pali",
                new List<string> { "pli", "pli" }),
            new language(LanguageID.Pampanga, "Pampanga",
                new List<string> { "pam", "pam" }),
            new language(LanguageID.Pangasinan, "Pangasinan",
                new List<string> { "pag", "pag" }),
            new language(LanguageID.Panjabi, "Panjabi",
                new List<string> { "pan", "pan" }),
            new language(LanguageID.Papiamento, "Papiamento",
                new List<string> { "pap", "pap" }),
            new language(LanguageID.Papualanguages, "Papuan languages",
                new List<string> { "paa", "paa" }),
            new language(LanguageID.Pashto, "Pashto",
                new List<string> { "pus", "pus" }),
            new language(LanguageID.Pedi, "Pedi",
                new List<string> { "nso", "nso" }),
            new language(LanguageID.Persian, "Persian",
                new List<string> { "per", "fas" }),
            new language(LanguageID.PersianOldca600400BC, "Persian, Old (ca.600-400 B.C.)",
                new List<string> { "peo", "peo" }),
            new language(LanguageID.Philippinelanguages, "Philippine languages",
                new List<string> { "phi", "phi" }),
            new language(LanguageID.Phoenician, "Phoenician",
                new List<string> { "phn", "phn" }),
            new language(LanguageID.Pilipino, "Pilipino",
                new List<string> { "fil", "fil" }),
            new language(LanguageID.Pohnpeian, "Pohnpeian",
                new List<string> { "pon", "pon" }),
            new language(LanguageID.Polish, "Polish",
                new List<string> { "pol", "pol" }),
            new language(LanguageID.Portuguese, "Portuguese",
                new List<string> { "por", "por" }),
            new language(LanguageID.Prakritlanguages, "Prakrit languages",
                new List<string> { "pra", "pra" }),
            new language(LanguageID.ProvençalOldTo1500, "Provençal, Old (to 1500)",
                new List<string> { "pro", "pro" }),
            new language(LanguageID.Punjabi, "Punjabi",
                new List<string> { "pan", "pan" }),
            new language(LanguageID.Pushto, "Pushto",
                new List<string> { "pus", "pus" }),
            new language(LanguageID.Quechua, "Quechua",
                new List<string> { "que", "que" }),
            new language(LanguageID.Rajasthani, "Rajasthani",
                new List<string> { "raj", "raj" }),
            new language(LanguageID.Rapanui, "Rapanui",
                new List<string> { "rap", "rap" }),
            new language(LanguageID.Rarotongan, "Rarotongan",
                new List<string> { "rar", "rar" }),
            new language(LanguageID.ReservedforlocaluseALTLang424, "Reserved for local use",
                new List<string> { "qaa", "qtz" }),
            new language(LanguageID.Romancelanguages, "Romance languages",
                new List<string> { "roa", "roa" }),
            new language(LanguageID.Romanian, "Romanian",
                new List<string> { "rum", "ron" }),
            new language(LanguageID.Romansh, "Romansh",
                new List<string> { "roh", "roh" }),
            new language(LanguageID.Romany, "Romany",
                new List<string> { "rom", "rom" }),
            new language(LanguageID.Rundi, "Rundi",
                new List<string> { "run", "run" }),
            new language(LanguageID.Russian, "Russian",
                new List<string> { "rus", "rus" }),
            new language(LanguageID.Sakan, "Sakan",
                new List<string> { "kho", "kho" }),
            new language(LanguageID.Salishanlanguages, "Salishan languages",
                new List<string> { "sal", "sal" }),
            new language(LanguageID.SamaritanAramaic, "Samaritan Aramaic",
                new List<string> { "sam", "sam" }),
            new language(LanguageID.Samilanguages, "Sami languages",
                new List<string> { "smi", "smi" }),
            new language(LanguageID.Samoan, "Samoan",
                new List<string> { "smo", "smo" }),
            new language(LanguageID.Sandawe, "Sandawe",
                new List<string> { "sad", "sad" }),
            new language(LanguageID.Sango, "Sango",
                new List<string> { "sag", "sag" }),
            new language(LanguageID.Sanskrit, "Sanskrit",
                new List<string> { "san", "san" }),
            new language(LanguageID.Santali, "Santali",
                new List<string> { "sat", "sat" }),
            new language(LanguageID.Sardinian, "Sardinian",
                new List<string> { "srd", "srd" }),
            new language(LanguageID.Sasak, "Sasak",
                new List<string> { "sas", "sas" }),
            new language(LanguageID.SaxonLow, "Saxon, Low",
                new List<string> { "nds", "nds" }),
            new language(LanguageID.Scots, "Scots",
                new List<string> { "sco", "sco" }),
            new language(LanguageID.ScottishGaelic, "Scottish Gaelic",
                new List<string> { "gla", "gla" }),
            new language(LanguageID.Selkup, "Selkup",
                new List<string> { "sel", "sel" }),
            new language(LanguageID.Semiticlanguages, "Semitic languages",
                new List<string> { "sem", "sem" }),
            new language(LanguageID.Sepedi, "Sepedi",
                new List<string> { "nso", "nso" }),
            new language(LanguageID.Serbian, "Serbian",
                new List<string> { "srp", "srp" }),
            new language(LanguageID.Serer, "Serer",
                new List<string> { "srr", "srr" }),
            new language(LanguageID.Shan, "Shan",
                new List<string> { "shn", "shn" }),
            new language(LanguageID.Shona, "Shona",
                new List<string> { "sna", "sna" }),
            new language(LanguageID.SichuanYi, "Sichuan Yi",
                new List<string> { "iii", "iii" }),
            new language(LanguageID.Sicilian, "Sicilian",
                new List<string> { "scn", "scn" }),
            new language(LanguageID.Sidamo, "Sidamo",
                new List<string> { "sid", "sid" }),
            new language(LanguageID.SignLanguages, "Sign Languages",
                new List<string> { "sgn", "sgn" }),
            new language(LanguageID.Siksika, "Siksika",
                new List<string> { "bla", "bla" }),
            new language(LanguageID.Sindhi, "Sindhi",
                new List<string> { "snd", "snd" }),
            new language(LanguageID.Sinhala, "Sinhala",
                new List<string> { "sin", "sin" }),
            new language(LanguageID.Sinhalese, "Sinhalese",
                new List<string> { "sin", "sin" }),
            new language(LanguageID.SinoTibetanlanguages, "Sino-Tibetan languages",
                new List<string> { "sit", "sit" }),
            new language(LanguageID.Siouanlanguages, "Siouan languages",
                new List<string> { "sio", "sio" }),
            new language(LanguageID.SkoltSami, "Skolt Sami",
                new List<string> { "sms", "sms" }),
            new language(LanguageID.SlaveAthapascan, "Slave (Athapascan)",
                new List<string> { "den", "den" }),
            new language(LanguageID.Slaviclanguages, "Slavic languages",
                new List<string> { "sla", "sla" }),
            new language(LanguageID.Slovak, "Slovak",
                new List<string> { "slo", "slk" }),
            new language(LanguageID.Slovenian, "Slovenian",
                new List<string> { "slv", "slv" }),
            new language(LanguageID.Sogdian, "Sogdian",
                new List<string> { "sog", "sog" }),
            new language(LanguageID.Somali, "Somali",
                new List<string> { "som", "som" }),
            new language(LanguageID.Songhailanguages, "Songhai languages",
                new List<string> { "son", "son" }),
            new language(LanguageID.Soninke, "Soninke",
                new List<string> { "snk", "snk" }),
            new language(LanguageID.Sorbianlanguages, "Sorbian languages",
                new List<string> { "wen", "wen" }),
            new language(LanguageID.SothoNorthern, "Sotho, Northern",
                new List<string> { "nso", "nso" }),
            new language(LanguageID.SothoSouthern, "Sotho, Southern",
                new List<string> { "sot", "sot" }),
            new language(LanguageID.SouthAmericanIndianlanguages, "South American Indian languages",
                new List<string> { "sai", "sai" }),
            new language(LanguageID.SouthNdebele, "South Ndebele",
                new List<string> { "nbl", "nbl" }),
            new language(LanguageID.SouthernAltai, "Southern Altai",
                new List<string> { "alt", "alt" }),
            new language(LanguageID.SouthernSami, "Southern Sami",
                new List<string> { "sma", "sma" }),
            new language(LanguageID.Spanish, "Spanish",
                new List<string> { "spa", "spa" }),
            new language(LanguageID.SrananTongo, "Sranan Tongo",
                new List<string> { "srn", "srn" }),
            new language(LanguageID.Sukuma, "Sukuma",
                new List<string> { "suk", "suk" }),
            new language(LanguageID.Sumerian, "Sumerian",
                new List<string> { "sux", "sux" }),
            new language(LanguageID.Sundanese, "Sundanese",
                new List<string> { "sun", "sun" }),
            new language(LanguageID.Susu, "Susu",
                new List<string> { "sus", "sus" }),
            new language(LanguageID.Swahili, "Swahili",
                new List<string> { "swa", "swa" }),
            new language(LanguageID.Swati, "Swati",
                new List<string> { "ssw", "ssw" }),
            new language(LanguageID.Swedish, "Swedish",
                new List<string> { "swe", "swe" }),
            new language(LanguageID.SwissGerman, "Swiss German",
                new List<string> { "gsw", "gsw" }),
            new language(LanguageID.Syriac, "Syriac",
                new List<string> { "syr", "syr" }),
            new language(LanguageID.Tagalog, "Tagalog",
                new List<string> { "tgl", "tgl" }),
            new language(LanguageID.Tahitian, "Tahitian",
                new List<string> { "tah", "tah" }),
            new language(LanguageID.Tailanguages, "Tai languages",
                new List<string> { "tai", "tai" }),
            new language(LanguageID.Tajik, "Tajik",
                new List<string> { "tgk", "tgk" }),
            new language(LanguageID.Tamashek, "Tamashek",
                new List<string> { "tmh", "tmh" }),
            new language(LanguageID.Tamil, "Tamil",
                new List<string> { "tam", "tam" }),
            new language(LanguageID.Tatar, "Tatar",
                new List<string> { "tat", "tat" }),
            new language(LanguageID.Telugu, "Telugu",
                new List<string> { "tel", "tel" }),
            new language(LanguageID.Tereno, "Tereno",
                new List<string> { "ter", "ter" }),
            new language(LanguageID.Tetum, "Tetum",
                new List<string> { "tet", "tet" }),
            new language(LanguageID.Thai, "Thai",
                new List<string> { "tha", "tha" }),
            new language(LanguageID.Tibetan, "Tibetan",
                new List<string> { "tib", "bod" }),
            new language(LanguageID.Tigre, "Tigre",
                new List<string> { "tig", "tig" }),
            new language(LanguageID.Tigrinya, "Tigrinya",
                new List<string> { "tir", "tir" }),
            new language(LanguageID.Timne, "Timne",
                new List<string> { "tem", "tem" }),
            new language(LanguageID.Tiv, "Tiv",
                new List<string> { "tiv", "tiv" }),
            new language(LanguageID.tlhIngan_Hol, "tlhIngan-Hol",
                new List<string> { "tlh", "tlh" }),
            new language(LanguageID.Tlingit, "Tlingit",
                new List<string> { "tli", "tli" }),
            new language(LanguageID.TokPisin, "Tok Pisin",
                new List<string> { "tpi", "tpi" }),
            new language(LanguageID.Tokelau, "Tokelau",
                new List<string> { "tkl", "tkl" }),
            new language(LanguageID.TongaNyasa, "Tonga (Nyasa)",
                new List<string> { "tog", "tog" }),
            new language(LanguageID.TongaTongaIslands, "Tonga (Tonga Islands)",
                new List<string> { "ton", "ton" }),
            new language(LanguageID.Tsimshian, "Tsimshian",
                new List<string> { "tsi", "tsi" }),
            new language(LanguageID.Tsonga, "Tsonga",
                new List<string> { "tso", "tso" }),
            new language(LanguageID.Tswana, "Tswana",
                new List<string> { "tsn", "tsn" }),
            new language(LanguageID.Tumbuka, "Tumbuka",
                new List<string> { "tum", "tum" }),
            new language(LanguageID.Tupilanguages, "Tupi languages",
                new List<string> { "tup", "tup" }),
            new language(LanguageID.Turkish, "Turkish",
                new List<string> { "tur", "tur" }),
            new language(LanguageID.TurkishOttoman15001928, "Turkish, Ottoman (1500-1928)",
                new List<string> { "ota", "ota" }),
            new language(LanguageID.Turkmen, "Turkmen",
                new List<string> { "tuk", "tuk" }),
            new language(LanguageID.Tuvalu, "Tuvalu",
                new List<string> { "tvl", "tvl" }),
            new language(LanguageID.Tuvinian, "Tuvinian",
                new List<string> { "tyv", "tyv" }),
            new language(LanguageID.Twi, "Twi",
                new List<string> { "twi", "twi" }),
            new language(LanguageID.Udmurt, "Udmurt",
                new List<string> { "udm", "udm" }),
            new language(LanguageID.Ugaritic, "Ugaritic",
                new List<string> { "uga", "uga" }),
            new language(LanguageID.Uighur, "Uighur",
                new List<string> { "uig", "uig" }),
            new language(LanguageID.Ukrainian, "Ukrainian",
                new List<string> { "ukr", "ukr" }),
            new language(LanguageID.Umbundu, "Umbundu",
                new List<string> { "umb", "umb" }),
            new language(LanguageID.Uncodedlanguages, "Uncoded languages",
                new List<string> { "mis", "mis" }),
            new language(LanguageID.Undetermined, "Undetermined",
                new List<string> { "und", "und" }),
            new language(LanguageID.UpperSorbian, "Upper Sorbian",
                new List<string> { "hsb", "hsb" }),
            new language(LanguageID.Urdu, "Urdu",
                new List<string> { "urd", "urd" }),
            new language(LanguageID.Uyghur, "Uyghur",
                new List<string> { "uig", "uig" }),
            new language(LanguageID.Uzbek, "Uzbek",
                new List<string> { "uzb", "uzb" }),
            new language(LanguageID.Vai, "Vai",
                new List<string> { "vai", "vai" }),
            new language(LanguageID.Valencian, "Valencian",
                new List<string> { "cat", "cat" }),
            new language(LanguageID.Venda, "Venda",
                new List<string> { "ven", "ven" }),
            new language(LanguageID.Vietnamese, "Vietnamese",
                new List<string> { "vie", "vie" }),
            new language(LanguageID.Volapük, "Volapük",
                new List<string> { "vol", "vol" }),
            new language(LanguageID.Votic, "Votic",
                new List<string> { "vot", "vot" }),
            new language(LanguageID.Wakashanlanguages, "Wakashan languages",
                new List<string> { "wak", "wak" }),
            new language(LanguageID.Walloon, "Walloon",
                new List<string> { "wln", "wln" }),
            new language(LanguageID.Waray, "Waray",
                new List<string> { "war", "war" }),
            new language(LanguageID.Washo, "Washo",
                new List<string> { "was", "was" }),
            new language(LanguageID.Welsh, "Welsh",
                new List<string> { "wel", "cym" }),
            new language(LanguageID.WesternFrisian, "Western Frisian",
                new List<string> { "fry", "fry" }),
            new language(LanguageID.WesternPaharilanguages, "Western Pahari languages",
                new List<string> { "him", "him" }),
            new language(LanguageID.Wolaitta, "Wolaitta",
                new List<string> { "wal", "wal" }),
            new language(LanguageID.Wolaytta, "Wolaytta",
                new List<string> { "wal", "wal" }),
            new language(LanguageID.Wolof, "Wolof",
                new List<string> { "wol", "wol" }),
            new language(LanguageID.Xhosa, "Xhosa",
                new List<string> { "xho", "xho" }),
            new language(LanguageID.Yakut, "Yakut",
                new List<string> { "sah", "sah" }),
            new language(LanguageID.Yao, "Yao",
                new List<string> { "yao", "yao" }),
            new language(LanguageID.Yapese, "Yapese",
                new List<string> { "yap", "yap" }),
            new language(LanguageID.Yiddish, "Yiddish",
                new List<string> { "yid", "yid" }),
            new language(LanguageID.Yoruba, "Yoruba",
                new List<string> { "yor", "yor" }),
            new language(LanguageID.Yupiklanguages, "Yupik languages",
                new List<string> { "ypk", "ypk" }),
            new language(LanguageID.Zandelanguages, "Zande languages",
                new List<string> { "znd", "znd" }),
            new language(LanguageID.Zapotec, "Zapotec",
                new List<string> { "zap", "zap" }),
            new language(LanguageID.Zaza, "Zaza",
                new List<string> { "zza", "zza" }),
            new language(LanguageID.Zazaki, "Zazaki",
                new List<string> { "zza", "zza" }),
            new language(LanguageID.Zenaga, "Zenaga",
                new List<string> { "zen", "zen" }),
            new language(LanguageID.Zhuang, "Zhuang",
                new List<string> { "zha", "zha" }),
            new language(LanguageID.Zulu, "Zulu",
                new List<string> { "zul", "zul" }),
            new language(LanguageID.Zuni, "Zuni",
                new List<string> { "zun", "zun" }),
            #endregion
            };

            #region Public Interface

            /// <summary>
            /// Returns the first code of the first entry for the ID. Example: French gives "fre".
            /// </summary>
            public string GetBibliographicCodeForLanguageID(LanguageID id)
            {
                // A linear scan over the whole table on every call.
                for (int i = 0; i < languages.Length; i++)
                    if (languages[i].ID == id)
                        return languages[i].Codes[0];

                // An ID with no entry in the table throws rather than returning a default code.
                throw new Exception(string.Format("LanguageID '{0}' is unsupported!", id));
            }

            /// <summary>
            /// Returns the second code of the entry. Example: French gives "fra", and the
            /// reserved-for-local-use entry gives "qtz" while its first code is "qaa".
            /// </summary>
            public string GetTerminologyCodeForLanguageID(LanguageID id)
            {
                for (int i = 0; i < languages.Length; i++)
                    if (languages[i].ID == id)
                        return languages[i].Codes[1];

                // Same failure as the bibliographic lookup for an ID with no entry.
                throw new Exception(string.Format("LanguageID '{0}' is unsupported!", id));
            }

            /// <summary>
            /// Returns the first entry whose first code matches exactly, so "spa" gives Castilian
            /// and "dut" gives Dutch, not Flemish. The comparison is ordinal and case-sensitive, so
            /// "ENG" finds nothing.
            /// </summary>
            public LanguageID GetLanguageIDForBibliographicCode(string bibliographicCode)
            {
                // Stops at the first match, so IDs sharing a code later in the array are never
                // returned by this method.
                for (int i = 0; i < languages.Length; i++)
                    if (languages[i].Codes[0] == bibliographicCode)
                        return languages[i].ID;

                // A miss, including a null argument, returns Undetermined instead of throwing.
                // Undetermined is also what "und" maps to, so the two cases cannot be told apart.
                return LanguageID.Undetermined;
            }

            /// <summary>
            /// Matches against the second code. Example: "ron" gives Moldavian, because it comes
            /// before Romanian in the array, and "qaa" gives Undetermined, because that entry's
            /// second code is "qtz".
            /// </summary>
            public LanguageID GetLanguageIDForTerminologyCode(string terminologyCode)
            {
                // Same first-match rule as the bibliographic lookup, applied to the second code.
                for (int i = 0; i < languages.Length; i++)
                    if (languages[i].Codes[1] == terminologyCode)
                        return languages[i].ID;

                // As above, an unknown or null code yields Undetermined rather than an exception.
                return LanguageID.Undetermined;
            }

            #endregion
        }

        #endregion
    }
}
