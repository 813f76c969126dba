using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Drag and drop into the control (when the host lets it take drops, AllowDrop): RTF, text and
	/// .rtf or .txt files are taken, unless the control is read-only; while they are dragged over it
	/// the cursor follows the pointer, and a drop puts them in there with their formats.
	/// </summary>
	internal partial class CDrag : COp
	{
		internal CDrag(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>What a drop would put in: RTF or text; null when the data holds neither.</summary>
		private static string DropText(IDataObject data, out bool rtf)
		{
			rtf = false;
			if (data == null) return null;
			if (data.GetDataPresent(DataFormats.Rtf))
			{
				rtf = true;
				return data.GetData(DataFormats.Rtf) as string;
			}
			if (data.GetDataPresent(DataFormats.UnicodeText)) return data.GetData(DataFormats.UnicodeText) as string;
			if (data.GetDataPresent(DataFormats.Text)) return data.GetData(DataFormats.Text) as string;
			string[] files = data.GetDataPresent(DataFormats.FileDrop) ? data.GetData(DataFormats.FileDrop) as string[] : null;
			if (files == null || files.Length != 1) return null;
			string ext = Path.GetExtension(files[0]).ToLowerInvariant();
			if (ext != ".rtf" && ext != ".txt") return null;
			try { return File.ReadAllText(files[0]); }
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException) { return null; }
		}

		/// <summary>The effect of the drag over the control, as the host's TextDrag handler left it when the drag came in.</summary>
		private DragDropEffects effect;

		/// <summary>A drag comes in: copied in when it holds what a drop takes and the control may change, or as the host's TextDrag handler sets it.</summary>
		internal void DragEnter(DragEventArgs ev)
		{
			bool rtf;
			effect = e.TerArg.open && !e.TerArg.ReadOnly && DropText(ev.Data, out rtf) != null ? DragDropEffects.Copy : DragDropEffects.None;
			e.FireTextDrag(e, ref effect);
			DragOver(ev);
		}

		/// <summary>Data coming over the control takes the drag's effect, when the data's source allows it; the cursor goes under the pointer.</summary>
		internal void DragOver(DragEventArgs ev)
		{
			ev.Effect = effect & ev.AllowedEffect;
			if (ev.Effect != DragDropEffects.None) CursorAt(ev.X, ev.Y);
		}

		/// <summary>Puts the cursor at the character under a screen point.</summary>
		private void CursorAt(int screenX, int screenY)
		{
			int line, col = 0;
			if (!e.pos.TerPixToTextPos(0, screenX, screenY, out line, ref col) || (line == e.CurLine && col == e.CurCol)) return;
			e.HilightType = HI_NONE;
			e.SetTerCursorPos(line, col, true);
		}

		/// <summary>The data dropped goes in at the character under the pointer, RTF with its formats, unless the host's TextDrop handler takes it; the document as it was is kept for undo.</summary>
		internal void DragDrop(DragEventArgs ev)
		{
			bool rtf = false;
			string text = e.TerArg.open && !e.TerArg.ReadOnly ? DropText(ev.Data, out rtf) : null;
			if (text == null)
			{
				ev.Effect = DragDropEffects.None;
				return;
			}
			CursorAt(ev.X, ev.Y);
			DragDropEffects effects = DragDropEffects.Copy;
			if (!e.FireTextDrop(e, ev.Data as DataObject ?? new DataObject(ev.Data), ref effects))
			{
				ev.Effect = effects;
				return;
			}
			e.HilightType = HI_NONE;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'I');
			if (rtf) e.InsertRtfBuf(text, -1, -1, true);
			else e.io.TerInsertText(text, -1, -1, true);
			ev.Effect = effects;
			e.Focus();
		}
	}
}
