namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// The text encoding byte at the start of an ID3v2.3 text field.
	/// </summary>
	public enum TextEncodingTypes : byte
	{
		ISO88591 = 0,
		/// <summary>UTF-16 that starts with a byte-order mark.</summary>
		Unicode = 1
	}

	/// <summary>
	/// The kinds of frame the frame classes stand for.
	/// </summary>
	public enum FrameTypes
	{
		Album,
		Artist,
		AudioEncryption,
		Band,
		BeatsPerMinute,
		Comments,
		Commercial,
		CommercialInformationWebAddress,
		CompactDiscIdentifier,
		Composers,
		Conductor,
		ContentGroupDescription,
		CopyrightInformationWebAddress,
		CopyrightMessage,
		DurationHoursMinutes,
		DurationMilliseconds,
		EncoderSettings,
		EncryptionMethodRegistration,
		Equalization,
		EventTimingCodes,
		FileOwner,
		FileType,
		GeneralEncapsulatedObject,
		Genre,
		GroupIdentificationRegistration,
		InitialKey,
		InternationalStandardRecordingCode,
		InternetRadioStationName,
		InternetRadioStationOwner,
		InterpretedBy,
		InvolvedPeopleList,
		Languages,
		LinkedInformation,
		Lyricist,
		MediaType,
		MPEGLocationLookupTable,
		PlayCounter,
		PlayListDelayMilliseconds,
		Popularimeter,
		PositionSychronization,
		Private,
		Publisher,
		PublisherWebAddress,
		RecommendedBufferSize,
		RecordingDates,
		RecordingDayMonth,
		RelativeVolumeAdjustment,
		Reverb,
		SizeBytes,
		Subtitle,
		SynchronizedLyrics,
		SynchronizedTempoCodes,
		TermsOfUse,
		Title,
		TrackNum,
		UniqueFileID,
		UnsyncedLyrics,
		UserDefinedText,
		UserDefinedWebAddress,
		Year
	}

	/// <summary>
	/// The two layouts of an MCDI frame: the ID3 table of contents, or the text code that Windows
	/// Media Player writes.
	/// </summary>
	public enum MCDIFrameFormats
	{
		ID3Standard,
		WindowsMediaPlayer
	}

	/// <summary>
	/// The increment/decrement bit of a channel in the RVAD frame.
	/// </summary>
	public enum RelativeVolumeAdjustmentType : byte
	{
		Decrement = 0,
		Increment = 1
	}

	/// <summary>
	/// The time stamp format byte of the SYLT frame.
	/// </summary>
	public enum SynchronizedLyricsPositionUnits : byte
	{
		MPEGFrames = 1,
		Milliseconds = 2
	}

	/// <summary>
	/// The content type byte of the SYLT frame.
	/// </summary>
	public enum SynchronizedLyricsContentTypes : byte
	{
		Other = 0,
		Lyrics = 1,
		TextTranscription = 2,
		MovementPartName = 3,
		Events = 4,
		Chord = 5,
		Trivia = 6
	}

	/// <summary>
	/// The picture type byte of the APIC frame.
	/// </summary>
	public enum PictureTypes : byte
	{
		Other = 0,
		FileIcon = 1,
		OtherFileIcon = 2,
		CoverFront = 3,
		CoverBack = 4,
		Leaflet = 5,
		Media = 6,
		LeadArtist = 7,
		Artist = 8,
		Conductor = 9,
		Band = 10,
		Composer = 11,
		Lyricist = 12,
		RecordingLocation = 13,
		DuringRecording = 14,
		DuringPerformance = 15,
		VideoScreenCapture = 16,
		BrightColouredFish = 17,
		Illustration = 18,
		BandLogo = 19,
		PublisherLogo = 20
	}

	public enum ID3ExceptionLevels
	{
		Warning,
		Error
	}

	public enum LevelTypes
	{
		Unknown,
		MPEG1,
		MPEG2,
		MPEG2_5
	}

	public enum LayerTypes
	{
		Unknown,
		Reserved,
		MPEGLayer1,
		MPEGLayer2,
		MPEGLayer3
	}

	public enum ModeTypes
	{
		Unknown,
		Stereo,
		JointStereo,
		DualChannel,
		Mono
	}

	public enum EmphasisTypes
	{
		Unknown,
		None,
		Emphasis5015ms,
		CCITTj17
	}
}
