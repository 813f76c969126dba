using System.Collections.Generic;
using System.Drawing;

namespace ZenlaNia.Drawing
{
	/// <summary>
	/// Solid brushes in the colours of <see cref="KnownColors"/>, created once and shared; do not dispose them.
	/// </summary>
	public static class KnownBrushes
	{
		#region Fields

		static readonly Dictionary<KnownColorIdentifier, Brush> _brushes = new Dictionary<KnownColorIdentifier, Brush>();
		static readonly object _brushesLocker = new object();

		#endregion

		#region Properties

		public static Brush FontGray { get; } = new SolidBrush(KnownColors.FontGray);

		public static Brush TitleBlue { get; } = new SolidBrush(KnownColors.TitleBlue);

		#endregion

		#region Methods

		/// <summary>
		/// The shared brush of the colour that the identifier names.
		/// </summary>
		public static Brush GetBrush(KnownColorIdentifier identifier)
		{
			lock (_brushesLocker)
			{
				if (!_brushes.TryGetValue(identifier, out var brush))
				{
					brush = new SolidBrush(KnownColors.GetColor(identifier));
					_brushes.Add(identifier, brush);
				}
				return brush;
			}
		}

		#endregion
	}
}
