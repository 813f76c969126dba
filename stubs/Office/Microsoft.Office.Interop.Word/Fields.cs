// Stand-in for Microsoft.Office.Interop.Word (the Word host program, which cannot be had here):
// fields. A field lives in the text as begin mark, code, separator, result and end mark, as in
// Word, so it moves with the text around it and travels with cut and paste.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
	public class Fields : IEnumerable
	{
		private readonly List<Field> _items;

		internal Fields(Range range)
		{
			_items = range.Story.FindFields(range.StartCore, range.EndCore).Select(f => new Field(range.Story, f[0], f[2] + 1)).ToList();
		}

		public int Count => _items.Count;

		/// <summary>One-based, as in Word.</summary>
		public Field this[int Index] => _items[Index - 1];

		public IEnumerator GetEnumerator() => _items.GetEnumerator();

		/// <summary>Inserts a field with the given code at the range, replacing it; its result is the range's text.</summary>
		public Field Add(Range Range, object Type = null, object Text = null, object PreserveFormatting = null)
		{
			var result = Range.Story.Substring(Range.StartCore, Range.EndCore);
			var start = Range.StartCore;
			var code = Text == null || Text == System.Type.Missing ? string.Empty : Text.ToString();
			var whole = Story.FieldBegin + code + Story.FieldSeparator + result + Story.FieldEnd;
			Range.Story.Replace(Range.StartCore, Range.EndCore, whole);
			Range.SetRange(start, start + whole.Length);
			return new Field(Range.Story, start, start + whole.Length);
		}
	}

	public class Field
	{
		private readonly Range _whole;

		internal Field(Story story, int start, int end)
		{
			_whole = new Range(story, start, end);
		}

		private int[] Marks
		{
			get
			{
				var story = _whole.Story;
				if (_whole.EndCore - _whole.StartCore < 2 || story.Text[_whole.StartCore] != Story.FieldBegin)
					throw new InvalidOperationException("The object has been deleted.");
				return story.FindFields(_whole.StartCore, _whole.StartCore + 1).First(f => f[0] == _whole.StartCore);
			}
		}

		public Range Code
		{
			get
			{
				var m = Marks;
				return new Range(_whole.Story, m[0] + 1, m[1]);
			}
		}

		public Range Result
		{
			get
			{
				var m = Marks;
				return new Range(_whole.Story, Math.Min(m[1] + 1, m[2]), m[2]);
			}
		}

		/// <summary>Replaces the field with its result text: its end mark and its begin mark with the code go, so a range over the result keeps its text.</summary>
		public void Unlink()
		{
			var m = Marks;
			_whole.Story.Replace(m[2], m[2] + 1, string.Empty);
			_whole.Story.Replace(m[0], Math.Min(m[1] + 1, m[2]), string.Empty);
		}

		public void Delete()
		{
			var m = Marks;
			_whole.Story.Replace(m[0], m[2] + 1, string.Empty);
		}

		public void Cut()
		{
			var m = Marks;
			new Range(_whole.Story, m[0], m[2] + 1).Cut();
		}

		/// <summary>Field kinds are not evaluated by the stand-in, so the result stays as it is.</summary>
		public bool Update()
		{
			var unused = Marks;
			return true;
		}
	}
}
