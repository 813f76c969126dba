using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// The settings a project keeps for the user: the citation style and the order references are listed in.
	/// </summary>
	public class ProjectUserSettings : INotifyPropertyChanged
	{
		#region Fields

		CitationStyle _citationStyle;
		List<string> _sortOrder = new List<string> { "Title" };

		#endregion Fields

		#region Events

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion Events

		#region Properties

		public CitationStyle CitationStyle
		{
			get => _citationStyle;
			set
			{
				_citationStyle = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// The names of the reference properties that references are sorted by, first one first.
		/// </summary>
		public List<string> SortOrder
		{
			get => _sortOrder;
			set
			{
				_sortOrder = value;
				OnPropertyChanged();
			}
		}

		#endregion Properties

		#region Methods

		void OnPropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

		#endregion Methods
	}
}
