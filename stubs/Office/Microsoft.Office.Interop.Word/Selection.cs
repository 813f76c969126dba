// Stand-in for Microsoft.Office.Interop.Word (the Word host program, which cannot be had here):
// the selection of the active window, the document window and its view. Moving the selection
// raises the content-control enter/exit events and tells the template, as in Word.
using System;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
	public class Selection
	{
		private readonly Application _application;
		private Range _range;

		internal Selection(Application application) { _application = application; }

		private Range Current => _range ?? throw new InvalidOperationException("No document is open.");

		public Range Range => Current.Duplicate;
		public int Start => Current.Start;
		public int End => Current.End;
		public string Text => Current.Text;
		public WdStoryType StoryType => Current.StoryType;
		public Document Document => Current.Document;
		public WdSelectionType Type => _range == null ? WdSelectionType.wdNoSelection : _range.StartCore == _range.EndCore ? WdSelectionType.wdSelectionIP : WdSelectionType.wdSelectionNormal;

		public void Select() { }
		public void SetRange(int Start, int End) => Select(new Range(Current.Story, Start, End));
		public void Collapse(object Direction = null) { var r = Current.Duplicate; r.Collapse(Direction); Select(r); }
		public void Collapse(ref object Direction) => Collapse(Direction);
		public void Paste() { var r = Current.Duplicate; r.Paste(); r.Collapse(WdCollapseDirection.wdCollapseEnd); Select(r); }
		public object get_Information(WdInformation Type) => Current.get_Information(Type);

		public int MoveRight(object Unit = null, object Count = null, object Extend = null)
		{
			var r = Current.Duplicate;
			var extend = Extend != null && Extend != System.Type.Missing && Convert.ToInt32(Extend) != 0;
			var moved = extend ? r.MoveEnd(Unit, Count) : r.Move(Unit, Count);
			Select(r);
			return moved;
		}

		/// <summary>Pages are separated by page breaks ('\f'); goes to the first page or the Count-th page.</summary>
		public Range GoTo(object What = null, object Which = null, object Count = null, object Name = null)
		{
			// What and Name are ignored, so every call goes to a page of the main story, whereas
			// Word's GoTo also moves to lines, bookmarks, fields and other targets chosen by What.
			var story = _application.ActiveDocument.MainStory;
			// Only wdGoToFirst is told apart from the other Which values. Any other Which,
			// including wdGoToNext and wdGoToPrevious, takes Count as an absolute page number,
			// whereas Word counts those from the selection. Pages here come only from '\f'
			// characters, not from Word's layout.
			var page = Which != null && Which != System.Type.Missing && (WdGoToDirection)Convert.ToInt32(Which) == WdGoToDirection.wdGoToFirst ? 1
				: Count == null || Count == System.Type.Missing ? 1 : Convert.ToInt32(Count);
			var position = 0;
			for (int p = 1; p < page; p++)
			{
				var next = story.Text.ToString().IndexOf('\f', position);
				if (next < 0) break;
				position = next + 1;
			}
			var target = new Range(story, position, position);
			Select(target);
			return target.Duplicate;
		}

		public Range GoTo(ref object What, ref object Which, ref object Count, ref object Name) => GoTo(What, Which, Count, Name);

		/// <summary>Moves the selection; leaving or entering a content control raises its events.</summary>
		internal void Select(Range range)
		{
			var document = range.Document;
			var before = _range != null && _range.Document == document ? _range.ParentContentControl : null;
			var after = range.ParentContentControl;
			if (before != null && before != after && before.IsAlive && document.RaiseOnExit(before))
				return;
			_range = range.Duplicate;
			if (after != null && after != before)
				document.RaiseOnEnter(after);
			_application.Template.SelectionChanged(this.Range);
		}
	}

	public class Window
	{
		private readonly Document _document;
		internal Window(Document document) { _document = document; }

		public bool Active => _document.Application.Documents.Count > 0 && _document.Application.ActiveDocument == _document;
		public int Left { get; set; }
		public int Top { get; set; }
		public Document Document => _document;
		public View View { get; } = new View();
		public WdWindowState WindowState { get; set; } = WdWindowState.wdWindowStateMaximize;
		public void SetFocus() => _document.Activate();
		public void Activate() => _document.Activate();

		/// <summary>
		/// The stand-in lays text out in lines of 80 characters, 8 by 16 pixels each, one paragraph
		/// after another from the window's top left.
		/// </summary>
		public object RangeFromPoint(int x, int y)
		{
			var story = _document.MainStory;
			int line = Math.Max(0, (y - Top) / 16), column = Math.Max(0, (x - Left) / 8);
			var currentLine = 0;
			var start = 0;
			foreach (var paragraph in story.Text.ToString().Split(Story.ParagraphMark))
			{
				var lines = Math.Max(1, (paragraph.Length + 79) / 80);
				if (line < currentLine + lines)
				{
					var offset = Math.Min(paragraph.Length, (line - currentLine) * 80 + Math.Min(column, 79));
					return new Range(story, start + offset, start + offset);
				}
				currentLine += lines;
				start += paragraph.Length + 1;
			}
			return new Range(story, story.Length, story.Length);
		}
	}

	public class View
	{
		public WdViewType Type { get; set; } = WdViewType.wdPrintView;
		public WdSeekView SeekView { get; set; } = WdSeekView.wdSeekMainDocument;
		public bool ShowFieldCodes { get; set; }
		public WdFieldShading FieldShading { get; set; } = WdFieldShading.wdFieldShadingWhenSelected;
	}
}
