using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The control's own toolbar (e.TerTlb, shown above the text): the font name and size boxes (ids
	/// 0 and 1, their widths in TlbComboWidth) and the icons the host adds, each carrying out its
	/// command and showing its tooltip. Icons keep their line of the toolbar, their tooltip and
	/// whether they are hidden; the toolbar is made again from them.
	/// </summary>
	internal partial class CBar : COp
	{
		internal CBar(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>The ids of the font name and font size boxes.</summary>
		internal const int TLB_FONT_NAME = 0, TLB_FONT_SIZE = 1;

		private sealed class Icon
		{
			internal int line, id, cmdId;
			internal Image image;
			internal string balloon;
			internal bool hidden;
		}

		private readonly List<Icon> icons = new List<Icon>();

		/// <summary>Adds an icon (a picture file) on toolbar line line that carries out command cmdId; an icon of the same id is replaced. The toolbar, when shown, is made again.</summary>
		internal bool TerAddToolbarIcon(int line, int id, int cmdId, string bmpFile, string pBalloon)
		{
			if (id <= TLB_FONT_SIZE || line < 0 || line >= e.TlbItem.Length) return false;
			Image image;
			try { image = Image.FromFile(bmpFile); }
			catch (Exception ex) when (ex is System.IO.IOException || ex is OutOfMemoryException || ex is ArgumentException)
			{
				return PrintError("MSG_ERR_PICT_FILE_OPEN", bmpFile);
			}
			icons.RemoveAll(i => i.id == id);
			icons.Add(new Icon { line = line, id = id, cmdId = cmdId, image = image, balloon = pBalloon ?? "" });
			return Refresh();
		}

		/// <summary>The tooltip of icon id.</summary>
		internal bool TerEditTooltip(int id, string pBalloon)
		{
			Icon icon = icons.Find(i => i.id == id);
			if (icon == null) return false;
			icon.balloon = pBalloon ?? "";
			return Refresh();
		}

		/// <summary>Hides icon id, or shows it again.</summary>
		internal bool TerHideToolbarIcon(int id, bool hide)
		{
			Icon icon = icons.Find(i => i.id == id);
			if (icon == null) return false;
			icon.hidden = hide;
			return Refresh();
		}

		/// <summary>Makes the toolbar again and shows it (show) or takes it away; the text area follows.</summary>
		internal bool TerRecreateToolbar(bool show)
		{
			if (e.TerTlb != null)
			{
				e.Controls.Remove(e.TerTlb);
				e.TerTlb.Dispose();
				e.TerTlb = null;
			}
			e.TerArg.ToolBar = show;
			e.ToolBarHeight = 0;
			if (show)
			{
				ToolStrip strip = Build();
				e.ToolBarHeight = strip.PreferredSize.Height;
				strip.AutoSize = false;
				strip.Height = e.ToolBarHeight;
				e.Controls.Add(strip);
				e.TerTlb = strip;
			}
			e.draw.GetWinDimension();
			e.PaintFlag = 4;
			if (e.IsHandleCreated) e.Invalidate();
			return true;
		}

		/// <summary>The width in pixels of the font name (0) or size (1) box; with recreate the toolbar is made again.</summary>
		internal bool TerSetToolbarComboWidth(int id, int width, bool recreate)
		{
			if (id < TLB_FONT_NAME || id > TLB_FONT_SIZE || width <= 0) return false;
			e.TlbComboWidth[id] = width;
			return !recreate || Refresh();
		}

		private bool Refresh()
		{
			return e.TerTlb == null || TerRecreateToolbar(true);
		}

		private ToolStrip Build()
		{
			ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.Flow, ShowItemToolTips = true, Dock = DockStyle.None };
			ToolStripComboBox face = new ToolStripComboBox { Name = "FontName", Tag = TLB_FONT_NAME, Width = ComboWidth(TLB_FONT_NAME, 140) };
			if (e.CustomFontList != null) face.Items.AddRange(e.CustomFontList);
			else foreach (FontFamily family in FontFamily.Families) face.Items.Add(family.Name);
			ToolStripComboBox size = new ToolStripComboBox { Name = "FontSize", Tag = TLB_FONT_SIZE, Width = ComboWidth(TLB_FONT_SIZE, 45) };
			foreach (int points in new[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 28, 36, 48, 72 }) size.Items.Add(points.ToString());
			int font = e.io.InputFont();
			face.Text = e.TerFont[font].TypeFace;
			size.Text = (e.TerFont[font].TwipsSize / 20).ToString();
			face.SelectedIndexChanged += (s, a) => e.SetTerFont(face.Text, true);
			size.SelectedIndexChanged += (s, a) => e.SetTerPointSize(int.Parse(size.Text), true);
			strip.Items.Add(face);
			strip.Items.Add(size);
			int lastLine = 0;
			icons.Sort((a, b) => a.line.CompareTo(b.line));
			foreach (Icon icon in icons)
			{
				if (icon.hidden) continue;
				int cmd = icon.cmdId;
				ToolStripButton button = new ToolStripButton { Image = icon.image, DisplayStyle = ToolStripItemDisplayStyle.Image, ToolTipText = icon.balloon, Tag = icon.id };
				button.Click += (s, a) => e.TerCommand(cmd);
				strip.Items.Add(button);
				if (icon.line != lastLine) ((FlowLayoutSettings)strip.LayoutSettings).SetFlowBreak(strip.Items[strip.Items.Count - 2], true);
				lastLine = icon.line;
			}
			return strip;
		}

		private int ComboWidth(int id, int width)
		{
			return e.TlbComboWidth[id] > 0 ? e.TlbComboWidth[id] : width;
		}
	}
}
