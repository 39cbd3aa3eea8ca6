namespace WELRIREX.Crew.ISO.MP4
{
    /// <summary>
    /// Box type values (four character codes as big endian integers).
    /// </summary>
    public enum ID : uint
    {
        /// <summary>
        /// User extension box.
        /// </summary>
        uuid = 1970628964u,
        /// <summary>
        /// File type box.
        /// </summary>
        ftyp = 1718909296u,
        /// <summary>
        /// Progressive download information box.
        /// </summary>
        pdin = 1885628782u,
        /// <summary>
        /// Movie box.
        /// </summary>
        moov = 1836019574u,
        /// <summary>
        /// Movie header box.
        /// </summary>
        mvhd = 1836476516u,
        /// <summary>
        /// Track box.
        /// </summary>
        trak = 1953653099u,
        /// <summary>
        /// Track header box.
        /// </summary>
        tkhd = 1953196132u,
        /// <summary>
        /// Track reference box.
        /// </summary>
        tref = 1953654118u,
        /// <summary>
        /// Edit box.
        /// </summary>
        edts = 1701082227u,
        /// <summary>
        /// Edit list box.
        /// </summary>
        elst = 1701606260u,
        /// <summary>
        /// Media box.
        /// </summary>
        mdia = 1835297121u,
        /// <summary>
        /// Media header box.
        /// </summary>
        mdhd = 1835296868u,
        /// <summary>
        /// Handler reference box.
        /// </summary>
        hdlr = 1751411826u,
        /// <summary>
        /// Media information box.
        /// </summary>
        minf = 1835626086u,
        /// <summary>
        /// Video media header box.
        /// </summary>
        vmhd = 1986881636u,
        /// <summary>
        /// Sound media header box.
        /// </summary>
        smhd = 1936549988u,
        /// <summary>
        /// Hint media header box.
        /// </summary>
        hmhd = 1752000612u,
        /// <summary>
        /// Null media header box.
        /// </summary>
        nmhd = 1852663908u,
        /// <summary>
        /// Data information box.
        /// </summary>
        dinf = 1684631142u,
        /// <summary>
        /// Data entry URL box.
        /// </summary>
        url = 1970433056u,
        /// <summary>
        /// Data entry URN box.
        /// </summary>
        urn = 1970433568u,
        /// <summary>
        /// Data reference box.
        /// </summary>
        dref = 1685218662u,
        /// <summary>
        /// Sample table box.
        /// </summary>
        stbl = 1937007212u,
        /// <summary>
        /// Sample descriptions box.
        /// </summary>
        stsd = 1937011556u,
        /// <summary>
        /// Decoding time to sample box.
        /// </summary>
        stts = 1937011827u,
        /// <summary>
        /// Composition time to sample box.
        /// </summary>
        ctts = 1668576371u,
        /// <summary>
        /// Sample to chunk box.
        /// </summary>
        stsc = 1937011555u,
        /// <summary>
        /// Sample size box.
        /// </summary>
        stsz = 1937011578u,
        /// <summary>
        /// Compact sample size box.
        /// </summary>
        stz2 = 1937013298u,
        /// <summary>
        /// Chunk offset box.
        /// </summary>
        stco = 1937007471u,
        /// <summary>
        /// 64 bit chunk offset box.
        /// </summary>
        co64 = 1668232756u,
        /// <summary>
        /// Sync sample box.
        /// </summary>
        stss = 1937011571u,
        /// <summary>
        /// Shadow sync sample box.
        /// </summary>
        stsh = 1937011560u,
        /// <summary>
        /// Padding bits box.
        /// </summary>
        padb = 1885430882u,
        /// <summary>
        /// Degradation priority box.
        /// </summary>
        stdp = 1937007728u,
        /// <summary>
        /// Independent and disposable samples box.
        /// </summary>
        sdtp = 1935963248u,
        /// <summary>
        /// Sample to group box.
        /// </summary>
        sbgp = 1935828848u,
        /// <summary>
        /// Sample group description box.
        /// </summary>
        sgpd = 1936158820u,
        /// <summary>
        /// Sub-sample information box.
        /// </summary>
        subs = 1937072755u,
        /// <summary>
        /// Movie extends box.
        /// </summary>
        mvex = 1836475768u,
        /// <summary>
        /// Movie extends header box.
        /// </summary>
        mehd = 1835362404u,
        /// <summary>
        /// Track extends box.
        /// </summary>
        trex = 1953654136u,
        /// <summary>
        /// IPMP control box.
        /// </summary>
        ipmc = 1768975715u,
        /// <summary>
        /// Movie fragment box.
        /// </summary>
        moof = 1836019558u,
        /// <summary>
        /// Movie fragment header box.
        /// </summary>
        mfhd = 1835427940u,
        /// <summary>
        /// Track fragment box.
        /// </summary>
        traf = 1953653094u,
        /// <summary>
        /// Track fragment header box.
        /// </summary>
        tfhd = 1952868452u,
        /// <summary>
        /// Track fragment run box.
        /// </summary>
        trun = 1953658222u,
        /// <summary>
        /// Movie fragment random access box.
        /// </summary>
        mfra = 1835430497u,
        /// <summary>
        /// Track fragment random access box.
        /// </summary>
        tfra = 1952871009u,
        /// <summary>
        /// Movie fragment random access offset box.
        /// </summary>
        mfro = 1835430511u,
        /// <summary>
        /// Media data box.
        /// </summary>
        mdat = 1835295092u,
        /// <summary>
        /// Free space box.
        /// </summary>
        free = 1718773093u,
        /// <summary>
        /// Skip box.
        /// </summary>
        skip = 1936419184u,
        /// <summary>
        /// User data box.
        /// </summary>
        udta = 1969517665u,
        /// <summary>
        /// Copyright box.
        /// </summary>
        cprt = 1668313716u,
        /// <summary>
        /// Meta box.
        /// </summary>
        meta = 1835365473u,
        /// <summary>
        /// Item location box.
        /// </summary>
        iloc = 1768714083u,
        /// <summary>
        /// Item protection box.
        /// </summary>
        ipro = 1768977007u,
        /// <summary>
        /// Protection scheme information box.
        /// </summary>
        sinf = 1936289382u,
        /// <summary>
        /// Original format box.
        /// </summary>
        frma = 1718775137u,
        /// <summary>
        /// IPMP information box.
        /// </summary>
        imif = 1768778086u,
        /// <summary>
        /// Scheme type box.
        /// </summary>
        schm = 1935894637u,
        /// <summary>
        /// Scheme information box.
        /// </summary>
        schi = 1935894633u,
        /// <summary>
        /// Item information box.
        /// </summary>
        iinf = 1768517222u,
        /// <summary>
        /// XML box.
        /// </summary>
        xml = 2020437024u,
        /// <summary>
        /// Binary XML box.
        /// </summary>
        bxml = 1652059500u,
        /// <summary>
        /// Primary item reference box.
        /// </summary>
        pitm = 1885959277u,
        /// <summary>
        /// FD item information box.
        /// </summary>
        fiin = 1718184302u,
        /// <summary>
        /// Partition entry box.
        /// </summary>
        paen = 1885431150u,
        /// <summary>
        /// File partition box.
        /// </summary>
        fpar = 1718641010u,
        /// <summary>
        /// FEC reservoir box.
        /// </summary>
        fecr = 1717920626u,
        /// <summary>
        /// FD session group box.
        /// </summary>
        segr = 1936025458u,
        /// <summary>
        /// Group ID to name box.
        /// </summary>
        gitn = 1734964334u,
        /// <summary>
        /// Track selection box.
        /// </summary>
        tsel = 1953719660u,
        /// <summary>
        /// Additional metadata container box.
        /// </summary>
        meco = 1835361135u,
        /// <summary>
        /// Metabox relation box.
        /// </summary>
        mere = 1835364965u,
        /// <summary>
        /// SRTP process box.
        /// </summary>
        srpp = 1936879728u,
        /// <summary>
        /// Unsupported box type.
        /// </summary>
        unsupported = 1936879729u
    }
}
