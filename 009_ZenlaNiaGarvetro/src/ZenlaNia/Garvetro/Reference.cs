using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A reference of a project (book, article, ...) with its bibliographic fields.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class Reference : GarvetroEntity
	{
		#region Fields

		int _initializing;
		string _title;
		string _year;

		#endregion Fields

		#region Constructors

		[JsonConstructor]
		Reference()
		{
		}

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

		[JsonProperty]
		public List<Person> Authors { get; } = new List<Person>();

		/// <summary>
		/// The authors, or the editors where there are no authors.
		/// </summary>
		public IList<Person> AuthorsOrEditorsOrOrganizations => Authors.Count > 0 ? Authors : Editors;

		[JsonProperty]
		public List<Person> Collaborators { get; } = new List<Person>();

		[JsonProperty]
		public string Doi { get; set; }

		[JsonProperty]
		public string Edition { get; set; }

		[JsonProperty]
		public List<Person> Editors { get; } = new List<Person>();

		public Isbn Isbn { get; set; }

		public List<Keyword> Keywords { get; } = new List<Keyword>();

		[JsonProperty]
		public string Language { get; set; }

		/// <summary>
		/// Empty, not null, where the reference has no notes.
		/// </summary>
		[JsonProperty]
		public string Notes { get => _notes ?? string.Empty; set => _notes = value; }
		string _notes;

		[JsonProperty]
		public string Number { get; set; }

		[JsonProperty]
		public string OnlineAddress { get; set; }

		[JsonProperty]
		public List<Person> OthersInvolved { get; } = new List<Person>();

		public PageCount PageCount { get; set; } = new PageCount();

		[JsonProperty]
		public PageRange PageRange { get; set; } = PageRange.Empty;

		public Reference ParentReference { get; set; }

		[JsonProperty]
		Guid? ParentReferenceId
		{
			get => ParentReference?.Id;
			set => _parentReferenceId = value;
		}
		Guid? _parentReferenceId;

		[JsonProperty]
		public Periodical Periodical { get; set; }

		[JsonProperty]
		public string PlaceOfPublication { get; set; }

		public Project Project { get; private set; }

		[JsonProperty]
		public List<Publisher> Publishers { get; } = new List<Publisher>();

		[JsonProperty]
		public string PubMedId { get; set; }

		/// <summary>
		/// The knowledge items taken from this reference.
		/// </summary>
		public GarvetroEntityCollection<KnowledgeItem> Quotations { get; } = new GarvetroEntityCollection<KnowledgeItem>();

		public ReferenceType ReferenceType { get; set; }

		[JsonProperty(nameof(ReferenceTypeId))]
		ReferenceTypeId SerializedReferenceTypeId
		{
			get => ReferenceType?.ReferenceTypeId ?? ReferenceTypeId.Misc;
			set => ReferenceType = ReferenceType.GetReferenceType(value);
		}

		/// <summary>
		/// The number the project gave the reference when it was added (1 for the first).
		/// </summary>
		[JsonProperty]
		public int SequenceNumber { get; set; }

		[JsonProperty]
		public string ShortTitle { get; set; }

		[JsonProperty]
		public string Title
		{
			get => _title;
			set => SetReferenceProperty(ref _title, value);
		}

		[JsonProperty]
		public List<Person> Translators { get; } = new List<Person>();

		[JsonProperty]
		public string Volume { get; set; }

		[JsonProperty]
		public string Year
		{
			get => _year;
			set => SetReferenceProperty(ref _year, value);
		}

		/// <summary>
		/// The year, or the parent reference's year where this one has none.
		/// </summary>
		public string YearResolved => !string.IsNullOrEmpty(Year) ? Year : ParentReference?.YearResolved;

		#endregion Properties

		#region Methods

		/// <summary>
		/// Starts reading the reference from stored data: its changes are not reported until
		/// EndInitialize.
		/// </summary>
		public void BeginInitialize() => _initializing++;

		/// <summary>
		/// A copy for another project, with the persons, periodical and publishers copied once per
		/// clone run (see <see cref="ClonePool"/>). The copy keeps this reference's id as a static
		/// id, and the id itself unless the options ask for a new one.
		/// </summary>
		public Reference Clone(Project project, GarvetroEntityCloneOptions options)
		{
			return ClonePool.GetOrAdd(Id, () =>
			{
				var clone = new Reference(project, ReferenceType);
				clone.CopyContentFrom(this, project);
				clone.StaticIds = StaticIds.Count > 0 ? StaticIds.ToList() : new List<Guid> { Id };
				if (options != null && !options.CreateNewId)
					clone.Id = Id;
				clone.SequenceNumber = SequenceNumber;
				return clone;
			});
		}

		/// <summary>
		/// Ends reading the reference from stored data: the type defaults to Misc, the parent
		/// reference is found in the project by its stored id, and the persons, periodical and
		/// publishers the project already holds (by id) take the place of the stored copies.
		/// </summary>
		public void EndInitialize()
		{
			if (_initializing > 0)
				_initializing--;
			if (_initializing > 0)
				return;

			if (ReferenceType == null)
				ReferenceType = ReferenceType.GetReferenceType(ReferenceTypeId.Misc);
			if (Project == null)
				return;

			if (ParentReference == null && _parentReferenceId.HasValue)
				ParentReference = Project.References.FindIdOrStaticId(_parentReferenceId.Value);
			ResolvePersons(Authors);
			ResolvePersons(Editors);
			ResolvePersons(Collaborators);
			ResolvePersons(OthersInvolved);
			ResolvePersons(Translators);
			if (Periodical != null)
				Periodical = Project.Periodicals.FindId(Periodical.Id) ?? Periodical;
			for (var i = 0; i < Publishers.Count; i++)
				Publishers[i] = Project.Publishers.FindId(Publishers[i].Id) ?? Publishers[i];
		}

		public bool HasCoreField(ReferenceTypeCoreFieldId fieldId) => ReferenceType != null && ReferenceType.CoreFields.Contains(fieldId);

		/// <summary>
		/// Takes over the content of an edited copy of this reference; changed is set where anything differed.
		/// </summary>
		public void ReplaceContentByEditItem(Reference editItem, ref bool changed)
		{
			var before = JsonConvert.SerializeObject(this);
			CopyContentFrom(editItem, Project);
			ReferenceType = editItem.ReferenceType;
			changed |= before != JsonConvert.SerializeObject(this);
		}

		/// <summary>
		/// Joins a reference read from stored data to the project it is used in.
		/// </summary>
		public void SetProject(Project project) => Project = project;

		public override string ToString() => Title ?? string.Empty;

		/// <summary>
		/// The reference's bibliography entry, as RTF or as text.
		/// </summary>
		public string ToString(TextFormat textFormat)
		{
			var entry = CitationManager.ComposeBibliographyEntry(this);
			return textFormat == TextFormat.Rtf ? CitationManager.ToRtf(new[] { entry }) : entry;
		}

		void CopyContentFrom(Reference source, Project project)
		{
			Abstract.Text = source.Abstract.Text;
			Abstract.Rtf = source.Abstract.Rtf;
			Doi = source.Doi;
			Edition = source.Edition;
			Isbn = source.Isbn;
			Language = source.Language;
			Notes = source.Notes;
			Number = source.Number;
			OnlineAddress = source.OnlineAddress;
			PageCount = source.PageCount;
			PageRange = source.PageRange;
			ParentReference = source.ParentReference;
			Periodical = source.Periodical;
			PlaceOfPublication = source.PlaceOfPublication;
			PubMedId = source.PubMedId;
			ShortTitle = source.ShortTitle;
			Title = source.Title;
			Volume = source.Volume;
			Year = source.Year;
			Replace(Authors, source.Authors);
			Replace(Collaborators, source.Collaborators);
			Replace(Editors, source.Editors);
			Replace(Keywords, source.Keywords);
			Replace(OthersInvolved, source.OthersInvolved);
			Replace(Publishers, source.Publishers);
			Replace(Translators, source.Translators);
		}

		static void Replace<T>(List<T> target, List<T> source)
		{
			target.Clear();
			target.AddRange(source);
		}

		void ResolvePersons(List<Person> persons)
		{
			for (var i = 0; i < persons.Count; i++)
				persons[i] = Project.Persons.FindId(persons[i].Id) ?? persons[i];
		}

		void SetReferenceProperty<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			if (_initializing > 0)
				field = value;
			else
				SetProperty(ref field, value, propertyName);
		}

		#endregion Methods
	}
}
