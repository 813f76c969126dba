namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Links two entities of a project. Indication names the kind of link, e.g. "PdfKnowledgeItem"
	/// for a knowledge item (source) marked by an annotation in a PDF (target).
	/// </summary>
	public class EntityLink : GarvetroEntity
	{
		#region Properties

		public string Indication { get; set; }

		public EntityLinkRelationType RelationType { get; set; }

		/// <summary>
		/// Where in the source the link starts, e.g. a page range.
		/// </summary>
		public string SourceData { get; set; }

		/// <summary>
		/// Where in the target the link ends, e.g. a page range.
		/// </summary>
		public string TargetData { get; set; }

		public IGarvetroEntity Source { get; set; }

		public IGarvetroEntity Target { get; set; }

		#endregion Properties
	}
}
