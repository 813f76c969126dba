/*
 * Enumerations for text complexity, editor kinds and HTML compatibility; Unset is -1, and editor
 * values jump from Word (1) to LEd (4).
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Drawing;


namespace ZenlaNia.WordProcessing;

public enum ComplexityLevel
	{
	Unset = -1, PureText, SimpleFormatting, ComplexFormatting
	}

public enum AddressableTextEditorType
	{
	None, Word, LEd = 4, LyX, Texmaker, TeXnicCenter, TeXstudio, TeXworks, WinEdt, WinShell
	}

public enum HtmlCompatibility
	{
	GarvetroWebSimplified, RtfMimikry
	}
