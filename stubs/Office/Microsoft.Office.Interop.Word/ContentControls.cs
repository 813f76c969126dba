// Stand-in for Microsoft.Office.Interop.Word (the Word host program, which cannot be had here):
// content controls. A control is held by a begin mark and an end mark in the text; its contents
// lie between them, so text typed at the inner edges goes into the control, as in Word.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
	public class ContentControls : IEnumerable
	{
		private readonly Story _story;
		private readonly List<ContentControl> _items;

		internal ContentControls(Story story, Range range)
		{
			_story = story;
			_items = story.Document.ControlsOf(story)
				.Where(c => range == null || (range.StartCore <= c.BeginMark && c.BeginMark < Math.Max(range.EndCore, range.StartCore + 1)))
				.ToList();
		}

		public int Count => _items.Count;
		public ContentControl this[object Index] => _items[Convert.ToInt32(Index) - 1];
		public IEnumerator GetEnumerator() => _items.GetEnumerator();

		/// <summary>Wraps the range (or inserts an empty control at the selection) and raises ContentControlAfterAdd.</summary>
		public ContentControl Add(WdContentControlType Type = WdContentControlType.wdContentControlRichText, object Range = null)
		{
			var range = Range as Range ?? _story.Document.Application.Selection.Range;
			var story = range.Story;
			int start = range.StartCore, end = range.EndCore;
			story.Replace(end, end, Story.ControlEnd.ToString());
			story.Replace(start, start, Story.ControlBegin.ToString());
			var control = new ContentControl(story, start, end + 1, Type);
			story.Document.Controls.Add(control);
			story.Document.RaiseAfterAdd(control);
			return control;
		}
	}

	public class ContentControl
	{
		private readonly Range _begin, _end;

		internal ContentControl(Story story, int beginMark, int endMark, WdContentControlType type)
		{
			Story = story;
			_begin = new Range(story, beginMark, beginMark + 1);
			_end = new Range(story, endMark, endMark + 1);
			Type = type;
			ID = story.Document.NewControlId();
		}

		internal Story Story { get; }
		internal int BeginMark => _begin.StartCore;
		internal int ContentStart => _begin.EndCore;
		internal int ContentEnd => _end.StartCore;
		internal bool IsAlive => _begin.EndCore > _begin.StartCore && _end.EndCore > _end.StartCore
			&& Story.Text[_begin.StartCore] == Story.ControlBegin && Story.Text[_end.StartCore] == Story.ControlEnd;

		public string ID { get; }
		public WdContentControlType Type { get; }
		public string Tag { get; set; }
		public string Title { get; set; }
		public bool LockContentControl { get; set; }
		public bool LockContents { get; set; }
		public WdContentControlAppearance Appearance { get; set; }
		public Range Range => new Range(Story, ContentStart, ContentEnd);

		/// <summary>Removes the control, with or without its contents; a locked control refuses.</summary>
		public void Delete(bool DeleteContents = false)
		{
			if (!IsAlive) throw new InvalidOperationException("The object has been deleted.");
			if (LockContentControl) throw new InvalidOperationException("The content control cannot be deleted.");
			Story.Document.RaiseBeforeDelete(this);
			Story.Document.Controls.Remove(this);
			if (DeleteContents)
				Story.Replace(BeginMark, _end.EndCore, string.Empty);
			else
			{
				Story.Replace(_end.StartCore, _end.EndCore, string.Empty);
				Story.Replace(_begin.StartCore, _begin.EndCore, string.Empty);
			}
		}

		/// <summary>Moves the control with its contents to the clipboard.</summary>
		public void Cut()
		{
			if (!IsAlive) throw new InvalidOperationException("The object has been deleted.");
			new Range(Story, BeginMark, _end.EndCore).Cut();
		}

		internal int EndMark => _end.StartCore;

		internal Copied Copy(int origin) => new Copied
		{
			Begin = BeginMark - origin, End = EndMark - origin, Type = Type, Tag = Tag, Title = Title,
			LockContentControl = LockContentControl, LockContents = LockContents, Appearance = Appearance,
		};

		/// <summary>A control on the clipboard, by its marks' offsets in the copied text.</summary>
		internal sealed class Copied
		{
			internal int Begin, End;
			internal WdContentControlType Type;
			internal string Tag, Title;
			internal bool LockContentControl, LockContents;
			internal WdContentControlAppearance Appearance;

			internal void PasteAt(Story story, int origin)
			{
				var control = new ContentControl(story, origin + Begin, origin + End, Type)
				{
					Tag = Tag, Title = Title, LockContentControl = LockContentControl, LockContents = LockContents, Appearance = Appearance,
				};
				story.Document.Controls.Add(control);
				story.Document.RaiseAfterAdd(control);
			}
		}
	}
}
