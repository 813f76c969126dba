/*
 * Wraps a borderless, flat Button in a toggle control whose image shows both an expanded or
 * collapsed state and a highlight. Clicking it or pressing Enter only raises Click; the state
 * changes only when a caller calls Expand or Collapse. The button's index in the four-image list
 * is recomputed whenever the state, mouse hover or focus changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	public partial class ExpandCollapseButtonControl : UserControl
	{
		#region Events
		/// <summary>
		/// Raised for both mouse clicks and the Enter key.
		/// </summary>
		public event EventHandler Click;
		private void OnClick()
		{
			Click?.Invoke(this, EventArgs.Empty);
		}
		#endregion

		#region Constructors

		public ExpandCollapseButtonControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Both flags start false, which the image index treats as collapsed; only Collapse and
		/// Expand keep them opposite.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal bool Collapsed { get; set; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal bool Expanded { get; set; }

		private bool IsMouseHover { get; set; }

		#endregion

		#region Methods

		public void Collapse()
		{
			Expanded = false;
			Collapsed = true;

			UpdateStateImage();
		}

		public void Expand()
		{
			Expanded = true;
			Collapsed = false;

			UpdateStateImage();
		}

		private void UpdateStateImage()
		{
			// Highlight adds 2 and expanded adds 1. For example, hovered and expanded gives 2 + 1
			// = 3, the open hover image.
			int index = (Focused || IsMouseHover ? 2 : 0) + (Expanded ? 1 : 0);
			mainButton.ImageIndex = index;
		}

		#endregion

		#region Event Handlers

		private void mainButton_Click(object sender, EventArgs e)
		{
			OnClick();
		}

		private void mainButton_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				OnClick();
		}

		private void mainButton_MouseEnter(object sender, EventArgs e)
		{
			IsMouseHover = true;
			UpdateStateImage();
		}

		/// <summary>
		/// Focus changes the highlight, so the image is refreshed on focus entry and exit.
		/// </summary>
		private void mainButton_Enter(object sender, EventArgs e)
		{
			UpdateStateImage();
		}

		private void mainButton_MouseLeave(object sender, EventArgs e)
		{
			IsMouseHover = false;
			UpdateStateImage();
		}

		private void mainButton_Leave(object sender, EventArgs e)
		{
			UpdateStateImage();
		}

		#endregion
	}

	internal class KnownProjectMouseHoverEventArgs : EventArgs
	{
		#region Constructors

		/// <summary>
		/// Text is set once here and cannot be changed outside the class.
		/// </summary>
		internal KnownProjectMouseHoverEventArgs(string text)
		{
			Text = text;
		}

		#endregion

		#region Properties

		internal string Text { get; private set; }

		#endregion
	}
}
