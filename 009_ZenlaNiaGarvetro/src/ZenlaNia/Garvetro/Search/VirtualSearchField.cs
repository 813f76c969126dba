using System.Collections.Generic;

namespace ZenlaNia.Garvetro.Search
{
	/// <summary>
	/// A search field whose values are computed from a reference rather than stored; one
	/// instance per type.
	/// </summary>
	public class VirtualSearchField
	{
		#region Fields

		static readonly Dictionary<VirtualSearchFieldType, VirtualSearchField> _fields = new Dictionary<VirtualSearchFieldType, VirtualSearchField>();

		#endregion Fields

		#region Constructors

		VirtualSearchField(VirtualSearchFieldType type)
		{
			Type = type;
		}

		#endregion Constructors

		#region Properties

		public VirtualSearchFieldType Type { get; }

		#endregion Properties

		#region Methods

		public static VirtualSearchField GetVirtualSearchField(VirtualSearchFieldType type)
		{
			lock (_fields)
			{
				if (!_fields.TryGetValue(type, out var field))
					_fields.Add(type, field = new VirtualSearchField(type));
				return field;
			}
		}

		#endregion Methods
	}
}
