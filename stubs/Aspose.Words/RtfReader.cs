// Stands in for Aspose.Words (paid licence, not used): reading RTF into the document tree - text with its code page
// and Unicode escapes, character and paragraph formats, page size, sections, headers and footers, fields, footnotes
// and pictures/shapes (kept as empty shapes).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;

using Aspose.Words.Drawing;
using Aspose.Words.Fields;

namespace Aspose.Words
{
	internal class RtfReader
	{
		private enum Destination
		{
			Text, Skip, FontTable, ColorTable, StyleSheet, FieldCode
		}

		private class State
		{
			public Destination Destination;
			public CompositeNode Container;
			public Font Font = new Font(null);
			public ParagraphFormat ParagraphFormat = new ParagraphFormat();
			public int UnicodeSkip = 1;
			public FieldRecord Field;
			public bool OwnsField;
			public bool OwnsContainer;
			public bool OwnsFieldCode;

			public State Copy()
			{
				var copy = (State)MemberwiseClone();
				copy.Font = new Font(null);
				copy.Font.CopyFrom(Font);
				copy.ParagraphFormat = new ParagraphFormat();
				copy.ParagraphFormat.CopyFrom(ParagraphFormat);
				copy.OwnsField = false;
				copy.OwnsContainer = false;
				copy.OwnsFieldCode = false;
				return copy;
			}
		}

		private class FieldRecord
		{
			public FieldStart Start;
			public StringBuilder Code = new StringBuilder();
			public bool HasResult;
		}

		private readonly Document _document;
		private readonly byte[] _rtf;
		private readonly Dictionary<int, string> _fonts = new Dictionary<int, string>();
		private readonly List<Color> _colors = new List<Color>();
		private readonly Dictionary<CompositeNode, Paragraph> _openParagraphs = new Dictionary<CompositeNode, Paragraph>();
		private Encoding _encoding = Encoding.GetEncoding(1252);
		private Section _section;
		private int _position;
		private int _defaultFont;
		private int _red, _green, _blue;
		private bool _colorSet;

		private RtfReader(Document document, byte[] rtf)
		{
			_document = document;
			_rtf = rtf;
		}

		internal static void Read(Document document, byte[] rtf) => new RtfReader(document, rtf).Read();

		private void Read()
		{
			var start = Encoding.ASCII.GetString(_rtf, 0, Math.Min(_rtf.Length, 16)).TrimStart('\uFEFF', ' ', '\r', '\n', '\t');
			if(!start.StartsWith("{\\rtf", StringComparison.Ordinal))
				throw new FileCorruptedException("The document is not RTF.");

			NewSection();
			var states = new Stack<State>();
			var state = new State { Container = _section.Body };
			var bytes = new List<byte>();

			while(_position < _rtf.Length)
			{
				var c = (char)_rtf[_position];
				if(c != '\\' || !IsHexEscape())
					FlushBytes(bytes, state);

				switch(c)
				{
					case '{':
						_position++;
						states.Push(state);
						state = state.Copy();
						break;
					case '}':
						_position++;
						if(states.Count == 0)
							throw new FileCorruptedException("Unbalanced braces in RTF.");
						CloseGroup(state);
						state = states.Pop();
						break;
					case '\\':
						_position++;
						ReadControl(ref state, bytes);
						break;
					case '\r':
					case '\n':
						_position++;
						break;
					default:
						_position++;
						AddText(state, c.ToString());
						break;
				}

				if(states.Count == 0 && c == '}')
					break;
			}
			FlushBytes(bytes, state);
			if(states.Count != 0)
				throw new FileCorruptedException("Unbalanced braces in RTF.");
		}

		private bool IsHexEscape() => _position + 1 < _rtf.Length && _rtf[_position + 1] == '\'';

