// Stand-in for Microsoft.Office.Interop.Word (the Word host program, which cannot be had here):
// the Word enumerations that the parts name. Only the members they use; numbers chosen here
// except where the callers rely on them (story type 1 = main text, key codes, -1 = true).
using System;

namespace Microsoft.Office.Interop.Word
{
	/// <summary>
	/// Only the story types in use are listed; Word's enumeration also has endnote, header and
	/// other footer stories, and the numbers kept here match Word's.
	/// </summary>
	public enum WdStoryType { wdMainTextStory = 1, wdFootnotesStory = 2, wdCommentsStory = 4, wdPrimaryFooterStory = 9, wdTextFrameStory = 5 }
	public enum WdViewType { wdNormalView = 1, wdOutlineView = 2, wdPrintView = 3, wdReadingView = 7 }
	[Flags] public enum WdKey { wdKeyF8 = 119, wdKeyF9 = 120, wdKeyF10 = 121, wdKeyShift = 256 }
	public enum WdFieldShading { wdFieldShadingNever = 0, wdFieldShadingAlways = 1, wdFieldShadingWhenSelected = 2 }
	public enum WdLanguageID { wdArabic = 1025, wdHebrew = 1037 }
	/// <summary>
	/// This is a subset of Word's save formats, with the same numbers as Word's.
	/// </summary>
	public enum WdSaveFormat { wdFormatDocument = 0, wdFormatRTF = 6, wdFormatXMLDocument = 12, wdFormatDocumentDefault = 16 }
	public enum WdSeekView { wdSeekMainDocument = 0, wdSeekFootnotes = 7 }
	public enum WdSelectionType { wdNoSelection = 0, wdSelectionIP = 1, wdSelectionNormal = 2, wdSelectionColumn = 5, wdSelectionRow = 6 }
	public enum WdCollapseDirection { wdCollapseEnd = 0, wdCollapseStart = 1 }
	public enum WdContentControlType { wdContentControlRichText = 0 }
	/// <summary>The add-in's own WdContentControlAppearance keeps these numbers.</summary>
	public enum WdContentControlAppearance { wdContentControlBoundingBox = 0, wdContentControlTags = 1, wdContentControlHidden = 2 }
	public enum WdGoToDirection { wdGoToFirst = 1 }
	public enum WdGoToItem { wdGoToPage = 1 }
	public enum WdInformation { wdInFootnote = 1 }
	public enum WdOutlineLevel { wdOutlineLevel1 = 1, wdOutlineLevelBodyText = 10 }
	public enum WdStatistic { wdStatisticWords = 0, wdStatisticCharacters = 3, wdStatisticCharactersWithSpaces = 5 }
	public enum WdStyleType { wdStyleTypeParagraph = 1, wdStyleTypeCharacter = 2 }
	public enum WdUnits { wdCharacter = 1, wdWord = 2, wdSentence = 3, wdParagraph = 4, wdStory = 6 }
	public enum WdWindowState { wdWindowStateNormal = 0, wdWindowStateMaximize = 1 }
	public enum WdReadingOrder { wdReadingOrderRtl = 0, wdReadingOrderLtr = 1 }
	/// <summary>Built-in style identifiers; the parts enumerate them and compare "wdStyle" names.</summary>
	public enum WdBuiltinStyle { wdStyleNormal = -1, wdStyleHeading1 = -2, wdStyleHeading2 = -3, wdStyleHeading3 = -4, wdStyleFootnoteText = -30, wdStyleDefaultParagraphFont = -66, wdStyleHyperlink = -86, wdStyleStrong = -88 }
	public enum WdColorIndex { wdAuto = 0, wdBlack = 1, wdBlue = 2, wdTurquoise = 3, wdBrightGreen = 4, wdPink = 5, wdRed = 6, wdYellow = 7, wdWhite = 8, wdDarkBlue = 9, wdTeal = 10, wdGreen = 11, wdViolet = 12, wdDarkRed = 13 }
	public enum WdUnderline { wdUnderlineNone = 0, wdUnderlineSingle = 1, wdUnderlineWords = 2, wdUnderlineDouble = 3, wdUnderlineDotted = 4, wdUnderlineThick = 6, wdUnderlineDash = 7, wdUnderlineDotDash = 9, wdUnderlineDotDotDash = 10, wdUnderlineWavy = 11 }
	public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2, wdAlignParagraphJustify = 3 }
	public enum WdLineSpacing { wdLineSpaceSingle = 0, wdLineSpace1pt5 = 1, wdLineSpaceDouble = 2, wdLineSpaceAtLeast = 3, wdLineSpaceExactly = 4, wdLineSpaceMultiple = 5 }
	public enum WdOrientation { wdOrientPortrait = 0, wdOrientLandscape = 1 }
	public enum WdPaperSize
	{
		wdPaper10x14 = 0, wdPaper11x17 = 1, wdPaperLetter = 2, wdPaperLetterSmall = 3, wdPaperLegal = 4, wdPaperExecutive = 5,
		wdPaperA3 = 6, wdPaperA4 = 7, wdPaperA4Small = 8, wdPaperA5 = 9, wdPaperB4 = 10, wdPaperB5 = 11, wdPaperCSheet = 12,
		wdPaperDSheet = 13, wdPaperESheet = 14, wdPaperFanfoldLegalGerman = 15, wdPaperFanfoldStdGerman = 16, wdPaperFanfoldUS = 17,
		wdPaperFolio = 18, wdPaperLedger = 19, wdPaperNote = 20, wdPaperQuarto = 21, wdPaperStatement = 22, wdPaperTabloid = 23,
		wdPaperEnvelopeDL = 27, wdPaperCustom = 41
	}
}
