/*
 * Runs the TextEditor rich-text control's end-of-update step, toolbar localization, loading of an
 * Aspose.Words document into the control, zoom, and a set of special-character commands.
 * SetDocumentTextDirect walks every paragraph and run of the document and appends its text. It
 * sets RichEdit paragraph and character formats on each appended range through ParaFormat and
 * CharFormat, and collects hyperlink ranges into _links. The Insert commands work through
 * SelectionStart, SelectionLength and SelectedText, so they act on the caret or selection at the
 * moment of the call. Errors are sent to telemetry and, unless _suppressMessages is set, shown in
 * a message box.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using Aspose.Words;
using Aspose.Words.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using NHunspell;
using ZenlaNia.Garvetro;
using ZenlaNia.Drawing;
using ZenlaNia.WordProcessing;
using Document = Aspose.Words.Document;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using Point = System.Drawing.Point;
using ZenlaNia.Controls.Properties;
#endregion

namespace ZenlaNia.Controls
{
	public partial class TextEditor : RichTextBox, IMessageFilter, ITextEditor, IDropDownHost
	{
		#region Methods

		/// <summary>
		/// Closes one level of a nested update. Redraw and events resume only when the counter
		/// drops to zero or below, so inner calls leave the control frozen until the outermost one
		/// ends.
		/// </summary>
		public void EndUpdate()
		{
			// An extra call when the counter is already zero makes it negative, and the method
			// still resumes redraw and events.
			this._updating--;

			if (this._updating > 0)
				return;
			// resume layout
			NativeMethods.SendMessage(Handle, NativeMethods.WM_SETREDRAW, 1, 0);

			// resume events
			NativeMethods.SendMessage(Handle, NativeMethods.EM_SETEVENTMASK, 0, this._oldEventMask);
			// A repaint is needed because the text changed while redraw was off.
			Refresh();
		}
		public void Localize()
		{
			LocalizeToolbars();
		}
		public void Localize(CultureInfo cultureInfo)
		{
			LocalizeToolbars(cultureInfo);
		}
		/// <summary>
		/// A null culture reads the images and caption through the Resources properties. A given
		/// culture looks up the same resource names for that culture. The explicit cast throws if
		/// the manager is not a ToolbarsManager.
		/// </summary>
		protected void LocalizeToolbars(CultureInfo culture = null)
		{
			var manager = (ToolbarsManager) ContextMenuToolbarsManager;
			if (manager is null) return;

			// Only calls BeginUpdate and EndUpdate when the manager is not already updating, so a
			// caller's enclosing update is not ended early.
			var isUpdating = manager.IsUpdating;
			try
			{
				if (!isUpdating) manager.BeginUpdate();

				// Use the LocalizationSupport to localize the toolbar
				LocalizationSupport.LocalizeToolbar(this, manager, culture);

				// Localize additional resource images
				manager.Tools["FormatBold"].SharedProps.AppearancesSmall.Appearance.Image = (culture is null ? Properties.Resources.Bold : Properties.Resources.ResourceManager.GetObject("Bold", culture));
				manager.Tools["FormatItalic"].SharedProps.AppearancesSmall.Appearance.Image = (culture is null ? Properties.Resources.Italic : Properties.Resources.ResourceManager.GetObject("Italic", culture));
				manager.Tools["FormatUnderline"].SharedProps.AppearancesSmall.Appearance.Image = (culture is null ? Properties.Resources.Underline : Properties.Resources.ResourceManager.GetObject("Underline", culture));
				manager.Tools["FormatFontMenu"].SharedProps.Caption = (culture is null ? Resources.Tools.FormatFontName : Resources.Tools.ResourceManager.GetString("FormatFontName", culture));
			}
			finally
			{
				if (!isUpdating) manager.EndUpdate();
			}
		}
		private void RemoveMessageFilter()
		{
			// The flag keeps the filter from being removed twice and pairs with the code that adds
			// it.
			if (!_messageFilterAdded) return;
			Application.RemoveMessageFilter(this);
			_messageFilterAdded = false;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void SetDocumentTextDirect(Document document, SetDocumentTextDirectSettings settings = null)
		{
			// Returns quietly on a disposed or disposing control, because ResetText and the native
			// messages below need a live handle.
			if (IsDisposed || Disposing) return;
			if (settings == null)
				settings = new SetDocumentTextDirectSettings();
			try
			{
				ResetText();
				// Clears links from any earlier document. _hasLinks and _hasHiddenLinks are not
				// reset here.
				_links = null;

				NodeCollection paragraphs = document.GetChildNodes(NodeType.Paragraph, true);
				var first = true;
				var hyperlinks = AsposeWordsUtility.GetHyperlinks(document);
				foreach (Paragraph paragraph in paragraphs)
				{
					// Puts a line break before every paragraph except the first, so there is no
					// trailing empty line.
					if (first)
						first = false;
					else
						AppendText("\r\n");

					// startPos marks where the next run's text begins. It is moved forward after
					// each run that is appended.
					var startPos = TextLength;
					Select(startPos, 0);

					// With IfMoreThanOneParagraphs, a document that has only one paragraph keeps the
					// control's current paragraph format.
					var applyParagraphFormat = settings.ApplyParagraphFormatType == ApplyParagraphFormatType.Always || (settings.ApplyParagraphFormatType == ApplyParagraphFormatType.IfMoreThanOneParagraphs && paragraphs.Count > 1);
					if (applyParagraphFormat)
					{
						LineSpacingRule lineSpacingRule;
						int lineSpacing;

						switch (paragraph.ParagraphFormat.LineSpacingRule)
						{
							case Aspose.Words.LineSpacingRule.Exactly:
								lineSpacingRule = LineSpacingRule.Exactly;
								lineSpacing = System.Convert.ToInt32(MeasurementUnit.Points.ConvertValue((float) paragraph.ParagraphFormat.LineSpacing, MeasurementUnitType.Twip));
								break;
							case Aspose.Words.LineSpacingRule.Multiple:
								lineSpacingRule = LineSpacingRule.Multiple;
								// Line spacing in points is turned into twentieths of a line,
								// assuming 12 points per line. For example, 12 gives 20 and 18
								// gives 30.
								lineSpacing = System.Convert.ToInt32(paragraph.ParagraphFormat.LineSpacing / 12 * 20);
								break;
							case Aspose.Words.LineSpacingRule.AtLeast:
							default:
								lineSpacingRule = LineSpacingRule.AtLeast;
								lineSpacing = System.Convert.ToInt32(MeasurementUnit.Points.ConvertValue((float) paragraph.ParagraphFormat.LineSpacing, MeasurementUnitType.Twip));
								break;
						}

						// ParaFormat is copied, changed and assigned back. Only the fields flagged
						// in dwMask are applied to the paragraph at the caret.
						var paraFormat = ParaFormat;
						paraFormat.bLineSpacingRule = (byte)lineSpacingRule;
						paraFormat.dyLineSpacing = lineSpacing;
						paraFormat.dySpaceAfter = System.Convert.ToInt32(MeasurementUnit.Points.ConvertValue((float) paragraph.ParagraphFormat.SpaceAfter, MeasurementUnitType.Twip));
						paraFormat.dySpaceBefore = System.Convert.ToInt32(MeasurementUnit.Points.ConvertValue((float) paragraph.ParagraphFormat.SpaceBefore, MeasurementUnitType.Twip));
						paraFormat.dwMask = 0x1C0;

						switch (paragraph.ParagraphFormat.Alignment)
						{
							case ParagraphAlignment.Center:
								paraFormat.wAlignment = (ushort) NativeMethods.PARAFORMATALIGNMENT.CENTER;
								break;
							case ParagraphAlignment.Right:
								paraFormat.wAlignment = (ushort) NativeMethods.PARAFORMATALIGNMENT.RIGHT;
								break;
							case ParagraphAlignment.Justify:
								paraFormat.wAlignment = (ushort) NativeMethods.PARAFORMATALIGNMENT.JUSTIFY;
								break;
							default:
								paraFormat.wAlignment = (ushort) NativeMethods.PARAFORMATALIGNMENT.LEFT;
								break;
						}

						paraFormat.dwMask |= NativeMethods.PFM_ALIGNMENT;
						paraFormat.dxStartIndent = System.Convert.ToInt32(MeasurementUnit.Points.ConvertValue((float) paragraph.ParagraphFormat.FirstLineIndent, MeasurementUnitType.Twip));
						paraFormat.dxOffset = System.Convert.ToInt32(MeasurementUnit.Points.ConvertValue((float) paragraph.ParagraphFormat.LeftIndent, MeasurementUnitType.Twip));
						paraFormat.dxRightIndent = System.Convert.ToInt32(MeasurementUnit.Points.ConvertValue((float) paragraph.ParagraphFormat.RightIndent, MeasurementUnitType.Twip));
						paraFormat.dwMask |= 0x7;

						ParaFormat = paraFormat;
					}

					// Font settings for this paragraph
					foreach (Run run in paragraph.Runs)
					{
						// The hyperlink list pairs each link's target run (Href) with its display
						// run (Text). Matching is by reference, so only these exact run objects
						// count.
						var hyperlink = hyperlinks.Any(item => ReferenceEquals(item.Href, run));

						// Runs holding the target of a hyperlink are not shown.
						if (hyperlink)
						{
							continue;
						}

						string lastText = run.Text;

						// Decode the escaped characters &lt; &gt; and &amp;
						if (lastText.IndexOf('&') != -1)
						{
							// Only these three entities are decoded. "&amp;" is replaced last, so
							// "&amp;lt;" becomes "&lt;" rather than "<".
							lastText = lastText.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&"); 
						}

						AppendText(lastText);

						// A display run gets a link covering just the text this run appended, from
						// startPos to the current end.
						var hyperlinkInfo = hyperlinks.Find(item => ReferenceEquals(item.Text, run));
						if (hyperlinkInfo != null)
						{
							Uri uri;

							// A link string that Uri.TryCreate rejects records no link. The run is
							// still coloured as a link below, because hyperlinkInfo is not null.
							if (Uri.TryCreate(hyperlinkInfo.Link, UriKind.RelativeOrAbsolute, out uri))
							{
								if (_links == null)
									_links = new List<Link>();

								_links.Add(new Link(startPos, TextLength - startPos, uri, TextEditorLinkType.Url));

								_hasLinks = true;
								_hasHiddenLinks = true;
							}
						}

						// Apply font settings for this text
						Select(startPos, TextLength - startPos);

						// Each effect below is explicitly set or cleared and its mask bit raised.
						// This keeps the previous run's formatting from carrying over into this
						// range.
						var charFormat = CharFormat;
						charFormat.szFaceName = run.Font.Name;
						charFormat.dwMask = NativeMethods.CFM_FACE;
						charFormat.yHeight = System.Convert.ToInt32(MeasurementUnit.Points.ConvertValue((float) run.Font.Size, MeasurementUnitType.Twip));
						charFormat.dwMask |= NativeMethods.CFM_SIZE;

						if (hyperlinkInfo != null)
						{
							// Link text always gets the fixed link colour, whatever colour the run
							// has.
							charFormat.crTextColor = NativeMethods.GetColorRef(KnownColors.LinkBlue);
							charFormat.dwEffects &= ~NativeMethods.CFE_AUTOCOLOR;
						}
						else 
						{
							// Since AutoColor = Black but Word Text Color = Automatic and == Black we need to check if color is empty,
							// which means the Garvetro wants Automatic - if we don't check then Blacks will appear as Automatic
							if(run.Font.Color == Color.Empty)
							{
								charFormat.dwEffects |= NativeMethods.CFE_AUTOCOLOR;
							}
							else
							{
								charFormat.crTextColor = NativeMethods.GetColorRef(run.Font.Color);
								charFormat.dwEffects &= ~NativeMethods.CFE_AUTOCOLOR;
							}
						}

						charFormat.dwMask |= NativeMethods.CFM_COLOR;

						if (run.Font.AllCaps)
							charFormat.dwEffects |= NativeMethods.CFE_ALLCAPS;
						else
							charFormat.dwEffects &= ~NativeMethods.CFE_ALLCAPS;
						charFormat.dwMask |= NativeMethods.CFM_ALLCAPS;

						if (run.Font.Bold)
						{
							charFormat.dwEffects |= NativeMethods.CFE_BOLD;
							charFormat.wWeight = NativeMethods.FontWeights.FW_BOLD;
						}
						else
						{
							charFormat.dwEffects &= ~NativeMethods.CFE_BOLD;
							charFormat.wWeight = NativeMethods.FontWeights.FW_REGULAR;
						}

						charFormat.dwMask |= (NativeMethods.CFM_BOLD | NativeMethods.CFM_WEIGHT);

						if (run.Font.Italic)
							charFormat.dwEffects |= NativeMethods.CFE_ITALIC;
						else
							charFormat.dwEffects &= ~NativeMethods.CFE_ITALIC;
						charFormat.dwMask |= NativeMethods.CFM_ITALIC;

						if (run.Font.SmallCaps)
							charFormat.dwEffects |= NativeMethods.CFE_SMALLCAPS;
						else
							charFormat.dwEffects &= ~NativeMethods.CFE_SMALLCAPS;
						charFormat.dwMask |= NativeMethods.CFM_SMALLCAPS;

						if (run.Font.StrikeThrough)
							charFormat.dwEffects |= NativeMethods.CFE_STRIKEOUT;
						else
							charFormat.dwEffects &= ~NativeMethods.CFE_STRIKEOUT;
						charFormat.dwMask |= NativeMethods.CFM_STRIKEOUT;

						if (run.Font.Subscript)
							charFormat.dwEffects |= NativeMethods.CFE_SUBSCRIPT;
						else
							charFormat.dwEffects &= ~NativeMethods.CFE_SUBSCRIPT;
						charFormat.dwMask |= NativeMethods.CFM_SUPERSCRIPT;

						if (run.Font.Superscript)
							charFormat.dwEffects |= NativeMethods.CFE_SUPERSCRIPT;
						else
							charFormat.dwEffects &= ~NativeMethods.CFE_SUPERSCRIPT;
						charFormat.dwMask |= NativeMethods.CFM_SUPERSCRIPT;

						// Link text is never underlined here, even when the run asks for a single
						// underline.
						if (hyperlinkInfo == null && run.Font.Underline == Underline.Single)
						{
							charFormat.dwEffects |= NativeMethods.CFE_UNDERLINE;
							charFormat.bUnderlineType = NativeMethods.CFU_UNDERLINE;
						}
						else
						{
							charFormat.dwEffects &= ~NativeMethods.CFE_UNDERLINE;
							charFormat.bUnderlineType = NativeMethods.CFU_UNDERLINENONE;
						}

						charFormat.dwMask |= NativeMethods.CFM_UNDERLINE | NativeMethods.CFM_UNDERLINETYPE;

						// Assign char format
						CharFormat = charFormat;

						// Moves the start to the end of this run's text, so the next run formats
						// only its own text.
						startPos = TextLength;
					}

				}
			}
			finally
			{
				//Do not display unicode RTF
				if (base.Rtf.StartsWith(@"{\urtf", StringComparison.OrdinalIgnoreCase))
				{
					base.Rtf = @"{\" + base.Rtf.Substring(3);
				}

				// Set even on failure, so hidden links are looked for after any load attempt.
				_detectHiddenLinks = true;
			}
		}

		/// <summary>
		/// Does nothing unless zoom is allowed. Otherwise it opens a ZoomForm on this control and
		/// copies its RTF back only when the dialog returns OK and the text changed.
		/// </summary>
		public void Zoom()
		{
			if (!_allowZoom)
				return;
		
			try
			{
				using (var zoomForm = new ZoomForm(this, 2))
				{
					if (zoomForm.ShowDialog(TopLevelControl) == DialogResult.OK)
					{
						if (Rtf != zoomForm.Rtf)
						{
							Rtf = zoomForm.Rtf;
							// Runs validation after the changed RTF is copied back. Any exception
							// from the dialog is logged and not rethrown.
							base.OnValidating(new CancelEventArgs(false));
						}
					}
				}
			}
			catch (Exception e)
			{
				ApplicationInsights.Telemetry.TrackException(e, ApplicationInsights.SeverityLevel.Error);
			}
		}

		[DefaultValue(1.0f)]
		public new float ZoomFactor
		{
			get
			{
				return base.ZoomFactor;
			}
			// Writes the value up to five times and stops as soon as it reads back equal. If it
			// never matches, the setter returns without an error.
			set
			{
				//for some reason it's not setting correctly the first time it's used.
				for (int i = 0; i < 5; i++)
				{
					base.ZoomFactor = value;

					if (base.ZoomFactor == value)
						return;
				}
			}
		}

		#region Special characters
		/// <summary>
		/// Turns hexadecimal text into the character with that code. With no selection it takes up
		/// to four characters before the caret. With a selection of one to four characters it uses
		/// the selection. It returns true only when a character was inserted.
		/// </summary>
		public bool ConvertTextToUnicodeCharacter()
		{
			if (ReadOnly) return false;

			if (SelectionLength == 0)
			{
				// Caret at the very start: there is no text before it to convert, so a message is
				// shown and false is returned.
				if (SelectionStart == 0)
				{
					var formBase = TopLevelControl as FormBase;
					if (_suppressMessages == false && formBase != null)
						MessageBox.Show(formBase, Resources.Strings.ConvertTextToUnicode_NoTextSelected, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, formBase.HelpNamespace, HelpNavigator.TopicId, "142");
					return false;
				}
			
				var start = SelectionStart;
				// Takes at most four hex digits, fewer near the start. For example, caret at 2
				// over "e9" gives len 2, and "00E9" before the caret becomes "é".
				var len   = Math.Min(4, start);

				var value = Text.Substring(start - len, len);

				
				try
				{
					// AllowHexSpecifier accepts only hex digits, with no "0x" or "U+". Anything
					// else throws and ends up in the catch below. Four digits at most keeps the
					// value within a 16-bit char.
					var unicode = int.Parse(value, NumberStyles.AllowHexSpecifier);

					Select(start - len, len);
					// Selects the digits so that setting SelectedText replaces them with the
					// single character.
					SelectedText = ((char)unicode).ToString();

					//move cursor to old position.
					Select(SelectionStart + 1, 0);

					return true;
				}
				catch (Exception e)
				{
					ApplicationInsights.Telemetry.TrackException(e, ApplicationInsights.SeverityLevel.Warning);

					var formBase = TopLevelControl as FormBase;
					if (_suppressMessages == false && formBase != null)
						MessageBox.Show(formBase, string.Format(Resources.Strings.ConvertTextToUnicode_CannotConvertText, value), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, formBase.HelpNamespace, HelpNavigator.TopicId, "142");

					return false;
				}
			}
			
			// One to four selected characters are parsed as hex. Five or more fall through to the
			// message below without trying.
			if (SelectionLength < 5)
			{
				try
				{
					var unicode = int.Parse(SelectedText, NumberStyles.AllowHexSpecifier);
					SelectedText = ((char)unicode).ToString();

					return true;
				}
				catch (Exception e)
				{
					ApplicationInsights.Telemetry.TrackException(e, ApplicationInsights.SeverityLevel.Warning);

					var formBase = TopLevelControl as FormBase;
					if (_suppressMessages == false && formBase != null)
						MessageBox.Show(formBase, string.Format(Resources.Strings.ConvertTextToUnicode_CannotConvertText, SelectedText), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, formBase.HelpNamespace, HelpNavigator.TopicId, "142");
					return false;
				}
			}

			var formBase1 = TopLevelControl as FormBase;
			if (_suppressMessages == false && formBase1 != null)
				MessageBox.Show(formBase1, string.Format(Resources.Strings.ConvertTextToUnicode_CannotConvertText, SelectedText), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, formBase1.HelpNamespace, HelpNavigator.TopicId, "142");

			return false;
		}
		/// <summary>
		/// With no selection, inserts both brackets and steps the caret back one so it sits between
		/// them. With a selection, wraps the selected text instead.
		/// </summary>
		public void InsertBrackets()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "[]";
				SelectionStart -= 1;
				return;
			}

			var start = SelectionStart;
			var length = SelectionLength;

			// The selection is collapsed first so that setting SelectedText inserts rather than
			// replaces the selected text.
			SelectionLength = 0;
			SelectionStart = start;
			SelectedText = "[";

			// After "[" the caret is at start + 1, and adding length puts it just past the
			// original text. For example, "abc" at 5 gives "[" at 5, then the caret at 9, then "]"
			// after "c".
			SelectionStart += length;
			SelectedText = "]";
		}

		/// <summary>
		/// Replaces any selection with the bracketed ellipsis. The caret is not moved back inside.
		/// </summary>
		public void InsertBracketsWithEllipsis()
		{
			SelectedText = "[…]";
		}

		/// <summary>
		/// Inserts an en dash, replacing any selection.
		/// </summary>
		public void InsertDash()
		{
			SelectedText = "–";
		}

		public void InsertEllipsis()
		{
			SelectedText = "…";
		}

		/// <summary>
		/// Works like InsertBrackets, using « and » as the opening and closing marks.
		/// </summary>
		public void InsertGuillemets()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "«»";
				SelectionStart -= 1;
				return;
			}

			var start = SelectionStart;
			var length = SelectionLength;

			SelectionLength = 0;
			SelectionStart = start;
			SelectedText = "«";

			SelectionStart += length;
			SelectedText = "»";
		}

		/// <summary>
		/// Same wrapping as InsertGuillemets with the marks reversed, » before and « after.
		/// </summary>
		public void InsertGuillemetsGerman()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "»«";
				SelectionStart -= 1;
				return;
			}

			var start = SelectionStart;
			var length = SelectionLength;

			SelectionLength = 0;
			SelectionStart = start;
			SelectedText = "»";

			SelectionStart += length;
			SelectedText = "«";
		}

		/// <summary>
		/// Same wrapping as InsertGuillemets with the single marks ‹ and ›.
		/// </summary>
		public void InsertGuillemetsSingle()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "‹›";
				SelectionStart -= 1;
				return;
			}

			var start = SelectionStart;
			var length = SelectionLength;

			SelectionLength = 0;
			SelectionStart = start;
			SelectedText = "‹";

			SelectionStart += length;
			SelectedText = "›";
		}

		/// <summary>
		/// Same wrapping with the single marks reversed, › before and ‹ after.
		/// </summary>
		public void InsertGuillemetsSingleGerman()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "›‹";
				SelectionStart -= 1;
				return;
			}

			var start = SelectionStart;
			var length = SelectionLength;

			SelectionLength = 0;
			SelectionStart = start;
			SelectedText = "›";

			SelectionStart += length;
			SelectedText = "‹";
		}

		public void InsertHalf()
		{
			SelectedText = "½";
		}

		/// <summary>
		/// Same wrapping with ‚ before the text and ‘ after it.
		/// </summary>
		public void InsertLowerUpperQuotesSingle()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "‚‘";
				SelectionStart -= 1;
				return;
			}

			var start = SelectionStart;
			var length = SelectionLength;

			SelectionLength = 0;
			SelectionStart = start;
			SelectedText = "‚";

			SelectionStart += length;
			SelectedText = "‘";
		}

		/// <summary>
		/// Same wrapping with „ before the text and “ after it.
		/// </summary>
		public void InsertLowerUpperQuotes()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "„“";
				SelectionStart -= 1;
				return;
			}

			var start = SelectionStart;
			var length = SelectionLength;

			SelectionLength = 0;
			SelectionStart = start;
			SelectedText = "„";

			SelectionStart += length;
			SelectedText = "“";
		}

		/// <summary>
		/// Each of the single-character inserts below replaces the current selection, or inserts at
		/// the caret when nothing is selected.
		/// </summary>
		public void InsertNonBreakingSpace()
		{
			SelectedText = '\u00A0'.ToString();
		}

		public void InsertNonBreakingHyphen()
		{
			SelectedText = '\u2011'.ToString();
		}

		public void InsertOneQuarter()
		{
			SelectedText = "¼";
		}

		public void InsertOneThird()
		{
			SelectedText = "⅓";
		}

		/// <summary>
		/// Same wrapping as InsertBrackets, using parentheses.
		/// </summary>
		public void InsertParentheses()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "()";
				SelectionStart -= 1;
				return;
			}

			var start = SelectionStart;
			var length = SelectionLength;

			SelectionLength = 0;
			SelectionStart = start;
			SelectedText = "(";

			SelectionStart += length;
			SelectedText = ")";
		}

		public void InsertParenthesesWithEllipsis()
		{
			SelectedText = "(…)";
		}

		/// <summary>
		/// Inserts U+00AD, a soft hyphen, which is normally shown only where a line breaks.
		/// </summary>
		public void InsertSoftHyphen()
		{
			SelectedText = '\u00AD'.ToString();
		}

		/// <summary>
		/// Same wrapping with “ before the text and ” after it.
		/// </summary>
		public void InsertUpperQuotes()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "“”";
				SelectionStart -= 1;
				return;
			}

			var start = SelectionStart;
			var length = SelectionLength;

			SelectionLength = 0;
			SelectionStart = start;
			SelectedText = "“";

			SelectionStart += length;
			SelectedText = "”";
		}

		/// <summary>
		/// Same wrapping with ‘ before the text and ’ after it.
		/// </summary>
		public void InsertUpperQuotesSingle()
		{
			if (SelectionLength == 0)
			{
				SelectedText = "‘’";
				SelectionStart -= 1;
				return;
			}

			var start = SelectionStart;
			var length = SelectionLength;

			SelectionLength = 0;
			SelectionStart = start;
			SelectedText = "‘";

			SelectionStart += length;
			SelectedText = "’";
		}

		/// <summary>
		/// Inserts U+200B, a zero-width space, which allows a line break without a visible
		/// character.
		/// </summary>
		public void InsertZeroWidthBreakOpportunity()
		{
			SelectedText = '\u200B'.ToString();
		}

		/// <summary>
		/// Starts the program by its name. A failure to start is logged, and a message is shown
		/// only when messages are not suppressed and a top-level control exists to own the dialog.
		/// </summary>
		public void ShowCharMap()
		{
			try
			{
				Process.Start("Charmap");
			}
			catch (Exception e)
			{
				ApplicationInsights.Telemetry.TrackException(e, ApplicationInsights.SeverityLevel.Warning);

				if (_suppressMessages == false)
				{
					if (TopLevelControl != null)
					{
						MessageBox.Show(TopLevelControl, Resources.Strings.CharmapNotInstalled, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
		}
		#endregion Special characters
		#endregion Methods

		#region Events

		public event BeforeToolDropdownEventHandler BeforeToolDropdown = null;

		/// <summary>
		/// Raises BeforeToolDropdown with this control as sender. Nothing happens when there are no
		/// handlers.
		/// </summary>
		private void OnBeforeToolDropdown(BeforeToolDropdownEventArgs e)
		{
			if (BeforeToolDropdown is null) return;
			BeforeToolDropdown(this, e);
		}

		public event ToolDropdownEventHandler AfterToolCloseup;

		/// <summary>
		/// Raises AfterToolCloseup with this control as sender. Nothing happens when there are no
		/// handlers.
		/// </summary>
		private void OnAfterToolCloseup(ToolDropdownEventArgs e)
		{
			if (AfterToolCloseup is null) return;
			AfterToolCloseup(this, e);
		}

		#endregion Events

		/// <summary>
		/// Only stores the flag. The code that shows the context menu is expected to read it.
		/// </summary>
		[DefaultValue(true)]
		public bool AllowContextMenu
		{
			get { return _allowContextMenu; }
			set { _allowContextMenu = value; }
		}

		/// <summary>
		/// Read-only and hidden from the designer, so the manager is never serialized into form
		/// code. LocalizeToolbars reads it and does nothing when it is null.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraToolbarsManager ContextMenuToolbarsManager => _contextMenuToolbarsManager;
	}
}
