namespace WELRIREX.Crew.MKV
{
    /// <summary>
    /// Language of a track, in the order of the Languages table.
    /// </summary>
    public enum LanguageID
    {
        /// <summary>
        /// Abkhazian.
        /// </summary>
        Abkhazian,
        /// <summary>
        /// Achinese.
        /// </summary>
        Achinese,
        /// <summary>
        /// Acoli.
        /// </summary>
        Acoli,
        /// <summary>
        /// Adangme.
        /// </summary>
        Adangme,
        /// <summary>
        /// Adygei.
        /// </summary>
        Adygei,
        /// <summary>
        /// Adyghe.
        /// </summary>
        Adyghe,
        /// <summary>
        /// Afar.
        /// </summary>
        Afar,
        /// <summary>
        /// Afrihili.
        /// </summary>
        Afrihili,
        /// <summary>
        /// Afrikaans.
        /// </summary>
        Afrikaans,
        /// <summary>
        /// Afro-Asiatic languages.
        /// </summary>
        AfroAsiaticlanguages,
        /// <summary>
        /// Ainu.
        /// </summary>
        Ainu,
        /// <summary>
        /// Akan.
        /// </summary>
        Akan,
        /// <summary>
        /// Akkadian.
        /// </summary>
        Akkadian,
        /// <summary>
        /// Albanian.
        /// </summary>
        Albanian,
        /// <summary>
        /// Alemannic.
        /// </summary>
        Alemannic,
        /// <summary>
        /// Aleut.
        /// </summary>
        Aleut,
        /// <summary>
        /// Algonquian languages.
        /// </summary>
        Algonquianlanguages,
        /// <summary>
        /// Alsatian.
        /// </summary>
        Alsatian,
        /// <summary>
        /// Altaic languages.
        /// </summary>
        Altaiclanguages,
        /// <summary>
        /// Amharic.
        /// </summary>
        Amharic,
        /// <summary>
        /// Angika.
        /// </summary>
        Angika,
        /// <summary>
        /// Apache languages.
        /// </summary>
        ApachelanguagesALTLang21,
        /// <summary>
        /// Arabic.
        /// </summary>
        Arabic,
        /// <summary>
        /// Aragonese.
        /// </summary>
        Aragonese,
        /// <summary>
        /// Arapaho.
        /// </summary>
        Arapaho,
        /// <summary>
        /// Arawak.
        /// </summary>
        Arawak,
        /// <summary>
        /// Armenian.
        /// </summary>
        Armenian,
        /// <summary>
        /// Aromanian.
        /// </summary>
        Aromanian,
        /// <summary>
        /// Artificial languages.
        /// </summary>
        Artificiallanguages,
        /// <summary>
        /// Arumanian.
        /// </summary>
        Arumanian,
        /// <summary>
        /// Assamese.
        /// </summary>
        Assamese,
        /// <summary>
        /// Asturian.
        /// </summary>
        Asturian,
        /// <summary>
        /// Asturleonese.
        /// </summary>
        Asturleonese,
        /// <summary>
        /// Athapascan languages.
        /// </summary>
        AthapascanlanguagesALTLang36,
        /// <summary>
        /// Australian languages.
        /// </summary>
        Australianlanguages,
        /// <summary>
        /// Austronesian languages.
        /// </summary>
        Austronesianlanguages,
        /// <summary>
        /// Avaric.
        /// </summary>
        Avaric,
        /// <summary>
        /// Avestan.
        /// </summary>
        Avestan,
        /// <summary>
        /// Awadhi.
        /// </summary>
        Awadhi,
        /// <summary>
        /// Aymara.
        /// </summary>
        Aymara,
        /// <summary>
        /// Azerbaijani.
        /// </summary>
        Azerbaijani,
        /// <summary>
        /// Bable.
        /// </summary>
        Bable,
        /// <summary>
        /// Balinese.
        /// </summary>
        Balinese,
        /// <summary>
        /// Baltic languages.
        /// </summary>
        Balticlanguages,
        /// <summary>
        /// Baluchi.
        /// </summary>
        Baluchi,
        /// <summary>
        /// Bambara.
        /// </summary>
        Bambara,
        /// <summary>
        /// Bamileke languages.
        /// </summary>
        Bamilekelanguages,
        /// <summary>
        /// Banda languages.
        /// </summary>
        Bandalanguages,
        /// <summary>
        /// Bantu languages.
        /// </summary>
        Bantulanguages,
        /// <summary>
        /// Basa.
        /// </summary>
        Basa,
        /// <summary>
        /// Bashkir.
        /// </summary>
        Bashkir,
        /// <summary>
        /// Basque.
        /// </summary>
        Basque,
        /// <summary>
        /// Batak languages.
        /// </summary>
        Bataklanguages,
        /// <summary>
        /// Bedawiyet.
        /// </summary>
        Bedawiyet,
        /// <summary>
        /// Beja.
        /// </summary>
        Beja,
        /// <summary>
        /// Belarusian.
        /// </summary>
        Belarusian,
        /// <summary>
        /// Bemba.
        /// </summary>
        Bemba,
        /// <summary>
        /// Bengali.
        /// </summary>
        Bengali,
        /// <summary>
        /// Berber languages.
        /// </summary>
        Berberlanguages,
        /// <summary>
        /// Bhojpuri.
        /// </summary>
        Bhojpuri,
        /// <summary>
        /// Bihari languages.
        /// </summary>
        Biharilanguages,
        /// <summary>
        /// Bikol.
        /// </summary>
        Bikol,
        /// <summary>
        /// Bilin.
        /// </summary>
        Bilin,
        /// <summary>
        /// Bini.
        /// </summary>
        Bini,
        /// <summary>
        /// Bislama.
        /// </summary>
        Bislama,
        /// <summary>
        /// Blin.
        /// </summary>
        Blin,
        /// <summary>
        /// Bliss.
        /// </summary>
        Bliss,
        /// <summary>
        /// Blissymbolics.
        /// </summary>
        Blissymbolics,
        /// <summary>
        /// Blissymbols.
        /// </summary>
        Blissymbols,
        /// <summary>
        /// Bokmål, Norwegian.
        /// </summary>
        BokmålNorwegian,
        /// <summary>
        /// Bosnian.
        /// </summary>
        Bosnian,
        /// <summary>
        /// Braj.
        /// </summary>
        Braj,
        /// <summary>
        /// Breton.
        /// </summary>
        Breton,
        /// <summary>
        /// Buginese.
        /// </summary>
        Buginese,
        /// <summary>
        /// Bulgarian.
        /// </summary>
        Bulgarian,
        /// <summary>
        /// Buriat.
        /// </summary>
        Buriat,
        /// <summary>
        /// Burmese.
        /// </summary>
        Burmese,
        /// <summary>
        /// Caddo.
        /// </summary>
        Caddo,
        /// <summary>
        /// Castilian.
        /// </summary>
        Castilian,
        /// <summary>
        /// Catalan.
        /// </summary>
        Catalan,
        /// <summary>
        /// Caucasian languages.
        /// </summary>
        Caucasianlanguages,
        /// <summary>
        /// Cebuano.
        /// </summary>
        Cebuano,
        /// <summary>
        /// Celtic languages.
        /// </summary>
        Celticlanguages,
        /// <summary>
        /// Central American Indian languages.
        /// </summary>
        CentralAmericanIndianlanguages,
        /// <summary>
        /// Central Khmer.
        /// </summary>
        CentralKhmer,
        /// <summary>
        /// Chagatai.
        /// </summary>
        Chagatai,
        /// <summary>
        /// Chamic languages.
        /// </summary>
        Chamiclanguages,
        /// <summary>
        /// Chamorro.
        /// </summary>
        Chamorro,
        /// <summary>
        /// Chechen.
        /// </summary>
        Chechen,
        /// <summary>
        /// Cherokee.
        /// </summary>
        Cherokee,
        /// <summary>
        /// Chewa.
        /// </summary>
        Chewa,
        /// <summary>
        /// Cheyenne.
        /// </summary>
        Cheyenne,
        /// <summary>
        /// Chibcha.
        /// </summary>
        Chibcha,
        /// <summary>
        /// Chichewa.
        /// </summary>
        Chichewa,
        /// <summary>
        /// Chinese.
        /// </summary>
        Chinese,
        /// <summary>
        /// Chinook jargon.
        /// </summary>
        Chinookjargon,
        /// <summary>
        /// Chipewyan.
        /// </summary>
        Chipewyan,
        /// <summary>
        /// Choctaw.
        /// </summary>
        Choctaw,
        /// <summary>
        /// Chuang.
        /// </summary>
        Chuang,
        /// <summary>
        /// Church Slavic.
        /// </summary>
        ChurchSlavic,
        /// <summary>
        /// Church Slavonic.
        /// </summary>
        ChurchSlavonic,
        /// <summary>
        /// Chuukese.
        /// </summary>
        Chuukese,
        /// <summary>
        /// Chuvash.
        /// </summary>
        Chuvash,
        /// <summary>
        /// Classical Nepal Bhasa.
        /// </summary>
        ClassicalNepalBhasa,
        /// <summary>
        /// Classical Newari.
        /// </summary>
        ClassicalNewari,
        /// <summary>
        /// Classical Syriac.
        /// </summary>
        ClassicalSyriac,
        /// <summary>
        /// Cook Islands Maori.
        /// </summary>
        CookIslandsMaori,
        /// <summary>
        /// Coptic.
        /// </summary>
        Coptic,
        /// <summary>
        /// Cornish.
        /// </summary>
        Cornish,
        /// <summary>
        /// Corsican.
        /// </summary>
        Corsican,
        /// <summary>
        /// Cree.
        /// </summary>
        Cree,
        /// <summary>
        /// Creek.
        /// </summary>
        Creek,
        /// <summary>
        /// Creoles and pidgins.
        /// </summary>
        Creolesandpidgins,
        /// <summary>
        /// Creoles and pidgins, English based.
        /// </summary>
        CreolesandpidginsEnglishbased,
        /// <summary>
        /// Creoles and pidgins, French-based.
        /// </summary>
        CreolesandpidginsFrenchbased,
        /// <summary>
        /// Creoles and pidgins, Portuguese-based.
        /// </summary>
        CreolesandpidginsPortugueseBased,
        /// <summary>
        /// Crimean Tatar.
        /// </summary>
        CrimeanTatar,
        /// <summary>
        /// Crimean Turkish.
        /// </summary>
        CrimeanTurkish,
        /// <summary>
        /// Croatian.
        /// </summary>
        Croatian,
        /// <summary>
        /// Cushitic languages.
        /// </summary>
        Cushiticlanguages,
        /// <summary>
        /// Czech.
        /// </summary>
        Czech,
        /// <summary>
        /// Dakota.
        /// </summary>
        Dakota,
        /// <summary>
        /// Danish.
        /// </summary>
        Danish,
        /// <summary>
        /// Dargwa.
        /// </summary>
        Dargwa,
        /// <summary>
        /// Delaware.
        /// </summary>
        Delaware,
        /// <summary>
        /// Dene Suline.
        /// </summary>
        DeneSuline,
        /// <summary>
        /// Dhivehi.
        /// </summary>
        Dhivehi,
        /// <summary>
        /// Dimili.
        /// </summary>
        Dimili,
        /// <summary>
        /// Dimli.
        /// </summary>
        Dimli,
        /// <summary>
        /// Dinka.
        /// </summary>
        Dinka,
        /// <summary>
        /// Divehi.
        /// </summary>
        Divehi,
        /// <summary>
        /// Dogri.
        /// </summary>
        Dogri,
        /// <summary>
        /// Dogrib.
        /// </summary>
        Dogrib,
        /// <summary>
        /// Dravidian languages.
        /// </summary>
        Dravidianlanguages,
        /// <summary>
        /// Duala.
        /// </summary>
        Duala,
        /// <summary>
        /// Dutch.
        /// </summary>
        Dutch,
        /// <summary>
        /// Dutch, Middle (ca.1050-1350).
        /// </summary>
        DutchMiddle125013501500,
        /// <summary>
        /// Dyula.
        /// </summary>
        Dyula,
        /// <summary>
        /// Dzongkha.
        /// </summary>
        Dzongkha,
        /// <summary>
        /// Eastern Frisian.
        /// </summary>
        EasternFrisian,
        /// <summary>
        /// Edo.
        /// </summary>
        Edo,
        /// <summary>
        /// Efik.
        /// </summary>
        Efik,
        /// <summary>
        /// Egyptian (Ancient).
        /// </summary>
        EgyptianAncient,
        /// <summary>
        /// Ekajuk.
        /// </summary>
        Ekajuk,
        /// <summary>
        /// Elamite.
        /// </summary>
        Elamite,
        /// <summary>
        /// English.
        /// </summary>
        English,
        /// <summary>
        /// English, Middle (1100-1500).
        /// </summary>
        EnglishMiddle110015000,
        /// <summary>
        /// English, Old (ca.450-1100).
        /// </summary>
        EnglishOldca45011000,
        /// <summary>
        /// Erzya.
        /// </summary>
        Erzya,
        /// <summary>
        /// Esperanto.
        /// </summary>
        Esperanto,
        /// <summary>
        /// Estonian.
        /// </summary>
        Estonian,
        /// <summary>
        /// Ewe.
        /// </summary>
        Ewe,
        /// <summary>
        /// Ewondo.
        /// </summary>
        Ewondo,
        /// <summary>
        /// Fang.
        /// </summary>
        Fang,
        /// <summary>
        /// Fanti.
        /// </summary>
        Fanti,
        /// <summary>
        /// Faroese.
        /// </summary>
        Faroese,
        /// <summary>
        /// Fijian.
        /// </summary>
        Fijian,
        /// <summary>
        /// Filipino.
        /// </summary>
        Filipino,
        /// <summary>
        /// Finnish.
        /// </summary>
        Finnish,
        /// <summary>
        /// Finno-Ugrian languages.
        /// </summary>
        FinnoUgrianlanguages,
        /// <summary>
        /// Flemish.
        /// </summary>
        Flemish,
        /// <summary>
        /// Fon.
        /// </summary>
        Fon,
        /// <summary>
        /// French.
        /// </summary>
        French,
        /// <summary>
        /// French, Middle (ca.1400-1600).
        /// </summary>
        FrenchMiddle141514001600,
        /// <summary>
        /// French, Old (842-ca.1400).
        /// </summary>
        FrenchOldca84214001,
        /// <summary>
        /// Friulian.
        /// </summary>
        Friulian,
        /// <summary>
        /// Fulah.
        /// </summary>
        Fulah,
        /// <summary>
        /// Ga.
        /// </summary>
        Ga,
        /// <summary>
        /// Gaelic.
        /// </summary>
        Gaelic,
        /// <summary>
        /// Galibi Carib.
        /// </summary>
        GalibiCarib,
        /// <summary>
        /// Galician.
        /// </summary>
        Galician,
        /// <summary>
        /// Ganda.
        /// </summary>
        Ganda,
        /// <summary>
        /// Gayo.
        /// </summary>
        Gayo,
        /// <summary>
        /// Gbaya.
        /// </summary>
        Gbaya,
        /// <summary>
        /// Geez.
        /// </summary>
        Geez,
        /// <summary>
        /// Georgian.
        /// </summary>
        Georgian,
        /// <summary>
        /// German.
        /// </summary>
        German,
        /// <summary>
        /// German, Low.
        /// </summary>
        GermanLow,
        /// <summary>
        /// German, Middle High (ca.1050-1500).
        /// </summary>
        GermanMiddleHighca10501500,
        /// <summary>
        /// German, Old High (ca.750-1050).
        /// </summary>
        GermanOldHighca75010500,
        /// <summary>
        /// Germanic languages.
        /// </summary>
        Germaniclanguages,
        /// <summary>
        /// Gikuyu.
        /// </summary>
        Gikuyu,
        /// <summary>
        /// Gilbertese.
        /// </summary>
        Gilbertese,
        /// <summary>
        /// Gondi.
        /// </summary>
        Gondi,
        /// <summary>
        /// Gorontalo.
        /// </summary>
        Gorontalo,
        /// <summary>
        /// Gothic.
        /// </summary>
        Gothic,
        /// <summary>
        /// Grebo.
        /// </summary>
        Grebo,
        /// <summary>
        /// Greek, Ancient (to 1453).
        /// </summary>
        GreekancientTo1453,
        /// <summary>
        /// Greek, Modern (1453-).
        /// </summary>
        GreekModern14532103,
        /// <summary>
        /// Greenlandic.
        /// </summary>
        Greenlandic,
        /// <summary>
        /// Guarani.
        /// </summary>
        Guarani,
        /// <summary>
        /// Gujarati.
        /// </summary>
        Gujarati,
        /// <summary>
        /// Gwich'in.
        /// </summary>
        GwichIn,
        /// <summary>
        /// Haida.
        /// </summary>
        Haida,
        /// <summary>
        /// Haitian.
        /// </summary>
        Haitian,
        /// <summary>
        /// Haitian Creole.
        /// </summary>
        HaitianCreole,
        /// <summary>
        /// Hausa.
        /// </summary>
        Hausa,
        /// <summary>
        /// Hawaiian.
        /// </summary>
        Hawaiian,
        /// <summary>
        /// Hebrew.
        /// </summary>
        Hebrew,
        /// <summary>
        /// Herero.
        /// </summary>
        Herero,
        /// <summary>
        /// Hiligaynon.
        /// </summary>
        Hiligaynon,
        /// <summary>
        /// Himachali languages.
        /// </summary>
        Himachalilanguages,
        /// <summary>
        /// Hindi.
        /// </summary>
        Hindi,
        /// <summary>
        /// Hiri Motu.
        /// </summary>
        HiriMotu,
        /// <summary>
        /// Hittite.
        /// </summary>
        Hittite,
        /// <summary>
        /// Hmong.
        /// </summary>
        Hmong,
        /// <summary>
        /// Hungarian.
        /// </summary>
        Hungarian,
        /// <summary>
        /// Hupa.
        /// </summary>
        Hupa,
        /// <summary>
        /// Iban.
        /// </summary>
        Iban,
        /// <summary>
        /// Icelandic.
        /// </summary>
        Icelandic,
        /// <summary>
        /// Ido.
        /// </summary>
        Ido,
        /// <summary>
        /// Igbo.
        /// </summary>
        Igbo,
        /// <summary>
        /// Ijo languages.
        /// </summary>
        Ijolanguages,
        /// <summary>
        /// Iloko.
        /// </summary>
        Iloko,
        /// <summary>
        /// Imperial Aramaic (700-300 BCE).
        /// </summary>
        ImperialAramaic7003001BCE,
        /// <summary>
        /// Inari Sami.
        /// </summary>
        InariSami,
        /// <summary>
        /// Indic languages.
        /// </summary>
        Indiclanguages,
        /// <summary>
        /// Indo-European languages.
        /// </summary>
        IndoEuropeanlanguages,
        /// <summary>
        /// Indonesian.
        /// </summary>
        Indonesian,
        /// <summary>
        /// Ingush.
        /// </summary>
        Ingush,
        /// <summary>
        /// Interlingua (International Auxiliary Language Association).
        /// </summary>
        InterlinguaInternationalAuxiliaryLanguageAssociation,
        /// <summary>
        /// Interlingue.
        /// </summary>
        Interlingue,
        /// <summary>
        /// Inuktitut.
        /// </summary>
        Inuktitut,
        /// <summary>
        /// Inupiaq.
        /// </summary>
        Inupiaq,
        /// <summary>
        /// Iranian languages.
        /// </summary>
        Iranianlanguages,
        /// <summary>
        /// Irish.
        /// </summary>
        Irish,
        /// <summary>
        /// Irish, Middle (900-1200).
        /// </summary>
        IrishMiddle9001200,
        /// <summary>
        /// Irish, Old (to 900).
        /// </summary>
        IrishOldTo900,
        /// <summary>
        /// Iroquoian languages.
        /// </summary>
        Iroquoianlanguages,
        /// <summary>
        /// Italian.
        /// </summary>
        Italian,
        /// <summary>
        /// Japanese.
        /// </summary>
        Japanese,
        /// <summary>
        /// Javanese.
        /// </summary>
        Javanese,
        /// <summary>
        /// Jingpho.
        /// </summary>
        Jingpho,
        /// <summary>
        /// Judeo-Arabic.
        /// </summary>
        JudeoArabic,
        /// <summary>
        /// Judeo-Persian.
        /// </summary>
        JudeoPersian,
        /// <summary>
        /// Kabardian.
        /// </summary>
        Kabardian,
        /// <summary>
        /// Kabyle.
        /// </summary>
        Kabyle,
        /// <summary>
        /// Kachin.
        /// </summary>
        Kachin,
        /// <summary>
        /// Kalaallisut.
        /// </summary>
        Kalaallisut,
        /// <summary>
        /// Kalmyk.
        /// </summary>
        Kalmyk,
        /// <summary>
        /// Kamba.
        /// </summary>
        Kamba,
        /// <summary>
        /// Kannada.
        /// </summary>
        Kannada,
        /// <summary>
        /// Kanuri.
        /// </summary>
        Kanuri,
        /// <summary>
        /// Kapampangan.
        /// </summary>
        Kapampangan,
        /// <summary>
        /// Kara-Kalpak.
        /// </summary>
        KaraKalpak,
        /// <summary>
        /// Karachay-Balkar.
        /// </summary>
        KarachayBalkar,
        /// <summary>
        /// Karelian.
        /// </summary>
        Karelian,
        /// <summary>
        /// Karen languages.
        /// </summary>
        Karenlanguages,
        /// <summary>
        /// Kashmiri.
        /// </summary>
        Kashmiri,
        /// <summary>
        /// Kashubian.
        /// </summary>
        Kashubian,
        /// <summary>
        /// Kawi.
        /// </summary>
        Kawi,
        /// <summary>
        /// Kazakh.
        /// </summary>
        Kazakh,
        /// <summary>
        /// Khasi.
        /// </summary>
        Khasi,
        /// <summary>
        /// Khoisan languages.
        /// </summary>
        Khoisanlanguages,
        /// <summary>
        /// Khotanese.
        /// </summary>
        Khotanese,
        /// <summary>
        /// Kikuyu.
        /// </summary>
        Kikuyu,
        /// <summary>
        /// Kimbundu.
        /// </summary>
        Kimbundu,
        /// <summary>
        /// Kinyarwanda.
        /// </summary>
        Kinyarwanda,
        /// <summary>
        /// Kirdki.
        /// </summary>
        Kirdki,
        /// <summary>
        /// Kirghiz.
        /// </summary>
        Kirghiz,
        /// <summary>
        /// Kirmanjki.
        /// </summary>
        Kirmanjki,
        /// <summary>
        /// Klingon.
        /// </summary>
        Klingon,
        /// <summary>
        /// Komi.
        /// </summary>
        Komi,
        /// <summary>
        /// Kongo.
        /// </summary>
        Kongo,
        /// <summary>
        /// Konkani.
        /// </summary>
        Konkani,
        /// <summary>
        /// Korean.
        /// </summary>
        Korean,
        /// <summary>
        /// Kosraean.
        /// </summary>
        Kosraean,
        /// <summary>
        /// Kpelle.
        /// </summary>
        Kpelle,
        /// <summary>
        /// Kru languages.
        /// </summary>
        Krulanguages,
        /// <summary>
        /// Kuanyama.
        /// </summary>
        Kuanyama,
        /// <summary>
        /// Kumyk.
        /// </summary>
        Kumyk,
        /// <summary>
        /// Kurdish.
        /// </summary>
        Kurdish,
        /// <summary>
        /// Kurukh.
        /// </summary>
        Kurukh,
        /// <summary>
        /// Kutenai.
        /// </summary>
        Kutenai,
        /// <summary>
        /// Kwanyama.
        /// </summary>
        Kwanyama,
        /// <summary>
        /// Kyrgyz.
        /// </summary>
        Kyrgyz,
        /// <summary>
        /// Ladino.
        /// </summary>
        Ladino,
        /// <summary>
        /// Lahnda.
        /// </summary>
        Lahnda,
        /// <summary>
        /// Lamba.
        /// </summary>
        Lamba,
        /// <summary>
        /// Land Dayak languages.
        /// </summary>
        LandDayaklanguages,
        /// <summary>
        /// Lao.
        /// </summary>
        Lao,
        /// <summary>
        /// Latin.
        /// </summary>
        Latin,
        /// <summary>
        /// Latvian.
        /// </summary>
        Latvian,
        /// <summary>
        /// Leonese.
        /// </summary>
        Leonese,
        /// <summary>
        /// Letzeburgesch.
        /// </summary>
        Letzeburgesch,
        /// <summary>
        /// Lezghian.
        /// </summary>
        Lezghian,
        /// <summary>
        /// Limburgan.
        /// </summary>
        Limburgan,
        /// <summary>
        /// Limburger.
        /// </summary>
        Limburger,
        /// <summary>
        /// Limburgish.
        /// </summary>
        Limburgish,
        /// <summary>
        /// Lingala.
        /// </summary>
        Lingala,
        /// <summary>
        /// Lithuanian.
        /// </summary>
        Lithuanian,
        /// <summary>
        /// Lojban.
        /// </summary>
        Lojban,
        /// <summary>
        /// Low German.
        /// </summary>
        LowGerman,
        /// <summary>
        /// Low Saxon.
        /// </summary>
        LowSaxon,
        /// <summary>
        /// Lower Sorbian.
        /// </summary>
        LowerSorbian,
        /// <summary>
        /// Lozi.
        /// </summary>
        Lozi,
        /// <summary>
        /// Luba-Katanga.
        /// </summary>
        LubaKatanga,
        /// <summary>
        /// Luba-Lulua.
        /// </summary>
        LubaLulua,
        /// <summary>
        /// Luiseno.
        /// </summary>
        Luiseno,
        /// <summary>
        /// Lule Sami.
        /// </summary>
        LuleSami,
        /// <summary>
        /// Lunda.
        /// </summary>
        Lunda,
        /// <summary>
        /// Luo (Kenya and Tanzania).
        /// </summary>
        LuoKenyaandTanzania,
        /// <summary>
        /// Lushai.
        /// </summary>
        Lushai,
        /// <summary>
        /// Luxembourgish.
        /// </summary>
        Luxembourgish,
        /// <summary>
        /// Macedo-Romanian.
        /// </summary>
        MacedoRomanian,
        /// <summary>
        /// Macedonian.
        /// </summary>
        Macedonian,
        /// <summary>
        /// Madurese.
        /// </summary>
        Madurese,
        /// <summary>
        /// Magahi.
        /// </summary>
        Magahi,
        /// <summary>
        /// Maithili.
        /// </summary>
        Maithili,
        /// <summary>
        /// Makasar.
        /// </summary>
        Makasar,
        /// <summary>
        /// Malagasy.
        /// </summary>
        Malagasy,
        /// <summary>
        /// Malay.
        /// </summary>
        Malay,
        /// <summary>
        /// Malayalam.
        /// </summary>
        Malayalam,
        /// <summary>
        /// Maldivian.
        /// </summary>
        Maldivian,
        /// <summary>
        /// Maltese.
        /// </summary>
        Maltese,
        /// <summary>
        /// Manchu.
        /// </summary>
        Manchu,
        /// <summary>
        /// Mandar.
        /// </summary>
        Mandar,
        /// <summary>
        /// Mandingo.
        /// </summary>
        Mandingo,
        /// <summary>
        /// Manipuri.
        /// </summary>
        Manipuri,
        /// <summary>
        /// Manobo languages.
        /// </summary>
        Manobolanguages,
        /// <summary>
        /// Manx.
        /// </summary>
        Manx,
        /// <summary>
        /// Maori.
        /// </summary>
        Maori,
        /// <summary>
        /// Mapuche.
        /// </summary>
        Mapuche,
        /// <summary>
        /// Mapudungun.
        /// </summary>
        Mapudungun,
        /// <summary>
        /// Marathi.
        /// </summary>
        Marathi,
        /// <summary>
        /// Mari.
        /// </summary>
        Mari,
        /// <summary>
        /// Marshallese.
        /// </summary>
        Marshallese,
        /// <summary>
        /// Marwari.
        /// </summary>
        Marwari,
        /// <summary>
        /// Masai.
        /// </summary>
        Masai,
        /// <summary>
        /// Mayan languages.
        /// </summary>
        Mayanlanguages,
        /// <summary>
        /// Mende.
        /// </summary>
        Mende,
        /// <summary>
        /// Mi'kmaq.
        /// </summary>
        MikmaqALTLang347,
        /// <summary>
        /// Micmac.
        /// </summary>
        Micmac,
        /// <summary>
        /// Minangkabau.
        /// </summary>
        Minangkabau,
        /// <summary>
        /// Mirandese.
        /// </summary>
        Mirandese,
        /// <summary>
        /// Mohawk.
        /// </summary>
        Mohawk,
        /// <summary>
        /// Moksha.
        /// </summary>
        Moksha,
        /// <summary>
        /// Moldavian.
        /// </summary>
        Moldavian,
        /// <summary>
        /// Moldovan.
        /// </summary>
        Moldovan,
        /// <summary>
        /// Mon-Khmer languages.
        /// </summary>
        MonKhmerlanguages,
        /// <summary>
        /// Mong.
        /// </summary>
        Mong,
        /// <summary>
        /// Mongo.
        /// </summary>
        Mongo,
        /// <summary>
        /// Mongolian.
        /// </summary>
        Mongolian,
        /// <summary>
        /// Mossi.
        /// </summary>
        Mossi,
        /// <summary>
        /// Multiple languages.
        /// </summary>
        Multiplelanguages,
        /// <summary>
        /// Munda languages.
        /// </summary>
        Mundalanguages,
        /// <summary>
        /// N'Ko.
        /// </summary>
        NKo,
        /// <summary>
        /// Nahuatl languages.
        /// </summary>
        Nahuatllanguages,
        /// <summary>
        /// Nauru.
        /// </summary>
        Nauru,
        /// <summary>
        /// Navaho.
        /// </summary>
        Navaho,
        /// <summary>
        /// Navajo.
        /// </summary>
        Navajo,
        /// <summary>
        /// Ndebele, North.
        /// </summary>
        NdebeleNorth,
        /// <summary>
        /// Ndebele, South.
        /// </summary>
        NdebeleSouth,
        /// <summary>
        /// Ndonga.
        /// </summary>
        Ndonga,
        /// <summary>
        /// Neapolitan.
        /// </summary>
        Neapolitan,
        /// <summary>
        /// Nepal Bhasa.
        /// </summary>
        NepalBhasa,
        /// <summary>
        /// Nepali.
        /// </summary>
        Nepali,
        /// <summary>
        /// Newari.
        /// </summary>
        Newari,
        /// <summary>
        /// Nias.
        /// </summary>
        Nias,
        /// <summary>
        /// Niger-Kordofanian languages.
        /// </summary>
        NigerKordofanianlanguages,
        /// <summary>
        /// Nilo-Saharan languages.
        /// </summary>
        NiloSaharanlanguages,
        /// <summary>
        /// Niuean.
        /// </summary>
        Niuean,
        /// <summary>
        /// No linguistic content.
        /// </summary>
        Nolinguisticcontent,
        /// <summary>
        /// Nogai.
        /// </summary>
        Nogai,
        /// <summary>
        /// Norse, Old.
        /// </summary>
        NorseOld,
        /// <summary>
        /// North American Indian languages.
        /// </summary>
        NorthAmericanIndianlanguages,
        /// <summary>
        /// North Ndebele.
        /// </summary>
        NorthNdebele,
        /// <summary>
        /// Northern Frisian.
        /// </summary>
        NorthernFrisian,
        /// <summary>
        /// Northern Sami.
        /// </summary>
        NorthernSami,
        /// <summary>
        /// Northern Sotho.
        /// </summary>
        NorthernSotho,
        /// <summary>
        /// Norwegian.
        /// </summary>
        Norwegian,
        /// <summary>
        /// Norwegian Bokmål.
        /// </summary>
        NorwegianBokmål,
        /// <summary>
        /// Norwegian Nynorsk.
        /// </summary>
        NorwegianNynorsk,
        /// <summary>
        /// Not applicable.
        /// </summary>
        Notapplicable,
        /// <summary>
        /// Nubian languages.
        /// </summary>
        Nubianlanguages,
        /// <summary>
        /// Nuosu.
        /// </summary>
        NuosuISO6392,
        /// <summary>
        /// Nyamwezi.
        /// </summary>
        Nyamwezi,
        /// <summary>
        /// Nyanja.
        /// </summary>
        Nyanja,
        /// <summary>
        /// Nyankole.
        /// </summary>
        Nyankole,
        /// <summary>
        /// Nynorsk, Norwegian.
        /// </summary>
        NynorskNorwegian,
        /// <summary>
        /// Nyoro.
        /// </summary>
        Nyoro,
        /// <summary>
        /// Nzima.
        /// </summary>
        Nzima,
        /// <summary>
        /// Occidental.
        /// </summary>
        Occidental,
        /// <summary>
        /// Occitan (post 1500).
        /// </summary>
        OccitanPost1500,
        /// <summary>
        /// Occitan, Old (to 1500).
        /// </summary>
        OccitanOldTo1500,
        /// <summary>
        /// Official Aramaic (700-300 BCE).
        /// </summary>
        OfficialAramaic7003001BCE,
        /// <summary>
        /// Oirat.
        /// </summary>
        Oirat,
        /// <summary>
        /// Ojibwa.
        /// </summary>
        Ojibwa,
        /// <summary>
        /// Old Bulgarian.
        /// </summary>
        OldBulgarian,
        /// <summary>
        /// Old Church Slavonic.
        /// </summary>
        OldChurchSlavonic,
        /// <summary>
        /// Old Newari.
        /// </summary>
        OldNewari,
        /// <summary>
        /// Old Slavonic.
        /// </summary>
        OldSlavonic,
        /// <summary>
        /// Oriya.
        /// </summary>
        Oriya,
        /// <summary>
        /// Oromo.
        /// </summary>
        Oromo,
        /// <summary>
        /// Osage.
        /// </summary>
        Osage,
        /// <summary>
        /// Ossetian.
        /// </summary>
        Ossetian,
        /// <summary>
        /// Ossetic.
        /// </summary>
        Ossetic,
        /// <summary>
        /// Otomian languages.
        /// </summary>
        Otomianlanguages,
        /// <summary>
        /// Pahlavi.
        /// </summary>
        Pahlavi,
        /// <summary>
        /// Palauan.
        /// </summary>
        Palauan,
        /// <summary>
        /// Pali.
        /// </summary>
        Pali,
        /// <summary>
        /// Pampanga.
        /// </summary>
        Pampanga,
        /// <summary>
        /// Pangasinan.
        /// </summary>
        Pangasinan,
        /// <summary>
        /// Panjabi.
        /// </summary>
        Panjabi,
        /// <summary>
        /// Papiamento.
        /// </summary>
        Papiamento,
        /// <summary>
        /// Papuan languages.
        /// </summary>
        Papualanguages,
        /// <summary>
        /// Pashto.
        /// </summary>
        Pashto,
        /// <summary>
        /// Pedi.
        /// </summary>
        Pedi,
        /// <summary>
        /// Persian.
        /// </summary>
        Persian,
        /// <summary>
        /// Persian, Old (ca.600-400 B.C.).
        /// </summary>
        PersianOldca600400BC,
        /// <summary>
        /// Philippine languages.
        /// </summary>
        Philippinelanguages,
        /// <summary>
        /// Phoenician.
        /// </summary>
        Phoenician,
        /// <summary>
        /// Pilipino.
        /// </summary>
        Pilipino,
        /// <summary>
        /// Pohnpeian.
        /// </summary>
        Pohnpeian,
        /// <summary>
        /// Polish.
        /// </summary>
        Polish,
        /// <summary>
        /// Portuguese.
        /// </summary>
        Portuguese,
        /// <summary>
        /// Prakrit languages.
        /// </summary>
        Prakritlanguages,
        /// <summary>
        /// Provençal, Old (to 1500).
        /// </summary>
        ProvençalOldTo1500,
        /// <summary>
        /// Punjabi.
        /// </summary>
        Punjabi,
        /// <summary>
        /// Pushto.
        /// </summary>
        Pushto,
        /// <summary>
        /// Quechua.
        /// </summary>
        Quechua,
        /// <summary>
        /// Rajasthani.
        /// </summary>
        Rajasthani,
        /// <summary>
        /// Rapanui.
        /// </summary>
        Rapanui,
        /// <summary>
        /// Rarotongan.
        /// </summary>
        Rarotongan,
        /// <summary>
        /// Reserved for local use.
        /// </summary>
        ReservedforlocaluseALTLang424,
        /// <summary>
        /// Romance languages.
        /// </summary>
        Romancelanguages,
        /// <summary>
        /// Romanian.
        /// </summary>
        Romanian,
        /// <summary>
        /// Romansh.
        /// </summary>
        Romansh,
        /// <summary>
        /// Romany.
        /// </summary>
        Romany,
        /// <summary>
        /// Rundi.
        /// </summary>
        Rundi,
        /// <summary>
        /// Russian.
        /// </summary>
        Russian,
        /// <summary>
        /// Sakan.
        /// </summary>
        Sakan,
        /// <summary>
        /// Salishan languages.
        /// </summary>
        Salishanlanguages,
        /// <summary>
        /// Samaritan Aramaic.
        /// </summary>
        SamaritanAramaic,
        /// <summary>
        /// Sami languages.
        /// </summary>
        Samilanguages,
        /// <summary>
        /// Samoan.
        /// </summary>
        Samoan,
        /// <summary>
        /// Sandawe.
        /// </summary>
        Sandawe,
        /// <summary>
        /// Sango.
        /// </summary>
        Sango,
        /// <summary>
        /// Sanskrit.
        /// </summary>
        Sanskrit,
        /// <summary>
        /// Santali.
        /// </summary>
        Santali,
        /// <summary>
        /// Sardinian.
        /// </summary>
        Sardinian,
        /// <summary>
        /// Sasak.
        /// </summary>
        Sasak,
        /// <summary>
        /// Saxon, Low.
        /// </summary>
        SaxonLow,
        /// <summary>
        /// Scots.
        /// </summary>
        Scots,
        /// <summary>
        /// Scottish Gaelic.
        /// </summary>
        ScottishGaelic,
        /// <summary>
        /// Selkup.
        /// </summary>
        Selkup,
        /// <summary>
        /// Semitic languages.
        /// </summary>
        Semiticlanguages,
        /// <summary>
        /// Sepedi.
        /// </summary>
        Sepedi,
        /// <summary>
        /// Serbian.
        /// </summary>
        Serbian,
        /// <summary>
        /// Serer.
        /// </summary>
        Serer,
        /// <summary>
        /// Shan.
        /// </summary>
        Shan,
        /// <summary>
        /// Shona.
        /// </summary>
        Shona,
        /// <summary>
        /// Sichuan Yi.
        /// </summary>
        SichuanYi,
        /// <summary>
        /// Sicilian.
        /// </summary>
        Sicilian,
        /// <summary>
        /// Sidamo.
        /// </summary>
        Sidamo,
        /// <summary>
        /// Sign Languages.
        /// </summary>
        SignLanguages,
        /// <summary>
        /// Siksika.
        /// </summary>
        Siksika,
        /// <summary>
        /// Sindhi.
        /// </summary>
        Sindhi,
        /// <summary>
        /// Sinhala.
        /// </summary>
        Sinhala,
        /// <summary>
        /// Sinhalese.
        /// </summary>
        Sinhalese,
        /// <summary>
        /// Sino-Tibetan languages.
        /// </summary>
        SinoTibetanlanguages,
        /// <summary>
        /// Siouan languages.
        /// </summary>
        Siouanlanguages,
        /// <summary>
        /// Skolt Sami.
        /// </summary>
        SkoltSami,
        /// <summary>
        /// Slave (Athapascan).
        /// </summary>
        SlaveAthapascan,
        /// <summary>
        /// Slavic languages.
        /// </summary>
        Slaviclanguages,
        /// <summary>
        /// Slovak.
        /// </summary>
        Slovak,
        /// <summary>
        /// Slovenian.
        /// </summary>
        Slovenian,
        /// <summary>
        /// Sogdian.
        /// </summary>
        Sogdian,
        /// <summary>
        /// Somali.
        /// </summary>
        Somali,
        /// <summary>
        /// Songhai languages.
        /// </summary>
        Songhailanguages,
        /// <summary>
        /// Soninke.
        /// </summary>
        Soninke,
        /// <summary>
        /// Sorbian languages.
        /// </summary>
        Sorbianlanguages,
        /// <summary>
        /// Sotho, Northern.
        /// </summary>
        SothoNorthern,
        /// <summary>
        /// Sotho, Southern.
        /// </summary>
        SothoSouthern,
        /// <summary>
        /// South American Indian languages.
        /// </summary>
        SouthAmericanIndianlanguages,
        /// <summary>
        /// South Ndebele.
        /// </summary>
        SouthNdebele,
        /// <summary>
        /// Southern Altai.
        /// </summary>
        SouthernAltai,
        /// <summary>
        /// Southern Sami.
        /// </summary>
        SouthernSami,
        /// <summary>
        /// Spanish.
        /// </summary>
        Spanish,
        /// <summary>
        /// Sranan Tongo.
        /// </summary>
        SrananTongo,
        /// <summary>
        /// Sukuma.
        /// </summary>
        Sukuma,
        /// <summary>
        /// Sumerian.
        /// </summary>
        Sumerian,
        /// <summary>
        /// Sundanese.
        /// </summary>
        Sundanese,
        /// <summary>
        /// Susu.
        /// </summary>
        Susu,
        /// <summary>
        /// Swahili.
        /// </summary>
        Swahili,
        /// <summary>
        /// Swati.
        /// </summary>
        Swati,
        /// <summary>
        /// Swedish.
        /// </summary>
        Swedish,
        /// <summary>
        /// Swiss German.
        /// </summary>
        SwissGerman,
        /// <summary>
        /// Syriac.
        /// </summary>
        Syriac,
        /// <summary>
        /// Tagalog.
        /// </summary>
        Tagalog,
        /// <summary>
        /// Tahitian.
        /// </summary>
        Tahitian,
        /// <summary>
        /// Tai languages.
        /// </summary>
        Tailanguages,
        /// <summary>
        /// Tajik.
        /// </summary>
        Tajik,
        /// <summary>
        /// Tamashek.
        /// </summary>
        Tamashek,
        /// <summary>
        /// Tamil.
        /// </summary>
        Tamil,
        /// <summary>
        /// Tatar.
        /// </summary>
        Tatar,
        /// <summary>
        /// Telugu.
        /// </summary>
        Telugu,
        /// <summary>
        /// Tereno.
        /// </summary>
        Tereno,
        /// <summary>
        /// Tetum.
        /// </summary>
        Tetum,
        /// <summary>
        /// Thai.
        /// </summary>
        Thai,
        /// <summary>
        /// Tibetan.
        /// </summary>
        Tibetan,
        /// <summary>
        /// Tigre.
        /// </summary>
        Tigre,
        /// <summary>
        /// Tigrinya.
        /// </summary>
        Tigrinya,
        /// <summary>
        /// Timne.
        /// </summary>
        Timne,
        /// <summary>
        /// Tiv.
        /// </summary>
        Tiv,
        /// <summary>
        /// tlhIngan-Hol.
        /// </summary>
        tlhIngan_Hol,
        /// <summary>
        /// Tlingit.
        /// </summary>
        Tlingit,
        /// <summary>
        /// Tok Pisin.
        /// </summary>
        TokPisin,
        /// <summary>
        /// Tokelau.
        /// </summary>
        Tokelau,
        /// <summary>
        /// Tonga (Nyasa).
        /// </summary>
        TongaNyasa,
        /// <summary>
        /// Tonga (Tonga Islands).
        /// </summary>
        TongaTongaIslands,
        /// <summary>
        /// Tsimshian.
        /// </summary>
        Tsimshian,
        /// <summary>
        /// Tsonga.
        /// </summary>
        Tsonga,
        /// <summary>
        /// Tswana.
        /// </summary>
        Tswana,
        /// <summary>
        /// Tumbuka.
        /// </summary>
        Tumbuka,
        /// <summary>
        /// Tupi languages.
        /// </summary>
        Tupilanguages,
        /// <summary>
        /// Turkish.
        /// </summary>
        Turkish,
        /// <summary>
        /// Turkish, Ottoman (1500-1928).
        /// </summary>
        TurkishOttoman15001928,
        /// <summary>
        /// Turkmen.
        /// </summary>
        Turkmen,
        /// <summary>
        /// Tuvalu.
        /// </summary>
        Tuvalu,
        /// <summary>
        /// Tuvinian.
        /// </summary>
        Tuvinian,
        /// <summary>
        /// Twi.
        /// </summary>
        Twi,
        /// <summary>
        /// Udmurt.
        /// </summary>
        Udmurt,
        /// <summary>
        /// Ugaritic.
        /// </summary>
        Ugaritic,
        /// <summary>
        /// Uighur.
        /// </summary>
        Uighur,
        /// <summary>
        /// Ukrainian.
        /// </summary>
        Ukrainian,
        /// <summary>
        /// Umbundu.
        /// </summary>
        Umbundu,
        /// <summary>
        /// Uncoded languages.
        /// </summary>
        Uncodedlanguages,
        /// <summary>
        /// Undetermined.
        /// </summary>
        Undetermined,
        /// <summary>
        /// Upper Sorbian.
        /// </summary>
        UpperSorbian,
        /// <summary>
        /// Urdu.
        /// </summary>
        Urdu,
        /// <summary>
        /// Uyghur.
        /// </summary>
        Uyghur,
        /// <summary>
        /// Uzbek.
        /// </summary>
        Uzbek,
        /// <summary>
        /// Vai.
        /// </summary>
        Vai,
        /// <summary>
        /// Valencian.
        /// </summary>
        Valencian,
        /// <summary>
        /// Venda.
        /// </summary>
        Venda,
        /// <summary>
        /// Vietnamese.
        /// </summary>
        Vietnamese,
        /// <summary>
        /// Volapük.
        /// </summary>
        Volapük,
        /// <summary>
        /// Votic.
        /// </summary>
        Votic,
        /// <summary>
        /// Wakashan languages.
        /// </summary>
        Wakashanlanguages,
        /// <summary>
        /// Walloon.
        /// </summary>
        Walloon,
        /// <summary>
        /// Waray.
        /// </summary>
        Waray,
        /// <summary>
        /// Washo.
        /// </summary>
        Washo,
        /// <summary>
        /// Welsh.
        /// </summary>
        Welsh,
        /// <summary>
        /// Western Frisian.
        /// </summary>
        WesternFrisian,
        /// <summary>
        /// Western Pahari languages.
        /// </summary>
        WesternPaharilanguages,
        /// <summary>
        /// Wolaitta.
        /// </summary>
        Wolaitta,
        /// <summary>
        /// Wolaytta.
        /// </summary>
        Wolaytta,
        /// <summary>
        /// Wolof.
        /// </summary>
        Wolof,
        /// <summary>
        /// Xhosa.
        /// </summary>
        Xhosa,
        /// <summary>
        /// Yakut.
        /// </summary>
        Yakut,
        /// <summary>
        /// Yao.
        /// </summary>
        Yao,
        /// <summary>
        /// Yapese.
        /// </summary>
        Yapese,
        /// <summary>
        /// Yiddish.
        /// </summary>
        Yiddish,
        /// <summary>
        /// Yoruba.
        /// </summary>
        Yoruba,
        /// <summary>
        /// Yupik languages.
        /// </summary>
        Yupiklanguages,
        /// <summary>
        /// Zande languages.
        /// </summary>
        Zandelanguages,
        /// <summary>
        /// Zapotec.
        /// </summary>
        Zapotec,
        /// <summary>
        /// Zaza.
        /// </summary>
        Zaza,
        /// <summary>
        /// Zazaki.
        /// </summary>
        Zazaki,
        /// <summary>
        /// Zenaga.
        /// </summary>
        Zenaga,
        /// <summary>
        /// Zhuang.
        /// </summary>
        Zhuang,
        /// <summary>
        /// Zulu.
        /// </summary>
        Zulu,
        /// <summary>
        /// Zuni.
        /// </summary>
        Zuni
    }
}
