// Stands in for the Infragistics library (Infragistics.Win.Misc), written from the callers in 006: a button, a Windows
// Forms Button showing its appearances (image, colors; hot-tracked and pressed colors on the flat style).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public class UltraButton : Button
	{
		private AppearanceBase _appearance, _hotTrackAppearance, _pressedAppearance;
		private UIElementButtonStyle _buttonStyle;
		private DefaultableBoolean _useOsThemes;
		private Size _imageSize;

		public AppearanceBase Appearance
		{
			get => _appearance ??= Watch(new Appearance(), false);
			set => _appearance = Watch(value, true);
		}

		public bool HasAppearance => _appearance is not null;

		public AppearanceBase HotTrackAppearance
		{
			get => _hotTrackAppearance ??= Watch(new Appearance(), false);
			set => _hotTrackAppearance = Watch(value, true);
		}

		public AppearanceBase PressedAppearance
		{
			get => _pressedAppearance ??= Watch(new Appearance(), false);
			set => _pressedAppearance = Watch(value, true);
		}

		/// <summary>Office2010Button draws the button flat, in the hot-tracked and pressed colors.</summary>
		public UIElementButtonStyle ButtonStyle
		{
			get => _buttonStyle;
			set
			{
				_buttonStyle = value;
				ApplyAppearances();
			}
		}

		/// <summary>False draws the button flat rather than in the system's style.</summary>
		public DefaultableBoolean UseOsThemes
		{
			get => _useOsThemes;
			set
			{
				_useOsThemes = value;
				ApplyAppearances();
			}
		}

		/// <summary>Kept and not called: the button draws as a Windows Forms Button.</summary>
		[Browsable(false)]
		public IUIElementDrawFilter DrawFilter { get; set; }

		/// <summary>The size the image is shown in; empty shows it in its own size.</summary>
		public Size ImageSize
		{
			get => _imageSize;
			set
			{
				_imageSize = value;
				ApplyAppearances();
			}
		}

		private AppearanceBase Watch(AppearanceBase appearance, bool apply)
		{
			if (appearance is not null)
				appearance.Changed += (sender, e) => ApplyAppearances();
			if (apply)
				ApplyAppearances();
			return appearance;
		}

		private void ApplyAppearances()
		{
			if (_appearance is not null)
			{
				_appearance.ApplyTo(this);
				var image = _appearance.Image as Image;
				if (image is not null && !_imageSize.IsEmpty && image.Size != _imageSize)
					image = new Bitmap(image, _imageSize);
				Image = image;
				if (image is not null)
				{
					TextImageRelation = _appearance.ImageHAlign == HAlign.Right ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
					ImageAlign = ContentAlignment.MiddleCenter;
				}
			}

			var flat = _buttonStyle == UIElementButtonStyle.Office2010Button || _useOsThemes == DefaultableBoolean.False;
			FlatStyle = flat ? FlatStyle.Flat : FlatStyle.Standard;
			if (!flat)
				return;
			FlatAppearance.BorderSize = _appearance is not null && !_appearance.BorderColor.IsEmpty ? 1 : 0;
			if (_appearance is not null && !_appearance.BorderColor.IsEmpty)
				FlatAppearance.BorderColor = _appearance.BorderColor;
			if (_hotTrackAppearance is not null && !_hotTrackAppearance.BackColor.IsEmpty)
				FlatAppearance.MouseOverBackColor = _hotTrackAppearance.BackColor;
			if (_pressedAppearance is not null && !_pressedAppearance.BackColor.IsEmpty)
				FlatAppearance.MouseDownBackColor = _pressedAppearance.BackColor;
		}
	}

	/// <summary>The element of a button, as draw filters are handed it.</summary>
	public class UltraButtonUIElement : UIElement
	{
	}
}
