namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// How an entity is cloned into another project: with a new id (the original one kept as a
	/// static id) or with its own, and how its linked resources go with it.
	/// </summary>
	public class GarvetroEntityCloneOptions
	{
		#region Properties

		public bool CreateNewId { get; set; } = true;

		public LinkedResourceCloneOption LinkedResourceCloneOption { get; set; }

		/// <summary>
		/// Keeps the original's id.
		/// </summary>
		public static GarvetroEntityCloneOptions RetainOriginalId => new GarvetroEntityCloneOptions { CreateNewId = false };

		public bool UpdateCreationAndModificationInfo { get; set; } = true;

		#endregion Properties
	}
}