		private void ReadControl(ref State state, List<byte> bytes)
		{
			if(_position >= _rtf.Length)
				return;
			var c = (char)_rtf[_position];

			if(!char.IsLetter(c))
			{
				_position++;
				switch(c)
				{
					case '\'':
						var hex = Encoding.ASCII.GetString(_rtf, _position, Math.Min(2, _rtf.Length - _position));
						_position += hex.Length;
						if(state.Destination == Destination.Text || state.Destination == Destination.FieldCode || state.Destination == Destination.FontTable)
							bytes.Add(byte.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
						break;
					case '*':
						// An ignorable destination: skipped unless this reader knows the next control word.
						var word = PeekWord();
						if(word != "fldinst" && word != "shpinst" && word != "shppict")
							state.Destination = Destination.Skip;
						break;
					case '~': AddText(state, "\u00a0"); break;
					case '_': AddText(state, "\x1e"); break;
					case '-': AddText(state, "\x1f"); break;
					case '\r':
					case '\n': EndParagraph(state); break;
					default: AddText(state, c.ToString()); break;
				}
				return;
			}

			var start = _position;
			while(_position < _rtf.Length && char.IsLetter((char)_rtf[_position]))
				_position++;
			var name = Encoding.ASCII.GetString(_rtf, start, _position - start);
			int? parameter = null;
			var numberStart = _position;
			if(_position < _rtf.Length && (_rtf[_position] == '-' || char.IsDigit((char)_rtf[_position])))
			{
				_position++;
				while(_position < _rtf.Length && char.IsDigit((char)_rtf[_position]))
					_position++;
				parameter = int.Parse(Encoding.ASCII.GetString(_rtf, numberStart, _position - numberStart), CultureInfo.InvariantCulture);
			}
			if(_position < _rtf.Length && _rtf[_position] == ' ')
				_position++;

			Control(ref state, name, parameter);
		}

		private string PeekWord()
		{
			var position = _position;
			while(position < _rtf.Length && (_rtf[position] == ' ' || _rtf[position] == '\r' || _rtf[position] == '\n'))
				position++;
			if(position >= _rtf.Length || _rtf[position] != '\\')
				return string.Empty;
			var start = ++position;
			while(position < _rtf.Length && char.IsLetter((char)_rtf[position]))
				position++;
			return Encoding.ASCII.GetString(_rtf, start, position - start);
		}

		private void Control(ref State state, string name, int? parameter)
		{
			var on = parameter != 0;
			var value = parameter ?? 0;
			var font = state.Font;
			var format = state.ParagraphFormat;

			// Control words not named in this switch, such as those for tables, highlighting or
			// tab stops, are ignored, so table text lands in ordinary paragraphs and that
			// formatting is lost; Aspose.Words builds Table, Row and Cell nodes and reads those
			// formats.
			switch(name)
			{
				// Document
				case "ansicpg":
					if(value <= 0)
						throw new FileCorruptedException($"Invalid code page {value}.");
					try
					{
						_encoding = Encoding.GetEncoding(value);
					}
					catch(Exception exception) when(exception is ArgumentException || exception is NotSupportedException)
					{
						throw new FileCorruptedException($"Unknown code page {value}.");
					}
					break;
				case "deff": _defaultFont = value; break;
				case "uc": state.UnicodeSkip = value; break;
				case "u":
					AddText(state, ((char)(short)value).ToString());
					SkipFallback(state.UnicodeSkip);
					break;

				// Destinations
				case "fonttbl": state.Destination = Destination.FontTable; break;
				case "colortbl": state.Destination = Destination.ColorTable; break;
				case "stylesheet": state.Destination = Destination.StyleSheet; break;
				case "info":
				// A picture becomes an empty Shape and its image data is skipped with the group,
				// whereas Aspose.Words loads the picture into the shape.
				case "pict":
				case "object":
				case "nonshppict":
				case "themedata":
				case "colorschememapping":
				case "latentstyles":
				case "listtable":
				// List and list override tables are skipped, so paragraphs lose their numbering
				// and bullets; Aspose.Words turns them into document lists.
				case "listoverridetable":
				case "rsidtbl":
				case "generator":
				case "xmlnstbl":
				// Left and first-page headers and footers are discarded here; Aspose.Words reads
				// them as the even and first-page HeaderFooter types.
				case "headerl":
				case "headerf":
				case "footerl":
				case "footerf":
				// Bookmark groups are skipped, so no BookmarkStart or BookmarkEnd nodes are made,
				// unlike Aspose.Words, which keeps bookmarks.
				case "bkmkstart":
				case "bkmkend":
					if(name == "pict" && IsText(state))
						AddNode(state, new Shape(_document));
					state.Destination = Destination.Skip;
					break;
				case "shp":
				case "shppict":
					if(IsText(state))
						AddNode(state, new Shape(_document));
					state.Destination = Destination.Skip;
					break;
				case "header":
				case "headerr":
				case "footer":
				case "footerr":
					var type = name.StartsWith("header", StringComparison.Ordinal) ? HeaderFooterType.HeaderPrimary : HeaderFooterType.FooterPrimary;
					var headerFooter = _section.HeadersFooters[type];
					if(headerFooter != null)
						headerFooter.Remove();
					headerFooter = new HeaderFooter(_document, type);
					_section.InsertBefore(headerFooter, _section.Body);
					state.Container = headerFooter;
					state.OwnsContainer = true;
					state.Destination = Destination.Text;
					break;
				case "footnote":
					var footnote = new Footnote(_document);
					footnote.Font.CopyFrom(font);
					AddNode(state, footnote);
					state.Container = footnote;
					state.OwnsContainer = true;
					state.ParagraphFormat = new ParagraphFormat();
					break;
				case "chftn": break;
				case "field":
					var record = new FieldRecord { Start = new FieldStart(_document, FieldType.FieldUnknown) };
					AddNode(state, record.Start);
					state.Field = record;
					state.OwnsField = true;
					break;
				case "fldinst":
					state.Destination = state.Field != null ? Destination.FieldCode : Destination.Skip;
					state.OwnsFieldCode = state.Field != null;
					break;
				case "fldrslt":
					if(state.Field != null && !state.Field.HasResult)
					{
						state.Field.HasResult = true;
						AddNode(state, new FieldSeparator(_document, state.Field.Start.FieldType));
					}
					state.Destination = Destination.Text;
					break;

				// Colour table entries
				case "red": _red = value; _colorSet = true; break;
				case "green": _green = value; _colorSet = true; break;
				case "blue": _blue = value; _colorSet = true; break;

				// Text
				case "par": EndParagraph(state); break;
				case "line": AddText(state, "\v"); break;
				case "tab": AddText(state, "\t"); break;
				case "emdash": AddText(state, "\u2014"); break;
				case "endash": AddText(state, "\u2013"); break;
				case "lquote": AddText(state, "\u2018"); break;
				case "rquote": AddText(state, "\u2019"); break;
				case "ldblquote": AddText(state, "\u201c"); break;
				case "rdblquote": AddText(state, "\u201d"); break;
				case "bullet": AddText(state, "\u2022"); break;
				case "sect": NewSection(); state.Container = _section.Body; break;

				// Character format
				case "plain": state.Font = new Font(null); break;
				case "f":
					if(state.Destination == Destination.FontTable)
						_fontNumber = value;
					else if(_fonts.TryGetValue(value, out var fontName))
						font.Name = fontName;
					break;
				// Of the style sheet, only the size set for style 0 reaches the Normal style, and
				// a paragraph's style number is never applied; Aspose.Words imports every style
				// and links paragraphs to them.
				case "s": _styleNumber = value; break;
				case "fs":
					if(state.Destination == Destination.StyleSheet)
					{
						if(_styleNumber == 0)
							_document.Styles[StyleIdentifier.Normal].Font.Size = value / 2d;
					}
					else
						font.Size = value / 2d;
					break;
				case "b": font.Bold = on; break;
				case "i": font.Italic = on; break;
				case "ul": font.Underline = on ? Underline.Single : Underline.None; break;
				case "ulnone": font.Underline = Underline.None; break;
				case "ulw": font.Underline = Underline.Words; break;
				case "uldb": font.Underline = Underline.Double; break;
				case "uld": font.Underline = Underline.Dotted; break;
				case "ulth": font.Underline = Underline.Thick; break;
				case "uldash": font.Underline = Underline.Dash; break;
				case "uldashd": font.Underline = Underline.DotDash; break;
				case "uldashdd": font.Underline = Underline.DotDotDash; break;
				case "ulwave": font.Underline = Underline.Wavy; break;
				case "strike": font.StrikeThrough = on; break;
				case "striked": font.DoubleStrikeThrough = on; break;
				case "super": font.Superscript = true; break;
				case "sub": font.Subscript = true; break;
				case "nosupersub": font.Superscript = false; font.Subscript = false; break;
				case "caps": font.AllCaps = on; break;
				case "scaps": font.SmallCaps = on; break;
				case "outl": font.Outline = on; break;
				case "shad": font.Shadow = on; break;
				case "embo": font.Emboss = on; break;
				case "impr": font.Engrave = on; break;
				case "lang": font.LocaleId = value; break;
				case "cf":
					if(value > 0 && value <= _colors.Count)
						font.Color = _colors[value - 1];
					break;

				// Paragraph format
				case "pard": state.ParagraphFormat = new ParagraphFormat(); break;
				case "ql": format.Alignment = ParagraphAlignment.Left; break;
				case "qc": format.Alignment = ParagraphAlignment.Center; break;
				case "qr": format.Alignment = ParagraphAlignment.Right; break;
				case "qj": format.Alignment = ParagraphAlignment.Justify; break;
				case "fi": format.FirstLineIndent = value / 20d; break;
				case "li": format.LeftIndent = value / 20d; break;
				case "ri": format.RightIndent = value / 20d; break;
				case "sb": format.SpaceBefore = value / 20d; break;
				case "sa": format.SpaceAfter = value / 20d; break;
				case "sl":
					format.LineSpacingRule = value < 0 ? LineSpacingRule.Exactly : LineSpacingRule.AtLeast;
					format.LineSpacing = Math.Abs(value) / 20d;
					if(value == 0)
					{
						format.LineSpacingRule = LineSpacingRule.Multiple;
						format.LineSpacing = 12;
					}
					break;
				case "slmult":
					if(value == 1 && format.LineSpacingRule == LineSpacingRule.AtLeast)
						format.LineSpacingRule = LineSpacingRule.Multiple;
					break;

				// Page
				case "paperw": _pageWidth = value / 20d; ApplyPageSize(); break;
				case "paperh": _pageHeight = value / 20d; ApplyPageSize(); break;
				case "landscape": _section.PageSetup.Orientation = Orientation.Landscape; break;
			}
		}

		private int _fontNumber;
		private int _styleNumber;
		private double _pageWidth, _pageHeight;

		private void ApplyPageSize()
		{
			if(_pageWidth <= 0 || _pageHeight <= 0)
				return;
			var pageSetup = _section.PageSetup;
			foreach(PaperSize paperSize in Enum.GetValues(typeof(PaperSize)))
			{
				if(paperSize == PaperSize.Custom)
					continue;
				pageSetup.PaperSize = paperSize;
				var width = Math.Min(pageSetup.PageWidth, pageSetup.PageHeight);
				var height = Math.Max(pageSetup.PageWidth, pageSetup.PageHeight);
				if(Math.Abs(width - Math.Min(_pageWidth, _pageHeight)) < 2 && Math.Abs(height - Math.Max(_pageWidth, _pageHeight)) < 2)
				{
					pageSetup.PageWidth = _pageWidth;
					pageSetup.PageHeight = _pageHeight;
					return;
				}
			}
			pageSetup.PaperSize = PaperSize.Custom;
			pageSetup.PageWidth = _pageWidth;
			pageSetup.PageHeight = _pageHeight;
		}

		private void NewSection()
		{
			var previous = _section;
			_section = (Section)_document.AppendChild(new Section(_document));
			_section.AppendChild(new Body(_document));
			if(previous != null)
			{
				_section.PageSetup.PaperSize = previous.PageSetup.PaperSize;
				_section.PageSetup.PageWidth = previous.PageSetup.PageWidth;
				_section.PageSetup.PageHeight = previous.PageSetup.PageHeight;
			}
		}

		private void SkipFallback(int count)
		{
			for(var i = 0; i < count && _position < _rtf.Length; i++)
			{
				if(_rtf[_position] == '\\' && IsHexEscape())
					_position += 4;
				else if(_rtf[_position] == '{' || _rtf[_position] == '}')
					break;
				else
					_position++;
			}
		}

		private static bool IsText(State state) => state.Destination == Destination.Text;

		private void FlushBytes(List<byte> bytes, State state)
		{
			if(bytes.Count == 0)
				return;
			var text = _encoding.GetString(bytes.ToArray());
			bytes.Clear();
			AddText(state, text);
		}

		private void AddText(State state, string text)
		{
			switch(state.Destination)
			{
				case Destination.Text:
					var paragraph = OpenParagraph(state);
					if(paragraph.LastChild is Run last && last.Font.HasSameFormatting(state.Font))
					{
						last.Text += text;
						return;
					}
					var run = new Run(_document, text);
					run.Font.CopyFrom(state.Font);
					paragraph.AppendChild(run);
					break;
				case Destination.FieldCode:
					state.Field.Code.Append(text);
					break;
				case Destination.FontTable:
					_fontName.Append(text);
					if(text.IndexOf(';') >= 0)
						FinishFontName();
					break;
				case Destination.ColorTable:
					if(text == ";")
					{
						if(_colorSet)
							_colors.Add(Color.FromArgb(_red, _green, _blue));
						else if(_colors.Count != 0 || _sawAutoColor)
							_colors.Add(Color.Empty);
						_sawAutoColor = true;
						_red = _green = _blue = 0;
						_colorSet = false;
					}
					break;
			}
		}

		private readonly StringBuilder _fontName = new StringBuilder();

		private void FinishFontName()
		{
			var fontName = _fontName.ToString();
			_fontName.Clear();
			var end = fontName.IndexOf(';');
			fontName = (end < 0 ? fontName : fontName.Substring(0, end)).Trim();
			if(fontName.Length == 0)
				return;
			_fonts[_fontNumber] = fontName;
			if(_fontNumber == _defaultFont)
				_document.Styles[StyleIdentifier.Normal].Font.Name = fontName;
		}
		private bool _sawAutoColor;

		private void AddNode(State state, Node node)
		{
			var paragraph = OpenParagraph(state);
			if(node is Inline inline && !(node is Run))
				inline.Font.CopyFrom(state.Font);
			paragraph.AppendChild(node);
		}

		private Paragraph OpenParagraph(State state)
		{
			if(!_openParagraphs.TryGetValue(state.Container, out var paragraph) || paragraph == null)
			{
				paragraph = new Paragraph(_document);
				state.Container.AppendChild(paragraph);
				_openParagraphs[state.Container] = paragraph;
			}
			paragraph.ParagraphFormat.CopyFrom(state.ParagraphFormat);
			return paragraph;
		}

		private void EndParagraph(State state)
		{
			if(state.Destination != Destination.Text)
				return;
			OpenParagraph(state);
			_openParagraphs[state.Container] = null;
		}

		private void CloseGroup(State state)
		{
			if(state.Destination == Destination.FontTable)
				FinishFontName();

			if(state.OwnsFieldCode)
			{
				state.Field.Start.FieldType = FieldChar.FromCode(state.Field.Code.ToString());
				var code = new Run(_document, state.Field.Code.ToString().Trim());
				code.Font.CopyFrom(state.Font);
				AddNode(state, code);
			}

			if(state.OwnsField)
			{
				var field = state.Field;
				if(!field.HasResult)
					AddNode(state, new FieldSeparator(_document, field.Start.FieldType));
				AddNode(state, new FieldEnd(_document, field.Start.FieldType));
			}

			if(state.OwnsContainer)
				_openParagraphs.Remove(state.Container);
		}
	}
}
