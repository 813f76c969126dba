namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Names the properties of a reference in property change records; callers compare the
	/// descriptors by reference.
	/// </summary>
	public sealed class ReferencePropertyDescriptor
	{
		#region Constructors

		ReferencePropertyDescriptor(string name)
		{
			Name = name;
		}

		#endregion Constructors

		#region Properties

		public static ReferencePropertyDescriptor Keywords { get; } = new ReferencePropertyDescriptor(nameof(Keywords));

		public string Name { get; }

		public static ReferencePropertyDescriptor Quotations { get; } = new ReferencePropertyDescriptor(nameof(Quotations));

		public static ReferencePropertyDescriptor Tasks { get; } = new ReferencePropertyDescriptor(nameof(Tasks));

		#endregion Properties

		#region Methods

		public override string ToString() => Name;

		#endregion Methods
	}
}
