namespace ZenlaNia.Garvetro
{
	public class ProjectPermissions
	{
		#region Properties

		/// <summary>
		/// None until the project's permissions are resolved.
		/// </summary>
		public ProjectPermissionResolved PermissionResolved { get; set; }

		#endregion Properties
	}
}
