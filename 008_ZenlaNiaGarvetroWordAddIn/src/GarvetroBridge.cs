// Stand-in for the bridge to the desktop program (which cannot be had here): the desktop program
// is represented by the projects that it has open, kept in memory. Opening a project hands out
// the add-in's own copy of the one the desktop program holds, and the changes the program makes
// to the collections of its open projects that the add-in's project events take reach the add-in
// as its messages would; the messages the add-in sends to the desktop program are recorded, and
// nothing answers them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Collections;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Garvetro.WordAddIn.Interop.NamedPipe;

namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Link between the add-in and the running desktop program.
	/// </summary>
	internal static class GarvetroBridge
	{
		#region Fields

		static readonly object _lock = new object();
		static readonly List<(KnownProject KnownProject, Project Project)> _openProjects = new List<(KnownProject, Project)>();
		static readonly List<(WordAddInMessage Message, object Data)> _sentMessages = new List<(WordAddInMessage, object)>();
		static readonly Dictionary<Project, Project> _copies = new Dictionary<Project, Project>();
		static readonly Dictionary<Guid, Category> _categoryCopies = new Dictionary<Guid, Category>();
		static SynchronizationContext _synchronizationContext;

		#endregion

		#region Properties

		/// <summary>
		/// True while the desktop program runs: it has projects open here, or its process is found.
		/// </summary>
		internal static bool GarvetroIsRunning
		{
			get
			{
				lock (_lock)
				{
					if (_openProjects.Count > 0)
						return true;
				}
				try
				{
					return Process.GetProcessesByName("Garvetro").Length > 0;
				}
				catch
				{
					return false;
				}
			}
		}

		/// <summary>
		/// True while the desktop program shows a modal dialog; the stand-in shows none.
		/// </summary>
		internal static bool HasModalDialogOpen => false;

		/// <summary>
		/// The projects that the desktop program has open.
		/// </summary>
		internal static IEnumerable<KnownProject> OpenProjects
		{
			get
			{
				lock (_lock)
					return _openProjects.Select(item => item.KnownProject).ToList();
			}
		}

		/// <summary>
		/// The messages sent to the desktop program so far, oldest first.
		/// </summary>
		internal static IList<(WordAddInMessage Message, object Data)> SentMessages
		{
			get
			{
				lock (_lock)
					return _sentMessages.ToList();
			}
		}

		#endregion

		#region Methods

		internal static void Start(SynchronizationContext synchronizationContext)
		{
			_synchronizationContext = synchronizationContext;
			Telemetry.TrackTrace("GarvetroBridge started", SeverityLevel.Verbose, ("GarvetroIsRunning", GarvetroIsRunning));
		}

		/// <summary>
		/// What the desktop program does when it opens a project: from then on the add-in finds it
		/// among the open projects, and among the known projects of the user's settings.
		/// </summary>
		internal static void AddOpenProject(KnownProject knownProject, Project project)
		{
			lock (_lock)
			{
				_openProjects.RemoveAll(item => item.KnownProject.ConnectionString == knownProject.ConnectionString);
				_openProjects.Add((knownProject, project));
			}
			// The program's messages on the changes it makes to the project reach the add-in's project events.
			var options = GarvetroEntityCloneOptions.RetainOriginalId;
			project.References.CollectionChanged += (sender, e) => SendChange(e, knownProject.ConnectionString, item => item.Clone(project, options), ProjectEventTaskPool.QueueReferencePropertyChanged);
			project.AllKnowledgeItems.CollectionChanged += (sender, e) => SendChange(e, knownProject.ConnectionString, item => item.Clone(project, options), ProjectEventTaskPool.QueueKnowledgeItemPropertyChanged);
			project.CategoriesChanged += (sender, e) => ProjectEventTaskPool.QueueProjectEvent(CategoriesChange(project, e), knownProject.ConnectionString);
			// The add-in's copy holds the program's own entities of the other collections, so their changes go as they are.
			void Forward(object sender, object e) => ProjectEventTaskPool.QueueProjectEvent(e, knownProject.ConnectionString);
			project.Keywords.CollectionChanged += Forward;
			project.Groups.CollectionChanged += Forward;
			project.Persons.CollectionChanged += Forward;
			project.Publishers.CollectionChanged += Forward;
			project.Periodicals.CollectionChanged += Forward;
			project.SeriesTitles.CollectionChanged += Forward;
			project.EntityLinks.CollectionChanged += Forward;
			if (!WordEngine.KnownProjects.Any(item => item.ConnectionString == knownProject.ConnectionString))
				WordEngine.KnownProjects.Add(knownProject);
			WordEngine.PerformCommand(PerformCommandType.UpdateGarvetroRunningState);
		}

		/// <summary>
		/// What the desktop program does when it closes a project.
		/// </summary>
		internal static void RemoveOpenProject(string connectionString)
		{
			lock (_lock)
				_openProjects.RemoveAll(item => item.KnownProject.ConnectionString == connectionString);
			WordEngine.PerformCommand(PerformCommandType.UpdateGarvetroRunningState);
		}

		internal static KnownProject GetOpenProjectByConnectionString(string connectionString)
		{
			if (string.IsNullOrEmpty(connectionString)) return null;
			lock (_lock)
				return _openProjects.FirstOrDefault(item => string.Equals(item.KnownProject.ConnectionString, connectionString, StringComparison.OrdinalIgnoreCase)).KnownProject;
		}

		/// <summary>
		/// Gets the add-in's own copy of the project that the desktop program holds for the known
		/// project, as the add-in loads it from the same data; null when the program has not opened it.
		/// </summary>
		internal static Project OpenProject(KnownProject knownProject, BackgroundWorker worker, bool updateMRUPlaceholders = false)
		{
			Project project;
			lock (_lock)
				project = _openProjects.FirstOrDefault(item => string.Equals(item.KnownProject.ConnectionString, knownProject.ConnectionString, StringComparison.OrdinalIgnoreCase)).Project;
			if (project != null)
			{
				project = CopyOf(project);
				worker?.ReportProgress(100);
			}
			Send(WordAddInMessage.Garvetro_OpenProject, knownProject.ConnectionString);
			return project;
		}

		/// <summary>
		/// Starts the desktop program with the project given by its connection string, where the
		/// program's path is known.
		/// </summary>
		internal static void StartGarvetro(string connectionString)
		{
			var path = WordEngine.Settings?.GarvetroExecutablePath;
			if (string.IsNullOrEmpty(path))
				path = WordEngine.Settings?.FindGarvetroExecutablePath();
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				Telemetry.TrackTrace("StartGarvetro: program not found", SeverityLevel.Warning, ("ConnectionString", connectionString));
				return;
			}
			Process.Start(path, string.IsNullOrEmpty(connectionString) ? string.Empty : "\"" + connectionString + "\"");
		}

		internal static void EditGarvetroEntity(Guid id, Project project) => Send(WordAddInMessage.Garvetro_EditGarvetroEntity, id);

		internal static void AddReferences(IEnumerable<Reference> references, Project project, KnownProject knownProject) => Send(WordAddInMessage.Garvetro_AddReferences, references.Select(item => item.Id).ToList());

		internal static void KnowledgeItemUpdateCache(KnowledgeItem knowledgeItem, KnownProject knownProject) => Send(WordAddInMessage.Garvetro_KnowledgeItemUpdateCache, knowledgeItem.Id);

		internal static void UpdateAssignedProjects(DocumentWrapper documentWrapper, bool assigned) => Send(WordAddInMessage.Garvetro_UpdateAssignedProjects, (documentWrapper.Name, assigned));

		internal static void UpdatePublicationReferences(DocumentWrapper documentWrapper, PublicationGarvetroEntitiesChanged info) => Send(WordAddInMessage.Garvetro_UpdatePublicationReferences, info);

		internal static void UpdatePublicationKnowledgeItems(DocumentWrapper documentWrapper, PublicationGarvetroEntitiesChanged info) => Send(WordAddInMessage.Garvetro_UpdatePublicationKnowledgeItems, info);

		/// <summary>
		/// Asks the desktop program for a value; with no program to answer, there is none.
		/// </summary>
		internal static string GetStringData(WordAddInMessage message)
		{
			Send(message, null);
			return null;
		}

		/// <summary>
		/// The folder the desktop program keeps backups in: under the user's data folder.
		/// </summary>
		internal static string GetBackupFolderPath()
		{
			Send(WordAddInMessage.Garvetro_GetBackupFolderPath, null);
			var folder = WordEngine.Settings?.GarvetroUserDataFolderPath;
			if (string.IsNullOrEmpty(folder))
				folder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Garvetro");
			return Path.Combine(folder, "Backup");
		}

		/// <summary>
		/// The add-in's copy of the program's project: its own collections, with copies (of the same
		/// ids) of the references, knowledge items and categories, and its settings and user settings.
		/// </summary>
		static Project CopyOf(Project project)
		{
			var copy = new Project { Name = project.Name, Key = project.Key, ProjectType = project.ProjectType };
			lock (_lock)
				_copies[project] = copy;
			var options = GarvetroEntityCloneOptions.RetainOriginalId;
			ClonePool.Reset();
			CopyInto(project.References, copy.References, item => item.Clone(copy, options));
			CopyInto(project.AllKnowledgeItems, copy.AllKnowledgeItems, item =>
			{
				var clone = item.Clone(copy, options);
				clone.Reference = item.Reference?.Clone(copy, options);
				return clone;
			});
			ClonePool.Reset();
			CopyInto(project.AllKnowledgeItemsFiltered, copy.AllKnowledgeItemsFiltered, item => copy.AllKnowledgeItems.FindId(item.Id) ?? item);
			CopyInto(project.Thoughts, copy.Thoughts, item => copy.AllKnowledgeItems.FindId(item.Id) ?? item);
			CopyInto(project.AllCategories, copy.AllCategories, item => CategoryCopy(item, copy));
			CopyInto(project.Keywords, copy.Keywords, item => item);
			CopyInto(project.Persons, copy.Persons, item => item);
			CopyInto(project.Periodicals, copy.Periodicals, item => item);
			CopyInto(project.Publishers, copy.Publishers, item => item);
			CopyInto(project.SeriesTitles, copy.SeriesTitles, item => item);
			CopyInto(project.Groups, copy.Groups, item => item);
			CopyInto(project.Libraries, copy.Libraries, item => item);
			CopyInto(project.AllLocations, copy.AllLocations, item => item);
			CopyInto(project.EntityLinks, copy.EntityLinks, item => item);
			copy.ProjectSettings.BibliographyGroupingSets = project.ProjectSettings.BibliographyGroupingSets;
			copy.ProjectSettings.ActiveBibliographyGroupingSet = project.ProjectSettings.ActiveBibliographyGroupingSet;
			copy.ProjectSettings.ColorSchemeIdentifier = project.ProjectSettings.ColorSchemeIdentifier;
			copy.ProjectUserSettings.CitationStyle = project.ProjectUserSettings.CitationStyle;
			copy.ProjectUserSettings.SortOrder = project.ProjectUserSettings.SortOrder;
			return copy;
		}

		/// <summary>
		/// The copy's own category of the program's category, with its name: the one made for the
		/// copy before, else a clone under the copy's own parent, after the subcategories before it.
		/// </summary>
		static Category CategoryCopy(Category category, Project copy)
		{
			lock (_lock)
			{
				if (!_categoryCopies.TryGetValue(category.Id, out var own) || own.Project != copy)
				{
					var parent = category.ParentCategory == null ? null : CategoryCopy(category.ParentCategory, copy);
					foreach (var sibling in category.ParentCategory?.Categories.TakeWhile(item => item != category) ?? Enumerable.Empty<Category>())
						CategoryCopy(sibling, copy);
					_categoryCopies[category.Id] = own = category.Clone(copy, parent, GarvetroEntityCloneOptions.RetainOriginalId);
				}
				own.Name = category.Name;
				return own;
			}
		}

		/// <summary>
		/// Tells the add-in of a change of the program's categories as the program's message does,
		/// with the copy's own categories (a deleted one no longer among its parent's subcategories);
		/// as it is where the add-in holds no copy of the project.
		/// </summary>
		static ProjectCategoriesEventArgs CategoriesChange(Project project, ProjectCategoriesEventArgs e)
		{
			lock (_lock)
			{
				if (!_copies.TryGetValue(project, out var copy))
					return e;
				var records = e.Records.Select(record => new CollectionChangeRecord<Category>(CategoryCopy(record.Item, copy), record.OldIndex, record.NewIndex, record.Trigger)).ToArray();
				if (e.ChangeType == CollectionChangeType.Deleted)
				{
					foreach (var record in records)
					{
						record.Item.ParentCategory?.Categories.Remove(record.Item);
						_categoryCopies.Remove(record.Item.Id);
					}
				}
				return new ProjectCategoriesEventArgs(e.ChangeType, records);
			}
		}

		static void CopyInto<T>(GarvetroEntityCollection<T> source, GarvetroEntityCollection<T> target, Func<T, T> copy) where T : IGarvetroEntity
		{
			foreach (var item in source)
				target.Add(copy(item));
		}

		/// <summary>
		/// Tells the add-in of a change of the program's project as the program's message does, with
		/// copies of the entities: a changed one as its edited copy, added or removed ones as the
		/// change of the collection.
		/// </summary>
		static void SendChange<T>(CollectionChangedEventArgs<T> e, string connectionString, Func<T, T> copy, Action<T, string> queueChanged)
		{
			ClonePool.Reset();
			var records = e.Records.Select(record => new CollectionChangeRecord<T>(copy(record.Item), record.OldIndex, record.NewIndex, record.Trigger)).ToArray();
			ClonePool.Reset();
			if (e.ChangeType != CollectionChangeType.Changed)
			{
				ProjectEventTaskPool.QueueProjectEvent(new CollectionChangedEventArgs<T>(e.ChangeType, records), connectionString);
				return;
			}
			foreach (var record in records)
				queueChanged(record.Item, connectionString);
		}

		static void Send(WordAddInMessage message, object data)
		{
			lock (_lock)
				_sentMessages.Add((message, data));
		}

		#endregion
	}
}
