using System;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// A citation style the user can choose: its id and name, without its rules.
	/// </summary>
	public class KnownCitationStyle
	{
		#region Constructors

		public KnownCitationStyle(Guid id, string name)
		{
			Id = id;
			Name = name;
		}

		#endregion Constructors

		#region Properties

		public Guid Id { get; }

		/// <summary>
		/// True in the word processor's add-in, where styles are used for documents.
		/// </summary>
		public static bool IsWordAddInContext { get; set; }

		public string Name { get; }

		#endregion Properties

		#region Methods

		public override string ToString() => Name;

		#endregion Methods
	}
}
