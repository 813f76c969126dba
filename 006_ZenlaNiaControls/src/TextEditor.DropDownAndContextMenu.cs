/*
 * Implements the editor's drop-downs, auto-complete, framed non-client area and context menu.
 * DroppedDown opens one of two forms, chosen by UsesCustomForm from DropDownStyle: a
 * DropDownListForm built lazily through ListBox, or a DropDownForm supplied by an
 * InitializeDropDownCustomForm handler. While the list is open, a message filter closes it on
 * clicks elsewhere. CalculateNonClientArea sets _dropDownButtonRectangle, and the paint and
 * hit-test handlers read it. Context-menu clicks and other edit commands all end in
 * PerformCommand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Drawing;
using ZenlaNia.WordProcessing;
using Timer = System.Windows.Forms.Timer;
using FontStyle = System.Drawing.FontStyle;

namespace ZenlaNia.Controls
{
	/// <summary>
	/// The drop-down and auto-complete, the context menu, the allow-flags, the character and
	/// paragraph formats and the events of the TextEditor.
	/// </summary>
	public partial class TextEditor : RichTextBox, IMessageFilter, ITextEditor, IDropDownHost
	{
		#region Fields

		private List<Link> _links;
		private Link _activeLink;
		private Uri _baseUri;
		private bool _ambientBackColor;
		private bool _autoHeight;
		private SolidBrush _backColorBrush;
		private bool _detectHiddenLinks;
		private bool _detectLinks;
		private bool _hasHiddenLinks;
		private bool _hasLinks;
		private bool _emulateLinkLabel;
		private bool _entered;
		private bool _eventsSuspended;
		private bool _doubleClicked;
		private bool _keyPress;
		private bool _messageFilterAdded;
		private bool _suppressMessages;
		private int _updating;
		private int _oldEventMask;
		private char _passwordChar;
		private ToolTip _toolTip;
		private Font _regularFont;
		private Font _underlineFont;
		private Bitmap _leftIcon;
		private Size _leftIconSize = Size.Empty;
		private bool _showLeftIcon;

		/// <summary>
		/// Characters typed for the current list search; autoCompleteTimer_Tick sets it back to
		/// null.
		/// </summary>
		private string _autoCompleteBuffer;
		private Timer _autoCompleteTimer;
		private bool _trimSpacesOnListBoxSearch;
		private bool _dropDownButtonHit;
		private DropDownListForm _dropDownListForm;
		private DropDownForm _dropDownCustomForm;
		/// <summary>
		/// Never null, because the ListItems setter replaces null with an empty list. The ListBox
		/// getter copies these items into the list box whenever _listItemsChanged is set.
		/// </summary>
		private IList _listItems = new ArrayList();
		private bool _listItemsChanged;

		private ToolbarsManager _contextMenuToolbarsManager;
		/// <summary>
		/// Set only at the end of InitializeContextMenu, after the tools are built and the events
		/// are hooked.
		/// </summary>
		private bool _isContextMenuInitialized;
		private TextEditorContextMenuFormatOptions _contextMenuFormatOptions = TextEditorContextMenuFormatOptions.None;

		/// <summary>
		/// Key of the root popup; BeforeToolDropdown refreshes tool states only when this popup
		/// opens.
		/// </summary>
		private const string ContextMenuKey = "TextEditorContextMenu";

		#endregion

		#region Events

		public event EventHandler UserInputChanged;
		public event EventHandler AfterDropDownClosed;
		public event EventHandler AutoCompleted;
		public event AutoCompletingEventHandler AutoCompleting;
		public event EventHandler BeforeDropDown;
		public event DropDownCustomFormClosingEventHandler CloseDropDownCustomForm;
		public event TextEditorDrawItemEventHandler DrawItem;
		public event DropDownCustomFormInitializingEventHandler InitializeDropDownCustomForm;

		protected virtual void OnUserInputChanged(EventArgs e) => UserInputChanged?.Invoke(this, e);

		protected virtual void OnAfterDropDownClosed(EventArgs e) => AfterDropDownClosed?.Invoke(this, e);

		protected virtual void OnAutoCompleted(EventArgs e) => AutoCompleted?.Invoke(this, e);

		protected virtual void OnAutoCompleting(AutoCompletingEventArgs e) => AutoCompleting?.Invoke(this, e);

		protected virtual void OnBeforeDropDown(EventArgs e)
		{
			// Cleared before the handlers run, so they never see a value left over from an earlier
			// drop-down.
			EscapePressed = false;
			BeforeDropDown?.Invoke(this, e);
		}

		protected virtual void OnCloseDropDownCustomForm(DropDownCustomFormClosingEventArgs e) => CloseDropDownCustomForm?.Invoke(this, e);

		protected virtual void OnInitializeDropDownCustomForm(DropDownCustomFormInitializingEventArgs e) => InitializeDropDownCustomForm?.Invoke(this, e);

		/// <summary>
		/// Raises DrawItem with the editor itself as sender, whatever sender it was given.
		/// </summary>
		internal void OnDrawItem(object sender, TextEditorDrawItemEventArgs e) => DrawItem?.Invoke(this, e);

		#endregion

		#region Allow-flags

		[DefaultValue(true)]
		public bool AllowCopy
		{
			get => _allowCopy;
			set => _allowCopy = value;
		}

		[DefaultValue(true)]
		public bool AllowCut
		{
			get => _allowCut;
			set => _allowCut = value;
		}

		[DefaultValue(true)]
		public bool AllowPaste
		{
			get => _allowPaste;
			set => _allowPaste = value;
		}

		[DefaultValue(true)]
		public bool AllowUndo
		{
			get => _allowUndo;
			set => _allowUndo = value;
		}

		[DefaultValue(true)]
		public virtual bool AllowZoom
		{
			get => _allowZoom;
			set => _allowZoom = value;
		}

		[DefaultValue(false)]
		public bool AllowZoomWithMouseWheel
		{
			get => _allowZoomWithMouseWheel;
			set => _allowZoomWithMouseWheel = value;
		}

		/// <summary>
		/// When true, a disabled editor lets the native control show its disabled (grey) state;
		/// otherwise the enable message is swallowed while disabled and the text keeps its look.
		/// </summary>
		[DefaultValue(false)]
		public bool ShowDisabledStateAsGreyText { get; set; }

		/// <summary>
		/// Marks copied and cut text with the "TaggedText" clipboard format, and pastes such text
		/// with its formatting even where paste is limited to plain text.
		/// </summary>
		[DefaultValue(false)]
		public bool AllowTaggedText { get; set; }

		[DefaultValue(true)]
		public bool RestrictPasteToText
		{
			get => _restrictPasteToText;
			set => _restrictPasteToText = value;
		}

		[Browsable(false)]
		public bool CanCopy => _allowCopy && SelectionLength > 0;

		[Browsable(false)]
		public bool CanCut => _allowCut && !ReadOnly && SelectionLength > 0;

		/// <summary>
		/// Which formatting commands the context menu offers.
		/// </summary>
		[DefaultValue(typeof(TextEditorContextMenuFormatOptions), nameof(TextEditorContextMenuFormatOptions.None))]
		public TextEditorContextMenuFormatOptions ContextMenuFormatOptions
		{
			get => _contextMenuFormatOptions;
			set => _contextMenuFormatOptions = value;
		}

		/// <summary>
		/// The text with its formatting as tagged text (the small HTML the program stores
		/// formatted text in); setting it loads the tagged text with its formatting and links.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string TaggedText
		{
			get
			{
				// An empty editor yields an empty string without building a document.
				if (TextLength == 0) return string.Empty;
				// The Rtf string is turned into bytes with Encoding.Default and parsed by
				// Aspose.Words, and the parsed document is converted back to tagged text.
				using (var stream = new System.IO.MemoryStream(System.Text.Encoding.Default.GetBytes(Rtf)))
					return new Aspose.Words.Document(stream).ToTaggedText(new TaggedTextConversionSettings());
			}
			set
			{
				SetDocumentTextDirect(value.TaggedTextToDocument());
				// Links are searched again only when _detectLinks is set; otherwise the loaded
				// text keeps only what the document carried.
				if (_detectLinks) FindLinks();
			}
		}

		[DefaultValue('\0')]
		public char PasswordChar
		{
			get => _passwordChar;
			set
			{
				_passwordChar = value;
				// Without a handle only the field changes; EM_SETPASSWORDCHAR is sent only when a
				// handle exists.
				if (IsHandleCreated) NativeMethods.SendMessage(Handle, NativeMethods.EM_SETPASSWORDCHAR, _passwordChar, 0);
			}
		}

		[DefaultValue(typeof(SelectionMode), nameof(SelectionMode.Normal))]
		public SelectionMode SelectionMode
		{
			get => _selectionMode;
			set
			{
				if (value == _selectionMode) return;
				_selectionMode = value;
				// Box selection shows an arrow cursor; every other mode shows the I-beam.
				Cursor = _selectionMode == SelectionMode.Box ? Cursors.Arrow : Cursors.IBeam;
			}
		}

		#endregion

		#region Formats

		/// <summary>
		/// The paragraph format of the selection.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NativeMethods.PARAFORMAT ParaFormat
		{
			get
			{
				var paraFormat = new NativeMethods.PARAFORMAT();
				// cbSize must be filled in before EM_GETPARAFORMAT, since the control reads it to
				// know how much of the struct to fill.
				paraFormat.cbSize = Marshal.SizeOf(paraFormat);
				NativeMethods.SendMessage(Handle, NativeMethods.EM_GETPARAFORMAT, 0, ref paraFormat);
				return paraFormat;
			}
			set
			{
				// The size is set on the copy that is sent, so callers need not set cbSize
				// themselves.
				value.cbSize = Marshal.SizeOf(value);
				NativeMethods.SendMessage(Handle, NativeMethods.EM_SETPARAFORMAT, 0, ref value);
			}
		}

		/// <summary>
		/// The character format of the selection.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NativeMethods.CHARFORMATEX CharFormat
		{
			get
			{
				var charFormat = new NativeMethods.CHARFORMATEX();
				NativeMethods.SendMessage(Handle, NativeMethods.EM_GETCHARFORMAT, NativeMethods.SCF_SELECTION, charFormat);
				return charFormat;
			}
			set
			{
				value.cbSize = Marshal.SizeOf(value);
				NativeMethods.SendMessage(Handle, NativeMethods.EM_SETCHARFORMAT, NativeMethods.SCF_SELECTION, value);
			}
		}

		#endregion

		#region Drop-down

		[DefaultValue(typeof(DropDownStyle), nameof(DropDownStyle.None))]
		public DropDownStyle DropDownStyle
		{
			get => _dropDownStyle;
			set
			{
				if (value == _dropDownStyle) return;
				// The open drop-down is closed while the old style still applies. DroppedDown
				// looks at the list form or the custom form according to the current style, so
				// after the change it would check the wrong form.
				if (DroppedDown) DroppedDown = false;
				_dropDownStyle = value;
				if (IsHandleCreated) BorderPaint.InvalidateNC(Handle);
			}
		}

		/// <summary>
		/// Complex, ComplexReadOnly, DropDownList and Dropdown drop down a custom form; the other
		/// styles drop down the item list.
		/// </summary>
		private bool UsesCustomForm
		{
			get
			{
				switch (_dropDownStyle)
				{
					case DropDownStyle.Complex:
					case DropDownStyle.ComplexReadOnly:
					case DropDownStyle.DropDownList:
					case DropDownStyle.Dropdown:
						return true;
				}
				return false;
			}
		}

		private bool ShowsDropDownButton
		{
			// Styles not listed here, such as DropDownList, Complex or OpenCloseWithKeyboardInput,
			// show the button. ComplexReadOnly uses a custom form but has no button.
			get
			{
				switch (_dropDownStyle)
				{
					case DropDownStyle.None:
					case DropDownStyle.Simple:
					case DropDownStyle.ComplexReadOnly:
					case DropDownStyle.OpenClose:
						return false;
				}
				return true;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DroppedDown
		{
			get
			{
				// Only the form that belongs to the current style counts; a disposed or hidden
				// form reads as closed.
				if (UsesCustomForm) return _dropDownCustomForm != null && !_dropDownCustomForm.IsDisposed && _dropDownCustomForm.Visible;
				return _dropDownListForm != null && !_dropDownListForm.IsDisposed && _dropDownListForm.Visible;
			}
			set
			{
				// Setting the current state again does nothing, so AfterDropDownClosed is not
				// raised twice.
				if (value == DroppedDown) return;
				if (value)
				{
					// Showing can fail quietly: an empty list or no custom form from the handler
					// leaves DroppedDown false.
					if (UsesCustomForm) ShowDropDownCustomForm();
					else ShowDropDownListForm();
				}
				else
				{
					if (UsesCustomForm)
					{
						// For the custom form, AfterDropDownClosed is raised by
						// dropDownCustomForm_FormClosed; the list branch below raises it directly.
						_dropDownCustomForm?.Close();
					}
					else
					{
						_dropDownListForm.Hide();
						OnAfterDropDownClosed(EventArgs.Empty);
					}
				}
			}
		}

		[DefaultValue(false), Browsable(false)]
		public bool EscapePressed { get; set; }

		/// <summary>
		/// The list of the drop-down; made on first use.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ListBox ListBox
		{
			get
			{
				// A missing or disposed form is rebuilt, and _listItemsChanged is set so the new
				// list box is filled.
				if (_dropDownListForm == null || _dropDownListForm.IsDisposed)
				{
					_dropDownListForm = new DropDownListForm { DropDownHost = this };
					_dropDownListForm.mainListBox.MouseClick += mainListBox_MouseClick;
					_listItemsChanged = true;
				}
				var listBox = _dropDownListForm.mainListBox;
				if (_listItemsChanged)
				{
					_listItemsChanged = false;
					// BeginUpdate/EndUpdate keep the list from redrawing for each item added.
					listBox.BeginUpdate();
					listBox.Items.Clear();
					foreach (var item in _listItems) listBox.Items.Add(item);
					listBox.EndUpdate();
				}
				return listBox;
			}
		}

		/// <summary>
		/// The items of the drop-down list; the list takes them over when it is next used.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList ListItems
		{
			get => _listItems;
			set
			{
				_listItems = value ?? new ArrayList();
				_listItemsChanged = true;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedIndex
		{
			// Reads -1 before the list form exists, without building it.
			get => _dropDownListForm == null ? -1 : ListBox.SelectedIndex;
			set
			{
				// Any index other than -1 opens the list first; setting -1 does not close it.
				if (!DroppedDown && value != -1) DroppedDown = true;
				ListBox.SelectedIndex = value;
			}
		}

		/// <summary>
		/// The value of the selected list item (the Value of a ComboBoxHelper, else the item
		/// itself), or null. Setting it selects the item holding that value and shows its text,
		/// without dropping the list down; a value no item holds (or null) clears both.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SelectedItem
		{
			get => SelectedIndex == -1 ? null : ItemValue(ListBox.SelectedItem);
			set
			{
				var index = -1;
				// A linear search that stops at the first match, so among duplicate values the
				// first item wins.
				for (var i = 0; i < _listItems.Count && index == -1; i++)
					if (Equals(ItemValue(_listItems[i]), value)) index = i;
				ListBox.SelectedIndex = index;
				// The text shown is the item's string form, not the value; a ComboBoxHelper shows
				// its own string form.
				Text = index == -1 ? string.Empty : System.Convert.ToString(_listItems[index]);
			}
		}

		private static object ItemValue(object item) => item is ComboBoxHelper helper ? helper.Value : item;

		/// <summary>
		/// Fills the list with the members of an enum, each shown with its text from the Enums
		/// resources, leaving out <paramref name="excludedValues"/>; sorted orders them by text.
		/// </summary>
		public void SetListItemsFromEnum(Type enumType, bool sorted, params object[] excludedValues)
		{
			var items = new ComboBoxHelperCollection();
			// Array.IndexOf compares with Equals on boxed values. Excluded values must therefore
			// be of the enum type itself: a boxed int 0 never matches an enum member.
			foreach (Enum value in Enum.GetValues(enumType))
				if (Array.IndexOf(excludedValues, value) == -1)
					items.Add(value, ZenlaNia.Resources.ResourceHelper.GetEnumName(value));
			if (sorted) items.Sort();
			ListItems = items;
		}

		/// <summary>
		/// Separates the entries of an OpenClose list, e.g. "a; b".
		/// </summary>
		[DefaultValue(';')]
		public char Separator
		{
			get => _separator;
			set => _separator = value;
		}

		[DefaultValue(8)]
		public int MaxDropDownItems
		{
			get => _maxDropDownItems;
			// Clamped to at least one row, so the list form always has some height.
			set => _maxDropDownItems = Math.Max(1, value);
		}

		[DefaultValue(true)]
		public bool DropDownAutoWidth
		{
			get => _dropDownAutoWidth;
			set => _dropDownAutoWidth = value;
		}

		/// <summary>
		/// Sizes the list form to its items (at most MaxDropDownItems rows) and places it below
		/// the control.
		/// </summary>
		private void InitializeDropDownForm()
		{
			var listBox = ListBox;
			// With 20 items and the default 8 rows, the form gets 8 rows; an empty list still gets
			// 1.
			var rows = Math.Max(1, Math.Min(_maxDropDownItems, listBox.Items.Count));
			var width = Width;
			// The form is never narrower than the editor. It widens to the widest item's text plus
			// the scroll bar, twice NonClientPadding and the form's own horizontal padding.
			if (_dropDownAutoWidth && listBox.Items.Count > 0)
			{
				using (var graphics = listBox.CreateGraphics())
				{
					foreach (var item in listBox.Items)
						width = Math.Max(width, (int)Math.Ceiling(graphics.MeasureString(System.Convert.ToString(item), listBox.Font).Width) + SystemInformation.VerticalScrollBarWidth + 2 * NonClientPadding + _dropDownListForm.Padding.Horizontal);
				}
			}
			_dropDownListForm.ClientSize = new Size(width, rows * listBox.ItemHeight + _dropDownListForm.Padding.Vertical);
			_dropDownListForm.Location = DropDownLocation(_dropDownListForm.Size);
		}

		private Point DropDownLocation(Size size)
		{
			// With a parent, the point (Left, Bottom) in parent coordinates maps to the screen
			// just below the control. Without one, the control's client origin is used.
			var location = Parent == null ? PointToScreen(Point.Empty) : Parent.PointToScreen(new Point(Left, Bottom));
			var screen = Screen.FromControl(this).WorkingArea;
			// Above the control when there is no room below it.
			if (location.Y + size.Height > screen.Bottom) location.Y -= size.Height + Height;
			// Shifted left so its right edge meets the screen's right edge, but never past the
			// screen's left edge.
			if (location.X + size.Width > screen.Right) location.X = Math.Max(screen.Left, screen.Right - size.Width);
			return location;
		}

		private void ShowDropDownListForm()
		{
			InitializeDropDownForm();
			// An empty list is sized but never shown, so DroppedDown stays false.
			if (ListBox.Items.Count == 0) return;
			// Lets PreFilterMessage see clicks anywhere in the application while the list is open.
			AddMessageFilter();
			_dropDownListForm.Show(TopLevelControl as Form);
			// Without an owning form the list may open behind other windows, so it is brought
			// forward.
			if (_dropDownListForm.Owner == null) _dropDownListForm.BringToFront();
			// The focus returns to the editor, so typing keeps going to the text while the list
			// shows.
			Focus();
		}

		private void ShowDropDownCustomForm()
		{
			var e = new DropDownCustomFormInitializingEventArgs(null);
			OnInitializeDropDownCustomForm(e);
			// When no handler supplies a form, nothing opens and DroppedDown stays false.
			if (e.DropDownCustomForm == null) return;

			_dropDownCustomForm = e.DropDownCustomForm;
			_dropDownCustomForm.DropDownHost = this;
			// Manual start position makes the form honour the Location computed next.
			_dropDownCustomForm.StartPosition = FormStartPosition.Manual;
			_dropDownCustomForm.Localize();
			_dropDownCustomForm.Location = DropDownLocation(_dropDownCustomForm.Size);
			// Both handlers are removed again in dropDownCustomForm_FormClosed, so a closed form
			// keeps no link to the editor.
			_dropDownCustomForm.Deactivate += dropDownCustomForm_Deactivate;
			_dropDownCustomForm.FormClosed += dropDownCustomForm_FormClosed;
			_dropDownCustomForm.Show(TopLevelControl as Form);
			_dropDownCustomForm.Activate();
		}

		private void dropDownCustomForm_Deactivate(object sender, EventArgs e)
		{
			// A click elsewhere closes the form without a result.
			if (sender is Form form && form.Visible) form.Close();
		}

		private void dropDownCustomForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			var form = (DropDownForm)sender;
			form.Deactivate -= dropDownCustomForm_Deactivate;
			form.FormClosed -= dropDownCustomForm_FormClosed;
			OnCloseDropDownCustomForm(new DropDownCustomFormClosingEventArgs(form));
			// The field is cleared only if it still holds this form, so a newer form stored in the
			// meantime is kept.
			if (ReferenceEquals(form, _dropDownCustomForm)) _dropDownCustomForm = null;
			OnAfterDropDownClosed(EventArgs.Empty);
			if (!IsDisposed && CanFocus) Focus();
			// Disposal is posted rather than done at once, since the form is still inside its own
			// FormClosed event.
			BeginInvokeDispose(form);
		}

		private void BeginInvokeDispose(Form form)
		{
			// Without a handle nothing can be posted, so the form is disposed right away.
			if (IsHandleCreated) BeginInvoke(new MethodInvoker(form.Dispose));
			else form.Dispose();
		}

		/// <summary>
		/// Opens the list and selects the first entry that starts with the typed entry.
		/// </summary>
		private void DropDownAndSearch()
		{
			string searchString;
			// && binds tighter than ||. OpenClose therefore always searches the entry at the
			// caret, even with no separator, while OpenCloseWithKeyboardInput does so only when a
			// separator is set.
			if (_dropDownStyle == DropDownStyle.OpenClose || _dropDownStyle == DropDownStyle.OpenCloseWithKeyboardInput && _separator != (char)0)
			{
				CalculateIndices();
				searchString = _searchString;
			}
			else
			{
				searchString = Text.Trim();
			}

			InitializeDropDownForm();
			DroppedDown = true;
			// The list may stay closed (for instance when it is empty); then no selection is made.
			if (!DroppedDown) return;

			// ListBox.FindString matches the start of an item, ignoring case; an empty search
			// clears the selection.
			var index = string.IsNullOrEmpty(searchString) ? -1 : ListBox.FindString(searchString);
			ListBox.SelectedIndex = index;
			// Keeps two rows above the match visible: a match at index 5 sets TopIndex 3, one at
			// index 1 sets 0.
			if (index != -1) ListBox.TopIndex = Math.Max(0, index - 2);
		}

		/// <summary>
		/// Finds the entry the caret is in, between two separators: _startIndex and _endIndex
		/// bound it, and _searchString is its typed part up to the caret, trimmed.
		/// </summary>
		private void CalculateIndices()
		{
			var text = Text;
			// The caret is clamped so Substring never runs past the text.
			var caret = Math.Min(SelectionStart, text.Length);
			if (_separator == (char)0)
			{
				_startIndex = 0;
				_endIndex = text.Length;
			}
			else
			{
				// For "a; bc; d" with the caret at 5, LastIndexOf from 4 finds 1, so the start is
				// 2. IndexOf from 5 finds 5, so the end is 5, and the search string is " bc"
				// trimmed to "bc".
				_startIndex = caret == 0 ? 0 : text.LastIndexOf(_separator, caret - 1) + 1;
				_endIndex = text.IndexOf(_separator, caret);
				if (_endIndex == -1) _endIndex = text.Length;
			}
			_searchString = text.Substring(_startIndex, caret - _startIndex).Trim();
		}

		/// <summary>
		/// Puts the selected list item in place of the typed entry (the whole text, or the entry
		/// at the caret of an OpenClose list) and closes the list.
		/// </summary>
		private void PerformAutoComplete()
		{
			// Nothing selected, or no list yet: the text is left alone.
			if (_dropDownListForm == null || ListBox.SelectedIndex == -1) return;

			var item = ListBox.SelectedItem;
			var e = new AutoCompletingEventArgs(item, System.Convert.ToString(item));
			// Handlers may cancel, or change e.Text to what is actually inserted.
			OnAutoCompleting(e);
			if (e.Cancel) return;

			// Only OpenClose replaces just the entry at the caret; every other style replaces the
			// whole text.
			if (_dropDownStyle == DropDownStyle.OpenClose && _separator != (char)0)
			{
				CalculateIndices();
				var prefix = Text.Substring(0, _startIndex);
				var suffix = Text.Substring(_endIndex);
				// For "a; b" with the caret at 4 and the item "berry", the prefix "a;" gains a
				// space. The text becomes "a; berry" with the caret at 8.
				if (prefix.Length != 0 && !prefix.EndsWith(" ", StringComparison.Ordinal)) prefix += " ";
				Text = prefix + e.Text + suffix;
				Select(prefix.Length + e.Text.Length, 0);
			}
			else
			{
				Text = e.Text;
				Select(TextLength, 0);
			}

			// The list closes before AutoCompleted is raised, so handlers see it closed.
			DroppedDown = false;
			OnAutoCompleted(EventArgs.Empty);
		}

		private void mainListBox_MouseClick(object sender, MouseEventArgs e)
		{
			var index = ListBox.IndexFromPoint(e.Location);
			// A click below the last item hits nothing and is ignored.
			if (index == ListBox.NoMatches) return;
			ListBox.SelectedIndex = index;
			PerformAutoComplete();
		}

		private void autoCompleteTimer_Tick(object sender, EventArgs e)
		{
			// Typing pauses for a second: the next key starts a new search.
			_autoCompleteTimer.Stop();
			_autoCompleteBuffer = null;
		}

		private void DisposeDropDownListForm()
		{
			// The timer, the custom form and the list form are each released, and the click
			// handler is removed before the list form is disposed.
			if (_autoCompleteTimer != null)
			{
				_autoCompleteTimer.Dispose();
				_autoCompleteTimer = null;
			}
			if (_dropDownCustomForm != null && !_dropDownCustomForm.IsDisposed) _dropDownCustomForm.Dispose();
			_dropDownCustomForm = null;
			if (_dropDownListForm == null) return;
			_dropDownListForm.mainListBox.MouseClick -= mainListBox_MouseClick;
			_dropDownListForm.Dispose();
			_dropDownListForm = null;
		}

		/// <summary>
		/// A mouse click outside the editor and its list closes the list.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			// Always returns false, so every message still reaches its window; the filter only
			// watches.
			switch (m.Msg)
			{
				case NativeMethods.WM_LBUTTONDOWN:
				case NativeMethods.WM_RBUTTONDOWN:
				case NativeMethods.WM_NCLBUTTONDOWN:
					if (_dropDownListForm != null && _dropDownListForm.Visible)
					{
						var target = Control.FromChildHandle(m.HWnd);
						// The list closes unless the click lands on the editor or inside the list
						// form. A window that is not a WinForms control gives a null target, which
						// also closes it.
						if (target != this && (target == null || target.TopLevelControl != _dropDownListForm))
							DroppedDown = false;
					}
					break;
			}
			return false;
		}

		#endregion

		#region Non-client area

		/// <summary>
		/// Reserves the border padding, the drop-down button on the right and the left icon.
		/// </summary>
		private void CalculateNonClientArea(ref Message m)
		{
			// LParam points to the proposed window rectangle; whatever is cut from it becomes the
			// non-client frame.
			var rectanglePointer = m.LParam;
			var rectangle = (BorderPaint.ApiRect)Marshal.PtrToStructure(rectanglePointer, typeof(BorderPaint.ApiRect));
			var windowWidth = rectangle.Right - rectangle.Left;
			var windowHeight = rectangle.Bottom - rectangle.Top;

			// The padding drops to zero only with no border, no custom form and no button.
			var padding = _borderStyle == BorderStyle.None && !UsesCustomForm && !ShowsDropDownButton ? 0 : NonClientPadding;
			rectangle.Left += padding;
			rectangle.Top += padding;
			rectangle.Right -= padding;
			rectangle.Bottom -= padding;

			if (ShowsDropDownButton)
			{
				rectangle.Right -= DropDownButtonWidth + NonClientPadding;
				// The button rectangle is in window coordinates. Say the window is 200 by 24, the
				// padding 2 and the button 17 wide: the rectangle is (181, 2, 17, 20).
				_dropDownButtonRectangle = new Rectangle(windowWidth - padding - DropDownButtonWidth, padding, DropDownButtonWidth, Math.Max(0, windowHeight - 2 * padding));
			}
			else
			{
				_dropDownButtonRectangle = Rectangle.Empty;
			}

			if (_showLeftIcon)
			{
				// Without a set icon size the icon takes the button's width, scaled sizes
				// otherwise, plus a 3-pixel scaled gap.
				var iconWidth = _leftIconSize == Size.Empty ? DropDownButtonWidth : Control2.ScaleX(_leftIconSize.Width);
				rectangle.Left += iconWidth + Control2.ScaleX(3);
			}

			// Clamped so a very small window gets an empty client area rather than a negative one.
			if (rectangle.Right < rectangle.Left) rectangle.Right = rectangle.Left;
			if (rectangle.Bottom < rectangle.Top) rectangle.Bottom = rectangle.Top;
			_previousContentsRectangleHeight = rectangle.Bottom - rectangle.Top;
			// Writes the shrunk rectangle back into the message, which is how the client area is
			// reserved.
			Marshal.StructureToPtr(rectangle, rectanglePointer, true);
		}

		/// <summary>
		/// Paints the padding in the back colour, the border, the left icon and the drop-down
		/// button.
		/// </summary>
		private void DrawNonClientArea(ref Message m)
		{
			// The window DC covers the whole window, frame included, not just the client area.
			var hdc = NativeMethods.GetWindowDCSave(m.HWnd);
			if (hdc == IntPtr.Zero) return;
			try
			{
				using (var graphics = Graphics.FromHdc(hdc))
				{
					// The shared brush takes the current BackColor on every paint, so colour
					// changes show without rebuilding it.
					_backColorBrush.Color = BackColor;
					var window = new Rectangle(0, 0, Width, Height);
					var windowOrigin = Parent == null ? Location : Parent.PointToScreen(Location);
					var clientOrigin = PointToScreen(Point.Empty);
					// The client area in window coordinates is cut out of the fill, so only the
					// frame is painted over.
					var clientInWindow = new Rectangle(clientOrigin.X - windowOrigin.X, clientOrigin.Y - windowOrigin.Y, ClientSize.Width, ClientSize.Height);
					using (var region = new Region(window))
					{
						region.Exclude(clientInWindow);
						graphics.FillRegion(_backColorBrush, region);
					}

					// One pixel less in each direction, since DrawRectangle also covers its right
					// and bottom edge.
					var border = new Rectangle(0, 0, Width - 1, Height - 1);
					switch (_borderStyle)
					{
						case BorderStyle.Default:
						case BorderStyle.FixedSingle:
							// The darker pen marks the focus only when _showFocusBorder is set.
							graphics.DrawRectangle(_showFocusBorder && Focused ? KnownPens.DarkLineGray : KnownPens.LineGray, border);
							break;
						case BorderStyle.Ambient:
							// Ambient draws the border in the parent's colour, so the frame blends
							// into the surroundings.
							using (var pen = new Pen(Parent == null ? BackColor : Parent.BackColor)) graphics.DrawRectangle(pen, border);
							break;
					}

					if (_showLeftIcon && _leftIcon != null)
					{
						var size = _leftIconSize == Size.Empty ? new Size(DropDownButtonWidth, DropDownButtonWidth) : new Size(Control2.ScaleX(_leftIconSize.Width), Control2.ScaleY(_leftIconSize.Height));
						// The icon is drawn centred vertically, NonClientPadding from the left
						// edge.
						graphics.DrawImage(_leftIcon, new Rectangle(NonClientPadding, (Height - size.Height) / 2, size.Width, size.Height));
					}

					if (ShowsDropDownButton && _dropDownButtonRectangle != Rectangle.Empty)
						PaintDropDownButton(graphics);
				}
			}
			catch (Exception ex)
			{
				// Paint errors are reported and swallowed, so a failed frame paint never escapes
				// the message handler.
				Telemetry.TrackException(ex);
			}
			finally
			{
				NativeMethods.RelaseWindowDCSave(m.HWnd);
			}
		}

		private void DrawDropDownButton()
		{
			// Repaints only the button; without a handle or a button rectangle there is nothing to
			// draw on.
			if (!IsHandleCreated || !ShowsDropDownButton || _dropDownButtonRectangle == Rectangle.Empty) return;
			var hdc = NativeMethods.GetWindowDCSave(Handle);
			if (hdc == IntPtr.Zero) return;
			try
			{
				using (var graphics = Graphics.FromHdc(hdc))
					PaintDropDownButton(graphics);
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
			finally
			{
				NativeMethods.RelaseWindowDCSave(Handle);
			}
		}

		/// <summary>
		/// The themed combo-box button, or the classic one where visual styles are off.
		/// </summary>
		private void PaintDropDownButton(Graphics graphics)
		{
			// Disabled overrides whatever _comboBoxState holds.
			var state = Enabled ? _comboBoxState : ComboBoxState.Disabled;
			if (ComboBoxRenderer.IsSupported)
			{
				ComboBoxRenderer.DrawDropDownButton(graphics, _dropDownButtonRectangle, state);
				return;
			}
			// Classic drawing fills the button area first, then maps Disabled to Inactive, Pressed
			// to Pushed and the rest to Normal.
			graphics.FillRectangle(_backColorBrush, _dropDownButtonRectangle);
			ControlPaint.DrawComboButton(graphics, _dropDownButtonRectangle, state == ComboBoxState.Disabled ? ButtonState.Inactive : state == ComboBoxState.Pressed ? ButtonState.Pushed : ButtonState.Normal);
		}

		/// <summary>
		/// Whether the screen point in LParam hits the drop-down button.
		/// </summary>
		private void PerformNcHittest(ref Message m)
		{
			var lParam = unchecked((int)(long)m.LParam);
			// The low and high words are signed screen coordinates. Casting to short keeps
			// negative values, as on a monitor left of or above the primary one.
			var screenPoint = new Point((short)(lParam & 0xFFFF), (short)((lParam >> 16) & 0xFFFF));
			var windowOrigin = Parent == null ? PointToScreen(Point.Empty) : Parent.PointToScreen(Location);
			var point = new Point(screenPoint.X - windowOrigin.X, screenPoint.Y - windowOrigin.Y);
			// Stored for the mouse handlers to read; no button always means no hit.
			_dropDownButtonHit = ShowsDropDownButton && _dropDownButtonRectangle.Contains(point);
		}

		#endregion

		#region Focus, font and colour

		protected override void OnEnter(EventArgs e)
		{
			_entered = true;
			_rtfOnEnter = Rtf;

			// The placeholder is hidden while the editor has the focus (outside box mode).
			if (SelectionMode != SelectionMode.Box && GetStyle(ControlStyles.UserPaint))
			{
				SetStyle(ControlStyles.UserPaint, false);
				Invalidate();
			}

			// SelectAll runs before base.OnEnter, so Enter handlers already see the whole text
			// selected.
			if (_enterBehavior == TextEditorEnterBehavior.SelectAll) SelectAll();

			if (IsHandleCreated) BorderPaint.InvalidateNC(Handle);
			base.OnEnter(e);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			// While OnMouseEnter/OnMouseLeave swap the link fonts, the change is not passed on and
			// the cached fonts stay.
			if (_eventsSuspended) return;

			// The cached link fonts are dropped so they are rebuilt from the new font.
			_regularFont?.Dispose();
			_regularFont = null;
			_underlineFont?.Dispose();
			_underlineFont = null;
			base.OnFontChanged(e);
		}

		#endregion

		#region Commands and context menu

		/// <summary>
		/// Carries out an edit command by its tool key.
		/// </summary>
		public void PerformCommand(string key)
		{
			// Unknown keys are ignored.
			switch (key)
			{
				case "Undo": Undo(); break;
				case "Redo": Redo(); break;
				case "Cut": Cut(); break;
				case "Copy": Copy(); break;
				case "Paste":
				// PasteText takes the same path as Paste.
				case "PasteText":
					Paste();
					break;
				case "Delete": Delete(); break;
				case "SelectAll": SelectAll(); break;
				case "ShowZoomWindow": Zoom(); break;
				case "FormatBold": ToggleSelectionFontStyle(FontStyle.Bold); break;
				case "FormatItalic": ToggleSelectionFontStyle(FontStyle.Italic); break;
				case "FormatUnderline": ToggleSelectionFontStyle(FontStyle.Underline); break;
				case "FormatChangeTextCaseUppercase": ChangeSelectionTextCase(TextCaseType.Uppercase); break;
				case "FormatChangeTextCaseLowercase": ChangeSelectionTextCase(TextCaseType.Lowercase); break;
				case "FormatChangeTextCaseInitialUppercase": ChangeSelectionTextCase(TextCaseType.InitialUppercase); break;
				case "SpecialCharsBrackets": InsertBrackets(); break;
				case "SpecialCharsBracketsWithEllipsis": InsertBracketsWithEllipsis(); break;
				case "SpecialCharsCharMap": ShowCharMap(); break;
				case "SpecialCharsConvertTextToUnicodeCharacter": ConvertTextToUnicodeCharacter(); break;
				case "SpecialCharsDash": InsertDash(); break;
				case "SpecialCharsEllipsis": InsertEllipsis(); break;
				case "SpecialCharsGuillemets": InsertGuillemets(); break;
				case "SpecialCharsGuillemetsGerman": InsertGuillemetsGerman(); break;
				case "SpecialCharsGuillemetsSingle": InsertGuillemetsSingle(); break;
				case "SpecialCharsGuillemetsSingleGerman": InsertGuillemetsSingleGerman(); break;
				case "SpecialCharsHalf": InsertHalf(); break;
				case "SpecialCharsLowerUpperQuotes": InsertLowerUpperQuotes(); break;
				case "SpecialCharsLowerUpperQuotesSingle": InsertLowerUpperQuotesSingle(); break;
				case "SpecialCharsNonBreakingHyphen": InsertNonBreakingHyphen(); break;
				case "SpecialCharsNonBreakingSpace": InsertNonBreakingSpace(); break;
				case "SpecialCharsOneQuarter": InsertOneQuarter(); break;
				case "SpecialCharsOneThird": InsertOneThird(); break;
				case "SpecialCharsParentheses": InsertParentheses(); break;
				case "SpecialCharsParenthesesWithEllipsis": InsertParenthesesWithEllipsis(); break;
				case "SpecialCharsSoftHyphen": InsertSoftHyphen(); break;
				case "SpecialCharsUpperQuotes": InsertUpperQuotes(); break;
				case "SpecialCharsUpperQuotesSingle": InsertUpperQuotesSingle(); break;
				case "SpecialCharsZeroWidthBreakOpportunity": InsertZeroWidthBreakOpportunity(); break;
			}
		}

		private void ToggleSelectionFontStyle(FontStyle fontStyle)
		{
			if (ReadOnly) return;
			// SelectionFont is null when the selection mixes fonts; the editor font is used then.
			var font = SelectionFont ?? Font;
			_keyPress = true;
			// XOR flips only the requested style: Bold|Italic toggled with Bold becomes Italic.
			SelectionFont = new Font(font, font.Style ^ fontStyle);
		}

		/// <summary>
		/// This order is also the order of the special-characters submenu.
		/// </summary>
		private static readonly string[] SpecialCharKeys =
		{
			"SpecialCharsDash", "SpecialCharsEllipsis", "SpecialCharsNonBreakingSpace", "SpecialCharsNonBreakingHyphen",
			"SpecialCharsSoftHyphen", "SpecialCharsZeroWidthBreakOpportunity", "SpecialCharsUpperQuotes", "SpecialCharsUpperQuotesSingle",
			"SpecialCharsLowerUpperQuotes", "SpecialCharsLowerUpperQuotesSingle", "SpecialCharsGuillemets", "SpecialCharsGuillemetsSingle",
			"SpecialCharsGuillemetsGerman", "SpecialCharsGuillemetsSingleGerman", "SpecialCharsParentheses", "SpecialCharsParenthesesWithEllipsis",
			"SpecialCharsBrackets", "SpecialCharsBracketsWithEllipsis", "SpecialCharsHalf", "SpecialCharsOneThird", "SpecialCharsOneQuarter",
			"SpecialCharsConvertTextToUnicodeCharacter", "SpecialCharsCharMap"
		};

		/// <summary>
		/// Builds the context menu: edit commands, formatting (as ContextMenuFormatOptions
		/// allows), case change, special characters and zoom.
		/// </summary>
		private void InitializeContextMenu()
		{
			_contextMenuToolbarsManager = new ToolbarsManager { DockWithinContainer = this, AutoRegisterInParentForm = false };
			var manager = _contextMenuToolbarsManager;
			manager.BeginUpdate();
			try
			{
				var menu = new PopupMenuTool(ContextMenuKey);
				var caseMenu = new PopupMenuTool("FormatChangeTextCase");
				var specialCharsMenu = new PopupMenuTool("SpecialChars");
				var fontMenu = new PopupMenuTool("FormatFontMenu");
				manager.Tools.AddRange(new ToolBase[] { menu, caseMenu, specialCharsMenu, fontMenu });

				// Every button tool gets its key as caption; PerformCommand later dispatches on
				// that same key.
				var keys = new List<string> { "Undo", "Redo", "Cut", "Copy", "Paste", "Delete", "SelectAll", "FormatBold", "FormatItalic", "FormatUnderline", "ShowZoomWindow",
					"FormatChangeTextCaseUppercase", "FormatChangeTextCaseLowercase", "FormatChangeTextCaseInitialUppercase" };
				keys.AddRange(SpecialCharKeys);
				foreach (var key in keys)
					manager.Tools.Add(new ButtonTool(key) { SharedProps = { Caption = key } });

				// These tools start a new group, so a separator is drawn above each.
				var firstInGroup = new HashSet<string> { "Cut", "SelectAll", "FormatBold", "FormatChangeTextCase", "ShowZoomWindow" };
				var index = 0;
				// The three submenus registered above are placed into the root menu by key,
				// alongside the buttons.
				foreach (var key in new[] { "Undo", "Redo", "Cut", "Copy", "Paste", "Delete", "SelectAll", "FormatBold", "FormatItalic", "FormatUnderline", "FormatFontMenu", "FormatChangeTextCase", "SpecialChars", "ShowZoomWindow" })
				{
					var tool = menu.Tools.InsertTool(index++, key);
					if (firstInGroup.Contains(key)) tool.InstanceProps.IsFirstInGroup = true;
				}

				index = 0;
				foreach (var key in new[] { "FormatChangeTextCaseUppercase", "FormatChangeTextCaseLowercase", "FormatChangeTextCaseInitialUppercase" })
					caseMenu.Tools.InsertTool(index++, key);

				index = 0;
				foreach (var key in SpecialCharKeys)
					specialCharsMenu.Tools.InsertTool(index++, key);
			}
			finally
			{
				// EndUpdate runs in finally, so a failed build does not leave the manager in
				// update mode.
				manager.EndUpdate();
			}

			Localize();
			ObserveContextMenu(true);
			_isContextMenuInitialized = true;
		}

		private void ObserveContextMenu(bool observe)
		{
			if (_contextMenuToolbarsManager == null) return;
			// Removing the handlers before adding them means calling this twice never subscribes
			// twice; false only unhooks.
			_contextMenuToolbarsManager.ToolClick -= contextMenuToolbarsManager_ToolClick;
			_contextMenuToolbarsManager.BeforeToolDropdown -= contextMenuToolbarsManager_BeforeToolDropdown;
			_contextMenuToolbarsManager.AfterToolCloseup -= contextMenuToolbarsManager_AfterToolCloseup;
			if (!observe) return;
			_contextMenuToolbarsManager.ToolClick += contextMenuToolbarsManager_ToolClick;
			_contextMenuToolbarsManager.BeforeToolDropdown += contextMenuToolbarsManager_BeforeToolDropdown;
			_contextMenuToolbarsManager.AfterToolCloseup += contextMenuToolbarsManager_AfterToolCloseup;
		}

		private void contextMenuToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Popup tools only open their submenus and carry no command.
			if (e.Tool is PopupMenuTool) return;
			PerformCommand(e.Tool.Key);
		}

		/// <summary>
		/// Enables and shows the menu's commands for the current state before it opens.
		/// </summary>
		private void contextMenuToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
		{
			// Tool states are refreshed only for the root menu; submenus keep them, but
			// OnBeforeToolDropdown is raised in every case.
			if (e.Tool.Key == ContextMenuKey)
			{
				var tools = _contextMenuToolbarsManager.Tools;
				tools["Undo"].SharedProps.Enabled = _allowUndo && CanUndo && !ReadOnly;
				tools["Redo"].SharedProps.Enabled = _allowUndo && CanRedo && !ReadOnly;
				tools["Cut"].SharedProps.Enabled = CanCut;
				tools["Copy"].SharedProps.Enabled = CanCopy;
				tools["Paste"].SharedProps.Enabled = CanPaste();
				tools["Delete"].SharedProps.Enabled = !ReadOnly && SelectionLength > 0;
				tools["SelectAll"].SharedProps.Enabled = TextLength > 0;
				tools["ShowZoomWindow"].SharedProps.Enabled = AllowZoom;
				tools["FormatChangeTextCase"].SharedProps.Enabled = !ReadOnly && SelectionLength > 0;
				tools["SpecialChars"].SharedProps.Enabled = !ReadOnly && _allowSpecialChars;
				tools["SpecialCharsNonBreakingSpace"].SharedProps.Enabled = _allowSpecialWhitespaceChars;
				tools["SpecialCharsZeroWidthBreakOpportunity"].SharedProps.Enabled = _allowSpecialWhitespaceChars;

				// Basic or All show bold and underline, and Cursive alone shows only italic. The
				// font menu stays hidden in every case.
				var basic = (_contextMenuFormatOptions & (TextEditorContextMenuFormatOptions.Basic | TextEditorContextMenuFormatOptions.All)) != 0;
				var italic = basic || (_contextMenuFormatOptions & TextEditorContextMenuFormatOptions.Cursive) != 0;
				var menu = (PopupMenuTool)tools[ContextMenuKey];
				SetVisible(menu, "FormatBold", basic);
				SetVisible(menu, "FormatItalic", italic);
				SetVisible(menu, "FormatUnderline", basic);
				SetVisible(menu, "FormatFontMenu", false);
				SetVisible(menu, "ShowZoomWindow", AllowZoom);
				foreach (var key in new[] { "FormatBold", "FormatItalic", "FormatUnderline" })
					tools[key].SharedProps.Enabled = !ReadOnly;
			}
			OnBeforeToolDropdown(e);
		}

		private static void SetVisible(PopupMenuTool menu, string key, bool visible)
		{
			// Visibility is set on the tool's instance in this menu, not on the shared tool; a
			// missing key changes nothing.
			foreach (var tool in menu.Tools)
				if (tool.Key == key) tool.InstanceProps.Visible = visible ? DefaultableBoolean.True : DefaultableBoolean.False;
		}

		private void contextMenuToolbarsManager_AfterToolCloseup(object sender, ToolDropdownEventArgs e) => OnAfterToolCloseup(e);

		#endregion
	}
}
