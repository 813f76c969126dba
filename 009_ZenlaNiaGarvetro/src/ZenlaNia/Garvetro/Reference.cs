using System.Collections.Generic;
using System.Linq;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A reference of a project (book, article, ...) with its bibliographic fields.
	/// </summary>
	public class Reference : GarvetroEntity
	{
		#region Fields

		string _title;
		string _year;

		#endregion Fields

		#region Constructors

		public Reference(Project project)
			: this(project, ReferenceType.GetReferenceType(ReferenceTypeId.Misc))
		{
		}

		public Reference(Project project, ReferenceType referenceType)
		{
			Project = project;
			ReferenceType = referenceType;
		}

		#endregion Constructors

		#region Properties

		public RichText Abstract { get; } = new RichText();

		public List<Person> Authors { get; } = new List<Person>();

		/// <summary>
		/// The authors, or the editors where there are no authors.
		/// </summary>
		public IList<Person> AuthorsOrEditorsOrOrganizations => Authors.Count > 0 ? Authors : Editors;

		public List<Person> Collaborators { get; } = new List<Person>();

		public string Doi { get; set; }

		public string Edition { get; set; }

		public List<Person> Editors { get; } = new List<Person>();

		public Isbn Isbn { get; set; }

		public List<Keyword> Keywords { get; } = new List<Keyword>();

		public string Language { get; set; }

		public string Notes { get; set; }

		public string Number { get; set; }

		public string OnlineAddress { get; set; }

		public List<Person> OthersInvolved { get; } = new List<Person>();

		public PageCount PageCount { get; set; } = new PageCount();

		public PageRange PageRange { get; set; } = PageRange.Empty;

		public Reference ParentReference { get; set; }

		public Periodical Periodical { get; set; }

		public string PlaceOfPublication { get; set; }

		public Project Project { get; }

		public List<Publisher> Publishers { get; } = new List<Publisher>();

		public string PubMedId { get; set; }

		/// <summary>
		/// The knowledge items taken from this reference.
		/// </summary>
		public GarvetroEntityCollection<KnowledgeItem> Quotations { get; } = new GarvetroEntityCollection<KnowledgeItem>();

		public ReferenceType ReferenceType { get; set; }

		public string ShortTitle { get; set; }

		public string Title
		{
			get => _title;
			set => SetProperty(ref _title, value);
		}

		public List<Person> Translators { get; } = new List<Person>();

		public string Volume { get; set; }

		public string Year
		{
			get => _year;
			set => SetProperty(ref _year, value);
		}

		/// <summary>
		/// The year, or the parent reference's year where this one has none.
		/// </summary>
		public string YearResolved => !string.IsNullOrEmpty(Year) ? Year : ParentReference?.YearResolved;

		#endregion Properties

		#region Methods

		public bool HasCoreField(ReferenceTypeCoreFieldId fieldId) => ReferenceType != null && ReferenceType.CoreFields.Contains(fieldId);

		public override string ToString() => Title ?? string.Empty;

		#endregion Methods
	}
}
