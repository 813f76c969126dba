using System;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// A way of grouping a bibliography (e.g. primary and secondary literature), chosen per project.
	/// </summary>
	public class BibliographyGroupingSet
	{
		#region Constructors

		public BibliographyGroupingSet(Guid id, string name)
		{
			Id = id;
			Name = name;
		}

		#endregion Constructors

		#region Properties

		public Guid Id { get; }

		public string Name { get; }

		#endregion Properties

		#region Methods

		public override string ToString() => Name;

		#endregion Methods
	}
}
