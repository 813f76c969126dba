using ZenlaNia.Garvetro;
using System;
using System.Collections.Generic;
using System.Linq;
namespace ZenlaNia.Garvetro.WordAddIn
{
  internal partial class WordStyles
  {
    #region Fields

    /// <summary>
    /// Static, so it is shared by every WordStyles instance.
    /// </summary>
    static string _buggyStyleName;

    Dictionary<string, WordStyle> _all;

    List<WordStyle> _categoryStyles;
    WordStyle _defaultCommentFormatStyle;
    WordStyle _defaultDirectQuotationFormatStyle;
    WordStyle _defaultIndirectQuotationFormatStyle;
    WordStyle _defaultKeywordFormatStyle;
    WordStyle _defaultCategoryFormatStyle;
    WordStyle _defaultSubheadingFormatStyle;
    List<WordStyle> _keywordStyles;
    List<WordStyle> _quotationStyles;
    List<WordStyle> _subheadingStyles;
    WordStyle _defaultSummaryFormatStyle;

    #endregion Fields

    #region Properties

    /// <summary>
    /// Built lazily: the first access calls Initialize, and it is rebuilt only through Reload.
    /// </summary>
    internal Dictionary<string, WordStyle> All
    {
      get
      {
        if (_all == null)
        {
          Initialize();
        }

        return _all;
      }
    }

    internal WordStyle DefaultCommentFormatStyle
    {
      // Each default getter runs Initialize while its field is null, so a default left unset
      // re-runs Initialize on every read.
      get { if (_defaultCommentFormatStyle == null) this.Initialize(); return _defaultCommentFormatStyle; }
      private set { _defaultCommentFormatStyle = value; }
    }

    /// <summary>
    /// Gets the default style for a quote (i.e. text taken from another source).
    /// </summary>
    /// <value>
    /// The default direct quotation format style.
    /// </value>
    internal WordStyle DefaultDirectQuotationFormatStyle
    {
      get { if (_defaultDirectQuotationFormatStyle == null) this.Initialize(); return _defaultDirectQuotationFormatStyle; }
      private set { _defaultDirectQuotationFormatStyle = value; }
    }

    /// <summary>
    /// Gets the default style for a paraphrase (i.e. text not taken literally from another source).
    /// </summary>
    /// <value>
    /// The default indirect quotation format style.
    /// </value>
    internal WordStyle DefaultIndirectQuotationFormatStyle
    {
      get { if (_defaultIndirectQuotationFormatStyle == null) this.Initialize(); return _defaultIndirectQuotationFormatStyle; }
      private set { _defaultIndirectQuotationFormatStyle = value; }
    }

    internal WordStyle DefaultKeywordFormatStyle
    {
      get { if (_defaultKeywordFormatStyle == null) this.Initialize(); return _defaultKeywordFormatStyle; }
      private set { _defaultKeywordFormatStyle = value; }
    }

    internal WordStyle DefaultCategoryFormatStyle
    {
      get { if (_defaultCategoryFormatStyle == null) this.Initialize(); return _defaultCategoryFormatStyle; }
      private set { _defaultCategoryFormatStyle = value; }
    }

    internal WordStyle DefaultSubheadingFormatStyle
    {
      get { if (_defaultSubheadingFormatStyle == null) this.Initialize(); return _defaultSubheadingFormatStyle; }
      set { _defaultSubheadingFormatStyle = value; }
    }

    /// <summary>
    /// The paragraph styles of the document, for category headings, and the default category
    /// style last.
    /// </summary>
    internal List<WordStyle> CategoryStyles
    {
      get
      {
        if (_categoryStyles == null)
        {
          _categoryStyles = new List<WordStyle>();
          foreach (var s in this.All)
          {
            if (s.Value.StyleType == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeParagraph)
              _categoryStyles.Add(s.Value);
          }
          _categoryStyles.Add(this.DefaultCategoryFormatStyle);
        }
        return _categoryStyles;
      }
    }

    /// <summary>
    /// Character styles plus the default keyword style, which is appended last even if it is
    /// already in the list or is null.
    /// </summary>
    internal List<WordStyle> KeywordStyles
    {
      get
      {
        if (_keywordStyles == null)
        {
          _keywordStyles = new List<WordStyle>();
          foreach (var s in this.All)
          {
            if (s.Value.StyleType == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeCharacter)
              _keywordStyles.Add(s.Value);
          }
          _keywordStyles.Add(this.DefaultKeywordFormatStyle);
        }
        return _keywordStyles;
      }
    }

    /// <summary>
    /// Filled only once; Reload sets the field to null so the next read picks up the current
    /// document styles.
    /// </summary>
    internal List<WordStyle> QuotationStyles
    {
      get
      {
        if (_quotationStyles == null)
        {
          _quotationStyles = new List<WordStyle>();
          foreach (var s in this.All)
          {
            if (s.Value.StyleType == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeCharacter)
              _quotationStyles.Add(s.Value);
          }
        }
        return _quotationStyles;
      }
    }

