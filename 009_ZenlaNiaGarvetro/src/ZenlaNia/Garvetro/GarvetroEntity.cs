using System;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Base of the project's entities; each gets its own id when it is created.
	/// </summary>
	public abstract class GarvetroEntity : IGarvetroEntity
	{
		#region Properties

		public Guid Id { get; } = Guid.NewGuid();

		#endregion Properties
	}
}
