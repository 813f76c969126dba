// Stand-in for Microsoft.Office.Interop.Word (the Word host program, which cannot be had here):
// the text of one story of a document and the ranges that live on it. Every edit goes through
// Replace, which moves the tracked ranges that follow it, as Word does.
using System;
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
	internal sealed class Story
	{
		// Marks that Word keeps in the text: field begin/separator/end, content-control begin/end,
		// footnote reference, paragraph end.
		internal const char FieldBegin = '\u0013', FieldSeparator = '\u0014', FieldEnd = '\u0015';
		internal const char ControlBegin = '\uE000', ControlEnd = '\uE001', NoteMark = '\u0002', ParagraphMark = '\r';

		private readonly List<WeakReference<Range>> _ranges = new List<WeakReference<Range>>();
		internal readonly StringBuilder Text;

		internal Story(Document document, WdStoryType type, string text)
		{
			Document = document;
			Type = type;
			Text = new StringBuilder(text);
		}

		internal Document Document { get; }
		internal WdStoryType Type { get; }
		internal int Length => Text.Length;

		/// <summary>
		/// Word takes the calls of every thread one at a time: an edit with the moves of its ranges,
		/// a new range and a range's text are taken under this lock, so that the add-in's project
		/// events thread and the window's thread never meet them half done.
		/// </summary>
		internal object Sync => _ranges;

		internal void Track(Range range)
		{
			lock (Sync)
			{
				if (_ranges.Count > 256 && _ranges.Count % 256 == 0)
					_ranges.RemoveAll(w => !w.TryGetTarget(out _));
				_ranges.Add(new WeakReference<Range>(range));
			}
		}

		internal string Substring(int start, int end) => Text.ToString(start, end - start);

		/// <summary>
		/// Replaces [start, end) with text. A range that starts at the edit point moves behind the
		/// new text, a range that ends there keeps its end; a collapsed range moves with its start.
		/// </summary>
		internal void Replace(int start, int end, string text)
		{
			text = text ?? string.Empty;
			Document.OnStoryChanging(this, start, end);
			var removed = end - start;
			var delta = text.Length - removed;
			lock (Sync)
			{
				Text.Remove(start, removed).Insert(start, text);
				foreach (var weak in _ranges)
				{
					if (!weak.TryGetTarget(out var range)) continue;
					var collapsed = range.StartCore == range.EndCore;
					var s = range.StartCore;
					var e = range.EndCore;
					if (s >= end && (removed > 0 || s >= start)) s += delta;
					else if (s > start) s = start;
					if (e > end || (e == end && removed > 0)) e += delta;
					else if (e > start) e = start;
					if (collapsed || s > e) e = s;
					range.StartCore = s;
					range.EndCore = e;
				}
			}
			Document.OnStoryChanged(this);
		}

		/// <summary>Fields as (begin, separator, end) positions of their marks, in text order.</summary>
		internal List<int[]> FindFields(int from, int to)
		{
			var result = new List<int[]>();
			var open = new Stack<int[]>();
			for (int i = 0; i < Text.Length; i++)
			{
				var c = Text[i];
				if (c == FieldBegin)
				{
					var f = new[] { i, -1, -1 };
					open.Push(f);
					result.Add(f);
				}
				else if (c == FieldSeparator && open.Count > 0 && open.Peek()[1] < 0)
					open.Peek()[1] = i;
				else if (c == FieldEnd && open.Count > 0)
				{
					var f = open.Pop();
					f[2] = i;
					if (f[1] < 0) f[1] = i;
				}
			}
			// A field belongs to a range that overlaps it; a collapsed range sees the fields around it.
			result.RemoveAll(f => f[2] < 0 || (from == to ? !(f[0] < from && from <= f[2]) : !(f[0] < to && f[2] + 1 > from)));
			return result;
		}
	}
}
