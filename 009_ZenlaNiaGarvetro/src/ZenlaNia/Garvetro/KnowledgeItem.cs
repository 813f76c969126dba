namespace ZenlaNia.Garvetro
{
	public class KnowledgeItem : GarvetroEntity
	{
		#region Properties

		public KnowledgeItemType KnowledgeItemType { get; set; }

		public QuotationType QuotationType { get; set; }

		#endregion Properties
	}
}
