/*
 * Turns a RichTextBox into a single-line editor that can act like a combo box with a drop-down
 * list or a custom drop-down form. The constructor and properties set up the single-line look, the
 * border, auto height and a default text that is painted while the box is empty. ProcessCmdKey
 * intercepts keys: it inserts special characters, runs the clipboard and undo commands itself,
 * drives the drop-down by DropDownStyle, and swallows rich edit formatting shortcuts. WndProc
 * reroutes mouse, focus and cursor messages to managed events in Box selection mode, and reserves
 * and paints non-client space for the drop-down button and left icon. The button's hover state
 * lives in _dropDownButtonHit, which PerformNcHittest sets, and in _comboBoxState, which decides
 * how DrawDropDownButton paints it.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Drawing;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

// ReSharper disable once CheckNamespace
namespace ZenlaNia.Controls
{
	public partial class TextEditor : RichTextBox, IMessageFilter, ITextEditor, IDropDownHost
	{
		#region const and fields

		/// <summary>
		/// Rich edit constants for ChangeFont: the CFM_ mask bits mark only the face name and
		/// height fields as valid, and SCF_ALL applies the format to all text rather than the
		/// selection.
		/// </summary>
		private const uint CFM_FACE = 0x20000000;
		private const uint CFM_SIZE = 0x80000000;
		private const int SCF_ALL = 0x0004;
		private const int EM_SETCHARFORMAT = 0x0444;

		/// <summary>
		/// Trimmed text that the Up and Down auto-complete handling last searched the list for.
		/// </summary>
		private string _searchString = string.Empty;
		private bool _dropDownAutoWidth = true;
		private DropDownStyle _dropDownStyle = default(DropDownStyle);
		private int _maxDropDownItems = 8;
		private char _separator = ';';
		private int _startIndex = -1;
		private int _endIndex = -1;
		/// <summary>
		/// Normal or Hot. Non-client hit testing switches it, and the button is redrawn only when
		/// it actually changes.
		/// </summary>
		private ComboBoxState _comboBoxState = ComboBoxState.Normal;
		private Rectangle _dropDownButtonRectangle = Rectangle.Empty;
		/// <summary>
		/// Stays -1 until a WM_SIZE arrives while AutoHeight is on. It then holds the client width
		/// plus the border, button and icon widths added back.
		/// </summary>
		private int _newWidth = -1;

		/// <summary>
		/// Field initializers run before the constructor body, so this takes DefaultHeight as it
		/// stands before the constructor assigns the scaled value. The AutoHeight setter sizes the
		/// control from it.
		/// </summary>
		private int _previousContentsRectangleHeight = DefaultHeight;
		private string _rtfOnEnter = string.Empty;
		private bool _validated = true;
		private BorderStyle _borderStyle = BorderStyle.Default;
		private string _defaultText = string.Empty;
		private TextEditorEnterBehavior _enterBehavior = TextEditorEnterBehavior.RememberLastSelection;

		private bool _showFocusBorder = true;

		private bool _allowContextMenu = true,
					 _allowCut = true,
					 _allowCopy = true,
					 _allowPaste = true,
					 _allowUndo = true,
					 _allowZoom = true,
					 _allowZoomWithMouseWheel = false,
					 _allowSpecialChars = true,
					 _allowSpecialWhitespaceChars = true,
					 _restrictPasteToText = true;

		private SelectionMode _selectionMode = SelectionMode.Normal;
		// Link Highlighting
		private bool _showLinkTooltips = true;
		#endregion

		#region lifecycle

		/// <summary>
		/// The brush is built from base.BackColor before the colour is set to white, so it holds
		/// the RichTextBox default rather than White. Multiline off and no scroll bars give a
		/// single-line box, and DefaultHeight is the 21-pixel height scaled by Control2.ScaleY.
		/// </summary>
		public TextEditor()
		{
			_backColorBrush = new SolidBrush(base.BackColor);
			base.BackColor = Color.White;
			base.BorderStyle = System.Windows.Forms.BorderStyle.None;
			base.DetectUrls = false;
			Margin = new Padding(0, 0, 0, 0);
			base.Multiline = false;
			base.ScrollBars = RichTextBoxScrollBars.None;
			DefaultHeight = Control2.ScaleY(21);
		}

		/// <summary>
		/// Managed cleanup runs only when disposing is true. The message filter is removed first so
		/// the application-wide filter list stops routing messages to this control, and the events
		/// are nulled so subscribers are no longer referenced.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RemoveMessageFilter();
				DisposeDropDownListForm();
				if (_toolTip != null) _toolTip.Dispose();
				if (_backColorBrush != null) _backColorBrush.Dispose();
				if (_contextMenuToolbarsManager != null)
				{
					// Stops observing the context menu before the toolbars manager that owns it is
					// disposed.
					ObserveContextMenu(false);
					_contextMenuToolbarsManager.Dispose();
				}

				if (_regularFont != null) _regularFont.Dispose();
				if (_underlineFont != null) _underlineFont.Dispose();

				UserInputChanged = null;
				AfterDropDownClosed = null;
				AutoCompleted = null;
				AutoCompleting = null;
				BeforeDropDown = null;
				CloseDropDownCustomForm = null;
				DrawItem = null;
				InitializeDropDownCustomForm = null;
			}
			base.Dispose(disposing);
		}
		#endregion

		#region properties

		/// <summary>
		/// Turning this on copies the parent's BackColor once, and only if a parent exists. Turning
		/// it off keeps whatever colour is current.
		/// </summary>
		[DefaultValue(false)]
		public bool AmbientBackColor
		{
			get { return _ambientBackColor; }
			set
			{
				if (value != _ambientBackColor)
				{
					_ambientBackColor = value;
					if (value && Parent != null)
						BackColor = Parent.BackColor;
				}
			}
		}

		/// <summary>
		/// Turning this on forces Multiline and removes scroll bars, then sets the height to the
		/// last content height plus padding on both sides. For example, a content height of 17 with
		/// a NonClientPadding of 2 gives 17 + 4 = 21. Turning it off changes nothing else.
		/// </summary>
		[DefaultValue(false)]
		public bool AutoHeight
		{
			get { return _autoHeight; }
			set
			{
				if (value != _autoHeight)
				{
					_autoHeight = value;
					if (_autoHeight)
					{
						Multiline = true;
						ScrollBars = RichTextBoxScrollBars.None;
						SetBoundsCore(Left, Top, Width, _previousContentsRectangleHeight + (2 * NonClientPadding), BoundsSpecified.Size);
					}
				}
			}
		}

		[DefaultValue(typeof(Color), nameof(Color.White))]
		public override Color BackColor
		{
			get { return base.BackColor; } 
			set { base.BackColor = value; }
		}

		/// <summary>
		/// Hides the base property. A change invalidates the non-client area so WM_NCCALCSIZE and
		/// WM_NCPAINT below recompute and repaint the border, and reading Handle creates the window
		/// if it has none yet.
		/// </summary>
		[DefaultValue(typeof(BorderStyle), nameof(BorderStyle.Default))]
		public virtual BorderStyle BorderStyle
		{
			get { return _borderStyle; }
			set
			{
				if (value != _borderStyle)
				{
					_borderStyle = value;
					BorderPaint.InvalidateNC(Handle);
				}
			}
		}

		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ColorScheme ColorScheme
		{
			// Takes the scheme from the top-level FormBase and falls back to ColorSchemes.Default
			// when the control is not hosted in one.
			get
			{
				var form = TopLevelControl as FormBase;
				if (form == null) return ColorSchemes.Default;
				return form.ColorScheme;
			}
		}

		protected override Size DefaultSize
		{
			get
			{
				return new Size(base.DefaultSize.Width, DefaultHeight);
			}
		}

		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string DefaultText
		{
			get { return _defaultText; }
			// The value is cleaned and compared ordinally, so setting the same text again does no
			// work. At design time only the field is stored.
			set
			{
				value = StringUtility.Clean(value);
                if (value.Equals(_defaultText, StringComparison.Ordinal)) return;

                _defaultText = value;

				if (ZenlaNia.Environment.DesignTime) return;

				// UserPaint decides who paints. While it is on, the control's own painting draws
				// the default text; while it is off, the native rich edit paints the real text.
				// Clearing the default text switches UserPaint back off.
				if (string.IsNullOrEmpty(_defaultText))
				{
					if (GetStyle(ControlStyles.UserPaint))
					{
						SetStyle(ControlStyles.UserPaint, false);
						Invalidate();
					}
				}
				else
				{
					// While the control is focused outside Box mode the paint style is left
					// untouched, so the default text does not appear under the caret.
					if (SelectionMode != SelectionMode.Box && Focused) return;

					// With an empty box, UserPaint is switched on and the box always repainted to
					// show the default text. Otherwise UserPaint is switched off, but only if it
					// was on.
					if (string.IsNullOrEmpty(Text))
					{
						if (!GetStyle(ControlStyles.UserPaint)) SetStyle(ControlStyles.UserPaint, true);
						Invalidate();
					}
					else
					{
						if (GetStyle(ControlStyles.UserPaint))
						{
							SetStyle(ControlStyles.UserPaint, false);
							Invalidate();
						}
					}
				}
			}
		}

		[DefaultValue(typeof(TextEditorEnterBehavior), nameof(TextEditorEnterBehavior.RememberLastSelection))]
		public TextEditorEnterBehavior EnterBehavior
		{
			get { return _enterBehavior; }
			set { _enterBehavior = value; }
		}

		[DefaultValue((string)null)]
		public Label Label { get; set; }

		[DefaultValue(typeof(Padding),"0, 0, 0, 0")]
		public new Padding Margin
		{
			get { return base.Margin; }
			set { base.Margin = value; }
		}

		[DefaultValue(false)]
		public bool ResetTextOnLeave { get; set; }

		[DefaultValue(true)]
		public bool ShowFocusBorder
		{
			get { return _showFocusBorder; }
			set
			{
				_showFocusBorder = value;
				BorderPaint.InvalidateNC(Handle);
			}
		}

		[DefaultValue(false)]
		public bool SuppressMessages
		{
			get { return _suppressMessages; }
			set
			{
				if (value == _suppressMessages) return;
				_suppressMessages = value;
			}
		}

		/// <summary>
		/// Reads the WS_VSCROLL bit of the window style. WM_MOUSEWHEEL uses it to decide whether to
		/// pass the wheel on to the parent.
		/// </summary>
		private bool VerticalScrollBarVisible
		{
			get
			{
				if (Handle == null) return false;

				var windowStyles = NativeMethods.GetWindowStylesSave(Handle);
				if (windowStyles.HasFlag(WindowStyles.WS_VSCROLL))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		#endregion

		#region methods
		/// <summary>
		/// The flag makes registration happen once, because Application keeps filters in a list and
		/// a second registration would feed every message through PreFilterMessage twice.
		/// </summary>
		private void AddMessageFilter()
		{
			if (_messageFilterAdded) return;
			_messageFilterAdded = true;
			Application.AddMessageFilter(this);
		}

		/// <summary>
		/// Calls nest through the counter, and only the outermost call talks to the window.
		/// EM_SETEVENTMASK with 0 turns off change notifications and returns the previous mask,
		/// which is kept in _oldEventMask; WM_SETREDRAW 0 then stops repainting.
		/// </summary>
		public void BeginUpdate()
		{
			_updating++;
			if (_updating > 1)
				return;
			// Turn off change notifications while updating:
			_oldEventMask = NativeMethods.SendMessage(Handle, NativeMethods.EM_SETEVENTMASK, 0, 0);
			NativeMethods.SendMessage(Handle, NativeMethods.WM_SETREDRAW, 0, 0);
		}

		/// <summary>
		/// Only face and size are in the mask, so bold, italic and colour stay as they are across
		/// all text. The result is true when the control returns nonzero. Any exception, such as a
		/// null font, is tracked and gives false.
		/// </summary>
		public bool ChangeFont(Font font)
		{
			try
			{
				// Create and initialize the CHARFORMAT2 structure with the new font
				var format = new NativeMethods.CHARFORMATEX();
				// cbSize tells the control which CHARFORMAT layout it receives, so it must be the
				// marshalled size of this struct.
				format.cbSize = Marshal.SizeOf(format);
				format.szFaceName = font.FontFamily.Name;
				format.dwMask = CFM_FACE | CFM_SIZE;
				// The point size is scaled before truncation to a whole number, so 10.5 pt becomes
				// 10.5 * 20 = 210 twips.
				format.yHeight = (int)(font.SizeInPoints * 20); // *20 to convert Points into Twips

				// Set formatting
				return IntPtr.Zero != NativeMethods.SendMessage(Handle, EM_SETCHARFORMAT, SCF_ALL, format);
			} catch (Exception ex)
			{
				ex.Track();
			}
			return false;
		}

		/// <summary>
		/// Returning true marks a key as handled, so neither the base class nor the native control
		/// sees it. Each character insertion sets _keyPress first.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
				// Unicode input.
				case Keys.Control | Keys.Alt | Keys.U:
					_keyPress = true;
					ConvertTextToUnicodeCharacter();
					return true;

				// UnicodeNonBreakingSpace
				case Keys.Control | Keys.Shift | Keys.Space:
					_keyPress = true;
					// Replaces the selection with U+00A0, a non-breaking space.
					SelectedText = '\u00A0'.ToString();
					return true;

				// UnicodeNewline
				case Keys.Control | Keys.Enter:
				case Keys.Shift | Keys.Control | Keys.Enter:
					if (Multiline)
					{
						_keyPress = true;
						SelectedText = '\r'.ToString();
						return true;
					}
					break;

				// UnicodeLineBreak
				case Keys.Shift | Keys.Enter:
					_keyPress = true;
					SelectedText = '\n'.ToString();
					return true;

				// For the list styles, Enter accepts the highlighted list item. The custom-form
				// styles and a closed or unselected list fall through to the base class.
				case Keys.Enter:
					switch (_dropDownStyle)
					{
						case DropDownStyle.Complex:
						case DropDownStyle.ComplexReadOnly:
						case DropDownStyle.DropDownList:
							break;
						default:
							if (DroppedDown && ListBox.SelectedIndex != -1)
							{
								PerformAutoComplete();
								return true;
							}
							break;
					}
					break;

				case Keys.Down:
					// Try/Catch fix for Bug 14962
					try
					{
						// When open, Down moves the list highlight one row. On the last row the
						// key falls through to the base class.
						if (DroppedDown)
						{
							switch (DropDownStyle)
							{
								case DropDownStyle.Complex:
								case DropDownStyle.ComplexReadOnly:
								case DropDownStyle.DropDownList:
									break;
								default:
									if (ListBox.SelectedIndex < ListBox.Items.Count - 1)
									{
										ListBox.SelectedIndex += 1;
										return true;
									}
									break;
							}
						}
						else
						{
							switch (DropDownStyle)
							{
								case DropDownStyle.Complex:
								case DropDownStyle.ComplexReadOnly:
								case DropDownStyle.DropDownList:
									break;
								// Opens the list and picks a row from the text. With items Apple,
								// Banana, Cherry and text "Banana", the exact match is row 1, so
								// row 2 is chosen. With "Kiwi" neither search matches, so the row
								// after SelectedIndex, wrapping to 0 after the last, is chosen and
								// forced even if unchanged. Empty text starts at row 0.
								case DropDownStyle.AutoCompleteList:
									bool oneStepFurther = false;
									if (!DroppedDown)
										OnBeforeDropDown(EventArgs.Empty);

									InitializeDropDownForm();
									int f = 0;
									if (TextLength != 0)
									{
										_searchString = Text.Trim();
										f = ListBox.FindStringExact(_searchString);

										if (f == -1)
										{
											// no exact match found, find a match anywhere in the string
											f = ListBox.FindString(_searchString);
											if (f == -1)
											{
												if (SelectedIndex < ListBox.Items.Count - 1)
												{
													f = SelectedIndex + 1;
												}
												else
												{
													f = 0;
												}
											}

											oneStepFurther = true;
										}
										else if (f < ListBox.Items.Count - 1)
										{
											f++;
										}
									}
									// Text that exactly matches the already selected last row
									// leaves f unchanged, so nothing is selected and the key goes
									// on to the base class.
									if (((f != SelectedIndex) || oneStepFurther) && f < ListBox.Items.Count)
									{
										SelectedIndex = f;
										return true;
									}
									break;
								// Opens the list and moves down one row unless already on the
								// last. The key is consumed either way.
								case DropDownStyle.AutoCompleteDropDown:
									if (!DroppedDown)
										OnBeforeDropDown(EventArgs.Empty);

									InitializeDropDownForm();
									if (SelectedIndex < ListBox.Items.Count - 1)
										SelectedIndex += 1;
									return true;
							}
						}
					}
					catch (Exception ex)
					{
						ex.Track();
					}
					break;

				case Keys.Escape:
					// Escape is consumed only while the drop-down is open. The list styles record
					// EscapePressed before closing, which the custom-form styles do not.
					if (DroppedDown)
					{
						switch (_dropDownStyle)
						{
							case DropDownStyle.Complex:
							case DropDownStyle.ComplexReadOnly:
							case DropDownStyle.DropDownList:
								// We want to close the drop down window and discard selections since the last OnBeforeDropDownShow event
								_dropDownCustomForm.Close();
								break;
							default:
								EscapePressed = true;
								DroppedDown = false;
								break;
						}
						return true;
					}
					break;

				// F4 toggles the drop-down and then still reaches the base class. BeforeDropDown
				// is raised before opening. The list styles open through DropDownAndSearch instead
				// of setting DroppedDown.
				case Keys.F4:
					switch (_dropDownStyle)
					{
						case DropDownStyle.Complex:
						case DropDownStyle.ComplexReadOnly:
						case DropDownStyle.DropDownList:
							if (DroppedDown)
							{
								DroppedDown = false;
							}
							else
							{
								OnBeforeDropDown(EventArgs.Empty);
								DroppedDown = true;
							}

							break;
						case DropDownStyle.Simple:
						case DropDownStyle.AutoCompleteList:
						case DropDownStyle.AutoCompleteDropDown:
							if (DroppedDown)
							{
								DroppedDown = false;
							}
							else
							{
								OnBeforeDropDown(EventArgs.Empty);
								DropDownAndSearch();
							}
							break;
					}
					break;

				case Keys.PageDown:
					if (DroppedDown)
					{
						// While open without a list form, the key is swallowed.
						if (_dropDownListForm == null) return true;
						if (ListBox.SelectedIndex < ListBox.Items.Count - 1)
						{
							// The page size is the whole number of rows that fit, and the jump is
							// one row less. A list 160 high with rows 16 high gives 10, so from
							// row 3 the highlight moves to 3 + 10 - 1 = 12, clamped to the last
							// row.
							int pageDownSize = Convert.ToInt32(ListBox.Height / ListBox.ItemHeight);
							int newPos = ListBox.SelectedIndex + pageDownSize - 1;
							ListBox.SelectedIndex = Math.Min(ListBox.Items.Count - 1, newPos);

							return true;
						}
					}
					break;

				case Keys.PageUp:
					if (DroppedDown)
					{
						if (_dropDownListForm == null) return true;
						if (ListBox.SelectedIndex > 0)
						{
							// The mirror of PageDown: from row 12 with 10 visible rows it goes to
							// 12 - 10 + 1 = 3, clamped at row 0.
							int pageUpSize = Convert.ToInt32(ListBox.Height / ListBox.ItemHeight);
							int newPos = ListBox.SelectedIndex - pageUpSize + 1;
							ListBox.SelectedIndex = Math.Max(0, newPos);

							return true;
						}
					}
					break;

				case Keys.Tab:
				case Keys.Tab | Keys.Shift:
				case Keys.Tab | Keys.Control:
				case Keys.Tab | Keys.Shift | Keys.Control:
					switch (DropDownStyle)
					{
						case DropDownStyle.AutoCompleteList:
						case DropDownStyle.AutoCompleteDropDown:
						case DropDownStyle.Simple:
							// Accepts the highlighted item. Tab is consumed only for Simple or
							// when AcceptsTab is set; otherwise the base class still moves focus
							// after the completion.
							if (DroppedDown && ListBox.SelectedIndex != -1)
							{
								PerformAutoComplete();
								if (_dropDownStyle == DropDownStyle.Simple || AcceptsTab) return true;
							}
							break;
						case DropDownStyle.Complex:
						case DropDownStyle.ComplexReadOnly:
						case DropDownStyle.DropDownList:
							if (DroppedDown)
								DroppedDown = false;
							break;
					}
					break;

				case Keys.Up:
					// Try/Catch fix for Bug 14962
					try
					{
						// When open, Up moves the list highlight one row. At row 0 the key falls
						// through to the base class.
						if (DroppedDown)
						{
							switch (_dropDownStyle)
							{
								case DropDownStyle.Complex:
								case DropDownStyle.ComplexReadOnly:
								case DropDownStyle.DropDownList:
									break;
								default:
									if (ListBox.SelectedIndex > 0)
									{
										ListBox.SelectedIndex -= 1;
										return true;
									}
									break;
							}
						}
						else
						{
							switch (DropDownStyle)
							{
								// Mirrors Down, but empty text starts at the last row, an exact
								// match moves one row up, and a failed search picks the row above
								// SelectedIndex, wrapping to the last.
								case DropDownStyle.AutoCompleteList:
									bool oneStepFurther = false;
									if (!DroppedDown)
										OnBeforeDropDown(EventArgs.Empty);

									InitializeDropDownForm();
									int f = ListBox.Items.Count - 1;
									if (TextLength != 0)
									{
										_searchString = Text.Trim();
										f = ListBox.FindStringExact(_searchString);

										if (f == -1)
										{
											// no exact match found, find a match anywhere in the string
											f = ListBox.FindString(_searchString);
											if (f == -1)
											{
												if (SelectedIndex > 0)
												{
													f = SelectedIndex - 1;
												}
												else
												{
													f = ListBox.Items.Count - 1;
												}
											}

											oneStepFurther = true;
										}
										else if (f > 0)
										{
											f--;
										}
									}
									if (((f != SelectedIndex) || oneStepFurther) && f >= 0)
									{
										SelectedIndex = f;
										return true;
									}
									break;
								// Unlike Down, this neither raises BeforeDropDown nor consumes the
								// key at row 0.
								case DropDownStyle.AutoCompleteDropDown:
									InitializeDropDownForm();
									if (ListBox.SelectedIndex > 0)
									{
										SelectedIndex -= 1;
										return true;
									}
									break;
							}
						}
					}
					catch (Exception ex)
					{
						ex.Track();
					}
					break;

				// All four paste chords go to Paste, and the native control never sees them.
				case Keys.Insert | Keys.Shift:
				case Keys.V | Keys.Control:
				case Keys.Insert | Keys.Shift | Keys.Control:
				case Keys.V | Keys.Shift | Keys.Control:
					Paste();
					return true;

				// Undo
				case Keys.Z | Keys.Control:
					Undo();
					return true;

				// Redo
				case Keys.Y | Keys.Control:
					Redo();
					return true;

				// Cut
				case Keys.X | Keys.Control:
					Cut();
					return true;

				// Copy
				case Keys.Insert | Keys.Control:
				case Keys.C | Keys.Control:
					Copy();
					return true;

				// These are rich edit's built-in formatting shortcuts, such as alignment (Ctrl+L,
				// Ctrl+E, Ctrl+R) and line spacing (Ctrl+1, Ctrl+2, Ctrl+5). Returning true keeps
				// the native control from applying them.
				case Keys.D1 | Keys.Control:
				case Keys.D2 | Keys.Control:
				case Keys.D5 | Keys.Control:
				case Keys.E | Keys.Control:
				case Keys.I | Keys.Control:
				case Keys.J | Keys.Control:
				case Keys.L | Keys.Control:
				case Keys.R | Keys.Control:
				case Keys.Oemplus | Keys.Control:
				case Keys.A | Keys.Shift | Keys.Control:
				case Keys.L | Keys.Shift | Keys.Control:
				case Keys.Oemplus | Keys.Shift | Keys.Control:
				case Keys.Oemcomma | Keys.Shift | Keys.Control:
				case Keys.OemPeriod | Keys.Shift | Keys.Control:
					// Do not perform the following operations within a text editor.
					// Leave these key handling operations to parent controls.
					return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		[DebuggerStepThrough()]
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case NativeMethods.WM_ENABLE:
					// When disabled without grey-text display, the message is answered with zero
					// and never reaches the native control, so it keeps its enabled look.
					if (!base.Enabled && !ShowDisabledStateAsGreyText)
					{
						m.Result = IntPtr.Zero;
						return;
					}
					break;

				case NativeMethods.WM_KILLFOCUS:
					// In Box mode the native control is not told that focus left. Only the managed
					// LostFocus is raised.
					if (_selectionMode == SelectionMode.Box)
					{
						OnLostFocus(EventArgs.Empty);
						return;
					}
					break;

				case NativeMethods.WM_RBUTTONDOWN:
					// In Box mode mouse buttons raise managed events only and are not passed on,
					// so the native control never moves the caret or selects text.
					if (SelectionMode == SelectionMode.Box)
					{
						// The client coordinates come from LParam: low 16 bits are x, high 16 bits
						// are y, both signed, so a position left of or above the client area comes
						// out negative.
						Point mousePoint = new Point(unchecked((short)(long)m.LParam), unchecked((short)((long)m.LParam >> 16)));
						OnMouseDown(new MouseEventArgs(MouseButtons.Right, 1, mousePoint.X, mousePoint.Y, 0));
						return;
					}
					break;

				case NativeMethods.WM_RBUTTONUP:
					if (SelectionMode == SelectionMode.Box)
					{
						Point mousePoint = new Point(unchecked((short)(long)m.LParam), unchecked((short)((long)m.LParam >> 16)));
						OnMouseUp(new MouseEventArgs(MouseButtons.Right, 1, mousePoint.X, mousePoint.Y, 0));
						return;
					}
					break;

				case NativeMethods.WM_LBUTTONDOWN:
					if (SelectionMode == SelectionMode.Box)
					{
						Point mousePoint = new Point(unchecked((short)(long)m.LParam), unchecked((short)((long)m.LParam >> 16)));
						OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, mousePoint.X, mousePoint.Y, 0));
						return;
					}
					break;

				case NativeMethods.WM_LBUTTONUP:
					if (SelectionMode == SelectionMode.Box)
					{
						Point mousePoint = new Point(unchecked((short)(long)m.LParam), unchecked((short)((long)m.LParam >> 16)));
						// A double click is recorded by WM_LBUTTONDBLCLK and raised on the
						// following button-up: DoubleClick, MouseDoubleClick and a two-click
						// MouseUp, then the ordinary one-click MouseUp as well.
						if (_doubleClicked)
						{
							_doubleClicked = false;
							OnDoubleClick(EventArgs.Empty);
							OnMouseDoubleClick(new MouseEventArgs(MouseButtons.Left, 2, mousePoint.X, mousePoint.Y, 0));
							OnMouseUp(new MouseEventArgs(MouseButtons.Left, 2, mousePoint.X, mousePoint.Y, 0));
						}
						OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, mousePoint.X, mousePoint.Y, 0));
						return;
					}
					break;
				case NativeMethods.WM_LBUTTONDBLCLK:
					if (SelectionMode == SelectionMode.Box)
					{
						_doubleClicked = true;
						return;
					}
					break;

				case NativeMethods.WM_MOUSEWHEEL:
					// While the drop-down is open the wheel goes to whichever form the style uses,
					// and it is consumed even if that form is not visible.
					if (DroppedDown)
					{
						switch (_dropDownStyle)
						{
							case DropDownStyle.Complex:
							case DropDownStyle.ComplexReadOnly:
							case DropDownStyle.DropDownList:
								if (_dropDownCustomForm != null && _dropDownCustomForm.Visible)
								{
									NativeMethods.PostMessage(_dropDownCustomForm.Handle, m.Msg, m.WParam, m.LParam);
								}
								break;
							default:
								if (_dropDownListForm != null && _dropDownListForm.Visible)
								{
									NativeMethods.PostMessage(_dropDownListForm.Handle, m.Msg, m.WParam, m.LParam);
								}
								break;
						}
						return;
					}
					else if (ModifierKeys == Keys.Control && !_allowZoomWithMouseWheel)
					{
						// Ctrl+wheel with wheel zoom off sends EM_SETZOOM with 0 and 0, which
						// turns zoom off, instead of letting the control zoom.
						NativeMethods.SendMessage(Handle, NativeMethods.EM_SETZOOM, IntPtr.Zero, IntPtr.Zero);
						return;
					}
					else if (Parent != null && !VerticalScrollBarVisible)
					{
						// Without a vertical scroll bar the wheel is posted to the parent so the
						// container scrolls. The message still reaches the base class.
						NativeMethods.PostMessage(Parent.Handle, m.Msg, m.WParam, m.LParam);
					}
					break;

				case NativeMethods.WM_NCCALCSIZE:
					// Reserves non-client space for the drop-down button, border and icon. Simple
					// and ComplexReadOnly reserve it only with a Default or Ambient border or a
					// left icon. The base class still runs afterwards.
					switch (_dropDownStyle)
					{
						case DropDownStyle.Complex:
						case DropDownStyle.DropDownList:
						case DropDownStyle.AutoCompleteDropDown:
						case DropDownStyle.AutoCompleteList:
							CalculateNonClientArea(ref m);
							break;
						default:
							if (!(_borderStyle != BorderStyle.Default && _borderStyle != BorderStyle.Ambient) || _showLeftIcon)
							{
								CalculateNonClientArea(ref m);
							}
							break;
					}
					break;

				case NativeMethods.WM_NCLBUTTONDOWN:
					// Relies on the hit flag from the last WM_NCHITTEST, so clicks anywhere else
					// in the non-client area do nothing here.
					if (_dropDownButtonHit)
					{
						switch (_dropDownStyle)
						{
							case DropDownStyle.Complex:
							case DropDownStyle.DropDownList:
								if (DroppedDown)
								{
									DroppedDown = false;
								}
								else
								{
									OnBeforeDropDown(EventArgs.Empty);
									// DroppedDown is false in this branch, so this opens the
									// custom drop-down.
									DroppedDown = !DroppedDown;
								}
								break;
							case DropDownStyle.AutoCompleteList:
							case DropDownStyle.AutoCompleteDropDown:
								if (DroppedDown)
								{
									DroppedDown = false;
								}
								else
								{
									OnBeforeDropDown(EventArgs.Empty);
									DropDownAndSearch();
								}
								break;
						}
					}
					break;

				case NativeMethods.WM_NCLBUTTONUP:
					switch (_dropDownStyle)
					{
						case DropDownStyle.Complex:
						case DropDownStyle.DropDownList:
						case DropDownStyle.AutoCompleteList:
						case DropDownStyle.AutoCompleteDropDown:
							// Hit-tests again on release so the button returns to Hot when still
							// under the pointer, or to Normal.
							PerformNcHittest(ref m);
							if (_dropDownButtonHit)
								_comboBoxState = ComboBoxState.Hot;
							else
								_comboBoxState = ComboBoxState.Normal;

							DrawDropDownButton();
							break;
					}
					break;

				case NativeMethods.WM_NCHITTEST:
					switch (_dropDownStyle)
					{
						case DropDownStyle.Complex:
						case DropDownStyle.DropDownList:
						case DropDownStyle.AutoCompleteList:
						case DropDownStyle.AutoCompleteDropDown:
							PerformNcHittest(ref m);

							// Reporting HTBORDER keeps the button in the non-client area, so
							// clicks on it arrive as WM_NCLBUTTONDOWN. Returning early stops the
							// base class from overwriting the result. The button is redrawn only
							// when the state changes.
							if (_dropDownButtonHit)
							{
								m.Result = (IntPtr)NativeMethods.HTBORDER;
								if (_comboBoxState == ComboBoxState.Normal)
								{
									_comboBoxState = ComboBoxState.Hot;
									DrawDropDownButton();
								}
								return;
							}
							else if (_comboBoxState != ComboBoxState.Normal)
							{
								_comboBoxState = ComboBoxState.Normal;
								DrawDropDownButton();
							}
							break;
					}
					break;

				case NativeMethods.WM_NCPAINT:
					switch (_dropDownStyle)
					{
						case DropDownStyle.Complex:
						case DropDownStyle.ComplexReadOnly:
						case DropDownStyle.DropDownList:
						case DropDownStyle.AutoCompleteDropDown:
						case DropDownStyle.AutoCompleteList:
							DrawNonClientArea(ref m);
							break;
						default:
							// The Simple style paints its own non-client area only with a left
							// icon or a non-default border.
							if (_showLeftIcon || _borderStyle != BorderStyle.Default)
							{
								DrawNonClientArea(ref m);
							}
							break;
					}
					break;

				case NativeMethods.WM_SETCURSOR:
					// In Box mode the native I-beam is suppressed. The arrow shows, or the hand
					// while a link is active.
					if (_selectionMode == SelectionMode.Box)
					{
						if (_activeLink == null)
						{
							NativeMethods.SetCursorEx(NativeMethods.IDC_STANDARD_CURSORS.IDC_ARROW);
						}
						else
						{
							NativeMethods.SetCursorEx(NativeMethods.IDC_STANDARD_CURSORS.IDC_HAND);
						}
						return;
					}
					break;

				case NativeMethods.WM_SETFOCUS:
					if (_selectionMode == SelectionMode.Box)
					{
						Select();
						return;
					}
					break;

				case NativeMethods.WM_SIZE:
					if (_autoHeight)
					{
						// The low word of LParam is the new client width. The non-client parts are
						// added back to get the full width. For example, a client width of 200
						// with a border, a NonClientPadding of 2 and a 17-pixel button gives 200 +
						// 4 + 17 + 4 = 225.
						_newWidth = unchecked((int)(long)m.LParam) & 0xFFFF;
						if (_borderStyle != BorderStyle.Default || _dropDownStyle == DropDownStyle.ComplexReadOnly)
						{
							_newWidth += (2 * NonClientPadding);
						}
						switch (_dropDownStyle)
						{
							case DropDownStyle.Complex:
							case DropDownStyle.DropDownList:
							case DropDownStyle.AutoCompleteDropDown:
							case DropDownStyle.AutoCompleteList:
								_newWidth += (DropDownButtonWidth + (2 * NonClientPadding));
								break;
						}
						
						if (_showLeftIcon)
						{
							// The icon takes the button width unless _leftIconSize is set, plus 3
							// scaled pixels of spacing.
							var iconWidth = DropDownButtonWidth;
							if (_leftIconSize != Size.Empty)
							{
								iconWidth = Control2.ScaleX(_leftIconSize.Width);
							}
							// 3px
							iconWidth += Control2.ScaleX(3);
							_newWidth += iconWidth;
						}
					}
					break;
			}
			base.WndProc(ref m);
		}

		#endregion
	}
}
