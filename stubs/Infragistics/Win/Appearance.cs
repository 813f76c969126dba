// Stands in for the Infragistics library (Infragistics.Win), written from the callers in 006 and 008: appearances, the
// colors, image and font settings that the controls of this stub copy onto their Windows Forms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public abstract class AppearanceBase
	{
		private object _image;
		private Color _backColor, _backColor2, _backColorDisabled, _foreColor, _borderColor;
		private GradientStyle _backGradientStyle;
		private GradientAlignment _backGradientAlignment;
		private HAlign _imageHAlign, _textHAlign;
		private TextTrimming _textTrimming;
		private AppearancePropFlags _setFlags;
		private FontData _fontData;

		/// <summary>Raised after any setting changed, so the owning control can copy it again.</summary>
		internal event EventHandler Changed;

		public object Image { get => _image; set { _image = value; Set(AppearancePropFlags.Image); } }
		public Color BackColor { get => _backColor; set { _backColor = value; Set(AppearancePropFlags.BackColor); } }
		public Color BackColor2 { get => _backColor2; set { _backColor2 = value; Set(AppearancePropFlags.None); } }
		public Color BackColorDisabled { get => _backColorDisabled; set { _backColorDisabled = value; Set(AppearancePropFlags.None); } }
		public Color ForeColor { get => _foreColor; set { _foreColor = value; Set(AppearancePropFlags.ForeColor); } }
		public Color BorderColor { get => _borderColor; set { _borderColor = value; Set(AppearancePropFlags.BorderColor); } }
		public GradientStyle BackGradientStyle { get => _backGradientStyle; set { _backGradientStyle = value; Set(AppearancePropFlags.None); } }
		public GradientAlignment BackGradientAlignment { get => _backGradientAlignment; set { _backGradientAlignment = value; Set(AppearancePropFlags.None); } }
		public HAlign ImageHAlign { get => _imageHAlign; set { _imageHAlign = value; Set(AppearancePropFlags.None); } }
		internal HAlign TextHAlign { get => _textHAlign; set { _textHAlign = value; Set(AppearancePropFlags.None); } }
		public TextTrimming TextTrimming { get => _textTrimming; set { _textTrimming = value; Set(AppearancePropFlags.None); } }

		/// <summary>The designer writes the alignment as its name ("Left", "Center", "Right").</summary>
		public string TextHAlignAsString
		{
			get => TextHAlign.ToString();
			set => TextHAlign = string.IsNullOrEmpty(value) ? HAlign.Default : (HAlign)Enum.Parse(typeof(HAlign), value, true);
		}

		public FontData FontData
		{
			get
			{
				if (_fontData is null)
					_fontData = new FontData(() => Set(AppearancePropFlags.None));
				return _fontData;
			}
		}

		public bool HasPropertyBeenSet(AppearancePropFlags flags) => (_setFlags & flags) == flags && flags != AppearancePropFlags.None;

		private void Set(AppearancePropFlags flag)
		{
			_setFlags |= flag;
			Changed?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>The font of the settings made in FontData on top of <paramref name="baseFont"/>, or null when none is made.</summary>
		internal Font CreateFont(Font baseFont) => _fontData?.CreateFont(baseFont);

		/// <summary>Copies the colors and font that were set onto a control; what was not set stays as the control has it.</summary>
		internal void ApplyTo(Control control)
		{
			if (!_backColor.IsEmpty)
			{
				try { control.BackColor = _backColor; }
				catch (ArgumentException) { control.BackColor = control.Parent?.BackColor ?? SystemColors.Control; }
			}
			if (!_foreColor.IsEmpty)
				control.ForeColor = _foreColor;
			var font = CreateFont(control.Font);
			if (font is not null)
				control.Font = font;
		}
	}

	public class Appearance : AppearanceBase
	{
	}

	/// <summary>Font settings of an appearance; each one left unset keeps the font of the control.</summary>
	public class FontData
	{
		private readonly Action _changed;
		private string _name;
		private float _sizeInPoints;
		private DefaultableBoolean _bold, _italic, _underline, _strikeout;

		internal FontData(Action changed) => _changed = changed;

		public string Name { get => _name; set { _name = value; _changed(); } }
		public float SizeInPoints { get => _sizeInPoints; set { _sizeInPoints = value; _changed(); } }
		internal DefaultableBoolean Bold { get => _bold; set { _bold = value; _changed(); } }
		internal DefaultableBoolean Italic { get => _italic; set { _italic = value; _changed(); } }
		public DefaultableBoolean Underline { get => _underline; set { _underline = value; _changed(); } }
		internal DefaultableBoolean Strikeout { get => _strikeout; set { _strikeout = value; _changed(); } }

		public string BoldAsString { get => Bold.ToString(); set => Bold = Parse(value); }
		public string ItalicAsString { get => Italic.ToString(); set => Italic = Parse(value); }
		public string UnderlineAsString { get => Underline.ToString(); set => Underline = Parse(value); }
		public string StrikeoutAsString { get => Strikeout.ToString(); set => Strikeout = Parse(value); }

		private static DefaultableBoolean Parse(string value)
			=> string.IsNullOrEmpty(value) ? DefaultableBoolean.Default : (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true);

		internal Font CreateFont(Font baseFont)
		{
			if (string.IsNullOrEmpty(_name) && _sizeInPoints <= 0 && _bold == DefaultableBoolean.Default && _italic == DefaultableBoolean.Default
				&& _underline == DefaultableBoolean.Default && _strikeout == DefaultableBoolean.Default)
				return null;

			baseFont ??= Control.DefaultFont;
			var style = baseFont.Style;
			style = Apply(style, FontStyle.Bold, _bold);
			style = Apply(style, FontStyle.Italic, _italic);
			style = Apply(style, FontStyle.Underline, _underline);
			style = Apply(style, FontStyle.Strikeout, _strikeout);
			return new Font(string.IsNullOrEmpty(_name) ? baseFont.FontFamily.Name : _name, _sizeInPoints > 0 ? _sizeInPoints : baseFont.SizeInPoints, style, GraphicsUnit.Point);
		}

		private static FontStyle Apply(FontStyle style, FontStyle flag, DefaultableBoolean value)
			=> value switch
			{
				DefaultableBoolean.True => style | flag,
				DefaultableBoolean.False => style & ~flag,
				_ => style
			};
	}
}
