/*
 * Holds one project's entity collections and settings, all created with the project so none is
 * ever null. The constructor turns category changes into CategoriesChanged events. It also watches
 * additions to References so that each new reference gets a sequence number. ProjectSettings
 * receives this project, and OnSettingsChanged raises SettingsChanged for it. Close empties only
 * references, knowledge items, categories and thoughts; the other collections keep their entities.
 */
using System;
using System.Linq;
using ZenlaNia.Collections;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A project: its references, knowledge, outline, persons and the other entities, with its
	/// settings. A project copy (e.g. a document's own copy) has no key.
	/// </summary>
	public class Project
	{
		#region Events

		public event EventHandler<ProjectCategoriesEventArgs> CategoriesChanged;

		public event EventHandler<ProjectSettingsEventArgs> SettingsChanged;

		#endregion Events

		#region Constructors

		public Project()
		{
			// Passes this project to the settings before the event wiring below.
			ProjectSettings = new ProjectSettings(this);
			// Records are copied into an array, so handlers get a fixed list of the changed
			// categories.
			AllCategories.CollectionChanged += (sender, e) => CategoriesChanged?.Invoke(this, new ProjectCategoriesEventArgs(e.ChangeType, e.Records.ToArray()));
			References.CollectionChanged += References_CollectionChanged;
		}

		#endregion Constructors

		#region Properties

		public GarvetroEntityCollection<Category> AllCategories { get; } = new GarvetroEntityCollection<Category>();

		public GarvetroEntityCollection<KnowledgeItem> AllKnowledgeItems { get; } = new GarvetroEntityCollection<KnowledgeItem>();

		public GarvetroEntityCollection<KnowledgeItem> AllKnowledgeItemsFiltered { get; } = new GarvetroEntityCollection<KnowledgeItem>();

		public GarvetroEntityCollection<Location> AllLocations { get; } = new GarvetroEntityCollection<Location>();

		public DesktopProjectConfiguration DesktopProjectConfiguration { get; } = new DesktopProjectConfiguration();

		/// <summary>
		/// All links between the project's entities.
		/// </summary>
		public GarvetroEntityCollection<EntityLink> EntityLinks { get; } = new GarvetroEntityCollection<EntityLink>();

		public GarvetroEntityCollection<Group> Groups { get; } = new GarvetroEntityCollection<Group>();

		/// <summary>
		/// Null for a project copy that has no key.
		/// </summary>
		public string Key { get; set; }

		public GarvetroEntityCollection<Keyword> Keywords { get; } = new GarvetroEntityCollection<Keyword>();

		public GarvetroEntityCollection<IGarvetroEntity> Libraries { get; } = new GarvetroEntityCollection<IGarvetroEntity>();

		public string Name { get; set; }

		public GarvetroEntityCollection<Periodical> Periodicals { get; } = new GarvetroEntityCollection<Periodical>();

		public GarvetroEntityCollection<Person> Persons { get; } = new GarvetroEntityCollection<Person>();

		public ProjectSettings ProjectSettings { get; }

		public ProjectType ProjectType { get; set; }

		public ProjectUserSettings ProjectUserSettings { get; } = new ProjectUserSettings();

		public GarvetroEntityCollection<Publisher> Publishers { get; } = new GarvetroEntityCollection<Publisher>();

		public GarvetroEntityCollection<Reference> References { get; } = new GarvetroEntityCollection<Reference>();

		public GarvetroEntityCollection<SeriesTitle> SeriesTitles { get; } = new GarvetroEntityCollection<SeriesTitle>();

		public GarvetroEntityCollection<KnowledgeItem> Thoughts { get; } = new GarvetroEntityCollection<KnowledgeItem>();

		#endregion Properties

		#region Methods

		/// <summary>
		/// Closes the project: its entities are let go.
		/// </summary>
		public void Close()
		{
			// Clearing raises the collections' change events, which reach CategoriesChanged for
			// the categories.
			References.Clear();
			AllKnowledgeItems.Clear();
			AllKnowledgeItemsFiltered.Clear();
			AllCategories.Clear();
			Thoughts.Clear();
		}

		/// <summary>
		/// Internal, so SettingsChanged can only be raised from inside this assembly.
		/// </summary>
		internal void OnSettingsChanged(ProjectSettingsType projectSettingsType) => SettingsChanged?.Invoke(this, new ProjectSettingsEventArgs(projectSettingsType));

		/// <summary>
		/// Returns an empty string rather than null when the project has no name.
		/// </summary>
		public override string ToString() => Name ?? string.Empty;

		/// <summary>
		/// An added reference without a sequence number gets the next one.
		/// </summary>
		void References_CollectionChanged(object sender, CollectionChangedEventArgs<Reference> e)
		{
			// Removals and other changes are ignored; only additions are numbered.
			if (e.ChangeType != CollectionChangeType.Added)
				return;

			foreach (var record in e.Records)
			{
				// A sequence number of 0 means "not yet numbered". With existing numbers 1, 2 and
				// 5, an added reference with 0 gets 6. A non-zero number is kept as it is.
				if (record.Item.SequenceNumber == 0)
					record.Item.SequenceNumber = References.Max(reference => reference.SequenceNumber) + 1;
			}
		}

		#endregion Methods
	}
}
