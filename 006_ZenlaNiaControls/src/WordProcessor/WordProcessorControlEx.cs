/*
 * Wraps a word-processor editor in a user control that adds a search bar and a read-only warning
 * banner, and exposes the editor through the ITextEditor contract. Most editing members forward to
 * the inner editor, while the ITextEditor layout members such as position, size and visibility
 * answer for the wrapper itself. Search keeps its position in four fields shared across calls, so
 * repeated calls with the same text step from hit to hit, and changing the text or calling
 * ResetSearch starts over. Content is loaded through SetText or SetRtf, which clear search state
 * first and lift read-only mode only for editable permission.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenlaNia.Garvetro;
using ZenlaNia.Controls;
using ZenlaNia.Resources;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.FormattedLinkLabel;
using ZenlaNia.WordProcessing;
using ZenlaNia.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
  public partial class WordProcessorControlEx : UserControl, ITextEditor, ISupportInitialize
  {
    /// <summary>
    /// Last text searched for. Passing a different value to Search resets the offsets below, and
    /// ResetSearch sets it to null so the next search starts fresh.
    /// </summary>
    string                _currentSearchText;
    /// <summary>
    /// True until one Search call has finished; while true, a forward search begins at
    /// _searchStartPos instead of stepping past the previous hit.
    /// </summary>
    bool                  _firstSearch;
    /// <summary>
    /// Start offset given to the editor's search and the offset it writes back by ref; Search
    /// treats the written-back value as where the previous hit begins.
    /// </summary>
    int                   _searchStartPos = 0;
    int                   _searchEndPos = 0;

    #region Fields

    IContainer components = null;

    #endregion

    #region Constructors

    public WordProcessorControlEx( )
    {
      InitializeComponent( );

      // In the designer, stop after building the layout so no runtime handlers or colours are
      // applied.
      if( Environment.DesignTime )
        return;

      this.complexityWarningLabel.Visible = false;
      this.complexityWarningLabel.Appearance.BackColor = KnownColors.MarkupStatusBarWarning;
      this.searchPanel.Visible = true;
      searchTextEditor.KeyDown += SearchTextEditorKeyDown;
      searchTextEditor.TextChanged += SearchTextEditorTextChanged;
      // Lets F3 pressed inside the document repeat the search.
      editor.KeyDown += EditorKeyDown;
    }

    #endregion

    #region Properties

    public WordProcessorControl Editor
    {
      get
      { return this.editor; }
    }

    public bool IsSearchPanelVisible
    {
      get { return searchPanel.Visible; }
      // Showing the panel refreshes the button state and focuses the search box; hiding it changes
      // nothing else.
      set
      {
        searchPanel.Visible = value;
        if( value )
        {
          UpdateSearchButtons( );
          searchTextEditor.Select( );
        }
      }
    }

    public string Text
    {
      get { return Editor.Text; }
      // Plain text must go through SetText so search state and permissions are handled; direct
      // assignment always throws.
      set
      { throw new InvalidOperationException( "Use SetText" ); }
    }

    public bool CanCopy
    {
      get { return Editor.CanCopy; }
    }

    public bool CanCut
    {
      get { return editor.CanCut; }
    }

    public bool CanRedo
    {
      get { return editor.CanRedo; }
    }

    public bool CanUndo
    {
      get { return editor.CanUndo; }
    }

    /// <summary>
    /// The explicit ITextEditor members below forward to the inner editor's own ITextEditor
    /// implementation.
    /// </summary>
    bool ITextEditor.ReadOnly
		{
			get { return ((ITextEditor)editor).ReadOnly; }
			set { ((ITextEditor)editor).ReadOnly = value; }
		}

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public string Rtf
    {
      get { return Editor.Rtf; }
      set { Editor.Rtf = value; }
    }

    int ITextEditor.SelectionLength
		{
			get { return ((ITextEditor)editor).SelectionLength; }
			set { ((ITextEditor)editor).SelectionLength = value; }
		}

    SelectionMode ITextEditor.SelectionMode
		{
			get { return ((ITextEditor)editor).SelectionMode; }
			set { ((ITextEditor)editor).SelectionMode = value; }
		}

		string ITextEditor.SelectedText
		{
			get { return ((ITextEditor)editor).SelectedText; }
			set { ((ITextEditor)editor).SelectedText = value; }
		}

		int ITextEditor.SelectionStart
		{
			get { return ((ITextEditor)editor).SelectionStart; }
			set { ((ITextEditor)editor).SelectionStart = value; }
		}

    /// <summary>
    /// These layout members answer for this wrapper control, not for the inner editor.
    /// </summary>
    int ITextEditor.Bottom => Bottom;

    bool ITextEditor.Enabled => Enabled;

    Point ITextEditor.Location { get => Location; set => Location = value; }
    string ITextEditor.Name { get => Name; set => Name = value; }
    int ITextEditor.Top { get => Top; set => Top = value; }
    bool ITextEditor.Visible { get => Visible; set => Visible = value; }
    int ITextEditor.Width { get => Width; set => Width = value; }
    #endregion
    #region Methods

    /// <summary>
    /// Finds the next hit, or the previous one when backward is set, continuing from the last hit
    /// while the text is unchanged. When nothing is found and recursive is true it wraps once:
    /// forward restarts at 0, backward at the end of Text. The wrapped call cannot wrap again
    /// because its start is already 0 or Text.Length, which fails the guard.
    /// </summary>
    public void Search( string searchText, bool backward = false, bool recursive = true )
    {
      if( searchText != _currentSearchText )
      {
        _currentSearchText = searchText;
        _searchStartPos = _searchEndPos = 0;
        _firstSearch = true;
      }

      const int TER_FIND_FLAGS = 3;

      const int REVERSE_FIND_FLAG = 128;
      // The reverse flag is OR'd onto the forward flags, so both directions share the same base
      // options.
      const int TER_REVERSE_FIND_FLAGS = TER_FIND_FLAGS | REVERSE_FIND_FLAG;

      if( backward )
      {
        // Backward search starts at the previous hit so it looks before it; on a fresh search this
        // is 0, which usually fails and wraps to the end.
        _searchStartPos = _searchEndPos;

        bool findSuccessful = Editor.TerSearchReplace( ref searchText,
                                                       string.Empty,
                                                       TER_REVERSE_FIND_FLAGS,
                                                       _searchStartPos,
                                                       ref _searchEndPos,
                                                       out var _ );

        // Example: with text length 50, a search from 12 fails; start and end become 50 and one
        // more reverse search runs from the end.
        if( !findSuccessful && recursive && _searchStartPos < Text.Length )
        {
          _searchStartPos = Text.Length;
          _searchEndPos = Text.Length;
          Search( searchText, true );
        }
      }
      else
      {
        // Steps past the previous hit: if it began at 10 and searchText is "abc", the next search
        // starts at 13. On the first search the start stays where the reset left it.
        if( !_firstSearch )
          _searchStartPos = _searchEndPos + searchText.Length;

        bool findSuccessful = Editor.TerSearchReplace( ref searchText,
                                                       string.Empty,
                                                       TER_FIND_FLAGS,
                                                       _searchStartPos,
                                                       ref _searchEndPos,
                                                       out var _ );


        // Wraps to the top only when this search did not already start there; setting _firstSearch
        // keeps the retry from stepping past offset 0.
        if( !findSuccessful && recursive && _searchStartPos > 0 )
        {
          _searchStartPos = 0;
          _firstSearch = true;
          Search( searchText );
        }
      }

      // Also runs after any wrapped retry, so the next forward call steps past whatever hit was
      // last recorded.
      _firstSearch = false;
    }

    /// <summary>
    /// Search is reset first so stale offsets never apply to new content. Read-only mode and the
    /// warning label change only for Editable permission; any other value leaves their current
    /// state as it is.
    /// </summary>
    public void SetRtf( string rtf, ComplexityLevel complexityLevel, TextFormat format, ProjectPermissionResolved permission )
    {
      ResetSearch( );
      Editor.Rtf = rtf;

      _complexityLevel = complexityLevel;
      _textFormat = format;

      if( permission == ProjectPermissionResolved.Editable )
      {
        Editor.ReadOnlyMode = false;
        complexityWarningLabel.Visible = false;
      }
    }

    /// <summary>
    /// Works like SetRtf for plain text, but leaves the stored complexity and format untouched.
    /// </summary>
    public void SetText( string text, ProjectPermissionResolved permission )
    {
      ResetSearch( );
      Editor.Text = text;


      if( permission == ProjectPermissionResolved.Editable )
      {
        Editor.ReadOnlyMode = false;
        complexityWarningLabel.Visible = false;
      }
    }

    #endregion

    /// <summary>
    /// Hides the search bar and forgets the search text, so the next Search resets all offsets.
    /// </summary>
    void ResetSearch( )
    {
      IsSearchPanelVisible = false;
      _currentSearchText = null;
      searchTextEditor.Text = null;
    }

    /// <summary>
    /// Both buttons are usable only when there is text to search; an empty box also gets the
    /// placeholder text.
    /// </summary>
    void UpdateSearchButtons( )
    {
      if( string.IsNullOrEmpty( searchTextEditor.Text ) )
      {
        backwardButton.Enabled = false;
        forwardButton.Enabled = false;
        searchTextEditor.DefaultText = ControlTexts.SearchEditorDefaultText;
      }
      else
      {
        backwardButton.Enabled = true;
        forwardButton.Enabled = true;
      }
    }

    #region Events

    void BackwardButtonClick( object sender, EventArgs e )
    {
      Search( searchTextEditor.Text, true );
    }

    void CloseSearchButtonClick( object sender, EventArgs e )
    {
      ResetSearch( );
    }

    /// <summary>
    /// F3 in the document searches forward only while the search bar is shown and holds text; the
    /// key is then swallowed so the editor does not act on it.
    /// </summary>
    void EditorKeyDown( object sender, KeyEventArgs e )
    {
      if( !IsSearchPanelVisible || string.IsNullOrEmpty( searchTextEditor.Text ) )
        return;

      if( e.KeyCode == Keys.F3 )
      {
        Search( searchTextEditor.Text );
        e.Handled = true;
        e.SuppressKeyPress = true;
      }
    }

    void ForwardButtonClick( object sender, EventArgs e )
    {
      Search( searchTextEditor.Text );
    }

    void LinkClicked( object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e )
    {
      // Only the EnableEditor link is handled here: it lifts read-only mode and hides the banner.
      // Any other link falls through with no action.
      switch( e.LinkRef )
      {
        case "EnableEditor":
          Editor.ReadOnlyMode = false;
          complexityWarningLabel.Visible = false;
          break;
      }
    }

    void SearchTextEditorKeyDown( object sender, KeyEventArgs e )
    {
      if( string.IsNullOrEmpty( searchTextEditor.Text ) )
        return;

      // Enter or F3 in the search box steps forward; marking the key handled keeps it out of the
      // text box.
      if( e.KeyCode == Keys.Return || e.KeyCode == Keys.F3 )
      {
        Search( searchTextEditor.Text );
        e.Handled = true;
        e.SuppressKeyPress = true;
      }
    }

    void SearchTextEditorTextChanged( object sender, EventArgs e )
    {
      UpdateSearchButtons( );
    }

    #endregion
    public bool CanPaste()
    {
      return Editor.CanPaste();
    }

		void ITextEditor.ChangeSelectionTextCase( TextCaseType textCaseType )
		{
			((ITextEditor)Editor).ChangeSelectionTextCase( textCaseType );
		}

    public bool ConvertTextToUnicodeCharacter()
    {
      return Editor.ConvertTextToUnicodeCharacter();
    }

    public void Copy()
    {
      Editor.Copy();
    }

    public void Cut()
    {
      Editor.Cut();
    }

    public void Delete()
    {
      Editor.Delete();
    }

    public void Paste()
    {
      Editor.Paste();
    }

    public void PerformCommand( string key )
    {
      Editor.PerformCommand( key );
    }

    public void Redo()
    {
      Editor.Redo();
    }

    public void Select( int selectionStart, int selectionLength )
    {
      Editor.Select( selectionStart, selectionLength );
    }

    public void SelectAll()
    {
      Editor.SelectAll();
    }

    public void Undo()
    {
      Editor.Undo();
    }

    /// <summary>
    /// Initialization brackets pass straight through to the inner editor.
    /// </summary>
    public void BeginInit()
    {
      Editor.BeginInit();
    }

    public void EndInit()
    {
      Editor.EndInit();
    }

    #region Dispose

    /// <summary>
    /// Disposes the designer components only when called with disposing true, then lets the base
    /// class finish.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #endregion

  }

}
