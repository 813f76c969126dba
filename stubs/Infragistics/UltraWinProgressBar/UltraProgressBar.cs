// Stands in for the Infragistics library (Infragistics.Win.UltraWinProgressBar), written from the callers in 006: a
// progress bar, a Windows Forms ProgressBar in the colors of its appearance (background) and fill appearance (bar),
// and the UI elements that a draw filter of 006 looks for.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
	public class UltraProgressBar : ProgressBar
	{
		private AppearanceBase _appearance, _fillAppearance;

		public AppearanceBase Appearance => _appearance ??= Watch(new Appearance());

		public AppearanceBase FillAppearance => _fillAppearance ??= Watch(new Appearance());

		/// <summary>Kept and not called: the bar draws as a Windows Forms ProgressBar.</summary>
		[Browsable(false)]
		public IUIElementDrawFilter DrawFilter { get; set; }

		private AppearanceBase Watch(AppearanceBase appearance)
		{
			appearance.Changed += (sender, e) =>
			{
				if (_appearance is not null && !_appearance.BackColor.IsEmpty)
					BackColor = _appearance.BackColor;
				if (_fillAppearance is not null && !_fillAppearance.BackColor.IsEmpty)
					ForeColor = _fillAppearance.BackColor;
			};
			return appearance;
		}
	}

	/// <summary>The bar: its Percent is how far the progress bar it stands for is filled.</summary>
	public class ProgressBarUIElement : UIElement
	{
		public float Percent
		{
			get
			{
				if (GetContext(typeof(UltraProgressBar)) is not UltraProgressBar bar || bar.Maximum <= bar.Minimum)
					return 0;
				return 100f * (bar.Value - bar.Minimum) / (bar.Maximum - bar.Minimum);
			}
		}
	}

	public class ProgressBarFillUIElement : UIElement
	{
	}

	public class ProgressFillTextUIElement : TextUIElement
	{
	}

	/// <summary>A progress bar shown inside another element (its owner), as in a toolbar tool.</summary>
	public class ProgressBarEmbeddableUIElement : UIElement
	{
		public object OwnerContext { get; internal set; }
	}
}
