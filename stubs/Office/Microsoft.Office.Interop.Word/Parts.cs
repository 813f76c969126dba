// Stand-in for Microsoft.Office.Interop.Word (the Word host program, which cannot be had here):
// bookmarks, footnotes, paragraphs, sentences, words, story ranges, styles, fonts, page setup and
// the collections that the parts count but that the stand-in does not hold (tables, shapes, cells,
// subdocuments).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
	#region Bookmarks
	public class Bookmarks : IEnumerable
	{
		private readonly Document _document;

		internal Bookmarks(Document document) { _document = document; }

		/// <summary>Whether hidden bookmarks (names starting with '_') are listed.</summary>
		public bool ShowHidden { get => _document.ShowHiddenBookmarks; set => _document.ShowHiddenBookmarks = value; }

		private List<Bookmark> Items
		{
			get
			{
				_document.BookmarkList.RemoveAll(b => b.Deleted);
				return _document.BookmarkList.Where(b => ShowHidden || !b.Name.StartsWith("_"))
					.OrderBy(b => b.Range.Start).ToList();
			}
		}

		public int Count => Items.Count;
		/// <summary>
		/// A name that is not found throws InvalidOperationException from First here, whereas Word
		/// raises a COM error.
		/// </summary>
		public Bookmark this[object Index] => Index is string name ? Items.First(b => b.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) : Items[Convert.ToInt32(Index) - 1];
		public IEnumerator GetEnumerator() => Items.GetEnumerator();
		public bool Exists(string Name) => _document.BookmarkList.Any(b => !b.Deleted && b.Name.Equals(Name, StringComparison.OrdinalIgnoreCase));

		/// <summary>Adds or moves the named bookmark to the range.</summary>
		public Bookmark Add(string Name, object Range = null)
		{
			var range = Range as Range ?? _document.Application.Selection.Range;
			// The name is not checked here, whereas Word rejects names that are not valid bookmark
			// names, such as ones with spaces or starting with a digit.
			_document.BookmarkList.RemoveAll(b => b.Name.Equals(Name, StringComparison.OrdinalIgnoreCase));
			var bookmark = new Bookmark(Name, range.Duplicate);
			_document.BookmarkList.Add(bookmark);
			return bookmark;
		}
	}

	public class Bookmark
	{
		private readonly Range _range;

		internal Bookmark(string name, Range range)
		{
			Name = name;
			_range = range;
		}

		internal bool Deleted { get; private set; }
		public string Name { get; }
		public Range Range => _range.Duplicate;
		public void Delete() => Deleted = true;
	}
	#endregion

	#region Footnotes
	public class Footnotes : IEnumerable
	{
		private readonly Document _document;
		private readonly List<Footnote> _items;

		internal Footnotes(Document document, Range range)
		{
			_document = document;
			_items = document.NoteList.Where(n => n.IsAlive).OrderBy(n => n.ReferenceStart)
				.Where(n => range == null || (range.Story == document.MainStory && range.StartCore <= n.ReferenceStart && n.ReferenceStart < Math.Max(range.EndCore, range.StartCore + 1))
					|| range.Story.Type == WdStoryType.wdFootnotesStory && n.Range.Start < range.End && range.Start <= n.Range.End)
				.ToList();
		}

		public int Count => _items.Count;
		public Footnote this[int Index] => _items[Index - 1];
		public IEnumerator GetEnumerator() => _items.GetEnumerator();

		/// <summary>Puts a reference mark behind the range and a footnote text in the footnotes story, in document order.</summary>
		public Footnote Add(Range Range, object Reference = null, object Text = null)
		{
			// Reference is ignored, so every footnote gets the automatic mark, whereas Word uses a
			// custom reference mark passed there.
			var main = Range.Story;
			var position = Range.EndCore;
			var notes = _document.GetStory(WdStoryType.wdFootnotesStory, true);
			var before = _document.NoteList.Where(n => n.IsAlive && n.ReferenceStart < position).OrderBy(n => n.ReferenceStart).LastOrDefault();
			var at = before == null ? 0 : before.TextEnd + 1;
			var text = Text == null || Text == Type.Missing ? string.Empty : Text.ToString();
			notes.Replace(at, at, Story.NoteMark + text + Story.ParagraphMark);
			main.Replace(position, position, Story.NoteMark.ToString());
			var note = new Footnote(_document, new Range(main, position, position + 1), new Range(notes, at, at + 1));
			_document.NoteList.Add(note);
			return note;
		}
	}

	public class Footnote
	{
		private readonly Document _document;
		private readonly Range _reference, _mark;

		internal Footnote(Document document, Range reference, Range mark)
		{
			_document = document;
			_reference = reference;
			_mark = mark;
		}

		internal int ReferenceStart => _reference.StartCore;
		internal bool IsAlive => _reference.EndCore > _reference.StartCore && _reference.Story.Text[_reference.StartCore] == Story.NoteMark && _mark.EndCore > _mark.StartCore;

		/// <summary>End of the footnote's text: before the paragraph mark that precedes the next footnote's mark.</summary>
		internal int TextEnd
		{
			get
			{
				var text = _mark.Story.Text;
				var next = _mark.EndCore;
				while (next < text.Length && text[next] != Story.NoteMark) next++;
				return Math.Max(_mark.EndCore, next - 1);
			}
		}

		/// <summary>As in Word, a deleted footnote (its reference mark gone) has no reference any more.</summary>
		public Range Reference => _document.NoteList.Contains(this) ? _reference.Duplicate : throw new System.Runtime.InteropServices.COMException("The object has been deleted.");
		public Range Range => new Range(_mark.Story, _mark.EndCore, TextEnd);

		public void Delete()
		{
			if (_reference.EndCore > _reference.StartCore)
				_reference.Story.Replace(_reference.StartCore, _reference.EndCore, string.Empty);
			RemoveText();
		}

		/// <summary>Removes the footnote's text once its reference mark is gone.</summary>
		internal void RemoveText()
		{
			_document.NoteList.Remove(this);
			if (_mark.EndCore > _mark.StartCore)
				_mark.Story.Replace(_mark.StartCore, Math.Min(_mark.Story.Length, TextEnd + 1), string.Empty);
		}
	}

	public class FootnoteOptions
	{
		public object Location { get; set; }
	}
	#endregion

	#region Paragraphs, sentences, words
	public class Paragraphs : IEnumerable
	{
		private readonly Story _story;
		private readonly List<Paragraph> _items = new List<Paragraph>();

		internal Paragraphs(Story story, int from, int to)
		{
			_story = story;
			var start = 0;
			for (int i = 0; i < story.Length; i++)
			{
				if (story.Text[i] != Story.ParagraphMark) continue;
				if (i + 1 > from && start < Math.Max(to, from + 1))
					_items.Add(new Paragraph(new Range(story, start, i + 1)));
				start = i + 1;
			}
			if (start < story.Length && start < Math.Max(to, from + 1))
				_items.Add(new Paragraph(new Range(story, start, story.Length)));
		}

		public int Count => _items.Count;
		public Paragraph this[int Index] => _items[Index - 1];
		public Paragraph First => _items.FirstOrDefault();
		public Paragraph Last => _items.LastOrDefault();
		public IEnumerator GetEnumerator() => _items.GetEnumerator();

		/// <summary>Adds an empty paragraph after the range, or at the end of the story.</summary>
		public Paragraph Add(object Range = null)
		{
			var range = Range as Range;
			var position = range?.EndCore ?? Math.Max(0, _story.Length - 1);
			if (range == null && _story.Length > 0 && _story.Text[_story.Length - 1] != Story.ParagraphMark) position = _story.Length;
			_story.Replace(position, position, Story.ParagraphMark.ToString());
			var end = position + 1;
			while (end < _story.Length && _story.Text[end] != Story.ParagraphMark) end++;
			return new Paragraph(new Range(_story, position + 1, Math.Min(_story.Length, end + 1)));
		}
	}

	public class Paragraph
	{
		internal Paragraph(Range range) { Range = range; }
		public Range Range { get; }
		/// <summary>
		/// This is stored only on this object. Each Paragraphs collection builds new Paragraph
		/// objects, so a level set here is lost and changes no text, unlike Word.
		/// </summary>
		public WdOutlineLevel OutlineLevel { get; set; } = WdOutlineLevel.wdOutlineLevelBodyText;
	}

	public class Sentences
	{
		private readonly Range _range;
		internal Sentences(Range range) { _range = range; }

		public int Count
		{
			get
			{
				var count = 0;
				var probe = new Range(_range.Story, _range.StartCore, _range.StartCore);
				while (probe.StartCore < _range.EndCore && probe.MoveEnd(WdUnits.wdSentence, 1) > 0)
				{
					count++;
					probe.Collapse(WdCollapseDirection.wdCollapseEnd);
				}
				return count;
			}
		}
	}

	public class Words : IEnumerable
	{
		private readonly List<Range> _items = new List<Range>();

		internal Words(Range range)
		{
			var probe = new Range(range.Story, range.StartCore, range.StartCore);
			while (probe.StartCore < range.EndCore && probe.MoveEnd(WdUnits.wdWord, 1) > 0)
			{
				_items.Add(probe.Duplicate);
				probe.Collapse(WdCollapseDirection.wdCollapseEnd);
			}
		}

		public int Count => _items.Count;
		public Range First => _items.FirstOrDefault();
		public Range this[int Index] => _items[Index - 1];
		public IEnumerator GetEnumerator() => _items.GetEnumerator();
	}
	#endregion

	#region Stories
	/// <summary>The document's stories; the indexer gives the whole story as a range.</summary>
	public class StoryRanges : IEnumerable
	{
		private readonly Document _document;
		internal StoryRanges(Document document) { _document = document; }

		public Range this[WdStoryType Index]
		{
			get
			{
				var story = _document.GetStory(Index, false) ?? throw new ArgumentException("The requested member of the collection does not exist.");
				return new Range(story, 0, story.Length);
			}
		}

		public int Count => _document.Stories.Count();
		public IEnumerator GetEnumerator() => _document.Stories.Select(s => new Range(s, 0, s.Length)).ToList().GetEnumerator();
	}
	#endregion

	#region Styles and formatting
	public class Styles : IEnumerable
	{
		private readonly Dictionary<string, Style> _styles;
		internal Styles(Dictionary<string, Style> styles) { _styles = styles; }

		public int Count => _styles.Count;

		/// <summary>By WdBuiltinStyle or by name.</summary>
		public Style this[object Index]
		{
			get
			{
				var key = Index is WdBuiltinStyle id ? id.ToString() : Convert.ToString(Index);
				if (_styles.TryGetValue(key, out var style)) return style;
				return _styles.Values.FirstOrDefault(s => s.NameLocal.Equals(key, StringComparison.OrdinalIgnoreCase))
					?? throw new ArgumentException("The requested member of the collection does not exist.");
			}
		}

		public Style Add(string Name, object Type = null)
		{
			var type = Type == null || Type == System.Type.Missing ? WdStyleType.wdStyleTypeParagraph : (WdStyleType)Convert.ToInt32(Type);
			// An existing style of that name is replaced here, whereas Word refuses to add a style
			// whose name already exists.
			return _styles[Name] = new Style(Name, false, type);
		}

		public IEnumerator GetEnumerator() => _styles.Values.ToList().GetEnumerator();
	}

	public class Style
	{
		internal Style(string name, bool builtIn, WdStyleType type)
		{
			NameLocal = name;
			BuiltIn = builtIn;
			Type = type;
		}

		public string NameLocal { get; set; }
		public bool BuiltIn { get; }
		public WdStyleType Type { get; }
		public ListTemplate ListTemplate { get; set; }
		public Font Font { get; } = new Font();
		public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
	}

	public class ListTemplate { }

	/// <summary>Character formatting; flags use Word's -1 for true and 0 for false.</summary>
	public class Font
	{
		public Font() { Reset(); }

		public int AllCaps { get; set; }
		public int Bold { get; set; }
		public int DoubleStrikeThrough { get; set; }
		public int Emboss { get; set; }
		public int Engrave { get; set; }
		public int Italic { get; set; }
		public int Outline { get; set; }
		public int Shadow { get; set; }
		public int SmallCaps { get; set; }
		public int StrikeThrough { get; set; }
		public int Subscript { get; set; }
		public int Superscript { get; set; }
		public WdColorIndex ColorIndex { get; set; }
		public float Kerning { get; set; }
		public float Size { get; set; }
		public float Spacing { get; set; }
		public int Position { get; set; }
		public int Scaling { get; set; }
		public string Name { get; set; }
		public string NameAscii { get; set; }
		public string NameFarEast { get; set; }
		public string NameOther { get; set; }
		public WdUnderline Underline { get; set; }

		/// <summary>Back to the plain font of the style.</summary>
		public void Reset()
		{
			// This resets to fixed values (Calibri, 11 points) rather than to the formatting of
			// the range's style, which is what Word's Reset uses.
			AllCaps = Bold = DoubleStrikeThrough = Emboss = Engrave = Italic = Outline = Shadow = SmallCaps = StrikeThrough = Subscript = Superscript = 0;
			ColorIndex = WdColorIndex.wdAuto;
			Kerning = Spacing = 0;
			Size = 11;
			Position = 0;
			Scaling = 100;
			Name = NameAscii = NameFarEast = NameOther = "Calibri";
			Underline = WdUnderline.wdUnderlineNone;
		}
	}

	public class ParagraphFormat
	{
		public WdParagraphAlignment Alignment { get; set; }
		public WdLineSpacing LineSpacingRule { get; set; }
		public float LineSpacing { get; set; } = 12;
		public float FirstLineIndent { get; set; }
		public float LeftIndent { get; set; }
		public float RightIndent { get; set; }
		public float SpaceAfter { get; set; }
		public float SpaceBefore { get; set; }
	}

	public class PageSetup
	{
		public WdPaperSize PaperSize { get; set; } = WdPaperSize.wdPaperA4;
		public float PageHeight { get; set; } = 841.9f;
		public float PageWidth { get; set; } = 595.3f;
		public WdOrientation Orientation { get; set; }
	}
	#endregion

	#region Collections the stand-in keeps empty
	public class Tables { public int Count => 0; }
	public class InlineShapes { public int Count => 0; }
	public class Column { }

	public class Cells : IEnumerable
	{
		public int Count => 0;
		public Cell this[int Index] => throw new ArgumentOutOfRangeException(nameof(Index));
		public IEnumerator GetEnumerator() { yield break; }
	}

	public class Cell { public int ColumnIndex { get; internal set; } }

	public class Subdocuments : IEnumerable
	{
		private readonly List<Subdocument> _items = new List<Subdocument>();
		public int Count => _items.Count;
		public bool Expanded { get; set; }
		public void Delete() => _items.Clear();
		public IEnumerator GetEnumerator() => _items.ToList().GetEnumerator();
	}

	/// <summary>
	/// This does nothing here, whereas Word removes the subdocument; the collection here never
	/// holds any.
	/// </summary>
	public class Subdocument { public void Delete() { } }
	#endregion
}
