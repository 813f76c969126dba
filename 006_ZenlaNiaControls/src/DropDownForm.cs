using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Controls
{
	/// <summary>
	/// A borderless window that drops down under its host control.
	/// </summary>
	public class DropDownForm : Form
	{
		public DropDownForm(IDropDownHost dropDownHost)
		{
			DropDownHost = dropDownHost;
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			KeyPreview = true;
			BackColor = Color.White;
		}

		/// <summary>
		/// The control this form drops down from.
		/// </summary>
		public IDropDownHost DropDownHost { get; set; }

		protected override bool ShowWithoutActivation => true;

		protected override CreateParams CreateParams
		{
			get
			{
				const int WS_EX_TOOLWINDOW = 0x80;
				const int WS_BORDER = 0x00800000;
				var createParams = base.CreateParams;
				createParams.ExStyle |= WS_EX_TOOLWINDOW;
				createParams.Style |= WS_BORDER;
				return createParams;
			}
		}

		public virtual void Localize()
		{
		}
	}
}
