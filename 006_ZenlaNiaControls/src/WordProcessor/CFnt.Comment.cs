using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Comments: stories of type StoryType.Comment (e.story[], numbered from 1) holding the text, the
	/// author and the initials; the text commented on lists the story in its format (TerFont StoryIds).
	/// </summary>
	internal partial class CFnt
	{
		/// <summary>
		/// Comments on the selected text (else the word at the cursor) with commentText by the author
		/// (asked for in a dialog with showDialog). Returns the comment's id, 0 when there is no text to
		/// comment on or the dialog was cancelled.
		/// </summary>
		internal int TerApplyComment(bool showDialog, string pAuthorName, string pAuthorInitials, string pCommentText, bool repaint)
		{
			int from, to, l1, c1, l2, c2;
			if (!SelectedRange(out from, out to))
			{
				if (!e.pos.WordBounds(e.CurLine, e.CurCol, out l1, out c1, out l2, out c2)) return 0;
				from = RowColToAbs(l1, c1);
				to = RowColToAbs(l2, c2);
			}
			if (showDialog && !AskComment(ref pCommentText)) return 0;
			AbsToRowCol(from, out l1, out c1);
			AbsToRowCol(to, out l2, out c2);
			// Kept before the story is made, so that undo takes the comment's story away with it.
			e.ud.TerSaveUndo(l1, c1, l2, c2, 'F');
			int story = GetStorySlot();
			if (story <= 0) return 0;
			e.story[story].InUse = true;
			e.story[story].type = StoryType.Comment;
			e.story[story].RtfId = story;
			SetComment(story, pAuthorName, pAuthorInitials, pCommentText);
			for (int l = l1; l <= l2; l++, c1 = 0)
			{
				int end = l == l2 ? c2 : e.text[l].len;
				if (c1 >= end) continue;
				ushort[] fmt = OpenCfmt(l);
				for (int i = c1; i < end; i++) fmt[i] = (ushort)StoryFont(fmt[i], AddStoryId(story, e.TerFont[fmt[i]].StoryIds));
				CloseCfmt(l);
			}
			Reformat(l1, l2 - l1 + 1, repaint);
			return story;
		}

		/// <summary>Changes comment id: its text, author and initials (null keeps one; the text asked for in a dialog with showDialog).</summary>
		internal bool TerEditComment(bool showDialog, int id, string pAuthorName, string pAuthorInitials, string pCommentText, bool repaint)
		{
			if (id <= 0 || id >= e.TotalStories || e.story[id] == null || !e.story[id].InUse || e.story[id].type != StoryType.Comment) return false;
			if (showDialog)
			{
				if (pCommentText == null) pCommentText = e.story[id].text;
				if (!AskComment(ref pCommentText)) return false;
			}
			SetComment(id, pAuthorName, pAuthorInitials, pCommentText);
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}

		private void SetComment(int id, string author, string initials, string text)
		{
			if (author != null) e.story[id].author = author;
			if (initials != null) e.story[id].AuthorInit = initials;
			else if (author != null && e.story[id].AuthorInit == null)
				foreach (string name in author.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) e.story[id].AuthorInit += name.Substring(0, 1).ToUpperInvariant();
			if (text != null) e.story[id].text = text;
		}

		/// <summary>The text of a comment, asked for in a dialog; false when it was cancelled.</summary>
		private bool AskComment(ref string text)
		{
			using (Form form = new Form())
			{
				TextBox box = new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = text ?? "", ScrollBars = ScrollBars.Vertical };
				FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
				System.Windows.Forms.Button cancel = new System.Windows.Forms.Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
				System.Windows.Forms.Button ok = new System.Windows.Forms.Button { Text = "OK", DialogResult = DialogResult.OK };
				buttons.Controls.Add(cancel);
				buttons.Controls.Add(ok);
				form.Controls.Add(box);
				form.Controls.Add(buttons);
				form.Text = e.ProductName;
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				form.StartPosition = FormStartPosition.CenterParent;
				form.Size = new Size(360, 200);
				if (form.ShowDialog(e.IsHandleCreated ? e.TopLevelControl : null) != DialogResult.OK) return false;
				text = box.Text;
				return true;
			}
		}
	}
}
