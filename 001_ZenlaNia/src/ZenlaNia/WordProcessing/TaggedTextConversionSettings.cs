/*
 * Holds three switches for tagged text conversion. Font families are tagged and CSS style tags are
 * used by default; font sizes are tagged only when enabled.
 */
namespace ZenlaNia.WordProcessing;

public class TaggedTextConversionSettings
{
	#region Fields

	private bool _tagFontFamily = true;
	private bool _tagFontSize;
	private bool _useCssStyleTags = true;

	#endregion

	#region Properties

	public bool TagFontFamily
	{
		get => _tagFontFamily;
		set => _tagFontFamily = value;
	}

	public bool TagFontSize
	{
		get => _tagFontSize;
		set => _tagFontSize = value;
	}

	public bool UseCssStyleTags
	{
		get => _useCssStyleTags;
		set => _useCssStyleTags = value;
	}

	#endregion
}
