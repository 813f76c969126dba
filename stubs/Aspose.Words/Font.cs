// Stands in for Aspose.Words (paid licence, not used): character formatting. A font holds the attributes set on it
// directly and reads the others from the font it inherits from (a run's font from the Normal style's).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Aspose.Words
{
	public enum Underline
	{
		None, Single, Words, Double, Dotted, Thick, Dash, DotDash, DotDotDash, Wavy
	}

	public class Font
	{
		private readonly Dictionary<string, object> _attributes = new Dictionary<string, object>();
		private readonly Func<Font> _baseFont;

		internal Font(Func<Font> baseFont)
		{
			_baseFont = baseFont;
		}

		public string Name
		{
			get => Get(nameof(Name), "Times New Roman");
			set
			{
				Set(nameof(Name), value);
				Set(nameof(NameAscii), value);
				Set(nameof(NameOther), value);
			}
		}

		public string NameAscii { get => Get(nameof(NameAscii), Name); set => Set(nameof(NameAscii), value); }
		public string NameFarEast { get => Get(nameof(NameFarEast), Name); set => Set(nameof(NameFarEast), value); }
		public string NameOther { get => Get(nameof(NameOther), Name); set => Set(nameof(NameOther), value); }
		public double Size { get => Get(nameof(Size), 12d); set => Set(nameof(Size), value); }
		public double SizeBi { get => Get(nameof(SizeBi), 12d); set => Set(nameof(SizeBi), value); }
		public bool Bidi { get => Get(nameof(Bidi), false); set => Set(nameof(Bidi), value); }
		public bool Bold { get => Get(nameof(Bold), false); set => Set(nameof(Bold), value); }
		public bool Italic { get => Get(nameof(Italic), false); set => Set(nameof(Italic), value); }
		public Underline Underline { get => Get(nameof(Underline), Underline.None); set => Set(nameof(Underline), value); }
		public bool AllCaps { get => Get(nameof(AllCaps), false); set => Set(nameof(AllCaps), value); }
		public bool SmallCaps { get => Get(nameof(SmallCaps), false); set => Set(nameof(SmallCaps), value); }
		public bool StrikeThrough { get => Get(nameof(StrikeThrough), false); set => Set(nameof(StrikeThrough), value); }
		public bool DoubleStrikeThrough { get => Get(nameof(DoubleStrikeThrough), false); set => Set(nameof(DoubleStrikeThrough), value); }
		public Color Color { get => Get(nameof(Color), Color.Empty); set => Set(nameof(Color), value); }
		public bool Emboss { get => Get(nameof(Emboss), false); set => Set(nameof(Emboss), value); }
		public bool Engrave { get => Get(nameof(Engrave), false); set => Set(nameof(Engrave), value); }
		public bool Outline { get => Get(nameof(Outline), false); set => Set(nameof(Outline), value); }
		public bool Shadow { get => Get(nameof(Shadow), false); set => Set(nameof(Shadow), value); }
		public double Kerning { get => Get(nameof(Kerning), 0d); set => Set(nameof(Kerning), value); }
		public double Position { get => Get(nameof(Position), 0d); set => Set(nameof(Position), value); }
		public int Scaling { get => Get(nameof(Scaling), 100); set => Set(nameof(Scaling), value); }
		public double Spacing { get => Get(nameof(Spacing), 0d); set => Set(nameof(Spacing), value); }
		public int LocaleId { get => Get(nameof(LocaleId), 1033); set => Set(nameof(LocaleId), value); }

		/// <summary>Superscript and subscript exclude each other, as one vertical position.</summary>
		public bool Superscript
		{
			get => Get("VerticalAlignment", 0) == 1;
			set => Set("VerticalAlignment", value ? 1 : Subscript ? 2 : 0);
		}

		public bool Subscript
		{
			get => Get("VerticalAlignment", 0) == 2;
			set => Set("VerticalAlignment", value ? 2 : Superscript ? 1 : 0);
		}

		/// <summary>Removes the attributes set directly on this font, so it reads its base again.</summary>
		public void ClearFormatting() => _attributes.Clear();

		internal bool IsSet(string name) => _attributes.ContainsKey(name);

		internal bool HasSameFormatting(Font other) => _attributes.Count == other._attributes.Count && _attributes.All(item => other._attributes.TryGetValue(item.Key, out var value) && Equals(value, item.Value));

		internal void CopyFrom(Font other)
		{
			_attributes.Clear();
			foreach(var item in other._attributes)
				_attributes[item.Key] = item.Value;
		}

		private T Get<T>(string name, T defaultValue)
		{
			if(_attributes.TryGetValue(name, out var value))
				return (T)value;
			var baseFont = _baseFont?.Invoke();
			return baseFont != null && baseFont != this ? baseFont.Get(name, defaultValue) : defaultValue;
		}

		private void Set(string name, object value) => _attributes[name] = value;
	}
}
