using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Pictures and objects: an entry of the format table (e.TerFont) of style 128 holding the image and
	/// its shown size (PictWidth/PictHeight, twips), standing in the text as one character (24). A
	/// picture may float in a frame (ParaFID, FrameType), be the window's background (e.BkPictId) or the
	/// pages' watermark (e.WmParaFID, the frame it is drawn in).
	/// </summary>
	internal partial class CBlk
	{
		/// <summary>The character a picture stands in the text as.</summary>
		internal const char PICT_CHAR = '\u0018';

		#region Making pictures
		/// <summary>Whether pict is a picture or object in use.</summary>
		internal bool IsPict(int pict)
		{
			return pict > 0 && pict < e.TotalFonts && e.TerFont[pict].InUse && (e.TerFont[pict].style & FNT_PICT) != 0;
		}

		/// <summary>
		/// A new picture of the image, shown width by height twips (0: the image's own size at its
		/// resolution); -1 when the format table is full.
		/// </summary>
		internal int PictFromImage(Image image, int width, int height)
		{
			int pict = e.rtfr.FindOpenSlot();
			if (pict < 0) return -1;
			e.TerFont[pict].InUse = true;
			e.TerFont[pict].style = FNT_PICT;
			e.TerFont[pict].TwipsSize = e.TerFont[0].TwipsSize;
			e.TerFont[pict].TextColor = e.TerFont[0].TextColor;
			e.TerFont[pict].image = image;
			e.TerFont[pict].ImageType = image.RawFormat.Guid;
			float resX = image.HorizontalResolution > 0 ? image.HorizontalResolution : e.OrigScrResX;
			float resY = image.VerticalResolution > 0 ? image.VerticalResolution : e.OrigScrResY;
			e.TerFont[pict].OrigPictWidth = Math.Max((int)Math.Round(image.Width * 1440 / resX), 1);
			e.TerFont[pict].OrigPictHeight = Math.Max((int)Math.Round(image.Height * 1440 / resY), 1);
			e.TerFont[pict].bmWidth = image.Width;
			e.TerFont[pict].bmHeight = image.Height;
			e.TerFont[pict].PictWidth = width > 0 ? width : e.TerFont[pict].OrigPictWidth;
			e.TerFont[pict].PictHeight = height > 0 ? height : e.TerFont[pict].OrigPictHeight;
			CreateOneFont(e.TerGr, pict, true);
			e.rtfr.XlateSizeForPrt(pict);
			return pict;
		}

		/// <summary>The image of a picture file, a file: or http: address; null (and the error shown) when it cannot be read.</summary>
		internal Image ReadPictFile(string file)
		{
			try
			{
				byte[] data;
				if (file.StartsWith("http:", StringComparison.OrdinalIgnoreCase) || file.StartsWith("https:", StringComparison.OrdinalIgnoreCase))
					using (System.Net.WebClient client = new System.Net.WebClient()) data = client.DownloadData(file);
				else
					data = File.ReadAllBytes(file.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(file).LocalPath : file);
				// The stream stays open for the image's life, as GDI+ reads from it.
				return Image.FromStream(new MemoryStream(data));
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is System.Net.WebException || ex is UriFormatException)
			{
				PrintError("MSG_ERR_PICT_FILE_OPEN", file);
			}
			catch (ArgumentException)
			{
				PrintError("MSG_ERR_PICT_FILE_FMT", file);
			}
			return null;
		}

		/// <summary>
		/// A picture of a file: embedded, or linked to the file (it is written as a link to it). insert
		/// puts it at the cursor. Returns the picture, -1 when the file cannot be read.
		/// </summary>
		internal int InsertPictureFile(string file, bool embed, int align, bool insert)
		{
			Image image = ReadPictFile(file);
			if (image == null) return -1;
			int pict = PictFromImage(image, 0, 0);
			if (pict < 0) return -1;
			e.TerFont[pict].PictAlign = align;
			if (!embed) e.TerFont[pict].LinkFile = file;
			if (insert && !InsertPict(pict, true)) return -1;
			return pict;
		}

		/// <summary>Puts picture pict in at the cursor as one character and moves the cursor after it.</summary>
		internal bool InsertPict(int pict, bool repaint)
		{
			if (e.TerArg.ReadOnly) return RefuseEdit("MSG_READ_ONLY");
			return e.io.InsertAtCursor(PICT_CHAR.ToString(), pict, repaint);
		}

		/// <summary>A picture of an image: embedded, or linked to pictFile; put in at the cursor. Returns the picture, -1 on failure.</summary>
		internal int TerPictFromImage(System.Drawing.Image image, int align, bool embed, string pictFile)
		{
			if (image == null) return -1;
			int pict = PictFromImage(image, 0, 0);
			if (pict < 0) return -1;
			e.TerFont[pict].PictAlign = align;
			if (!embed && !string.IsNullOrEmpty(pictFile)) e.TerFont[pict].LinkFile = pictFile;
			return InsertPict(pict, true) ? pict : -1;
		}

		internal int TerInsertPictureFileXY(string fileName, bool embed, int align, bool insert, int x, int y)
		{
			return TerInsertPictureFileXY2(fileName, embed, align, insert, false, x, y);
		}

		/// <summary>
		/// A picture of a file floating in a frame at x, y (twips; from the page's top left when
		/// pageRelative, else from the column and the anchor paragraph). Returns the picture, -1 on failure.
		/// </summary>
		internal int TerInsertPictureFileXY2(string fileName, bool embed, int align, bool insert, bool pageRelative, int x, int y)
		{
			int pict = InsertPictureFile(fileName, embed, align, insert);
			if (pict < 0) return -1;
			int fid = TerSetPictFrame2(pict, 1, x, y, false);
			if (pageRelative && fid > 0) e.ParaFrame[fid].flags |= 32;
			if (e.IsHandleCreated) e.draw.PaintTer();
			return pict;
		}

		/// <summary>
		/// A horizontal rule: a picture thickness twips high of a bar width twips wide (a negative width:
		/// that percent of the text's width) in color, x twips from where it stands; flags are style bits
		/// it takes. insert puts it at the cursor.
		/// </summary>
		internal int TerCreateHtmlRule2(int x, int width, int thickness, System.Drawing.Color color, int flags, bool insert, bool repaint)
		{
			int percent = width < 0 ? Math.Min(-width, 100) : 0;
			if (percent > 0) width = Math.Max(MulDiv(ScrToTwipsX(TerWrapWidth(e.CurLine, 0)), percent, 100) - x, 1);
			if (width <= 0 || thickness <= 0 || x < 0) return -1;
			int resX = Math.Max(e.OrigScrResX, 1), resY = Math.Max(e.OrigScrResY, 1);
			Bitmap bm = new Bitmap(Math.Max(MulDiv(x + width, resX, 1440), 1), Math.Max(MulDiv(thickness, resY, 1440), 1));
			bm.SetResolution(resX, resY);
			using (Graphics gr = Graphics.FromImage(bm))
			{
				gr.Clear(Color.White);
				using (SolidBrush brush = new SolidBrush(color.A == 0 ? Color.Gray : color))
					gr.FillRectangle(brush, MulDiv(x, resX, 1440), 0, bm.Width, bm.Height);
			}
			int pict = PictFromImage(bm, x + width, thickness);
			if (pict < 0) return -1;
			e.TerFont[pict].style |= flags & ~FNT_PICT;
			e.TerFont[pict].HtmlRule = true;
			e.TerFont[pict].PctWidth = percent;
			if (insert && !InsertPict(pict, repaint)) return -1;
			return pict;
		}

		internal int TerCreateHtmlRule(int x, int width, int thickness, System.Drawing.Color color, int flags)
		{
			return TerCreateHtmlRule2(x, width, thickness, color, flags, true, true);
		}
		#endregion

		#region Picture properties
		/// <summary>Gives picture pict the shown size width by height in screen pixels; a size of 0 keeps that value.</summary>
		internal void TerSetPictSize(int pict, int width, int height)
		{
			if (!IsPict(pict)) return;
			if (width > 0) e.TerFont[pict].PictWidth = ScrToTwipsX(width);
			if (height > 0) e.TerFont[pict].PictHeight = ScrToTwipsY(height);
			CreateOneFont(e.TerGr, pict, true);
			e.rtfr.XlateSizeForPrt(pict);
			PictChanged(pict, false);
		}

		/// <summary>Gets (get) or sets the file a picture is linked to; "" for an embedded picture.</summary>
		internal void TerPictLinkName(int pict, bool get, ref string name)
		{
			if (!IsPict(pict)) return;
			if (get) name = e.TerFont[pict].LinkFile ?? "";
			else e.TerFont[pict].LinkFile = string.IsNullOrEmpty(name) ? null : name;
		}

		internal System.Drawing.Image TerGetImage(int pictId)
		{
			return IsPict(pictId) ? e.TerFont[pictId].image : null;
		}

		/// <summary>The picture's size before cropping and scaling, in twips.</summary>
		internal bool TerGetOrigPictSize(int pict, out int width, out int height)
		{
			width = height = 0;
			if (!IsPict(pict)) return false;
			width = e.TerFont[pict].OrigPictWidth;
			height = e.TerFont[pict].OrigPictHeight;
			return true;
		}

		/// <summary>A crop of the picture in twips of its original size: type 0 left, 1 top, 2 right, 3 bottom; -1 for no picture.</summary>
		internal int TerGetPictCropping(int pict, int type)
		{
			if (!IsPict(pict)) return -1;
			switch (type)
			{
				case 0: return e.TerFont[pict].CropLeft;
				case 1: return e.TerFont[pict].CropTop;
				case 2: return e.TerFont[pict].CropRight;
				case 3: return e.TerFont[pict].CropBot;
			}
			return -1;
		}

		/// <summary>Crops the picture (twips of its original size); the shown part keeps the scale the picture had.</summary>
		internal bool TerSetPictCropping(int pict, int cropLeft, int cropTop, int cropRight, int cropBot, bool repaint)
		{
			if (!IsPict(pict) || cropLeft < 0 || cropTop < 0 || cropRight < 0 || cropBot < 0) return false;
			tc.StrFont f = e.TerFont[pict];
			int oldWidth = f.OrigPictWidth - f.CropLeft - f.CropRight, oldHeight = f.OrigPictHeight - f.CropTop - f.CropBot;
			int width = f.OrigPictWidth - cropLeft - cropRight, height = f.OrigPictHeight - cropTop - cropBot;
			if (width <= 0 || height <= 0 || oldWidth <= 0 || oldHeight <= 0) return false;
			e.ud.TerSaveUndo(e.CurLine, e.CurCol, e.CurLine, e.CurCol, 'F');
			e.TerFont[pict].PictWidth = Math.Max(MulDiv(f.PictWidth, width, oldWidth), 1);
			e.TerFont[pict].PictHeight = Math.Max(MulDiv(f.PictHeight, height, oldHeight), 1);
			e.TerFont[pict].CropLeft = cropLeft;
			e.TerFont[pict].CropTop = cropTop;
			e.TerFont[pict].CropRight = cropRight;
			e.TerFont[pict].CropBot = cropBot;
			CreateOneFont(e.TerGr, pict, true);
			e.rtfr.XlateSizeForPrt(pict);
			return PictChanged(pict, repaint);
		}

		/// <summary>How far the picture is raised above its line (twips; below it when negative).</summary>
		internal int TerGetPictOffset(int pict)
		{
			return IsPict(pict) ? e.TerFont[pict].offset : 0;
		}

		internal bool TerSetPictOffset(int pict, int offset, bool repaint)
		{
			if (!IsPict(pict)) return false;
			e.TerFont[pict].offset = offset;
			CreateOneFont(e.TerGr, pict, true);
			return PictChanged(pict, repaint);
		}

		/// <summary>The picture's style bits, its place on the screen the last paint drew it at (pixels of the window), its alignment and its id of the application's.</summary>
		internal bool TerGetPictInfo(int pict, out int style, out System.Drawing.Rectangle outRect, out int align, out int auxId)
		{
			style = align = auxId = 0;
			outRect = System.Drawing.Rectangle.Empty;
			if (!IsPict(pict)) return false;
			style = e.TerFont[pict].style;
			align = e.TerFont[pict].PictAlign;
			auxId = e.TerFont[pict].AuxId;
			outRect = new System.Drawing.Rectangle(e.TerFont[pict].PictX, e.TerFont[pict].PictY,
				TwipsToScrX(e.TerFont[pict].PictWidth), TwipsToScrY(e.TerFont[pict].PictHeight));
			return true;
		}

		/// <summary>Sets the picture's style bits (it stays a picture), alignment and id of the application's.</summary>
		internal bool TerSetPictInfo(int pict, int style, int align, int auxId)
		{
			if (!IsPict(pict)) return false;
			e.TerFont[pict].style = style | FNT_PICT;
			e.TerFont[pict].PictAlign = align;
			e.TerFont[pict].AuxId = auxId;
			return PictChanged(pict, true);
		}

		/// <summary>Fits the picture (pict, or each picture of line when pict is 0 or less) in the text width and height of its page, keeping its proportions; true when one was made smaller.</summary>
		internal bool TerShrinkPictureToPage(int line, int pict)
		{
			if (line < 0 || line >= e.TotalLines) line = e.CurLine;
			int sect = GetSection(line);
			tc.StrSect s = e.TerSect[sect];
			int width = (int)InchesToTwips(PageWidthInches(sect) - s.LeftMargin - s.RightMargin);
			int height = (int)InchesToTwips(PageHeightInches(sect) - s.TopMargin - s.BotMargin);
			bool shrunk = false;
			for (int i = 0; i < e.text[line].len || pict > 0; i++)
			{
				int p = pict > 0 ? pict : GetCurCfmt(line, i);
				if (IsPict(p) && (e.TerFont[p].PictWidth > width || e.TerFont[p].PictHeight > height))
				{
					int w = e.TerFont[p].PictWidth, h = e.TerFont[p].PictHeight;
					if ((long)w * height > (long)h * width)
					{
						e.TerFont[p].PictWidth = width;
						e.TerFont[p].PictHeight = Math.Max(MulDiv(h, width, w), 1);
					}
					else
					{
						e.TerFont[p].PictHeight = height;
						e.TerFont[p].PictWidth = Math.Max(MulDiv(w, height, h), 1);
					}
					CreateOneFont(e.TerGr, p, true);
					e.rtfr.XlateSizeForPrt(p);
					shrunk = true;
				}
				if (pict > 0) break;
			}
			if (shrunk) PictChanged(pict, true);
			return shrunk;
		}

		/// <summary>After a change of a picture: the text wraps again and the window is painted again when asked.</summary>
		private bool PictChanged(int pict, bool repaint)
		{
			e.TerArg.modified++;
			WordWrap(0, e.TotalLines);
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}
		#endregion

		#region Frames of pictures
		/// <summary>How the picture stands: 0 in the text, else the kind of frame it floats in.</summary>
		internal int TerGetPictFrame(int pict)
		{
			return IsPict(pict) ? e.TerFont[pict].FrameType : 0;
		}

		internal int TerSetPictFrame(int pict, int frameType, bool repaint)
		{
			return TerSetPictFrame2(pict, frameType, -1, -1, repaint);
		}

		/// <summary>
		/// Puts the picture in a frame of kind frameType at x, y (twips from the column and from the
		/// paragraph it stands in; -1 keeps the frame's place), or back in the text with 0. Returns the
		/// picture's frame (0 in the text), -1 for no picture.
		/// </summary>
		internal int TerSetPictFrame2(int pict, int frameType, int x, int y, bool repaint)
		{
			if (!IsPict(pict)) return -1;
			int fid = e.TerFont[pict].ParaFID;
			if (frameType == 0)
			{
				if (e.frm.IsParaFrame(fid) && fid != e.WmParaFID) e.ParaFrame[fid].InUse = false;
				e.TerFont[pict].ParaFID = 0;
				e.TerFont[pict].FrameType = 0;
				fid = 0;
			}
			else
			{
				if (!e.frm.IsParaFrame(fid)) fid = NewPictFrame(pict, 0);
				if (x >= 0) e.ParaFrame[fid].x = e.ParaFrame[fid].OrgX = x;
				if (y >= 0) e.ParaFrame[fid].ParaY = e.ParaFrame[fid].y = e.ParaFrame[fid].OrgY = y;
				e.ParaFrame[fid].width = e.TerFont[pict].PictWidth;
				e.ParaFrame[fid].height = e.ParaFrame[fid].MinHeight = e.TerFont[pict].PictHeight;
				tc.ResetUintFlag(ref e.ParaFrame[fid].flags, 16384);
				e.TerFont[pict].FrameType = frameType;
			}
			RequestPagination(true);
			PictChanged(pict, repaint);
			return fid;
		}
		#endregion

		#region Background and watermark
		internal int TerGetBkPictId()
		{
			return e.BkPictId;
		}

		/// <summary>Picture pictId is drawn behind the text (0: none): flag 1 once over the window, 2 tiled.</summary>
		internal void TerSetBkPictId(int pictId, int flag, bool repaint)
		{
			if (pictId != 0 && !IsPict(pictId)) return;
			e.BkPictId = pictId;
			e.BkPictFlag = flag;
			e.draw.DisposeBkPictBM();
			if (pictId > 0 && flag == 1 && e.TerWinWidth > 0) SetPictSize(pictId, e.TerWinHeight, e.TerWinWidth, true);
			else if (pictId > 0) CreateOneFont(e.TerGr, pictId, true);
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
		}

		/// <summary>
		/// A picture made from a file or an image, shown width by height twips (0: its own size); it is
		/// not put in the text, the caller places it. Making it changes no text, so nothing is kept for
		/// undo. Returns the picture, 0 when none is made.
		/// </summary>
		internal int TerPastePicture(string file, System.Drawing.Image image, int width, int height, bool undo)
		{
			if (image == null && !string.IsNullOrEmpty(file)) image = ReadPictFile(file);
			if (image == null) return 0;
			int pict = PictFromImage(image, width, height);
			return pict < 0 ? 0 : pict;
		}

		/// <summary>
		/// A picture cut from a picture file drawn behind the text, as the part of the parent's
		/// background the control covers (parentX, parentY, parentWidth by parentHeight pixels of the
		/// file's picture); bkndColor is the colour shown through the picture, flag as TerSetBkPictId's.
		/// </summary>
		internal bool TerSetXparentPict(string pictFile, int parentX, int parentY, int parentWidth, int parentHeight, System.Drawing.Color bkndColor, int flag, bool repaint)
		{
			Image image = ReadPictFile(pictFile);
			if (image == null) return false;
			System.Drawing.Rectangle part = System.Drawing.Rectangle.Intersect(new System.Drawing.Rectangle(parentX, parentY, parentWidth, parentHeight),
				new System.Drawing.Rectangle(Point.Empty, image.Size));
			if (part.Width <= 0 || part.Height <= 0) return false;
			Bitmap bm = new Bitmap(part.Width, part.Height);
			using (Graphics gr = Graphics.FromImage(bm))
				gr.DrawImage(image, new System.Drawing.Rectangle(Point.Empty, part.Size), part, GraphicsUnit.Pixel);
			image.Dispose();
			bm.SetResolution(Math.Max(e.OrigScrResX, 1), Math.Max(e.OrigScrResY, 1));
			int pict = PictFromImage(bm, 0, 0);
			if (pict < 0) return false;
			e.TerFont[pict].PictXparent = bkndColor.A != 0;
			e.TerFont[pict].PictXparentColor = bkndColor;
			TerSetBkPictId(pict, flag, repaint);
			return true;
		}

		/// <summary>A new frame that holds picture pict (with flags beside 2 and PARA_FRAME_OBJECT), named in the picture's ParaFID.</summary>
		private int NewPictFrame(int pict, int flags)
		{
			int fid = e.frm.NewParaFrame();
			e.ParaFrame[fid].flags = 2 | PARA_FRAME_OBJECT | flags;
			e.ParaFrame[fid].pict = pict;
			e.ParaFrame[fid].ShapeType = 75;
			e.ParaFrame[fid].LineWdth = 0;
			e.TerFont[pict].ParaFID = fid;
			return fid;
		}

		/// <summary>
		/// Picture id becomes the watermark drawn on each page behind the text, washed out (light, as
		/// Word's washout) when asked; 0 or less removes the watermark.
		/// </summary>
		internal bool TerSetWatermarkPict(int id, bool wash, bool repaint)
		{
			int old = e.WmParaFID;
			if (e.frm.IsParaFrame(old)) e.ParaFrame[old].InUse = false;
			e.WmParaFID = 0;
			if (e.WmImageAttr != null) e.WmImageAttr.Dispose();
			e.WmImageAttr = null;
			e.WmWashed = false;
			if (id > 0)
			{
				if (!IsPict(id)) return false;
				int fid = NewPictFrame(id, 4194304 | 8192);
				e.ParaFrame[fid].width = e.TerFont[id].PictWidth;
				e.ParaFrame[fid].height = e.ParaFrame[fid].MinHeight = e.TerFont[id].PictHeight;
				e.TerFont[id].FrameType = 1;
				e.WmParaFID = fid;
				if (wash)
				{
					// Word's washout: brightness 70 %, contrast 30 %.
					e.rtfr.ApplyPictureBrightnessContrast(id, 22938, 19661);
					e.WmWashed = true;
				}
			}
			e.TerArg.modified++;
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.draw.PaintTer();
			return true;
		}
		#endregion

		#region Deleting and saving pictures
		/// <summary>Takes picture or object idx out of the text, out of its frame, the background and the watermark, and frees it.</summary>
		internal bool TerDeleteObject(int idx)
		{
			if (!IsPict(idx)) return false;
			if (e.TerArg.ReadOnly) return RefuseEdit("MSG_READ_ONLY");
			e.ud.TerSaveUndo(0, 0, e.TotalLines - 1, 0, 'D');
			for (int l = e.TotalLines - 1; l >= 0; l--)
			{
				bool found = false;
				for (int i = e.text[l].len - 1; i >= 0; i--)
					if (GetCurCfmt(l, i) == idx)
					{
						MoveLineData(l, i, 1, 'D');
						if (e.CurLine == l && e.CurCol > i) e.CurCol--;
						found = true;
					}
				if (found && e.text[l].len == 0 && e.TotalLines > 1)
				{
					MoveLineArrays(l, 1, 'D');
					if (e.CurLine > l) e.CurLine--;
				}
			}
			int fid = e.TerFont[idx].ParaFID;
			if (e.frm.IsParaFrame(fid)) e.ParaFrame[fid].InUse = false;
			if (fid > 0 && fid == e.WmParaFID) e.WmParaFID = 0;
			if (e.BkPictId == idx) e.BkPictId = 0;
			e.rtfr.DeleteTerObject(idx);
			if (e.CurLine >= e.TotalLines) e.CurLine = e.TotalLines - 1;
			if (e.CurCol > e.text[e.CurLine].len) e.CurCol = e.text[e.CurLine].len;
			e.HilightType = HI_NONE;
			return PictChanged(idx, true);
		}

		internal bool TerSavePict(int pict, string fileName, System.Drawing.Imaging.ImageFormat fmt)
		{
			return TerSavePict2(pict, fileName, fmt, false);
		}

		/// <summary>Saves the picture's image to a file in format fmt (null: the image's own); onlyFormatOnly saves it only when the image already is in that format.</summary>
		internal bool TerSavePict2(int pict, string fileName, System.Drawing.Imaging.ImageFormat fmt, bool onlyFormatOnly)
		{
			Image image = TerGetImage(pict);
			if (image == null || string.IsNullOrEmpty(fileName)) return false;
			if (fmt == null) fmt = new ImageFormat(e.TerFont[pict].ImageType);
			if (onlyFormatOnly && fmt.Guid != e.TerFont[pict].ImageType) return false;
			try
			{
				using (MemoryStream stream = new MemoryStream())
				{
					image.Save(stream, fmt);
					return TerMemToFileBytes(fileName, stream.ToArray());
				}
			}
			catch (Exception ex) when (ex is System.Runtime.InteropServices.ExternalException || ex is ArgumentException)
			{
				return PrintError("MSG_ERR_FILE_WRITE", ex.Message);
			}
		}

		/// <summary>Writes the bytes to a file, replacing it.</summary>
		internal bool TerMemToFileBytes(string file, byte[] data)
		{
			if (string.IsNullOrEmpty(file) || data == null) return false;
			try
			{
				File.WriteAllBytes(file, data);
				return true;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is NotSupportedException || ex is ArgumentException)
			{
				return PrintError("MSG_ERR_FILE_WRITE", file);
			}
		}
		#endregion

		#region The text
		/// <summary>The document's height in pixels: its lines with their spacing, each table row once at its tallest cell.</summary>
		internal int GetDocHeight()
		{
			int height = 0;
			for (int l = 0; l < e.TotalLines; l++)
			{
				int cid = e.text[l].cid;
				if (cid <= 0) height += ScrLineHeight(l, true);
				else if (e.cell[cid].level == 0 && LineInfo(l, 32)) height += TwipsToScrY(e.tbl.RowHeight(e.cell[cid].row));
			}
			return height;
		}

		/// <summary>The words of the document, or of the selected text with flags 1; a word is a run of characters holding a letter or digit between spaces and marks.</summary>
		internal int TerGetWordCount(int flags)
		{
			int line1 = 0, col1 = 0, line2 = e.TotalLines - 1, col2 = e.text[line2].len;
			if ((flags & 1) != 0 && !SelectionRange(out line1, out col1, out line2, out col2)) return 0;
			int words = 0;
			bool counted = false;
			for (int l = line1; l <= line2; l++)
				for (int i = l == line1 ? col1 : 0; i < (l == line2 ? col2 : e.text[l].len); i++)
				{
					char ch = e.text[l].txt[i];
					if (char.IsWhiteSpace(ch) || ch < 32 || IsPict(GetCurCfmt(l, i)))
					{
						counted = false;
						continue;
					}
					if (!counted && char.IsLetterOrDigit(ch))
					{
						words++;
						counted = true;
					}
				}
			return words;
		}

		/// <summary>Puts the selection's beginning before its end; false when nothing is selected.</summary>
		internal bool TerNormalizeBlock()
		{
			if (e.HilightType == HI_NONE) return false;
			if (e.HilightBegRow > e.HilightEndRow || (e.HilightBegRow == e.HilightEndRow && e.HilightBegCol > e.HilightEndCol))
			{
				int row = e.HilightBegRow, col = e.HilightBegCol;
				e.HilightBegRow = e.HilightEndRow;
				e.HilightBegCol = e.HilightEndCol;
				e.HilightEndRow = row;
				e.HilightEndCol = col;
			}
			return true;
		}

		/// <summary>Text in the code page of character set charSet (one character a byte) as unicode.</summary>
		internal string TerStrToUnicode(string text, int charSet)
		{
			return text == null ? null : e.rtfr.ToUnicode(text, charSet);
		}
		#endregion
	}
}
