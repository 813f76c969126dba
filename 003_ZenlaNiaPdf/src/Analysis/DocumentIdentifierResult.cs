namespace ZenlaNia.Pdf.Analysis
{
	/// <summary>
	/// Result of <see cref="IdentifierDetector.GetDocumentIdentifiers"/>
	/// </summary>
	public class DocumentIdentifierResult
	{
		#region Methods (1) 
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// Prints only key and type; the page number is left out.
			return "Key: " + this.Key + " Type: " + this.Type.ToString();
		}
		#endregion Methods 

		#region Properties (3) 
		/// <summary>
		/// The DOI or arXiv ID.
		/// </summary>
		public string Key { get; set; }

		/// <summary>
		/// Page on which the identifier was found.
		/// </summary>
		public int PageNumber { get; set; }

		/// <summary>
		/// The search result's identifier type, such as DOI or arXiv ID.
		/// </summary>
		public DocumentIdentifierType Type { get; set; }
		#endregion Properties 
	}
}
