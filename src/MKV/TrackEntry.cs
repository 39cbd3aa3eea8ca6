/*
 * Models Matroska track metadata and turns it into EBML elements: common track settings, audio
 * settings and video settings. TrackEntry's constructor fills in default values. GetElements
 * checks the required values and writes the mandatory children every time, but writes an optional
 * child only when its value differs from that default. AudioTrackEntry and VideoTrackEntry fix the
 * track type, add their own Audio or Video element after the base children, and wrap the result in
 * one element tagged with TrackEntry.ID. The constructor leaves TrackNumber and TrackUID at 0, so
 * callers must set both to nonzero values before serializing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WELRIREX.Crew.Windows.Media;
using WELRIREX.Crew.MKV.Utilities;

namespace WELRIREX.Crew.MKV
{
	/// <summary>
	/// Holds the settings shared by every track kind. It has no public serializer of its own; the
	/// subclasses call GetElements and add the wrapper element.
	/// </summary>
	public class TrackEntry
	{
		#region Members
		#region TrackEntry Elements
		/// <summary>Reference <seealso cref="Matroska.ID.TrackEntry"/> and <seealso cref="Matroska.ID.TrackNumber"/></summary>
		private ulong trackNumber;
		/// <summary>Reference <seealso cref="Matroska.ID.TrackUID"/></summary>
		private ulong trackUID;
		/// <summary>Reference <seealso cref="Matroska.ID.TrackType"/></summary>
		private TrackType trackType;
		/// <summary>Reference <seealso cref="Matroska.ID.FlagEnabled"/></summary>
		private bool flagEnabled;
		/// <summary>Reference <seealso cref="Matroska.ID.FlagDefault"/></summary>
		private bool flagDefault;
		/// <summary>Reference <seealso cref="Matroska.ID.FlagForced"/></summary>
		private bool flagForced;
		/// <summary>Reference <seealso cref="Matroska.ID.FlagLacing"/></summary>
		private bool flagLacing;
		/// <summary>Reference <seealso cref="Matroska.ID.MinCache"/></summary>
		private ulong minCache;
		/// <summary>Reference <seealso cref="Matroska.ID.MaxCache"/></summary>
		private ulong maxCache;
		/// <summary>Reference <seealso cref="Matroska.ID.DefaultDuration"/></summary>
		private ulong defaultDuration;
		/// <summary>Reference <seealso cref="Matroska.ID.TrackTimecodeScale"/></summary>
		private float trackTimecodeScale;
		/// <summary>Reference <seealso cref="Matroska.ID.TrackOffset"/></summary>
		private long trackOffset;
		/// <summary>Reference <seealso cref="Matroska.ID.MaxBlockAdditionID"/></summary>
		private ulong maxBlockAdditionID;
		/// <summary>Reference <seealso cref="Matroska.ID.Name"/></summary>
		private string name;
		/// <summary>Reference <seealso cref="Matroska.ID.Language"/></summary>
		private LanguageID language;
		/// <summary>Reference <seealso cref="Matroska.ID.CodecID"/></summary>
		private CodecID codecID;
		/// <summary>Reference <seealso cref="Matroska.ID.CodecPrivate"/></summary>
		private byte[] codecPrivate;
		/// <summary>Reference <seealso cref="Matroska.ID.CodecName"/></summary>
		private string codecName;
		/// <summary>Reference <seealso cref="Matroska.ID.AttachmentLink"/></summary>
		private ulong attachmentLink;
		/// <summary>Reference <seealso cref="Matroska.ID.CodecSettings"/></summary>
		private string codecSettings;
		/// <summary>Reference <seealso cref="Matroska.ID.CodecInfoURL"/></summary>
		private string codecInfoURL;
		/// <summary>Reference <seealso cref="Matroska.ID.CodecDownloadURL"/></summary>
		private string codecDownloadURL;
		/// <summary>Reference <seealso cref="Matroska.ID.CodecDecodeAll"/></summary>
		private bool codecDecodeAll;
		/// <summary>Reference <seealso cref="Matroska.ID.TrackOverlay"/></summary>
		private ulong trackOverlay;
		/// <summary>
		/// GetElements never reads this list, and the constructor never assigns it, so it stays
		/// null until a caller sets Samples.
		/// </summary>
		private IList<MediaSample> samples;
		#endregion
		#endregion

		#region Properties
		/// <summary>Reference <seealso cref="Matroska.ID.TrackEntry"/> and <seealso cref="Matroska.ID.TrackNumber"/></summary>
		public ulong TrackNumber
		{
			get { return this.trackNumber; }
			set { this.trackNumber = value; }
		}

		/// <summary>Reference <seealso cref="Matroska.ID.TrackUID"/></summary>
		public ulong TrackUID
		{
			get { return this.trackUID; }
			set { this.trackUID = value; }
		}

		/// <summary>Reference <seealso cref="Matroska.ID.TrackType"/></summary>
		public TrackType TrackType
		{
			get { return this.trackType; }
			// The setter is private, so the track type can only come from the constructor
			// argument; the subclasses pass Audio or Video there.
			private set { this.trackType = value; }
		}

		/// <summary>Reference <seealso cref="Matroska.ID.FlagEnabled"/></summary>
		public bool FlagEnabled
		{
			get { return this.flagEnabled; }
			set { this.flagEnabled = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.FlagDefault"/></summary>
		public bool FlagDefault
		{
			get { return this.flagDefault; }
			set { this.flagDefault = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.FlagForced"/></summary>
		public bool FlagForced
		{
			get { return this.flagForced; }
			set { this.flagForced = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.FlagLacing"/></summary>
		public bool FlagLacing
		{
			get { return this.flagLacing; }
			set { this.flagLacing = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.MinCache"/></summary>
		public ulong MinCache
		{
			get { return this.minCache; }
			set { this.minCache = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.MaxCache"/></summary>
		public ulong MaxCache
		{
			get { return this.maxCache; }
			set { this.maxCache = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.DefaultDuration"/></summary>
		public ulong DefaultDuration
		{
			get { return this.defaultDuration; }
			set { this.defaultDuration = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.TrackTimecodeScale"/></summary>
		public float TrackTimecodeScale
		{
			// GetElements rejects any value that is not greater than zero. The value 1 is the
			// constructor default and is left out of the output.
			get { return this.trackTimecodeScale; }
			set { this.trackTimecodeScale = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.TrackOffset"/></summary>
		public long TrackOffset
		{
			get { return this.trackOffset; }
			set { this.trackOffset = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.MaxBlockAdditionID"/></summary>
		public ulong MaxBlockAdditionID
		{
			get { return this.maxBlockAdditionID; }
			set { this.maxBlockAdditionID = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.Name"/></summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.Language"/></summary>
		public LanguageID Language
		{
			// English is the constructor default, and GetElements leaves out the Language element
			// when the value is still English.
			get { return this.language; }
			set { this.language = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.CodecID"/></summary>
		public CodecID CodecID
		{
			get { return this.codecID; }
			// The setter is private, so the codec can only be chosen through the constructor.
			private set { this.codecID = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.CodecPrivate"/></summary>
		public byte[] CodecPrivate
		{
			// The array reference is stored and later written as raw bytes without any check. A
			// non-null empty array still produces an element.
			get { return this.codecPrivate; }
			set { this.codecPrivate = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.CodecName"/></summary>
		public string CodecName
		{
			get { return this.codecName; }
			set { this.codecName = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.AttachmentLink"/></summary>
		public ulong AttachmentLink
		{
			get { return this.attachmentLink; }
			set { this.attachmentLink = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.CodecSettings"/></summary>
		public string CodecSettings
		{
			get { return this.codecSettings; }
			set { this.codecSettings = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.CodecInfoURL"/></summary>
		public string CodecInfoURL
		{
			get { return this.codecInfoURL; }
			set { this.codecInfoURL = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.CodecDownloadURL"/></summary>
		public string CodecDownloadURL
		{
			get { return this.codecDownloadURL; }
			set { this.codecDownloadURL = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.CodecDecodeAll"/></summary>
		public bool CodecDecodeAll
		{
			get { return this.codecDecodeAll; }
			set { this.codecDecodeAll = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.TrackOverlay"/></summary>
		public ulong TrackOverlay
		{
			get { return this.trackOverlay; }
			set { this.trackOverlay = value; }
		}
		/// <summary>
		/// Only holds a reference to the caller's list; nothing in this class adds to it or reads
		/// it.
		/// </summary>
		public IList<MediaSample> Samples
		{
			get { return this.samples; }
			set { this.samples = value; }
		}
		#endregion

		/// <summary>
		/// This static field has the same name as its type. Inside the methods, a name such as
		/// ID.TrackNumber therefore resolves to the member of the WELRIREX.Crew.MKV.ID type, the
		/// usual C# rule for this case.
		/// </summary>
		public static readonly WELRIREX.Crew.MKV.ID ID = WELRIREX.Crew.MKV.ID.TrackEntry;

		#region Constructor
		/// <summary>
		/// Every optional value is set to the sentinel that GetElements compares against: 0, null,
		/// English, or 1 for the timecode scale. That way, a value the caller never touches is left
		/// out of the output.
		/// </summary>
		public TrackEntry(TrackType trackTypeID, CodecID codecID)
		{
			this.AttachmentLink = 0;
			// Zero here means unset. GetElements throws until the caller assigns a nonzero number.
			this.TrackNumber = 0;
			// Like TrackNumber, this must be set to a nonzero value before serializing, or
			// GetElements throws.
			this.TrackUID = 0;

			this.TrackType = trackTypeID;
			// The four flags and CodecDecodeAll are written on every call, whatever their values,
			// so these defaults appear in every serialized track.
			this.FlagEnabled = true;
			this.FlagDefault = true;
			this.FlagForced = false;
			this.FlagLacing = true;
			this.MinCache = 0;
			this.MaxCache = 0;
			this.DefaultDuration = 0;
			// It starts at 1 because GetElements treats 1 as the default and leaves it out, and
			// because 0 would fail validation.
			this.TrackTimecodeScale = 1;
			this.TrackOffset = 0;
			this.MaxBlockAdditionID = 0;
			this.Name = null;
			this.Language = LanguageID.English;
			this.CodecID = codecID;
			this.CodecPrivate = null;
			this.CodecName = null;
			this.AttachmentLink = 0;
			this.CodecSettings = null;
			this.CodecInfoURL = null;
			this.CodecDownloadURL = null;
			this.CodecDecodeAll = true;
			this.TrackOverlay = 0;
		}
		#endregion

		#region Methods
		#region IEBMLIDObjectPair Members

		/// <summary>
		/// First validates the three required values, then builds the child list in a fixed order.
		/// TrackNumber, TrackUID, TrackType, the four flags, CodecID and CodecDecodeAll always
		/// appear. Each other child appears only when it differs from its constructor default. For
		/// example, TrackNumber 1 and TrackUID 5 with everything else at defaults give nine
		/// children. The list is returned without a wrapper so subclasses can add their own
		/// element.
		/// </summary>
		internal List<EBMLElement> GetElements()
		{
			if (this.TrackNumber == 0)
				throw new Exception("TrackNumber must be greater than 0!");
			if (this.TrackUID == 0)
				throw new Exception("TrackUID must be greater than 0!");
			// The negated comparison rejects NaN as well as zero and negative values, because
			// every comparison with NaN is false.
			if (!(this.TrackTimecodeScale > 0))
				throw new Exception("TrackTimecodeScale must be greater than 0!");

			List<EBMLElement> subElements = new List<EBMLElement>();

			// Unsigned values are encoded through vint.
			subElements.Add(new EBMLElement(ID.TrackNumber, new vint(TrackNumber).GetBytes()));
			subElements.Add(new EBMLElement(ID.TrackUID, new vint(TrackUID).GetBytes()));
			// The helper turns the enum into the vint that gets written.
			subElements.Add(new EBMLElement(ID.TrackType, Functions.GetVIntForTrackType(this.TrackType).GetBytes()));
			// GetVIntForFlag turns each boolean into a vint.
			subElements.Add(new EBMLElement(ID.FlagEnabled, Functions.GetVIntForFlag(FlagEnabled).GetBytes()));
			subElements.Add(new EBMLElement(ID.FlagDefault, Functions.GetVIntForFlag(FlagDefault).GetBytes()));
			subElements.Add(new EBMLElement(ID.FlagForced, Functions.GetVIntForFlag(FlagForced).GetBytes()));
			subElements.Add(new EBMLElement(ID.FlagLacing, Functions.GetVIntForFlag(FlagLacing).GetBytes()));

			// Zero is the constructor default and counts as absent, so an explicit 0 cannot be
			// written for these unsigned fields.
			if (MinCache != 0)
				subElements.Add(new EBMLElement(ID.MinCache, new vint(MinCache).GetBytes()));

			if (MaxCache != 0)
				subElements.Add(new EBMLElement(ID.MaxCache, new vint(MaxCache).GetBytes()));

			if (DefaultDuration != 0)
				subElements.Add(new EBMLElement(ID.DefaultDuration, new vint(DefaultDuration).GetBytes()));

			// This is an exact float comparison, so only exactly 1.0 is left out. A value such as
			// 1.0000001 is written.
			if (TrackTimecodeScale != 1)
				subElements.Add(new EBMLElement(ID.TrackTimecodeScale, new flt(TrackTimecodeScale).GetBytes()));

			// The offset is signed, so it is encoded with vsint instead of vint. Negative offsets
			// are written like positive ones.
			if (TrackOffset != 0)
				subElements.Add(new EBMLElement(ID.TrackOffset, new vsint(TrackOffset).GetBytes()));

			if (MaxBlockAdditionID != 0)
				subElements.Add(new EBMLElement(ID.MaxBlockAdditionID, new vint(MaxBlockAdditionID).GetBytes()));

			// Null and empty strings are both treated as absent. Text is UTF-8 encoded.
			if (!String.IsNullOrEmpty(Name))
				subElements.Add(new EBMLElement(ID.Name, System.Text.Encoding.UTF8.GetBytes(Name)));

			// The stored LanguageID is looked up to get a bibliographic code string, which is
			// written as ASCII. English is the default and is left out.
			if (Language != LanguageID.English)
				subElements.Add(new EBMLElement(ID.Language, System.Text.Encoding.ASCII.GetBytes(new Functions.Languages().GetBibliographicCodeForLanguageID(Language))));

			// This is always written. The codec string from GetStringForCodecID is encoded as
			// ASCII.
			subElements.Add(new EBMLElement(ID.CodecID, System.Text.Encoding.ASCII.GetBytes(Functions.GetStringForCodecID(this.CodecID))));

			// The check is only for null. A zero-length array is still emitted as an element with
			// an empty payload.
			if (CodecPrivate != null)
				subElements.Add(new EBMLElement(ID.CodecPrivate, CodecPrivate));

			if (!String.IsNullOrEmpty(CodecName))
				subElements.Add(new EBMLElement(ID.CodecName, System.Text.Encoding.UTF8.GetBytes(CodecName)));

			if (AttachmentLink != 0)
				subElements.Add(new EBMLElement(ID.AttachmentLink, new vint(AttachmentLink).GetBytes()));

			if (!String.IsNullOrEmpty(CodecSettings))
				subElements.Add(new EBMLElement(ID.CodecSettings, System.Text.Encoding.UTF8.GetBytes(CodecSettings)));

			// Both URL fields use Encoding.ASCII, so any non-ASCII character is replaced by '?' in
			// the written bytes.
			if (!String.IsNullOrEmpty(CodecInfoURL))
				subElements.Add(new EBMLElement(ID.CodecInfoURL, System.Text.Encoding.ASCII.GetBytes(CodecInfoURL)));

			if (!String.IsNullOrEmpty(CodecDownloadURL))
				subElements.Add(new EBMLElement(ID.CodecDownloadURL, System.Text.Encoding.ASCII.GetBytes(CodecDownloadURL)));

			// This is written on every call, whatever its value, unlike most other optional
			// values.
			subElements.Add(new EBMLElement(ID.CodecDecodeAll, Functions.GetVIntForFlag(CodecDecodeAll).GetBytes()));

			if (TrackOverlay != 0)
				subElements.Add(new EBMLElement(ID.TrackOverlay, new vint(TrackOverlay).GetBytes()));


			// The caller owns the returned list and adds to it. The subclasses append their Audio
			// or Video element to it.
			return subElements;
		}

		#endregion
		#endregion
	}

	#region AudioTrackEntry
	/// <summary>
	/// Fixes the track type as Audio and carries an Audio settings object. Its output is the common
	/// children followed by the Audio element.
	/// </summary>
	public class AudioTrackEntry : TrackEntry
	{
		#region Properties
		private Audio audio;
		public Audio Audio
		{
			get { return this.audio; }
			private set { this.audio = value; }
		}
		#endregion

		#region Constructor
		/// <summary>
		/// The given Audio object is stored by reference, so later changes made through the
		/// caller's reference show up when the track is serialized.
		/// </summary>
		public AudioTrackEntry(Audio audio, CodecID codecID)
			: base(TrackType.Audio, codecID)
		{
			this.Audio = audio;
		}
		#endregion

		#region Methods
		/// <summary>
		/// The base validation runs first, so a zero TrackNumber or TrackUID throws before the
		/// Audio element is built. If Audio is null, the call on it throws a
		/// NullReferenceException.
		/// </summary>
		public EBMLElement GetEBMLElement()
		{
			List<EBMLElement> subElements = base.GetElements();

			subElements.Add(this.Audio.GetEBMLElement());

			// The static TrackEntry.ID is used as the wrapper's identifier. The children are
			// turned into one byte payload by GetEBMLBytes.
			return new EBMLElement(TrackEntry.ID, Functions.GetEBMLBytes(subElements));
		}
		#endregion
	}
	#endregion
	#region VideoTrackEntry
	/// <summary>
	/// Fixes the track type as Video and carries a Video settings object. Its output is the common
	/// children followed by the Video element.
	/// </summary>
	public class VideoTrackEntry : TrackEntry
	{
		#region Properties
		private Video video;

		public Video Video
		{
			get { return this.video; }
			private set { this.video = value; }
		}
		#endregion

		#region Constructor
		/// <summary>
		/// The given Video object is stored by reference, so changes made to it after construction
		/// are part of the output.
		/// </summary>
		public VideoTrackEntry(Video video, CodecID codecID)
			: base(TrackType.Video, codecID)
		{
			this.Video = video;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Works like the audio version. It takes the validated base children, adds the video child
		/// last, and wraps them all under TrackEntry.ID.
		/// </summary>
		public EBMLElement GetEBMLElement()
		{
			List<EBMLElement> subElements = base.GetElements();

			subElements.Add(this.Video.GetEBMLElement());

			return new EBMLElement(TrackEntry.ID, Functions.GetEBMLBytes(subElements));
		}
		#endregion
	}
	#endregion

	/// <summary>
	/// Holds audio track settings. The constructor does no validation; all checks happen when
	/// GetEBMLElement builds the element.
	/// </summary>
	public class Audio
	{
		#region Members
		#region Audio Elements
		/// <summary>Reference <seealso cref="Matroska.ID.SamplingFrequency"/></summary>
		private float samplingFrequency;
		/// <summary>Reference <seealso cref="Matroska.ID.OutputSamplingFrequency"/></summary>
		private float outputSamplingFrequency;
		/// <summary>Reference <seealso cref="Matroska.ID.Channels"/></summary>
		private ulong channels;
		/// <summary>Reference <seealso cref="Matroska.ID.ChannelPositions"/></summary>
		private byte[] channelPositions;
		/// <summary>Reference <seealso cref="Matroska.ID.BitDepth"/></summary>
		private ulong bitDepth;
		#endregion
		#endregion

		#region Properties
		/// <summary>Reference <seealso cref="Matroska.ID.SamplingFrequency"/></summary>
		public float SamplingFrequency
		{
			get { return this.samplingFrequency; }
			set { this.samplingFrequency = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.OutputSamplingFrequency"/></summary>
		public float OutputSamplingFrequency
		{
			get { return this.outputSamplingFrequency; }
			set { this.outputSamplingFrequency = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.Channels"/></summary>
		public ulong Channels
		{
			get { return this.channels; }
			set { this.channels = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.ChannelPositions"/></summary>
		public byte[] ChannelPositions
		{
			get { return this.channelPositions; }
			set { this.channelPositions = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.BitDepth"/></summary>
		public ulong BitDepth
		{
			get { return this.bitDepth; }
			set { this.bitDepth = value; }
		}
		#endregion

		/// <summary>
		/// Unlike TrackEntry's static field, this one is a readonly instance field. It has the same
		/// name as its type, so ID.SamplingFrequency still resolves to the type's member, while the
		/// bare ID at the end of GetEBMLElement is this field's value.
		/// </summary>
		public readonly ID ID = WELRIREX.Crew.MKV.ID.Audio;

		#region Constructor
		/// <summary>
		/// The output frequency starts equal to the input frequency, and BitDepth starts at 0. With
		/// these defaults, GetEBMLElement leaves out OutputSamplingFrequency and BitDepth.
		/// </summary>
		public Audio(float samplingFrequency, ulong channels)
		{
			this.SamplingFrequency = samplingFrequency;
			this.OutputSamplingFrequency = samplingFrequency;
			this.Channels = channels;

			this.BitDepth = 0;
		}
		#endregion

		#region Methods
		#region IEBMLIDObjectPair Members

		/// <summary>
		/// Checks both frequencies and the channel count, then always writes SamplingFrequency and
		/// Channels. OutputSamplingFrequency, ChannelPositions and BitDepth are added only when
		/// they differ from their defaults.
		/// </summary>
		public EBMLElement GetEBMLElement()
		{
			// The negated comparison also rejects NaN, not just zero and negative values.
			if (!(this.SamplingFrequency > 0))
				throw new ArgumentException("SamplingFrequency must be greater than 0!");

			if (!(this.OutputSamplingFrequency > 0))
				throw new ArgumentException("OutputSamplingFrequency must be greater than 0!");

			if (this.Channels == 0)
				throw new ArgumentException("Channels cannot be 0!");


			List<EBMLElement> subElements = new List<EBMLElement>();

			subElements.Add(new EBMLElement(ID.SamplingFrequency, new flt(SamplingFrequency).GetBytes()));
			// The output frequency is written only when it differs from the input. For example,
			// 44100 with an output of 88200 writes both, while 48000 with 48000 writes only
			// SamplingFrequency.
			if (OutputSamplingFrequency != SamplingFrequency)
				subElements.Add(new EBMLElement(ID.OutputSamplingFrequency, new flt(OutputSamplingFrequency).GetBytes()));
			subElements.Add(new EBMLElement(ID.Channels, new vint(Channels).GetBytes()));
			// The positions are written as raw bytes with no length check.
			if (ChannelPositions != null)
				subElements.Add(new EBMLElement(ID.ChannelPositions, ChannelPositions));
			if (BitDepth != 0)
				subElements.Add(new EBMLElement(ID.BitDepth, new vint(BitDepth).GetBytes()));


			// The bare ID here is this instance's field, set to WELRIREX.Crew.MKV.ID.Audio.
			return new EBMLElement(ID, Functions.GetEBMLBytes(subElements));
		}

		#endregion
		#endregion
	}
	/// <summary>
	/// Holds video track settings. The pixel dimensions are checked both in the constructor and
	/// again when the element is built.
	/// </summary>
	public class Video
	{
		#region Members
		#region Video Elements
		/// <summary>Reference <seealso cref="Matroska.ID.FlagInterlaced"/></summary>
		private bool flagInterlaced;
		/// <summary>Reference <seealso cref="Matroska.ID.StereoMode"/></summary>
		private StereoModeID stereoMode;
		/// <summary>Reference <seealso cref="Matroska.ID.PixelWidth"/></summary>
		private ulong pixelWidth;
		/// <summary>Reference <seealso cref="Matroska.ID.PixelHeight"/></summary>
		private ulong pixelHeight;
		/// <summary>Reference <seealso cref="Matroska.ID.PixelCropBottom"/></summary>
		private ulong pixelCropBottom;
		/// <summary>Reference <seealso cref="Matroska.ID.PixelCropTop"/></summary>
		private ulong pixelCropTop;
		/// <summary>Reference <seealso cref="Matroska.ID.PixelCropLeft"/></summary>
		private ulong pixelCropLeft;
		/// <summary>Reference <seealso cref="Matroska.ID.PixelCropRight"/></summary>
		private ulong pixelCropRight;
		/// <summary>Reference <seealso cref="Matroska.ID.DisplayWidth"/></summary>
		private ulong displayWidth;
		/// <summary>Reference <seealso cref="Matroska.ID.DisplayHeight"/></summary>
		private ulong displayHeight;
		/// <summary>Reference <seealso cref="Matroska.ID.DisplayUnit"/></summary>
		private DisplayUnitID displayUnit;
		/// <summary>Reference <seealso cref="Matroska.ID.AspectRatioType"/></summary>
		private AspectRatioTypeID aspectRatioType;
		/// <summary>Reference <seealso cref="Matroska.ID.ColourSpace"/></summary>
		private byte[] colourSpace;
		/// <summary>Reference <seealso cref="Matroska.ID.GammaValue"/></summary>
		private float gammaValue;
		/// <summary>Reference <seealso cref="Matroska.ID.FrameRate"/></summary>
		private float frameRate;
		#endregion
		#endregion

		#region Properties
		/// <summary>Reference <seealso cref="Matroska.ID.FlagInterlaced"/></summary>
		public bool FlagInterlaced
		{
			get { return this.flagInterlaced; }
			set { this.flagInterlaced = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.StereoMode"/></summary>
		public StereoModeID StereoMode
		{
			get { return this.stereoMode; }
			set { this.stereoMode = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.PixelWidth"/></summary>
		public ulong PixelWidth
		{
			// The setter is internal, so outside this assembly the width can only be set through
			// the constructor. Changing it after construction does not change DisplayWidth.
			get { return this.pixelWidth; }
			internal set { this.pixelWidth = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.PixelHeight"/></summary>
		public ulong PixelHeight
		{
			get { return this.pixelHeight; }
			internal set { this.pixelHeight = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.PixelCropBottom"/></summary>
		public ulong PixelCropBottom
		{
			get { return this.pixelCropBottom; }
			set { this.pixelCropBottom = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.PixelCropTop"/></summary>
		public ulong PixelCropTop
		{
			get { return this.pixelCropTop; }
			set { this.pixelCropTop = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.PixelCropLeft"/></summary>
		public ulong PixelCropLeft
		{
			get { return this.pixelCropLeft; }
			set { this.pixelCropLeft = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.PixelCropRight"/></summary>
		public ulong PixelCropRight
		{
			get { return this.pixelCropRight; }
			set { this.pixelCropRight = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.DisplayWidth"/></summary>
		public ulong DisplayWidth
		{
			get { return this.displayWidth; }
			set { this.displayWidth = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.DisplayHeight"/></summary>
		public ulong DisplayHeight
		{
			get { return this.displayHeight; }
			set { this.displayHeight = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.DisplayUnit"/></summary>
		public DisplayUnitID DisplayUnit
		{
			get { return this.displayUnit; }
			set { this.displayUnit = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.AspectRatioType"/></summary>
		public AspectRatioTypeID AspectRatioType
		{
			get { return this.aspectRatioType; }
			set { this.aspectRatioType = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.ColourSpace"/></summary>
		public byte[] ColourSpace
		{
			get { return this.colourSpace; }
			set { this.colourSpace = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.GammaValue"/></summary>
		public float GammaValue
		{
			get { return this.gammaValue; }
			set { this.gammaValue = value; }
		}
		/// <summary>Reference <seealso cref="Matroska.ID.FrameRate"/></summary>
		public float FrameRate
		{
			get { return this.frameRate; }
			set { this.frameRate = value; }
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Zero dimensions are rejected here. The display size is copied from the pixel size, so by
		/// default GetEBMLElement leaves out DisplayWidth and DisplayHeight.
		/// </summary>
		public Video(ulong pixelWidth, ulong pixelHeight)
		{
			if (pixelWidth == 0)
				throw new ArgumentException("PixelWidth must be greater than 0!");

			if (pixelHeight == 0)
				throw new ArgumentException("PixelHeight must be greater than 0!");


			this.FlagInterlaced = false;
			this.StereoMode = StereoModeID.Mono;
			this.PixelWidth = pixelWidth;
			this.PixelHeight = pixelHeight;
			this.PixelCropBottom = 0;
			this.PixelCropTop = 0;
			this.PixelCropLeft = 0;
			this.PixelCropRight = 0;
			// DisplayWidth and DisplayHeight are copied once here. If PixelWidth or PixelHeight
			// changes later, the display values stay as they were.
			this.DisplayWidth = this.PixelWidth;
			this.DisplayHeight = this.PixelHeight;
			this.DisplayUnit = DisplayUnitID.Pixels;
			this.AspectRatioType = AspectRatioTypeID.FreeResizing;
			// A gamma of 0 and a frame rate of 0 both mean unset, and GetEBMLElement leaves them
			// out.
			this.GammaValue = 0;
			this.FrameRate = 0;

		}
		#endregion

		#region Methods
		#region IEBMLIDObjectPair Members

		/// <summary>
		/// Runs every check before building anything, so a failed check leaves no partial output.
		/// FlagInterlaced, PixelWidth and PixelHeight are always written; the rest are written only
		/// when they differ from the constructor defaults. The element is tagged with the Video
		/// identifier.
		/// </summary>
		public EBMLElement GetEBMLElement()
		{
			if (this.PixelWidth == 0)
				throw new Exception("PixelWidth must be greater than 0!");

			if (this.PixelHeight == 0)
				throw new Exception("PixelHeight must be greater than 0!");

			// Each crop value is checked on its own against its dimension. For example, with a
			// height of 1080, a bottom crop of 1080 passes and 1081 throws.
			if (this.PixelCropBottom > this.PixelHeight)
				throw new Exception("PixelCropBottom must be less than or equal to PixelHeight!");

			if (this.PixelCropTop > this.PixelHeight)
				throw new Exception("PixelCropTop must be less than or equal to PixelHeight!");

			if (this.PixelCropLeft > this.PixelWidth)
				throw new Exception("PixelCropLeft must be less than or equal to PixelWidth!");

			if (this.PixelCropRight > this.PixelWidth)
				throw new Exception("PixelCropRight must be less than or equal to PixelWidth!");

			if (this.DisplayWidth == 0)
				throw new Exception("DisplayWidth must be greater than 0!");

			if (this.DisplayHeight == 0)
				throw new Exception("DisplayHeight must be greater than 0!");


			// The array may be null, which means absent. If it is set, it must hold exactly 4
			// bytes.
			if (this.ColourSpace != null && this.ColourSpace.Length != 4)
				throw new Exception("ColourSpace must be 32 bits!");

			// Negative values throw. Zero passes and means the element is left out.
			if (this.GammaValue < 0)
				throw new Exception("GammaValue must be greater than 0!");

			if (this.FrameRate < 0)
				throw new Exception("FrameRate must be greater than 0!");

			List<EBMLElement> subElements = new List<EBMLElement>();

			subElements.Add(new EBMLElement(ID.FlagInterlaced, Functions.GetVIntForFlag(FlagInterlaced).GetBytes()));

			// Mono is the constructor default and is left out. Any other mode is turned into a
			// vint by its helper.
			if (StereoMode != StereoModeID.Mono)
				subElements.Add(new EBMLElement(ID.StereoMode, Functions.GetVIntForStereoMode(this.StereoMode).GetBytes()));

			subElements.Add(new EBMLElement(ID.PixelWidth, new vint(PixelWidth).GetBytes()));
			subElements.Add(new EBMLElement(ID.PixelHeight, new vint(PixelHeight).GetBytes()));

			if (PixelCropBottom != 0)
				subElements.Add(new EBMLElement(ID.PixelCropBottom, new vint(PixelCropBottom).GetBytes()));

			if (PixelCropTop != 0)
				subElements.Add(new EBMLElement(ID.PixelCropTop, new vint(PixelCropTop).GetBytes()));

			if (PixelCropLeft != 0)
				subElements.Add(new EBMLElement(ID.PixelCropLeft, new vint(PixelCropLeft).GetBytes()));

			if (PixelCropRight != 0)
				subElements.Add(new EBMLElement(ID.PixelCropRight, new vint(PixelCropRight).GetBytes()));

			// The display size is written only when it differs from the pixel size. For example,
			// 1920x1080 pixels shown as 1440 wide writes DisplayWidth but not DisplayHeight.
			if (DisplayWidth != PixelWidth)
				subElements.Add(new EBMLElement(ID.DisplayWidth, new vint(DisplayWidth).GetBytes()));

			if (DisplayHeight != PixelHeight)
				subElements.Add(new EBMLElement(ID.DisplayHeight, new vint(DisplayHeight).GetBytes()));

			// Pixels and FreeResizing are the constructor defaults, so these two elements appear
			// only after a caller changes them.
			if (DisplayUnit != DisplayUnitID.Pixels)
				subElements.Add(new EBMLElement(ID.DisplayUnit, Functions.GetVIntForDisplayUnit(DisplayUnit).GetBytes()));

			if (AspectRatioType != AspectRatioTypeID.FreeResizing)
				subElements.Add(new EBMLElement(ID.AspectRatioType, Functions.GetVIntForAspectRatioType(AspectRatioType).GetBytes()));

			if (ColourSpace != null)
				subElements.Add(new EBMLElement(ID.ColourSpace, ColourSpace));

			if (GammaValue != 0)
				subElements.Add(new EBMLElement(ID.GammaValue, new flt(GammaValue).GetBytes()));

			if (FrameRate != 0)
				subElements.Add(new EBMLElement(ID.FrameRate, new flt(FrameRate).GetBytes()));

			// Video has no member named ID, so ID here is the type itself, and ID.Video is the
			// identifier of the wrapping element.
			return new EBMLElement(ID.Video, Functions.GetEBMLBytes(subElements));
		}
		#endregion
		#endregion
	}
}
