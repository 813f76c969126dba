// Stands in for the Infragistics library (Infragistics.Win.UltraWinEditors), written from the callers in 006 and 008: a
// picture box (a Windows Forms PictureBox) and the spin button that 006's numeric editors are given.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraPictureBox : PictureBox
	{
		/// <summary>The color of a shadow under the border; empty draws none, as here always.</summary>
		public Color BorderShadowColor { get; set; }
	}

	/// <summary>A pair of up and down buttons put on an editor to step its value.</summary>
	public class SpinEditorButton
	{
	}
}
