using System;
using System.IO;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>The document out as RTF, saving to a file, the clipboard, and undo.</summary>
	public partial class WordProcessorControl
	{
		/// <summary>The document in the save format: RTF when SaveFormat is 2, plain text otherwise.</summary>
		internal string GetTerBuffer()
		{
			if (TerArg.SaveFormat == 2) return rtfw.TerGetRtfAll();
			return io.GetPlainText(0, 0, TotalLines, 0, true);
		}

		/// <summary>The selection as RTF; null when nothing is selected.</summary>
		internal string TerGetRtfSel()
		{
			return rtfw.TerGetRtfSel();
		}

		/// <summary>
		/// Writes the document to FileName, asking for the name first when prompt is set or no name is
		/// given: RTF for a .rtf file, plain text for a .txt file, else by the save format.
		/// </summary>
		internal bool SaveFile(bool prompt, string FileName)
		{
			if (prompt || string.IsNullOrEmpty(FileName))
			{
				using (SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.Filter = "RTF files (*.rtf)|*.rtf|Text files (*.txt)|*.txt|All files (*.*)|*.*";
					dialog.FilterIndex = TerArg.SaveFormat == 2 ? 1 : 2;
					// The name is proposed with the extension of the format the dialog saves in.
					dialog.FileName = Path.ChangeExtension(FileName ?? DocName ?? "", dialog.FilterIndex == 1 ? ".rtf" : ".txt");
					dialog.InitialDirectory = DocDir;
					if (dialog.ShowDialog(this) != DialogResult.OK) return false;
					FileName = dialog.FileName;
				}
			}
			string ext = Path.GetExtension(FileName).ToLowerInvariant();
			bool rtf = ext == ".rtf" || (ext != ".txt" && TerArg.SaveFormat == 2);
			try
			{
				File.WriteAllText(FileName, rtf ? rtfw.TerGetRtfAll() : io.GetPlainText(0, 0, TotalLines, 0, true));
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is NotSupportedException || ex is ArgumentException)
			{
				return misc.ShowError("MSG_ERR_FILE_WRITE", ex.Message);
			}
			DocName = FileName;
			TerArg.modified = 0;
			return true;
		}

		#region Clipboard
		public bool CanCopy { get { return HilightType != COp.HI_NONE; } }
		public bool CanCut { get { return CanCopy && !TerArg.ReadOnly; } }

		/// <summary>True when the clipboard holds text or RTF and the document may be changed.</summary>
		public bool CanPaste()
		{
			return !TerArg.ReadOnly && (Clipboard.ContainsText() || Clipboard.ContainsData(DataFormats.Rtf));
		}

		/// <summary>Puts the selection on the clipboard as RTF and as plain text.</summary>
		public void Copy()
		{
			if (!CanCopy) return;
			DataObject data = new DataObject();
			data.SetData(DataFormats.Rtf, rtfw.TerGetRtfSel());
			data.SetData(DataFormats.UnicodeText, io.TerGetTextSel().Replace("\n", "\r\n"));
			Clipboard.SetDataObject(data, true);
		}

		/// <summary>Puts the selection on the clipboard and deletes it.</summary>
		public void Cut()
		{
			if (!CanCut) return;
			Copy();
			blk.TerDeleteBlock(true);
		}

		/// <summary>Puts the clipboard's RTF, or else its text, in place of the selection.</summary>
		public void Paste()
		{
			if (!CanPaste()) return;
			if (Clipboard.ContainsData(DataFormats.Rtf)) PasteRtf();
			else PasteText();
		}

		/// <summary>Puts the clipboard's RTF, with its formats, in place of the selection.</summary>
		internal void PasteRtf()
		{
			if (TerArg.ReadOnly || !Clipboard.ContainsData(DataFormats.Rtf)) return;
			string rtf = Clipboard.GetData(DataFormats.Rtf) as string;
			if (rtf == null) return;
			ud.TerSaveUndo(CurLine, CurCol, CurLine, CurCol, 'I');
			if (HilightType != COp.HI_NONE) blk.TerDeleteBlock(false);
			InsertRtfBuf(rtf, -1, -1, true);
		}

		/// <summary>Puts the clipboard's text, without formats, in place of the selection.</summary>
		internal void PasteText()
		{
			if (TerArg.ReadOnly || !Clipboard.ContainsText()) return;
			ud.TerSaveUndo(CurLine, CurCol, CurLine, CurCol, 'I');
			if (HilightType != COp.HI_NONE) blk.TerDeleteBlock(false);
			io.TerInsertText(Clipboard.GetText(), -1, -1, true);
		}

		/// <summary>Deletes the selection, or the character after the cursor, as the Delete key does.</summary>
		public void Delete()
		{
			TerCommand((int)MenuCommand.Delete);
		}
		#endregion

		#region Undo
		public bool CanUndo { get { return ud.CanUndo; } }
		public bool CanRedo { get { return ud.CanRedo; } }

		/// <summary>Does again the change the last Undo took back.</summary>
		public void Redo()
		{
			ud.TerRedo();
		}
		#endregion
	}
}
