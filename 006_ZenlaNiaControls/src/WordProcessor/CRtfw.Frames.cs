using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The RTF writer's frames: a text frame's paragraphs carry \pos and \abs words; lines, rectangles
	/// and text boxes are written as drawing objects (\do, a text box with its text in \dptxbxtext); a
	/// picture floating in a frame is a picture shape (\shp of type 75); the watermark a picture shape
	/// named TerPictureWatermark; a linked picture an INCLUDEPICTURE field.
	/// </summary>
	internal partial class CRtfw
	{
		// The drawing object being written (its frame, whether it holds text, its last line).
		private int openFrame, openFrameLast;
		private bool openFrameText;

		/// <summary>The writing of a document starts: no drawing object is open; the watermark goes first when the whole document is written.</summary>
		private void FramesStart(bool wholeDocument)
		{
			openFrame = openFrameLast = 0;
			openFrameText = false;
			int fid = e.WmParaFID;
			if (!wholeDocument || !e.frm.IsParaFrame(fid)) return;
			int pict = e.ParaFrame[fid].pict;
			if (pict <= 0 || pict >= e.TotalFonts || e.TerFont[pict].image == null) return;
			o.Append("{\\shp{\\*\\shpinst").Append(ShapePlace(fid)).Append("\\shpfblwtxt1{\\sp{\\sn shapeType}{\\sv 75}}{\\sp{\\sn pib}{\\sv ");
			Picture(pict);
			o.Append("}}");
			if (e.WmWashed) o.Append("{\\sp{\\sn pictureBrightness}{\\sv 22938}}{\\sp{\\sn pictureContrast}{\\sv 19661}}");
			o.Append("{\\sp{\\sn wzName}{\\sv TerPictureWatermark}}}}\r\n");
		}

		/// <summary>The drawing object still open when the writing ends is closed.</summary>
		private void FramesEnd()
		{
			if (openFrame > 0) CloseDrawObject();
		}

		private bool IsDrawObject(int fid)
		{
			return e.frm.IsParaFrame(fid) && (e.ParaFrame[fid].flags & (128 | 256 | 512)) != 0;
		}

		/// <summary>
		/// Whether the character at (l, i) is written as part of a drawing object: the first one of a
		/// drawing object's lines writes the object (with a text box, its text follows in it), the other
		/// marks of an object without text and a text box's last paragraph mark (which the reader adds
		/// again) are written no further.
		/// </summary>
		private bool FrameChar(int l, int i)
		{
			int fid = e.text[l].fid;
			if (openFrame > 0 && fid != openFrame) CloseDrawObject();
			if (!IsDrawObject(fid)) return false;
			if (fid != openFrame)
			{
				CloseGroups(0);
				int first, last;
				e.frm.FrameLines(fid, out first, out last);
				openFrame = fid;
				openFrameLast = last;
				openFrameText = e.frm.FrameHasText(fid);
				if (!openFrameText) DrawObject(fid, false);
				else
				{
					DrawObject(fid, true);
					paraStart = true;
					curFont = -1;
				}
			}
			if (!openFrameText) return true;
			return l == openFrameLast && i == e.text[l].len - 1 && e.text[l].txt[i] == e.ParaChar;
		}

		/// <summary>The end of a text box's text: its place, outline and fill follow it.</summary>
		private void CloseDrawObject()
		{
			CloseGroups(0);
			if (openFrameText)
			{
				o.Append("}");
				DrawObjectProps(openFrame);
				o.Append("}\r\n");
			}
			openFrame = 0;
			openFrameText = false;
			paraStart = true;
			curFont = -1;
		}

		/// <summary>A drawing object: a line, a rectangle, or the start of a text box whose text is written next.</summary>
		private void DrawObject(int fid, bool withText)
		{
			tc.StrParaFrame f = e.ParaFrame[fid];
			o.Append("{\\*\\do\\dobxcolumn");
			if ((f.flags & 32) != 0) o.Append("\\dobypage");
			else if ((f.flags & 64) != 0) o.Append("\\dobymargin");
			else o.Append("\\dobypara");
			o.Append("\\dodhgt").Append(f.ZOrder > 0 ? f.ZOrder : 8192);
			if (withText)
			{
				o.Append("\\dptxbx\\dptxbxmar").Append(f.margin).Append("{\\dptxbxtext ");
				return;
			}
			if ((f.flags & 256) != 0)
			{
				bool across = (f.flags2 & 4) != 0, up = (f.flags2 & 8) != 0;
				o.Append("\\dpline\\dpptx").Append(across ? f.width : 0).Append("\\dppty").Append(up ? f.height : 0);
				o.Append("\\dpptx").Append(across ? 0 : f.width).Append("\\dppty").Append(up ? 0 : f.height);
				if ((f.flags2 & 2) != 0) o.Append("\\dpastartsol");
				if ((f.flags2 & 1) != 0) o.Append("\\dpaendsol");
			}
			else o.Append("\\dprect");
			DrawObjectProps(fid);
			o.Append("}\r\n");
		}

		/// <summary>A drawing object's place and size (twips), outline and fill.</summary>
		private void DrawObjectProps(int fid)
		{
			tc.StrParaFrame f = e.ParaFrame[fid];
			o.Append("\\dpx").Append(f.x).Append("\\dpy").Append(f.ParaY).Append("\\dpxsize").Append(f.width).Append("\\dpysize").Append(f.height);
			if ((f.flags & 1024) != 0)
			{
				o.Append((f.flags & 2048) != 0 ? "\\dplinedot" : "\\dplinesolid").Append("\\dplinew").Append(f.LineWdth);
				o.Append("\\dplinecor").Append(f.LineColor.R).Append("\\dplinecog").Append(f.LineColor.G).Append("\\dplinecob").Append(f.LineColor.B);
			}
			else o.Append("\\dplinehollow");
			if (f.FillPattern > 0)
			{
				o.Append("\\dpfillbgcr").Append(f.BackColor.R).Append("\\dpfillbgcg").Append(f.BackColor.G).Append("\\dpfillbgcb").Append(f.BackColor.B);
				o.Append("\\dpfillpat").Append(f.FillPattern);
			}
		}

		/// <summary>The \pos and \abs words of a paragraph in a text frame.</summary>
		private void FrameProps(int l)
		{
			int fid = e.text[l].fid;
			if (!e.frm.IsParaFrame(fid) || (e.ParaFrame[fid].flags & (128 | 256 | 512 | PARA_FRAME_OBJECT)) != 0) return;
			tc.StrParaFrame f = e.ParaFrame[fid];
			if ((f.flags & 32) != 0) o.Append("\\pvpg");
			else if ((f.flags & 64) != 0) o.Append("\\pvmrg");
			o.Append("\\posx").Append(f.x).Append("\\posy").Append(f.ParaY);
			if (f.width > 0) o.Append("\\absw").Append(f.width);
			if (f.height > 0) o.Append("\\absh").Append((f.flags & 67108864) != 0 ? -f.height : f.height);
			o.Append("\\dfrmtxtx").Append(f.DistFromText).Append("\\dfrmtxty").Append(f.DistFromText);
			if ((f.flags & 8192) != 0) o.Append("\\nowrap");
		}

		/// <summary>The place of a frame as a shape's: \shpleft to \shpbottom (twips) from the column and the paragraph, or the page or margin.</summary>
		private string ShapePlace(int fid)
		{
			tc.StrParaFrame f = e.ParaFrame[fid];
			string y = (f.flags & 32) != 0 ? "\\shpbypage" : (f.flags & 64) != 0 ? "\\shpbymargin" : "\\shpbypara";
			return "\\shpleft" + f.x + "\\shptop" + f.ParaY + "\\shpright" + (f.x + f.width) + "\\shpbottom" + (f.ParaY + f.height)
				+ "\\shpbxcolumn" + y + "\\shpwr" + (f.WrapType == 0 ? 2 : f.WrapType) + "\\shpz" + Math.Max(f.ZOrder, 0);
		}

		/// <summary>
		/// A picture in the text: a picture shape when it floats in a frame, an INCLUDEPICTURE field when
		/// it is linked to a file, a drawing object when it stands for a shape without text; else its data.
		/// </summary>
		private void PictureOrShape(int font)
		{
			tc.StrFont p = e.TerFont[font];
			int fid = p.ParaFID;
			if (FormControl(font)) return;
			if (p.image == null)
			{
				int first, last;
				if (IsDrawObject(fid) && !e.frm.FrameLines(fid, out first, out last)) DrawObject(fid, false);
				return;
			}
			if (!string.IsNullOrEmpty(p.LinkFile))
			{
				o.Append("{\\field{\\*\\fldinst INCLUDEPICTURE \"");
				Text(p.LinkFile.Replace("\\", "\\\\"));
				o.Append("\" \\\\d}{\\fldrslt }}");
				return;
			}
			if (p.FrameType == 0 || !e.frm.IsParaFrame(fid) || fid == e.WmParaFID)
			{
				Picture(font);
				return;
			}
			o.Append("{\\shp{\\*\\shpinst").Append(ShapePlace(fid)).Append("{\\sp{\\sn shapeType}{\\sv 75}}{\\sp{\\sn pib}{\\sv ");
			Picture(font);
			o.Append("}}}}");
		}
	}
}
