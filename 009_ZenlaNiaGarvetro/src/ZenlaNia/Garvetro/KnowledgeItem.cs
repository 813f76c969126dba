using System.Collections.Generic;
using System.Linq;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A piece of knowledge of a project: a quotation or comment from a reference (at a page
	/// range), a core statement, a file or picture (at an address), or a thought of its own.
	/// </summary>
	public class KnowledgeItem : GarvetroEntity
	{
		#region Constructors

		public KnowledgeItem()
		{
		}

		public KnowledgeItem(Project project)
		{
			Project = project;
		}

		#endregion Constructors

		#region Properties

		public LinkedResource Address { get; set; }

		public List<Category> Categories { get; private set; } = new List<Category>();

		public string CoreStatement { get; set; }

		public List<Keyword> Keywords { get; private set; } = new List<Keyword>();

		public KnowledgeItemType KnowledgeItemType { get; set; }

		public PageRange PageRange { get; set; } = PageRange.Empty;

		public Project Project { get; private set; }

		public QuotationType QuotationType { get; set; }

		public Reference Reference { get; set; }

		public string Text { get; set; }

		public string TextRtf { get; set; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// A copy for another project, with lists of categories and keywords of its own; it keeps
		/// this item's id as a static id, and the id itself unless the options ask for a new one.
		/// </summary>
		public KnowledgeItem Clone(Project project, GarvetroEntityCloneOptions options)
		{
			var clone = (KnowledgeItem)MemberwiseClone();
			clone.Project = project;
			clone.Categories = Categories.ToList();
			clone.Keywords = Keywords.ToList();
			clone.StaticIds = StaticIds.Count > 0 ? StaticIds.ToList() : new List<System.Guid> { Id };
			if (options == null || options.CreateNewId)
				clone.Id = System.Guid.NewGuid();
			return clone;
		}

		/// <summary>
		/// Takes over the content of an edited copy of this item; changed tells whether any differed.
		/// </summary>
		public void ReplaceContentByEditItem(KnowledgeItem editItem, out bool changed)
		{
			changed = Address != editItem.Address || CoreStatement != editItem.CoreStatement || KnowledgeItemType != editItem.KnowledgeItemType
				|| PageRange != editItem.PageRange || QuotationType != editItem.QuotationType || Reference != editItem.Reference
				|| Text != editItem.Text || TextRtf != editItem.TextRtf
				|| !Categories.SequenceEqual(editItem.Categories) || !Keywords.SequenceEqual(editItem.Keywords);

			Address = editItem.Address;
			CoreStatement = editItem.CoreStatement;
			KnowledgeItemType = editItem.KnowledgeItemType;
			PageRange = editItem.PageRange;
			QuotationType = editItem.QuotationType;
			Reference = editItem.Reference;
			Text = editItem.Text;
			TextRtf = editItem.TextRtf;
			Categories.Clear();
			Categories.AddRange(editItem.Categories);
			Keywords.Clear();
			Keywords.AddRange(editItem.Keywords);
		}

		/// <summary>
		/// The page range as it is appended to a citation of this item, or empty.
		/// </summary>
		public string GetPageRangeAppendix() => PageRange == null || PageRange == PageRange.Empty ? string.Empty : PageRange.ToString();

		public override string ToString() => CoreStatement ?? Text ?? string.Empty;

		#endregion Methods
	}
}
