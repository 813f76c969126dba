namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Settings of an import from a file: the project the imported references are made for
	/// (a new one where none is given).
	/// </summary>
	public class FileImportDataExchangeProperty
	{
		#region Properties

		public Project Project { get; set; }

		#endregion Properties
	}
}
