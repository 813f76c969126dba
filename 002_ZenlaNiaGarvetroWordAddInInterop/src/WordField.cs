using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{

/// <summary>
/// Represents a Word Field in Collection for Automation Interop
/// </summary>
[Guid("CA0C37B3-6265-4B32-9233-527F980DD399")]
[ProgId("ZenlaNia.Garvetro.WordAddIn.Interop.WordField")]
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
public class WordField
{
  /// <summary>
  /// Public, so writing it directly bypasses the trimming and the IsBibliography update done by the
  /// Code setter.
  /// </summary>
  public string _code;

  /// <summary>
  /// Gets or sets the field code.
  /// </summary>
  public string Code
    {
    get
      {
      return _code;
      }
    set
      {
      // A null or empty value is ignored, so the previous code stays in place rather than being
      // cleared.
      if (string.IsNullOrEmpty(value))
        return;

      // Only the trimmed form is stored, so the getter never returns leading or trailing
      // whitespace.
      _code = value.Trim();

      if (string.IsNullOrEmpty(_code))
        return;

      // Tested on the trimmed code and only when a non-blank value is set; a null, empty or
      // all-whitespace value leaves both the code and this flag as they were.
      IsBibliography = _code.StartsWith("ADDIN GARVETRO.BIBLIOGRAPHY");

      if (IsBibliography)
        return;

      // Codes shorter than 61 characters return here; on this branch longer codes also fall
      // through to the end, so the length test does not change the outcome.
      if (_code.Length < 61)
        return;
      }
    }
  /// <summary>
  /// Gets or sets the index of the range end.
  /// </summary>
  public int RangeEnd { get; set; }
  /// <summary>
  /// Gets or sets the field.
  /// </summary>
  public Field _field;
  public Field Field
    {
    get
      {
      return _field;
      }
    set
      {
      _field = value;
      }
    }

  // Field footnote index if in footnote
  /// <summary>
  /// Gets or sets the index of the footnote.
  /// </summary>
  public int FootnoteIndex { get; set; }
  /// <summary>
  /// Gets or sets the footnote reference.
  /// </summary>
  public string FootnoteReference { get; set; }
  /// <summary>
  /// Gets or sets the index for sorting.
  /// </summary>
  public double IndexForSorting { get; set; }
  /// <summary>
  /// Gets a value indicating whether this instance is bibliography.
  /// </summary>
  public bool IsBibliography { get; private set; }
  /// <summary>
  /// Gets or sets a value indicating whether [needs character casing for footnote citation_ always].
  /// </summary>
  public bool NeedsCharacterCasingForFootnoteCitation_Always { get; set; }
  /// <summary>
  /// Gets or sets a value indicating whether [needs character casing for footnote citation_ start only].
  /// </summary>
  public bool NeedsCharacterCasingForFootnoteCitation_StartOnly { get; set; }
  /// <summary>
  /// Gets or sets a value indicating whether [needs character casing for in text citation].
  /// </summary>
  public bool NeedsCharacterCasingForInTextCitation { get; set; }
  /// <summary>
  /// Gets the result.
  /// </summary>
  public Range Result
    {
    get
    {
      // Reads through the Field property, so this throws a NullReferenceException while no field
      // is set.
      return Field.Result;
      }
    }
  /// <summary>
  /// Gets or sets the index of the page number.
  /// </summary>
  public int PageNumber { get; set; }
  /// <summary>
  /// Gets or sets the index of the paragraph range start.
  /// </summary>
  public int ParagraphRangeStart { get; set; } = -1;
  /// <summary>
  /// Gets or sets the text style.
  /// </summary>
  public string StyleName { get; set; }
  /// <summary>
  /// Gets or sets the type of the story.
  /// </summary>
  public WdStoryType StoryType { get; set; }
  /// <summary>
  /// Gets or sets the tag.
  /// </summary>
  public string Tag { get; set; }
  /// <summary>
  /// Gets or sets the range text.
  /// </summary>
  public string Text { get; set; }
  /// <summary>
  /// Gets or sets the range text (see Text)
  /// </summary>
  public string Text2 { get; set; }

  // Methods
  /// <summary>
  /// Called when [register] [the specified type].
  /// </summary>
  /// <param name="type">The type.</param>
  [ComRegisterFunction]
  public static void OnRegister(Type type)
    {
    // Runs when the assembly is registered for COM.
    ComRegisterHelpers.RegisterTypeMscoreeFix(type);
    }
  /// <summary>
  /// Creates a new <see cref="WordField"/> instance using the designated comObject.
  /// </summary>
  /// <param name="comObject"></param>
  public static WordField FromComObject(dynamic comObject)
    {
    // Each property is read late-bound, so a member the source object lacks throws at run time;
    // the dynamic result also makes this method's return dynamic at call sites.
    return new WordField
    {
      Code = comObject.Code,
      Field = comObject.Field,
      FootnoteIndex = comObject.FootnoteIndex,
      FootnoteReference = comObject.FootnoteReference,
      IndexForSorting = comObject.IndexForSorting,
      IsBibliography = comObject.IsBibliography,
      NeedsCharacterCasingForFootnoteCitation_Always = comObject.NeedsCharacterCasingForFootnoteCitation_Always,
      NeedsCharacterCasingForFootnoteCitation_StartOnly = comObject.NeedsCharacterCasingForFootnoteCitation_StartOnly,
      NeedsCharacterCasingForInTextCitation = comObject.NeedsCharacterCasingForInTextCitation,
      RangeEnd = comObject.RangeEnd,
      PageNumber = comObject.PageNumber,
      ParagraphRangeStart = comObject.ParagraphRangeStart,
      StyleName = comObject.StyleName,
      StoryType = (WdStoryType)comObject.StoryType,
      Tag = comObject.Tag,
      Text = comObject.Text?.ToString(),
      Text2 = comObject.Text2?.ToString(),
    };
    }
  }
}
