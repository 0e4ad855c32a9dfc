/*
 * Holds the ID3v2 frames of one ID3v2Tag in a typed list, with the parent tag's version checked by
 * Add(ID3v2Frame). Frames can be created by type through a factory switch that hands the
 * collection's AddNewFrameTextEncodingType to the frame constructors that take an encoding. The
 * remaining methods look frames up by exact or common frame type, remove or replace them, and read
 * or write comments frames by description. Lookups and removals gather matches into a temporary
 * collection built on the same parent, so those temporaries apply the same version check as
 * Add(ID3v2Frame). SetComments branches on the parent's version, while GetComments accepts either
 * comments frame type.
 */
using System;
using System.Collections;
using Microsoft.VisualBasic;

namespace HundredMilesSoftware.UltraID3Lib
{
	public class ID3FrameCollection : CollectionBase
	{
		/// <summary>
		/// Encoding passed to the constructors that take one in Add(ID3v2FrameTypes); changing it
		/// affects only frames created afterwards, and it holds the enum's default until the
		/// property is set.
		/// </summary>
		private TextEncodingTypes m_AddNewFrameTextEncodingType;
		/// <summary>
		/// Owning tag whose Version gates Add(ID3v2Frame) and selects the SetComments branch; it is
		/// also handed to every temporary collection built here, so their version checks compare
		/// against the same tag.
		/// </summary>
		private ID3v2Tag m_Parent;
		/// <summary>
		/// The parent is stored without a null check, and Add(ID3v2Frame) and SetComments
		/// dereference it later.
		/// </summary>
		public ID3FrameCollection(ID3v2Tag parent)
		{
			m_Parent = parent;
		}
		public ID3v2Tag Parent
		{
			get { return m_Parent; }
		}
		/// <summary>
		/// Accepts a frame only when its Version equals the parent's, otherwise throws
		/// InconsistantVersionException with the frame's version first and the parent's second; a
		/// null frame fails at value.Version.
		/// </summary>
		public void Add(ID3v2Frame value)
		{
			if (value.Version == m_Parent.Version)
			{
				this.List.Add(value);
			}
			else
			{
				throw new InconsistantVersionException(value.Version, m_Parent.Version);
			}
		}
		/// <summary>
		/// Builds an empty frame of the requested type, appends it and returns it so the caller can
		/// fill it in; it appends through List.Add, so this path does not compare the frame's
		/// version with the parent's.
		/// </summary>
		public ID3v2Frame Add(ID3v2FrameTypes frameType)
		{
			ID3v2Frame newFrame = null;
			switch (frameType)
			{
				// Constructors that take an encoding receive m_AddNewFrameTextEncodingType; year,
				// track number, web address and several other frame types here take no encoding
				// argument.
				case ID3v2FrameTypes.ID3v23Artist:
					newFrame = new ID3v23ArtistFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v22Artist:
					newFrame = new ID3v22ArtistFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23Album:
					newFrame = new ID3v23AlbumFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v22Album:
					newFrame = new ID3v22AlbumFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23Year:
					newFrame = new ID3v23YearFrame();
					break;
				case ID3v2FrameTypes.ID3v22Year:
					newFrame = new ID3v22YearFrame();
					break;
				case ID3v2FrameTypes.ID3v23Genre:
					newFrame = new ID3v23GenreFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v22Genre:
					newFrame = new ID3v22GenreFrame(m_AddNewFrameTextEncodingType);
					break;
				// Every type listed down to the throw has no creation support, so it raises
				// ID3v2CreateFrameActionNotSupportedException and the collection is left
				// unchanged.
				case ID3v2FrameTypes.ID3v23AudioEncryption:
				case ID3v2FrameTypes.ID3v22AudioEncryption:
				case ID3v2FrameTypes.ID3v22Picture:
				case ID3v2FrameTypes.ID3v23Commercial:
				case ID3v2FrameTypes.ID3v23EncryptionMethodRegistration:
				case ID3v2FrameTypes.ID3v23Equalization:
				case ID3v2FrameTypes.ID3v22Equalization:
				case ID3v2FrameTypes.ID3v22GeneralEncapsulatedObject:
				case ID3v2FrameTypes.ID3v22InvolvedPeopleList:
				case ID3v2FrameTypes.ID3v23LinkedInformation:
				case ID3v2FrameTypes.ID3v22LinkedInformation:
				case ID3v2FrameTypes.ID3v22CompactDiscIdentifier:
				case ID3v2FrameTypes.ID3v23MpegLocationLookupTable:
				case ID3v2FrameTypes.ID3v22MpegLocationLookupTable:
				case ID3v2FrameTypes.ID3v22PlayCounter:
				case ID3v2FrameTypes.ID3v22Popularimeter:
				case ID3v2FrameTypes.ID3v23RecommendedBufferSize:
				case ID3v2FrameTypes.ID3v22RecommendedBufferSize:
				case ID3v2FrameTypes.ID3v22RelativeVolumeAdjustment:
				case ID3v2FrameTypes.ID3v22Reverb:
				case ID3v2FrameTypes.ID3v22SynchronizedLyrics:
				case ID3v2FrameTypes.ID3v23SynchronizedTempoCodes:
				case ID3v2FrameTypes.ID3v22SynchronizedTempoCodes:
				case ID3v2FrameTypes.ID3v22BeatsPerMinute:
				case ID3v2FrameTypes.ID3v22CopyrightMessage:
				case ID3v2FrameTypes.ID3v22RecordingDayMonth:
				case ID3v2FrameTypes.ID3v22PlaylistDelayMilliseconds:
				case ID3v2FrameTypes.ID3v22Lyricist:
				case ID3v2FrameTypes.ID3v22FileType:
				case ID3v2FrameTypes.ID3v22DurationHoursMinutes:
				case ID3v2FrameTypes.ID3v22ContentGroupDescription:
				case ID3v2FrameTypes.ID3v22Subtitle:
				case ID3v2FrameTypes.ID3v22InitialKey:
				case ID3v2FrameTypes.ID3v22Languages:
				case ID3v2FrameTypes.ID3v22DurationMilliseconds:
				case ID3v2FrameTypes.ID3v22MediaType:
				case ID3v2FrameTypes.ID3v22OriginalAlbum:
				case ID3v2FrameTypes.ID3v22OriginalFileName:
				case ID3v2FrameTypes.ID3v22OriginalLyricist:
				case ID3v2FrameTypes.ID3v22OriginalArtist:
				case ID3v2FrameTypes.ID3v22OriginalYear:
				case ID3v2FrameTypes.ID3v22Band:
				case ID3v2FrameTypes.ID3v22Conductor:
				case ID3v2FrameTypes.ID3v22InterpretedBy:
				case ID3v2FrameTypes.ID3v22Publisher:
				case ID3v2FrameTypes.ID3v22RecordingDates:
				case ID3v2FrameTypes.ID3v22SizeBytes:
				case ID3v2FrameTypes.ID3v22InternationalStandardRecordingCode:
				case ID3v2FrameTypes.ID3v22EncoderSettings:
				case ID3v2FrameTypes.ID3v22UserDefinedText:
				case ID3v2FrameTypes.ID3v23Ownership:
				case ID3v2FrameTypes.ID3v23PositionSynchronization:
				case ID3v2FrameTypes.ID3v23GroupIdentificationRegistration:
				case ID3v2FrameTypes.ID3v23EventTimingCodes:
				case ID3v2FrameTypes.ID3v22EventTimingCodes:
					throw new ID3v2CreateFrameActionNotSupportedException(frameType);
				case ID3v2FrameTypes.ID3v23Picture:
					newFrame = new ID3v23PictureFrame();
					break;
				case ID3v2FrameTypes.ID3v23Comments:
					newFrame = new ID3v23CommentsFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v22Comments:
					newFrame = new ID3v22CommentsFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23GeneralEncapsulatedObject:
					newFrame = new ID3v23GeneralEncapsulatedObjectFrame();
					break;
				case ID3v2FrameTypes.ID3v23InvolvedPeopleList:
					newFrame = new ID3v23InvolvedPeopleListFrame();
					break;
				case ID3v2FrameTypes.ID3v23CompactDiscIdentifier:
					newFrame = new ID3v23CompactDiscIdentifierFrame();
					break;
				case ID3v2FrameTypes.ID3v23PlayCounter:
					newFrame = new ID3v23PlayCounterFrame();
					break;
				case ID3v2FrameTypes.ID3v23Popularimeter:
					newFrame = new ID3v23PopularimeterFrame();
					break;
				case ID3v2FrameTypes.ID3v23RelativeVolumeAdjustment:
					newFrame = new ID3v23RelativeVolumeAdjustmentFrame();
					break;
				case ID3v2FrameTypes.ID3v23Reverb:
					newFrame = new ID3v23ReverbFrame();
					break;
				case ID3v2FrameTypes.ID3v23SynchronizedLyrics:
					newFrame = new ID3v23SynchronizedLyricsFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23BeatsPerMinute:
					newFrame = new ID3v23BeatsPerMinuteFrame();
					break;
				case ID3v2FrameTypes.ID3v23Composers:
					newFrame = new ID3v23ComposersFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v22Composer:
					newFrame = new ID3v22ComposersFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23CopyrightMessage:
					newFrame = new ID3v23CopyrightMessageFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23RecordingDayMonth:
					newFrame = new ID3v23RecordingDayMonthFrame();
					break;
				case ID3v2FrameTypes.ID3v23PlaylistDelayMilliseconds:
					newFrame = new ID3v23PlaylistDelayMillisecondsFrame();
					break;
				case ID3v2FrameTypes.ID3v23EncodedBy:
					newFrame = new ID3v23EncodedByFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v22EncodedBy:
					newFrame = new ID3v22EncodedByFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23Lyricist:
					newFrame = new ID3v23LyricistFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23FileType:
					newFrame = new ID3v23FileTypeFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23DurationHoursMinutes:
					newFrame = new ID3v23DurationHoursMinutesFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23ContentGroupDescription:
					newFrame = new ID3v23ContentGroupDescriptionFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23Title:
					newFrame = new ID3v23TitleFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v22Title:
					newFrame = new ID3v22TitleFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23Subtitle:
					newFrame = new ID3v23SubtitleFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23InitialKey:
					newFrame = new ID3v23InitialKeyFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23Languages:
					newFrame = new ID3v23LanguagesFrame();
					break;
				case ID3v2FrameTypes.ID3v23DurationMilliseconds:
					newFrame = new ID3v23DurationMillisecondsFrame();
					break;
				case ID3v2FrameTypes.ID3v23MediaType:
					newFrame = new ID3v23MediaTypeFrame();
					break;
				case ID3v2FrameTypes.ID3v23OriginalAlbum:
					newFrame = new ID3v23OriginalAlbumFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23OriginalFileName:
					newFrame = new ID3v23OriginalFileNameFrame();
					break;
				case ID3v2FrameTypes.ID3v23OriginalLyricist:
					newFrame = new ID3v23OriginalLyricistFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23OriginalArtist:
					newFrame = new ID3v23OriginalArtistFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23OriginalYear:
					newFrame = new ID3v23OriginalYearFrame();
					break;
				case ID3v2FrameTypes.ID3v23Band:
					newFrame = new ID3v23BandFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23Conductor:
					newFrame = new ID3v23ConductorFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23InterpretedBy:
					newFrame = new ID3v23InterpretedByFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23PartOfSet:
					newFrame = new ID3v23PartOfSetFrame();
					break;
				case ID3v2FrameTypes.ID3v22PartOfSet:
					newFrame = new ID3v22PartOfSetFrame();
					break;
				case ID3v2FrameTypes.ID3v23Publisher:
					newFrame = new ID3v23PublisherFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23TrackNum:
					newFrame = new ID3v23TrackNumFrame();
					break;
				case ID3v2FrameTypes.ID3v22TrackNum:
					newFrame = new ID3v22TrackNumFrame();
					break;
				case ID3v2FrameTypes.ID3v23RecordingDates:
					newFrame = new ID3v23RecordingDatesFrame();
					break;
				case ID3v2FrameTypes.ID3v23SizeBytes:
					newFrame = new ID3v23SizeBytesFrame();
					break;
				case ID3v2FrameTypes.ID3v23InternationalStandardRecordingCode:
					newFrame = new ID3v23InternationalStandardRecordingCodeFrame();
					break;
				case ID3v2FrameTypes.ID3v23EncoderSettings:
					newFrame = new ID3v23EncoderSettingsFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23UserDefinedText:
					newFrame = new ID3v23UserDefinedTextFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23UserDefinedUrl:
					newFrame = new ID3v23UserDefinedWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v22UserDefinedUrl:
					newFrame = new ID3v22UserDefinedWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v23UniqueFileId:
					newFrame = new ID3v23UniqueFileIDFrame();
					break;
				case ID3v2FrameTypes.ID3v23UnsynchedLyrics:
					newFrame = new ID3v23UnsynchedLyricsFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23CommercialInformationWebAddress:
					newFrame = new ID3v23CommercialInformationWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v22CommercialInformationWebAddress:
					newFrame = new ID3v22CommercialInformationWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v23CopyrightInformationWebAddress:
					newFrame = new ID3v23CopyrightInformationWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v22CopyrightInformationWebAddress:
					newFrame = new ID3v22CopyrightInformationWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v23OfficialAudioFileWebAddress:
					newFrame = new ID3v23OfficialAudioFileWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v22OfficialAudioFileWebAddress:
					newFrame = new ID3v22OfficialAudioFileWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v23OfficialArtistWebAddress:
					newFrame = new ID3v23OfficialArtistWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v22OfficialArtistWebAddress:
					newFrame = new ID3v22OfficialArtistWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v23OfficialAudioSourceWebAddress:
					newFrame = new ID3v23OfficialAudioSourceWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v22OfficialAudioSourceWebAddress:
					newFrame = new ID3v22OfficialAudioSourceWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v23PublisherWebAddress:
					newFrame = new ID3v23PublisherWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v22PublisherWebAddress:
					newFrame = new ID3v22PublisherWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v23OfficialInternetRadioStationWebAddress:
					newFrame = new ID3v23OfficialInternetRadioStationWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v23TermsOfUse:
					newFrame = new ID3v23TermsOfUseFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23PaymentWebAddress:
					newFrame = new ID3v23PaymentWebAddressFrame();
					break;
				case ID3v2FrameTypes.ID3v23InternetRadioStationName:
					newFrame = new ID3v23InternetRadioStationNameFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23InternetRadioStationOwner:
					newFrame = new ID3v23InternetRadioStationOwnerFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23FileOwner:
					newFrame = new ID3v23FileOwnerFrame(m_AddNewFrameTextEncodingType);
					break;
				case ID3v2FrameTypes.ID3v23Private:
					newFrame = new ID3v23PrivateFrame();
					break;
				// Any value not matched by a case throws InvalidEnumerationException, again
				// without adding anything.
				default:
					throw new InvalidEnumerationException(frameType);
			}
			// Every case either assigns newFrame or throws, so the value appended here is never
			// null.
			this.List.Add(newFrame);
			return newFrame;
		}
		/// <summary>
		/// Goes through CollectionBase's List, which raises ArgumentException when the frame is not
		/// present.
		/// </summary>
		public void Remove(ID3v2Frame value)
		{
			this.List.Remove(value);
		}
		/// <summary>
		/// Enumerates the argument rather than this list, so removal is safe while iterating, but
		/// each frame must exist here or the single Remove throws; passing this same collection
		/// would change the list being enumerated.
		/// </summary>
		public void Remove(ID3FrameCollection frameCollection)
		{
			foreach (ID3v2Frame frame in frameCollection)
			{
				this.Remove(frame);
			}
		}
		/// <summary>
		/// Matches are first copied into a temporary collection because removing from this.List
		/// inside its own foreach would invalidate the enumerator; each matching frame must share
		/// the parent's version, since the temporary Add checks it.
		/// </summary>
		public void Remove(ID3v2FrameTypes frameType)
		{
			ID3FrameCollection frames = new ID3FrameCollection(m_Parent);
			foreach (ID3v2Frame frame in this.List)
			{
				if (frame.FrameType == frameType)
				{
					frames.Add(frame);
				}
			}
			this.Remove(frames);
		}
		/// <summary>
		/// Same two-pass removal as the overload above, but it matches on CommonFrameType instead
		/// of the exact FrameType.
		/// </summary>
		public void Remove(CommonID3v2FrameTypes frameType)
		{
			ID3FrameCollection frames = new ID3FrameCollection(m_Parent);
			foreach (ID3v2Frame frame in this.List)
			{
				if (frame.CommonFrameType == frameType)
				{
					frames.Add(frame);
				}
			}
			this.Remove(frames);
		}
		/// <summary>
		/// Only ID3v22 and ID3v23 are routed; any other version throws InvalidEnumerationException,
		/// so the 23_24 helper is reached only for ID3v23.
		/// </summary>
		public void SetComments(string description, string newComments)
		{
			switch (Parent.Version)
			{
				case ID3v2Versions.ID3v22:
					SetComments22(description, newComments);
					break;
				case ID3v2Versions.ID3v23:
					SetComments23_24(description, newComments);
					break;
				default:
					throw new InvalidEnumerationException(Parent.Version);
			}
		}
		/// <summary>
		/// Updates the first v2.2 comments frame whose Description matches exactly, using a
		/// case-sensitive binary StrComp, which treats null and empty strings as equal. A matching
		/// frame receives newComments even when it is empty, and the frame stays in the list. With
		/// no match, a new frame is added only for non-empty comments, so calling ("x", "") for an
		/// unknown description changes nothing.
		/// </summary>
		private void SetComments22(string description, string newComments)
		{
			foreach (ID3v2Frame frame in this.List)
			{
				if (frame.FrameType == ID3v2FrameTypes.ID3v22Comments)
				{
					ID3v22CommentsFrame commentsFrame = (ID3v22CommentsFrame)frame;
					if (Strings.StrComp(commentsFrame.Description, description, Microsoft.VisualBasic.CompareMethod.Binary) == 0)
					{
						commentsFrame.Comments = newComments;
						return;
					}
				}
			}
			if (Strings.StrComp(newComments, string.Empty, Microsoft.VisualBasic.CompareMethod.Binary) != 0)
			{
				// The new frame is built from (comments, description) and does not use
				// AddNewFrameTextEncodingType.
				ID3v22CommentsFrame newFrame = new ID3v22CommentsFrame(
					newComments, description);
				this.List.Add(newFrame);
			}
		}
		/// <summary>
		/// Same update-or-add rule as SetComments22, applied to ID3v23Comments frames.
		/// </summary>
		private void SetComments23_24(string description, string newComments)
		{
			foreach (ID3v2Frame frame in this.List)
			{
				if (frame.FrameType == ID3v2FrameTypes.ID3v23Comments)
				{
					ID3v23CommentsFrame commentsFrame = (ID3v23CommentsFrame)frame;
					if (Strings.StrComp(commentsFrame.Description, description, Microsoft.VisualBasic.CompareMethod.Binary) == 0)
					{
						commentsFrame.Comments = newComments;
						return;
					}
				}
			}
			if (Strings.StrComp(newComments, string.Empty, Microsoft.VisualBasic.CompareMethod.Binary) != 0)
			{
				ID3v23CommentsFrame newFrame = new ID3v23CommentsFrame(
					newComments, description);
				this.List.Add(newFrame);
			}
		}
		/// <summary>
		/// Searches both v2.2 and v2.3 comments frames and returns the first whose Description
		/// matches exactly, using the same StrComp rule. An absent frame and an empty comment both
		/// yield string.Empty.
		/// </summary>
		public string GetComments(
			string description)
		{
			foreach (ID3v2Frame frame in this.List)
			{
				if ((frame.FrameType == ID3v2FrameTypes.ID3v23Comments) ||
					(frame.FrameType == ID3v2FrameTypes.ID3v22Comments))
				{
					ID3v2CommentsFrame commFrame = (ID3v2CommentsFrame)frame;
					if (Strings.StrComp(commFrame.Description, description, Microsoft.VisualBasic.CompareMethod.Binary) == 0)
					{
						return commFrame.Comments;
					}
				}
			}
			return string.Empty;
		}
		/// <summary>
		/// The enum value is cast numerically to ID3v2FrameTypes, so matching relies on the two
		/// enums sharing underlying values. The result is a new collection, so adding to it or
		/// removing from it leaves this one's membership untouched.
		/// </summary>
		public ID3FrameCollection GetFrames(
			MultipleInstanceID3v2FrameTypes frameType)
		{
			ID3FrameCollection frames = new ID3FrameCollection(m_Parent);
			foreach (ID3v2Frame frame in this.List)
			{
				if (frame.FrameType == (ID3v2FrameTypes)frameType)
				{
					frames.Add(frame);
				}
			}
			return frames;
		}
		/// <summary>
		/// Matches on CommonFrameType after a numeric cast of the argument, and builds its result
		/// the same way as the overload above.
		/// </summary>
		public ID3FrameCollection GetFrames(
			CommonMultipleInstanceID3v2FrameTypes frameType)
		{
			ID3FrameCollection frames = new ID3FrameCollection(m_Parent);
			foreach (ID3v2Frame frame in this.List)
			{
				if (frame.CommonFrameType == (CommonID3v2FrameTypes)frameType)
				{
					frames.Add(frame);
				}
			}
			return frames;
		}
		/// <summary>
		/// Exact-type version of GetFrames; every match must pass the temporary collection's
		/// version check.
		/// </summary>
		public ID3FrameCollection GetFrames(
			ID3v2FrameTypes frameType)
		{
			ID3FrameCollection frames = new ID3FrameCollection(m_Parent);
			foreach (ID3v2Frame frame in this.List)
			{
				if (frame.FrameType == frameType)
				{
					frames.Add(frame);
				}
			}
			return frames;
		}
		/// <summary>
		/// Returns the first frame of the type. If none exists and addNewFrame is true, it creates
		/// and appends one through Add(ID3v2FrameTypes), which may throw for unsupported types;
		/// otherwise it returns null.
		/// </summary>
		public ID3v2Frame GetFrame(
			SingleInstanceID3v2FrameTypes frameType,
			bool addNewFrame)
		{
			foreach (ID3v2Frame frame in this.List)
			{
				if (frame.FrameType == (ID3v2FrameTypes)frameType)
				{
					return frame;
				}
			}
			if (addNewFrame)
			{
				ID3v2FrameTypes newFrameType = (ID3v2FrameTypes)frameType;
				return this.Add(newFrameType);
			}
			return null;
		}
		/// <summary>
		/// Lookup only; it never creates a frame.
		/// </summary>
		public ID3v2Frame GetFrame(
			SingleInstanceID3v2FrameTypes frameType)
		{
			return this.GetFrame(frameType, false);
		}
		/// <summary>
		/// Returns the first frame whose CommonFrameType matches, or null; there is no option to
		/// create one.
		/// </summary>
		public ID3v2Frame GetFrame(CommonSingleInstanceID3v2FrameTypes frameType)
		{
			foreach (ID3v2Frame frame in this.List)
			{
				if (frame.CommonFrameType == (CommonID3v2FrameTypes) frameType)
				{
					return frame;
				}
			}
			return null;
		}
		/// <summary>
		/// Removal runs before the appends, so the incoming frames are not swept away by it.
		/// Incoming frames go in through List.Add without a version or type check, so a frame of
		/// another type in frameCollection is appended too.
		/// </summary>
		public void ReplaceFrames(ID3FrameCollection frameCollection,
			ID3v2FrameTypes frameType)
		{
			this.Remove(frameType);
			foreach (ID3v2Frame frame in frameCollection)
			{
				this.List.Add(frame);
			}
		}
		/// <summary>
		/// Same remove-then-append order as the overload above, keyed on the common frame type.
		/// </summary>
		public void ReplaceFrames(ID3FrameCollection frameCollection,
			CommonID3v2FrameTypes frameType)
		{
			this.Remove(frameType);
			foreach (ID3v2Frame frame in frameCollection)
			{
				this.List.Add(frame);
			}
		}
		/// <summary>
		/// Read-only typed access; an out-of-range index throws from the underlying list.
		/// </summary>
		public ID3v2Frame this[int index]
		{
			get { return (ID3v2Frame) this.List[index]; }
		}
		/// <summary>
		/// Read by the Add(ID3v2FrameTypes) factory only; use SetTextEncoding to change frames
		/// already present.
		/// </summary>
		public TextEncodingTypes AddNewFrameTextEncodingType
		{
			get { return m_AddNewFrameTextEncodingType; }
			set { m_AddNewFrameTextEncodingType = value; }
		}
		/// <summary>
		/// Sets the encoding on each existing frame that derives from ID3v2TextEncodingFrame and
		/// skips the rest. It does not touch AddNewFrameTextEncodingType, so frames created later
		/// still use that property.
		/// </summary>
		public void SetTextEncoding(TextEncodingTypes textEncodingType)
		{
			foreach (ID3v2Frame frame in this)
			{
				if (frame is ID3v2TextEncodingFrame)
				{
					((ID3v2TextEncodingFrame) frame).TextEncodingType =
						textEncodingType;
				}
			}
		}
	}
}
