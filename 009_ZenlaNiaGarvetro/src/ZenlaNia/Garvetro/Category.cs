using System.Collections.Generic;
using System.Linq;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A category of a project's outline: categories nest, and knowledge items are sorted into them.
	/// </summary>
	public class Category : GarvetroEntity
	{
		#region Constructors

		public Category(Project project, string name, Category parentCategory = null)
		{
			Project = project;
			Name = name;
			ParentCategory = parentCategory;
		}

		#endregion Constructors

		#region Properties

		public List<Category> Categories { get; } = new List<Category>();

		public bool HasChildren => Categories.Count > 0;

		/// <summary>
		/// The knowledge items sorted into this category.
		/// </summary>
		public IEnumerable<KnowledgeItem> KnowledgeItems => Project?.AllKnowledgeItems.Where(knowledgeItem => knowledgeItem.Categories.Contains(this)) ?? Enumerable.Empty<KnowledgeItem>();

		/// <summary>
		/// 0 for a top-level category.
		/// </summary>
		public int Level => ParentCategory == null ? 0 : ParentCategory.Level + 1;

		public string Name { get; set; }

		public Category ParentCategory { get; }

		public Project Project { get; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// The subcategories at every depth, each before its own subcategories.
		/// </summary>
		public IEnumerable<Category> GetCategoriesDeep()
		{
			foreach (var category in Categories)
			{
				yield return category;
				foreach (var subcategory in category.GetCategoriesDeep())
					yield return subcategory;
			}
		}

		public bool HasKnowledgeItems(bool includeSubcategories)
		{
			return KnowledgeItems.Any() || (includeSubcategories && GetCategoriesDeep().Any(category => category.KnowledgeItems.Any()));
		}

		public override string ToString() => Name;

		#endregion Methods
	}
}
