namespace WELRIREX.Crew.MKV
{
    /// <summary>
    /// Element ID value.
    /// </summary>
    public enum ID
    {
        /// <summary>
        /// EBML element ID.
        /// </summary>
        EBML,
        /// <summary>
        /// EBMLVersion element ID. 
        /// </summary>
        EBMLVersion,
        /// <summary>
        /// EBMLReadVersion element ID. 
        /// </summary>
        EBMLReadVersion,
        /// <summary>
        /// EBMLMaxIDLength element ID. 
        /// </summary>
        EBMLMaxIDLength,
        /// <summary>
        /// EBMLMaxSizeLength element ID. 
        /// </summary>
        EBMLMaxSizeLength,
        /// <summary>
        /// DocType element ID. 
        /// </summary>
        DocType,
        /// <summary>
        /// DocTypeVersion element ID. 
        /// </summary>
        DocTypeVersion,
        /// <summary>
        /// DocTypeReadVersion element ID. 
        /// </summary>
        DocTypeReadVersion,
        /// <summary>
        /// CRC32 element ID. 
        /// </summary>
        CRC32,
        /// <summary>
        /// Void element ID. 
        /// </summary>
        Void,
        /// <summary>
        /// SignatureSlot element ID. 
        /// </summary>
        SignatureSlot,
        /// <summary>
        /// SignatureAlgo element ID. 
        /// </summary>
        SignatureAlgo,
        /// <summary>
        /// SignatureHash element ID. 
        /// </summary>
        SignatureHash,
        /// <summary>
        /// SignaturePublicKey element ID. 
        /// </summary>
        SignaturePublicKey,
        /// <summary>
        /// Signature element ID. 
        /// </summary>
        Signature,
        /// <summary>
        /// SignatureElements element ID. 
        /// </summary>
        SignatureElements,
        /// <summary>
        /// SignatureElementList element ID. 
        /// </summary>
        SignatureElementList,
        /// <summary>
        /// SignedElement element ID. 
        /// </summary>
        SignedElement,
        /// <summary>
        /// Segment element ID. 
        /// </summary>
        Segment,
        /// <summary>
        /// SeekHEAD element ID. 
        /// </summary>
        SeekHead,
        /// <summary>
        /// Seek element ID. 
        /// </summary>
        Seek,
        /// <summary>
        /// SeekID element ID. 
        /// </summary>
        SeekID,
        /// <summary>
        /// SeekPosition element ID. 
        /// </summary>
        SeekPosition,
        /// <summary>
        /// Info element ID. 
        /// </summary>
        Info,
        /// <summary>
        /// SegmentUID element ID. 
        /// </summary>
        SegmentUID,
        /// <summary>
        /// SegmentFilename element ID. 
        /// </summary>
        SegmentFilename,
        /// <summary>
        /// PrevUID element ID. 
        /// </summary>
        PrevUID,
        /// <summary>
        /// PrevFilename element ID. 
        /// </summary>
        PrevFilename,
        /// <summary>
        /// NextUID element ID. 
        /// </summary>
        NextUID,
        /// <summary>
        /// NextFilename element ID. 
        /// </summary>
        NextFilename,
        /// <summary>
        /// SegmentFamily element ID. 
        /// </summary>
        SegmentFamily,
        /// <summary>
        /// ChapterTranslate element ID. 
        /// </summary>
        ChapterTranslate,
        /// <summary>
        /// ChapterTranslateEditionUID element ID. 
        /// </summary>
        ChapterTranslateEditionUID,
        /// <summary>
        /// ChapterTranslateCodec element ID. 
        /// </summary>
        ChapterTranslateCodec,
        /// <summary>
        /// ChapterTranslateID element ID. 
        /// </summary>
        ChapterTranslateID,
        /// <summary>
        /// TimecodeScale element ID. 
        /// </summary>
        TimecodeScale,
        /// <summary>
        /// Duration element ID. 
        /// </summary>
        Duration,
        /// <summary>
        /// DateUTC element ID. 
        /// </summary>
        DateUTC,
        /// <summary>
        /// Title element ID. 
        /// </summary>
        Title,
        /// <summary>
        /// MuxingApp element ID. 
        /// </summary>
        MuxingApp,
        /// <summary>
        /// WritingApp element ID. 
        /// </summary>
        WritingApp,
        /// <summary>
        /// Cluster element ID. 
        /// </summary>
        Cluster,
        /// <summary>
        /// Timecode element ID. 
        /// </summary>
        Timecode,
        /// <summary>
        /// SilentTracks element ID. 
        /// </summary>
        SilentTracks,
        /// <summary>
        /// SilentTrackNumber element ID. 
        /// </summary>
        SilentTrackNumber,
        /// <summary>
        /// Position element ID. 
        /// </summary>
        Position,
        /// <summary>
        /// PrevSize element ID. 
        /// </summary>
        PrevSize,
        /// <summary>
        /// SimpleBlock element ID. 
        /// </summary>
        SimpleBlock,
        /// <summary>
        /// BlockGroup element ID. 
        /// </summary>
        BlockGroup,
        /// <summary>
        /// Block element ID. 
        /// </summary>
        Block,
        /// <summary>
        /// BlockVirtual element ID. 
        /// </summary>
        BlockVirtual,
        /// <summary>
        /// BlockAdditions element ID. 
        /// </summary>
        BlockAdditions,
        /// <summary>
        /// BlockMore element ID. 
        /// </summary>
        BlockMore,
        /// <summary>
        /// BlockAddID element ID. 
        /// </summary>
        BlockAddID,
        /// <summary>
        /// BlockAdditional element ID. 
        /// </summary>
        BlockAdditional,
        /// <summary>
        /// BlockDuration element ID. 
        /// </summary>
        BlockDuration,
        /// <summary>
        /// ReferencePriority element ID. 
        /// </summary>
        ReferencePriority,
        /// <summary>
        /// ReferenceBlock element ID. 
        /// </summary>
        ReferenceBlock,
        /// <summary>
        /// ReferenceVirtual element ID. 
        /// </summary>
        ReferenceVirtual,
        /// <summary>
        /// CodecState element ID. 
        /// </summary>
        CodecState,
        /// <summary>
        /// Slices element ID. 
        /// </summary>
        Slices,
        /// <summary>
        /// TimeSlice element ID. 
        /// </summary>
        TimeSlice,
        /// <summary>
        /// LaceNumber element ID. 
        /// </summary>
        LaceNumber,
        /// <summary>
        /// FrameNumber element ID. 
        /// </summary>
        FrameNumber,
        /// <summary>
        /// BlockAdditionID element ID. 
        /// </summary>
        BlockAdditionID,
        /// <summary>
        /// Delay element ID. 
        /// </summary>
        Delay,
        /// <summary>
        /// ClusterDuration element ID. 
        /// </summary>
        ClusterDuration,
        /// <summary>
        /// EncryptedBlock element ID. 
        /// </summary>
        EncryptedBlock,
        /// <summary>
        /// Tracks element ID. 
        /// </summary>
        Tracks,
        /// <summary>
        /// TrackEntry element ID. 
        /// </summary>
        TrackEntry,
        /// <summary>
        /// TrackNumber element ID. 
        /// </summary>
        TrackNumber,
        /// <summary>
        /// TrackUID element ID. 
        /// </summary>
        TrackUID,
        /// <summary>
        /// TrackType element ID. 
        /// </summary>
        TrackType,
        /// <summary>
        /// FlagEnabled element ID. 
        /// </summary>
        FlagEnabled,
        /// <summary>
        /// FlagDefault element ID. 
        /// </summary>
        FlagDefault,
        /// <summary>
        /// FlagForced element ID. 
        /// </summary>
        FlagForced,
        /// <summary>
        /// FlagLacing element ID. 
        /// </summary>
        FlagLacing,
        /// <summary>
        /// MinCache element ID. 
        /// </summary>
        MinCache,
        /// <summary>
        /// MaxCache element ID. 
        /// </summary>
        MaxCache,
        /// <summary>
        /// DefaultDuration element ID. 
        /// </summary>
        DefaultDuration,
        /// <summary>
        /// TrackTimecodeScale element ID. 
        /// </summary>
        TrackTimecodeScale,
        /// <summary>
        /// TrackOffset element ID. 
        /// </summary>
        TrackOffset,
        /// <summary>
        /// MaxBlockAdditionID element ID. 
        /// </summary>
        MaxBlockAdditionID,
        /// <summary>
        /// Name element ID. 
        /// </summary>
        Name,
        /// <summary>
        /// Language element ID. 
        /// </summary>
        Language,
        /// <summary>
        /// CodecID element ID. 
        /// </summary>
        CodecID,
        /// <summary>
        /// CodecPrivate element ID. 
        /// </summary>
        CodecPrivate,
        /// <summary>
        /// CodecName element ID. 
        /// </summary>
        CodecName,
        /// <summary>
        /// AttachmentLink element ID. 
        /// </summary>
        AttachmentLink,
        /// <summary>
        /// CodecSettings element ID. 
        /// </summary>
        CodecSettings,
        /// <summary>
        /// CodecInfoURL element ID. 
        /// </summary>
        CodecInfoURL,
        /// <summary>
        /// CodecDownloadURL element ID. 
        /// </summary>
        CodecDownloadURL,
        /// <summary>
        /// CodecDecodeAll element ID. 
        /// </summary>
        CodecDecodeAll,
        /// <summary>
        /// TrackOverlay element ID. 
        /// </summary>
        TrackOverlay,
        /// <summary>
        /// TrackTranslate element ID. 
        /// </summary>
        TrackTranslate,
        /// <summary>
        /// TrackTranslateEditionUID element ID. 
        /// </summary>
        TrackTranslateEditionUID,
        /// <summary>
        /// TrackTranslateCodec element ID. 
        /// </summary>
        TrackTranslateCodec,
        /// <summary>
        /// TrackTranslateTrackID element ID. 
        /// </summary>
        TrackTranslateTrackID,
        /// <summary>
        /// Video element ID. 
        /// </summary>
        Video,
        /// <summary>
        /// FlagInterlaced element ID. 
        /// </summary>
        FlagInterlaced,
        /// <summary>
        /// StereoMode element ID. 
        /// </summary>
        StereoMode,
        /// <summary>
        /// PixelWidth element ID. 
        /// </summary>
        PixelWidth,
        /// <summary>
        /// PixelHeight element ID. 
        /// </summary>
        PixelHeight,
        /// <summary>
        /// PixelCropBottom element ID. 
        /// </summary>
        PixelCropBottom,
        /// <summary>
        /// PixelCropTop element ID. 
        /// </summary>
        PixelCropTop,
        /// <summary>
        /// PixelCropLeft element ID. 
        /// </summary>
        PixelCropLeft,
        /// <summary>
        /// PixelCropRight element ID. 
        /// </summary>
        PixelCropRight,
        /// <summary>
        /// DisplayWidth element ID. 
        /// </summary>
        DisplayWidth,
        /// <summary>
        /// DisplayHeight element ID. 
        /// </summary>
        DisplayHeight,
        /// <summary>
        /// DisplayUnit element ID. 
        /// </summary>
        DisplayUnit,
        /// <summary>
        /// AspectRatioType element ID. 
        /// </summary>
        AspectRatioType,
        /// <summary>
        /// ColourSpace element ID. 
        /// </summary>
        ColourSpace,
        /// <summary>
        /// GammaValue element ID. 
        /// </summary>
        GammaValue,
        /// <summary>
        /// FrameRate element ID. 
        /// </summary>
        FrameRate,
        /// <summary>
        /// Audio element ID. 
        /// </summary>
        Audio,
        /// <summary>
        /// SamplingFrequency element ID. 
        /// </summary>
        SamplingFrequency,
        /// <summary>
        /// OutputSamplingFrequency element ID. 
        /// </summary>
        OutputSamplingFrequency,
        /// <summary>
        /// Channels element ID. 
        /// </summary>
        Channels,
        /// <summary>
        /// ChannelPositions element ID. 
        /// </summary>
        ChannelPositions,
        /// <summary>
        /// BitDepth element ID. 
        /// </summary>
        BitDepth,
        /// <summary>
        /// ContentEncodings element ID. 
        /// </summary>
        ContentEncodings,
        /// <summary>
        /// ContentEncoding element ID. 
        /// </summary>
        ContentEncoding,
        /// <summary>
        /// ContentEncodingOrder element ID. 
        /// </summary>
        ContentEncodingOrder,
        /// <summary>
        /// ContentEncodingScope element ID. 
        /// </summary>
        ContentEncodingScope,
        /// <summary>
        /// ContentEncodingType element ID. 
        /// </summary>
        ContentEncodingType,
        /// <summary>
        /// ContentCompression element ID. 
        /// </summary>
        ContentCompression,
        /// <summary>
        /// ContentCompAlgo element ID. 
        /// </summary>
        ContentCompAlgo,
        /// <summary>
        /// ContentCompSettings element ID. 
        /// </summary>
        ContentCompSettings,
        /// <summary>
        /// ContentEncryption element ID. 
        /// </summary>
        ContentEncryption,
        /// <summary>
        /// ContentEncAlgo element ID. 
        /// </summary>
        ContentEncAlgo,
        /// <summary>
        /// ContentEncKeyID element ID. 
        /// </summary>
        ContentEncKeyID,
        /// <summary>
        /// ContentSignature element ID. 
        /// </summary>
        ContentSignature,
        /// <summary>
        /// ContentSigKeyID element ID. 
        /// </summary>
        ContentSigKeyID,
        /// <summary>
        /// ContentSigAlgo element ID. 
        /// </summary>
        ContentSigAlgo,
        /// <summary>
        /// ContentSigHashAlgo element ID. 
        /// </summary>
        ContentSigHashAlgo,
        /// <summary>
        /// Cues element ID. 
        /// </summary>
        Cues,
        /// <summary>
        /// CuePoint element ID. 
        /// </summary>
        CuePoint,
        /// <summary>
        /// CueTime element ID. 
        /// </summary>
        CueTime,
        /// <summary>
        /// CueTrackPositions element ID. 
        /// </summary>
        CueTrackPositions,
        /// <summary>
        /// CueTrack element ID. 
        /// </summary>
        CueTrack,
        /// <summary>
        /// CueClusterPosition element ID. 
        /// </summary>
        CueClusterPosition,
        /// <summary>
        /// CueBlockNumber element ID. 
        /// </summary>
        CueBlockNumber,
        /// <summary>
        /// CueCodecState element ID. 
        /// </summary>
        CueCodecState,
        /// <summary>
        /// CueReference element ID. 
        /// </summary>
        CueReference,
        /// <summary>
        /// CueRefTime element ID. 
        /// </summary>
        CueRefTime,
        /// <summary>
        /// CueRefCluster element ID. 
        /// </summary>
        CueRefCluster,
        /// <summary>
        /// CueRefNumber element ID. 
        /// </summary>
        CueRefNumber,
        /// <summary>
        /// CueRefCodecState element ID. 
        /// </summary>
        CueRefCodecState
    }
}
