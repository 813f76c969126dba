// Stand-in for Microsoft.Office.Interop.Word (the Word host program, which cannot be had here):
// Range, a span of one story's text. Ranges are tracked by their story, so edits elsewhere move
// them; their own edits set their bounds as Word does (Text=, InsertAfter, InsertBefore, ...).
using System;
using System.Linq;
using System.Security;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
	public class Range
	{
		internal int StartCore, EndCore;

		internal Range(Story story, int start, int end)
		{
			Story = story;
			StartCore = Math.Max(0, Math.Min(start, story.Length));
			EndCore = Math.Max(StartCore, Math.Min(end, story.Length));
			story.Track(this);
		}

		internal Story Story { get; }

		#region Position
		public int Start
		{
			get => StartCore;
			set => SetRange(value, Math.Max(value, EndCore));
		}

		public int End
		{
			get => EndCore;
			set => SetRange(Math.Min(StartCore, value), value);
		}

		public int StoryLength => Story.Length;
		public WdStoryType StoryType => Story.Type;
		public Document Document => Story.Document;
		public Application Application => Story.Document.Application;
		public Range Duplicate => new Range(Story, StartCore, EndCore);

		public void SetRange(int Start, int End)
		{
			StartCore = Math.Max(0, Math.Min(Start, Story.Length));
			EndCore = Math.Max(StartCore, Math.Min(End, Story.Length));
		}

		public void Collapse(object Direction = null)
		{
			if (Direction != null && Direction != Type.Missing && (WdCollapseDirection)Convert.ToInt32(Direction) == WdCollapseDirection.wdCollapseEnd)
				StartCore = EndCore;
			else
				EndCore = StartCore;
		}

		public void Collapse(ref object Direction) => Collapse(Direction);

		/// <summary>
		/// Collapses the range and moves it Count units; returns the units moved. As in Word, collapsing a range
		/// that is not collapsed counts as the first unit.
		/// </summary>
		public int Move(object Unit = null, object Count = null)
		{
			var count = ToInt(Count, 1);
			var collapse = StartCore != EndCore ? Math.Sign(count) : 0;
			Collapse(count > 0 ? WdCollapseDirection.wdCollapseEnd : WdCollapseDirection.wdCollapseStart);
			var target = Step(StartCore, ToUnit(Unit), count - collapse, out var moved);
			StartCore = EndCore = target;
			return moved + Math.Abs(collapse);
		}

		public int Move(object Unit, ref object Count) => Move(Unit, Count);

		public int MoveEnd(object Unit = null, object Count = null)
		{
			var target = Step(EndCore, ToUnit(Unit), ToInt(Count, 1), out var moved);
			EndCore = target;
			if (StartCore > EndCore) StartCore = EndCore;
			return moved;
		}

		public int MoveStart(object Unit = null, object Count = null)
		{
			var target = Step(StartCore, ToUnit(Unit), ToInt(Count, 1), out var moved);
			StartCore = target;
			if (EndCore < StartCore) EndCore = StartCore;
			return moved;
		}

		/// <summary>The Count-th unit after the range, or null past the end of the story.</summary>
		public Range Next(object Unit = null, object Count = null)
		{
			var unit = ToUnit(Unit);
			var count = ToInt(Count, 1);
			var start = EndCore;
			for (int i = 1; i < count; i++)
				start = Step(start, unit, 1, out _);
			if (start >= Story.Length) return null;
			var end = Step(start, unit, 1, out _);
			return end > start ? new Range(Story, start, end) : null;
		}

		/// <summary>The Count-th unit before the range, or null before the start of the story.</summary>
		public Range Previous(object Unit = null, object Count = null)
		{
			var unit = ToUnit(Unit);
			var count = ToInt(Count, 1);
			var end = StartCore;
			for (int i = 1; i < count; i++)
				end = Step(end, unit, -1, out _);
			if (end <= 0) return null;
			var start = Step(end, unit, -1, out _);
			return new Range(Story, start, end);
		}

		private int Step(int position, WdUnits unit, int count, out int moved)
		{
			moved = 0;
			var text = Story.Text;
			while (count != 0)
			{
				var before = position;
				if (count > 0)
				{
					if (position >= text.Length) break;
					switch (unit)
					{
						case WdUnits.wdStory: position = text.Length; break;
						case WdUnits.wdParagraph:
							while (position < text.Length && text[position] != Story.ParagraphMark) position++;
							if (position < text.Length) position++;
							break;
						case WdUnits.wdWord:
							if (char.IsWhiteSpace(text[position]) && text[position] != ' ') { position++; break; }
							while (position < text.Length && !char.IsWhiteSpace(text[position])) position++;
							while (position < text.Length && text[position] == ' ') position++;
							break;
						case WdUnits.wdSentence:
							while (position < text.Length && ".!?\r".IndexOf(text[position]) < 0) position++;
							while (position < text.Length && (".!?\r ".IndexOf(text[position]) >= 0)) position++;
							break;
						default: position++; break;
					}
					count--;
				}
				else
				{
					if (position <= 0) break;
					switch (unit)
					{
						case WdUnits.wdStory: position = 0; break;
						case WdUnits.wdParagraph:
							position--;
							while (position > 0 && text[position - 1] != Story.ParagraphMark) position--;
							break;
						case WdUnits.wdWord:
							position--;
							if (char.IsWhiteSpace(text[position]) && text[position] != ' ') break;
							while (position > 0 && text[position] == ' ') position--;
							while (position > 0 && !char.IsWhiteSpace(text[position - 1])) position--;
							break;
						case WdUnits.wdSentence:
							position--;
							while (position > 0 && ".!?\r".IndexOf(text[position - 1]) < 0) position--;
							break;
						default: position--; break;
					}
					count++;
				}
				if (position != before) moved++;
			}
			return position;
		}

		private static WdUnits ToUnit(object unit) => unit == null || unit == Type.Missing ? WdUnits.wdCharacter : (WdUnits)Convert.ToInt32(unit);
		private static int ToInt(object value, int @default) => value == null || value == Type.Missing ? @default : Convert.ToInt32(value);
		#endregion

		#region Text
		public string Text
		{
			// As in Word, the text holds no content-control marks.
			get
			{
				string text;
				lock (Story.Sync) text = Story.Substring(StartCore, EndCore);
				return text.Replace(Story.ControlBegin.ToString(), string.Empty).Replace(Story.ControlEnd.ToString(), string.Empty);
			}
			set
			{
				var start = StartCore;
				Story.Replace(StartCore, EndCore, value);
				SetRange(start, start + (value ?? string.Empty).Length);
			}
		}

		public void InsertAfter(string Text)
		{
			var start = StartCore;
			var end = EndCore;
			Story.Replace(end, end, Text);
			SetRange(start, end + (Text ?? string.Empty).Length);
		}

		public void InsertBefore(string Text)
		{
			var start = StartCore;
			var end = EndCore;
			Story.Replace(start, start, Text);
			SetRange(start, end + (Text ?? string.Empty).Length);
		}

		/// <summary>Deletes the range, or the character after a collapsed range; returns the count deleted.</summary>
		public int Delete(object Unit = null, object Count = null)
		{
			// Unit and Count are ignored in this stub, so it deletes the whole range, or one
			// character after a collapsed range, and returns 1 when anything goes; Word deletes
			// Count units of the given Unit and returns the number it deleted.
			var start = StartCore;
			var end = EndCore == StartCore ? Math.Min(Story.Length, StartCore + 1) : EndCore;
			if (end <= start) return 0;
			Story.Replace(start, end, string.Empty);
			SetRange(start, start);
			return 1;
		}

		public void Cut()
		{
			Copy();
			Delete();
		}

		/// <summary>Copies the text with the content controls that lie wholly inside it.</summary>
		public void Copy() => Application.Clipboard = new Clip(Story.Substring(StartCore, EndCore), Document.ControlsOf(Story)
			.Where(c => StartCore <= c.BeginMark && c.ContentEnd < EndCore)
			.Select(c => c.Copy(StartCore)).ToList());

		public void Paste()
		{
			var clip = Application.Clipboard ?? new Clip(string.Empty, new System.Collections.Generic.List<ContentControl.Copied>());
			var start = StartCore;
			Story.Replace(StartCore, EndCore, clip.Text);
			SetRange(start, start + clip.Text.Length);
			foreach (var copied in clip.Controls)
				copied.PasteAt(Story, start);
		}

		public void Select() => Application.Selection.Select(this);

		/// <summary>Formatting is not modelled, so the automatic formatting has nothing to change.</summary>
		public void AutoFormat() { }

		public int ComputeStatistics(WdStatistic Statistic)
		{
			var text = Text;
			switch (Statistic)
			{
				case WdStatistic.wdStatisticCharacters:
					return text.Count(c => !char.IsWhiteSpace(c) && c >= ' ' && c != Story.ControlBegin && c != Story.ControlEnd);
				case WdStatistic.wdStatisticCharactersWithSpaces:
					return text.Count(c => (c >= ' ' || c == '\t') && c != Story.ControlBegin && c != Story.ControlEnd);
				// In this stub, every statistic other than the two character counts (lines, pages,
				// paragraphs and so on) gets the count of pieces between spaces and paragraph
				// marks; Word returns the statistic that was asked for.
				default:
					return text.Split(new[] { ' ', '\r' }, StringSplitOptions.RemoveEmptyEntries).Length;
			}
		}

		public object get_Information(WdInformation Type)
		{
			switch (Type)
			{
				case WdInformation.wdInFootnote: return Story.Type == WdStoryType.wdFootnotesStory;
				// In this stub, every information type other than wdInFootnote gives null; Word
				// returns a value for each type.
				default: return null;
			}
		}

		/// <summary>The range as a small XML document: one paragraph element per paragraph.</summary>
		public string get_XML(bool DataOnly = false)
		{
			// DataOnly is ignored in this stub, and no formatting is written, only the plain text
			// of each paragraph.
			var xml = new StringBuilder("<?xml version=\"1.0\" standalone=\"yes\"?><w:wordDocument xmlns:w=\"http://schemas.microsoft.com/office/word/2003/wordml\"><w:body>");
			foreach (var paragraph in Text.Split(Story.ParagraphMark))
				xml.Append("<w:p><w:r><w:t>").Append(SecurityElement.Escape(paragraph)).Append("</w:t></w:r></w:p>");
			return xml.Append("</w:body></w:wordDocument>").ToString();
		}
		#endregion

		#region Contents
		public Fields Fields => new Fields(this);
		public ContentControls ContentControls => new ContentControls(Story, this);
		public Footnotes Footnotes => new Footnotes(Document, this);
		public Paragraphs Paragraphs => new Paragraphs(Story, StartCore, EndCore);
		public Sentences Sentences => new Sentences(this);
		public Tables Tables => new Tables();
		public InlineShapes InlineShapes => new InlineShapes();
		public Cells Cells => new Cells();
		/// <summary>
		/// Fixed at false in this stub; Word gives true when the range is collapsed at the
		/// end-of-row mark of a table.
		/// </summary>
		public bool IsEndOfRowMark => false;
		public FootnoteOptions FootnoteOptions => Document.FootnoteOptions;
		public Font Font => Document.GetFont(this);

		/// <summary>Set by a style or its name; read back as the style last set on a range that holds this one, else Normal.</summary>
		public object Style
		{
			get => Document.GetStyle(this);
			set => Document.SetStyle(this, value);
		}
		/// <summary>
		/// In this stub every range returns the one ParagraphFormat held by the document; Word
		/// gives the paragraph formatting of the range itself.
		/// </summary>
		public ParagraphFormat ParagraphFormat => Document.ParagraphFormat;
		/// <summary>
		/// In this stub, reading or writing here uses one value held by the document instead of the
		/// language of this range, as Word does.
		/// </summary>
		public WdLanguageID LanguageID { get => Document.LanguageID; set => Document.LanguageID = value; }

		/// <summary>The innermost content control whose contents hold the whole range.</summary>
		public ContentControl ParentContentControl =>
			Story.Document.ControlsOf(Story)
				.Where(c => c.ContentStart <= StartCore && EndCore <= c.ContentEnd)
				.OrderByDescending(c => c.ContentStart)
				.FirstOrDefault();
		#endregion
	}
}
