using System.Globalization;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A language to choose in a list: a culture, or none for "all languages" with its own name.
	/// </summary>
	public class GarvetroCultureInfo
	{
		#region Fields

		readonly string _displayName;

		#endregion Fields

		#region Constructors

		public GarvetroCultureInfo(CultureInfo culture)
		{
			Culture = culture;
		}

		public GarvetroCultureInfo(string displayName)
		{
			_displayName = displayName;
		}

		#endregion Constructors

		#region Properties

		public CultureInfo Culture { get; }

		#endregion Properties

		#region Methods

		public override string ToString() => Culture?.DisplayName ?? _displayName;

		#endregion Methods
	}
}
