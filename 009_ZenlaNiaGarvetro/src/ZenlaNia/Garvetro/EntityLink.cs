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

		public IGarvetroEntity Source { get; set; }

		public IGarvetroEntity Target { get; set; }

		#endregion Properties
	}
}