    /// <summary>
    /// Uses the same character-style filter as QuotationStyles, but each property keeps a separate
    /// cached list.
    /// </summary>
    internal List<WordStyle> SubheadingStyles
    {
      get
      {
        if (_subheadingStyles == null)
        {
          _subheadingStyles = new List<WordStyle>();
          foreach (var s in this.All)
          {
            if (s.Value.StyleType == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeCharacter)
              _subheadingStyles.Add(s.Value);
          }
        }
        return _subheadingStyles;
      }
    }

    internal WordStyle DefaultSummaryFormatStyle
    {
      get { if (_defaultSummaryFormatStyle == null) this.Initialize(); return _defaultSummaryFormatStyle; }
      set { _defaultSummaryFormatStyle = value; }
    }

    #endregion Properties

    #region Methods

    /// <summary>
    /// Gets the <see cref="WordStyle"/> by name. If there is no <see cref="WordStyle"/> with that name, <see langword="null"/> is returned.
    /// </summary>
    internal WordStyle GetWordStyle(string nameLocal)
    {
      // Null and empty names return null before the dictionary is touched, which would throw on a
      // null key.
      if (string.IsNullOrEmpty(nameLocal))
        return null;

      // The lookup triggers lazy initialization, so this call can run Initialize.
      if (!this.All.ContainsKey(nameLocal))
        return null;

      return this.All[nameLocal];
    }

    /// <summary>
    /// Reads the styles of the active document; headings are the defaults for categories and
    /// keywords, and for the boxes that list character styles Word's built-in ones: Strong for
    /// subheadings, Default Paragraph Font for quotations, comments and summaries. A style Word
    /// cannot read is skipped, and the first such name is kept.
    /// </summary>
    internal void Initialize()
    {
      var styles = ((Microsoft.Office.Interop.Word._Document)WordEngine.ActiveDocumentWrapper.Document).Styles;
      var all = new Dictionary<string, WordStyle>();
      foreach (Microsoft.Office.Interop.Word.Style style in styles)
      {
        try
        {
          all[style.NameLocal] = new WordStyle(style);
        }
        catch (Exception ex)
        {
          if (_buggyStyleName == null)
          {
            _buggyStyleName = style.NameLocal;
            ZenlaNia.ApplicationInsights.Telemetry.TrackTrace(ex.Message, ZenlaNia.ApplicationInsights.SeverityLevel.Warning, ("Style", _buggyStyleName));
          }
        }
      }
      _all = all;
      _stylesCount = styles.Count;

      // The document's own style where it has one, so the option boxes, which list those, hold
      // the default.
      WordStyle BuiltinStyle(Microsoft.Office.Interop.Word.WdBuiltinStyle id)
      {
        var style = GetWordStyle(styles[id].NameLocal) ?? new WordStyle(styles[id]);
        style.WdBuiltinStyle = id;
        return style;
      }

      _defaultCategoryFormatStyle = BuiltinStyle(Microsoft.Office.Interop.Word.WdBuiltinStyle.wdStyleHeading1);
      _defaultKeywordFormatStyle = BuiltinStyle(Microsoft.Office.Interop.Word.WdBuiltinStyle.wdStyleHeading2);
      _defaultSubheadingFormatStyle = BuiltinStyle(Microsoft.Office.Interop.Word.WdBuiltinStyle.wdStyleStrong);
      _defaultCommentFormatStyle = BuiltinStyle(Microsoft.Office.Interop.Word.WdBuiltinStyle.wdStyleDefaultParagraphFont);
      _defaultDirectQuotationFormatStyle = BuiltinStyle(Microsoft.Office.Interop.Word.WdBuiltinStyle.wdStyleDefaultParagraphFont);
      _defaultIndirectQuotationFormatStyle = BuiltinStyle(Microsoft.Office.Interop.Word.WdBuiltinStyle.wdStyleDefaultParagraphFont);
      _defaultSummaryFormatStyle = BuiltinStyle(Microsoft.Office.Interop.Word.WdBuiltinStyle.wdStyleDefaultParagraphFont);
    }

    internal void Reload(bool forceReload = false)
    {
      // The style count is the only change check, so a rename that keeps the count skips the
      // reload unless forceReload is true.
      if (forceReload == false && _stylesCount == ((Microsoft.Office.Interop.Word._Document)WordEngine.ActiveDocumentWrapper.Document).Styles.Count)
      {
        // No Reload is needed. Return
        return;
      }

      // Clear local collections to get updated Styles from ActiveDocument
      if (_quotationStyles != null)
      {
        // Nulling the caches makes each list property rebuild from the new dictionary on its next
        // read.
        _quotationStyles.Clear();
        _quotationStyles = null;
      }
      if (_subheadingStyles != null)
      {
        _subheadingStyles.Clear();
        _subheadingStyles = null;
      }
      if (_keywordStyles != null)
      {
        _keywordStyles.Clear();
        _keywordStyles = null;
      }
      if (_categoryStyles != null)
      {
        _categoryStyles.Clear();
        _categoryStyles = null;
      }

      // The list caches are already cleared at this point, so they are rebuilt from the new
      // dictionary.
      this.Initialize();
    }

    #endregion Methods

    #region Fields

    int _stylesCount = 0;

    #endregion Fields
  }
}
