/*
 * A list box fills this drop-down form inside a five-pixel padding and draws its items itself.
 * Mouse-wheel messages that reach the form are posted on to the list box so it scrolls. Each item
 * is first offered to the host TextEditor's OnDrawItem. If that does not handle it, the form
 * paints it using the editor's color scheme.
 */
#pragma warning disable IDE1006 // Naming Styles

using System;
using System.Drawing;
using System.Windows.Forms;

using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.Controls
{
	public class DropDownListForm : DropDownForm
	{
		#region Variables

		internal ListBox mainListBox;

		#endregion Variables

		#region Methods

		private void InitializeComponent()
		{
			this.mainListBox = new ListBox();
			this.SuspendLayout();
			this.mainListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.mainListBox.Dock = DockStyle.Fill;
			this.mainListBox.DrawMode = DrawMode.OwnerDrawFixed;
			this.mainListBox.IntegralHeight = false;
			this.mainListBox.ItemHeight = 20;
			this.mainListBox.Location = new Point(5, 5);
			this.mainListBox.Name = "mainListBox";
			this.mainListBox.Size = new Size(140, 190);
			this.mainListBox.TabIndex = 0;
			this.mainListBox.DrawItem += mainListBox_DrawItem;

			this.ClientSize = new Size(150, 200);
			this.Controls.Add(this.mainListBox);
			this.Name = "DropDownListForm";
			this.Padding = new Padding(5);

			this.ResumeLayout(false);
		}
		#endregion Methods

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "<Pending>")]
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				// After posting, the break still falls through to base.WndProc, so the form also
				// handles the wheel message itself.
				case NativeMethods.WM_MOUSEWHEEL:
					// send the m to ListBox instead of it was sent to this form.
					if (mainListBox != null && mainListBox.Handle != null)
						NativeMethods.PostMessage(mainListBox.Handle, m.Msg, m.WParam, m.LParam);
					break;
			}

			base.WndProc(ref m);
		}
		public DropDownListForm() : base(null)
		{
			InitializeComponent();
		}

		private void mainListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			try
			{
				// Without a TextEditor host nothing is painted, not even the background.
				if (!(DropDownHost is TextEditor textEditor)) return;
				var args = new TextEditorDrawItemEventArgs(e);
				textEditor.OnDrawItem(sender, args);
				// The host handler runs before the index check, so it also sees draws with index
				// -1 and can take over painting fully.
				if (args.Handled) return;
				if (e.Index == -1) return;
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					var brush = Drawing.KnownBrushes.GetBrush(textEditor.ColorScheme.GetKnownColorIdentifier(Drawing.ColorSchemeMember.SelectedItemBackground));
					e.Graphics.FillRectangle(brush, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
				}
				else
				{
					e.DrawBackground();
				}
				if (mainListBox.Items[e.Index] is not null)
				{
					// Text is always black, at the item's top-left, whether selected or not.
					e.Graphics.DrawString(mainListBox.Items[e.Index].ToString(), e.Font, Brushes.Black, e.Bounds.Left, e.Bounds.Top);
				}
			}
			catch (InvalidOperationException ex)
			{
				// Only InvalidOperationException is caught; it is reported and drawing stops
				// there.
				_ = ex.TrackException();
			}
		}
	}
}
