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

		/// <summary>
		/// The category's number in the outline, e.g. "2.1".
		/// </summary>
		public string Classification
		{
			get
			{
				var siblings = ParentCategory?.Categories ?? Project?.AllCategories.Where(category => category.ParentCategory == null).ToList();
				var index = siblings?.IndexOf(this) ?? -1;
				if (index < 0)
					return string.Empty;
				var number = (index + 1).ToString();
				return ParentCategory == null ? number : ParentCategory.Classification + "." + number;
			}
		}

		public bool HasChildren => Categories.Count > 0;

		/// <summary>
		/// The knowledge items of the category's project sorted into this category or into another
		/// project's category of its id (a copy's items may name the original).
		/// </summary>
		public IEnumerable<KnowledgeItem> KnowledgeItems => Project?.AllKnowledgeItems.Where(knowledgeItem => knowledgeItem.Categories.Any(category => category.Id == Id)) ?? Enumerable.Empty<KnowledgeItem>();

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
		/// A copy for another project, under the given parent there (the copy of this category's
		/// parent), among whose subcategories it takes this one's place. The copy keeps this
		/// category's id as a static id, and the id itself unless the options ask for a new one.
		/// </summary>
		public Category Clone(Project project, Category parentCategory, GarvetroEntityCloneOptions options)
		{
			var clone = new Category(project, Name, parentCategory) { StaticIds = StaticIds.Count > 0 ? StaticIds.ToList() : new List<System.Guid> { Id } };
			if (options != null && !options.CreateNewId)
				clone.Id = Id;
			var index = ParentCategory?.Categories.IndexOf(this) ?? -1;
			if (parentCategory != null && index >= 0)
				parentCategory.Categories.Insert(System.Math.Min(index, parentCategory.Categories.Count), clone);
			return clone;
		}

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

		/// <summary>
		/// The names of the category and its parents, the outermost first: "Methods > Interviews".
		/// </summary>
		public string GetPath()
		{
			var path = Name;
			for (var parent = ParentCategory; parent != null; parent = parent.ParentCategory)
				path = parent.Name + " > " + path;
			return path;
		}

		public bool HasKnowledgeItems(bool includeSubcategories)
		{
			return KnowledgeItems.Any() || (includeSubcategories && GetCategoriesDeep().Any(category => category.KnowledgeItems.Any()));
		}

		public override string ToString() => Name;

		#endregion Methods
	}
}
