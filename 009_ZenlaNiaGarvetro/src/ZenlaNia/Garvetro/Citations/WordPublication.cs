using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Microsoft.Office.Interop.Word;
using ZenlaNia.Garvetro.WordAddIn.Interop;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// A document as a publication: its placeholders (citations), the references and knowledge
	/// items they cite (kept in the publication's own project, copied from the lookup project the
	/// document is linked to), its bibliography and section bibliographies, and the citation
	/// style they are formatted with.
	/// </summary>
	public class WordPublication
	{
		#region Fields

		int _suspendEvents;

		#endregion Fields

		#region Constructors

		public WordPublication(GarvetroEngine engine, string citationStyleId, Document document)
		{
			Document = document;
			var manager = engine?.CitationStyleManager;
			if (manager != null)
				CitationStyle = Guid.TryParse(citationStyleId, out var id) ? manager.Get(id) ?? manager.GarvetroDefaultCitationStyle : manager.GarvetroDefaultCitationStyle;
			WordPlaceholders = new WordPlaceholderCollection(this);
			WordPlaceholders.CollectionChanged += WordPlaceholders_CollectionChanged;
		}

		#endregion Constructors

		#region Events

		public event EventHandler AfterFormatPublication;

		public event ProgressChangedEventHandler FormatPublicationProgress;

		public event EventHandler Reset;

		public event NotifyCollectionChangedEventHandler WordPlaceholderCollectionChanged;

		public event NotifyCollectionChangedEventHandler WordPlaceholderEntryCollectionChanged;

		#endregion Events

		#region Properties

		/// <summary>
		/// The document's bibliography; null where it has none.
		/// </summary>
		public WordBibliography Bibliography => WordBibliography.Find(Document);

		public CitationStyle CitationStyle { get; set; }

		public Document Document { get; }

		/// <summary>
		/// True where an entry cites a reference that could not be found.
		/// </summary>
		public bool HasConflicts => WordPlaceholders.Any(placeholder => placeholder.Entries.Any(entry => entry.Reference == null));

		public bool IsEmpty => WordPlaceholders.Count == 0;

		/// <summary>
		/// The project the document is linked to; the publication's references are copies of its references.
		/// </summary>
		public Project LookupProject { get; private set; }

		/// <summary>
		/// The publication's own project: the references and knowledge items the document cites.
		/// </summary>
		public Project Project { get; } = new Project();

		public WordSectionBibliographyCollection SectionBibliographies { get; } = new WordSectionBibliographyCollection();

		public bool SuppressBibliography { get; set; }

		public WordPlaceholderCollection WordPlaceholders { get; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Adds a copy of the knowledge item to the publication's project, unless it holds it already.
		/// </summary>
		public void AddKnowledgeItem(KnowledgeItem knowledgeItem)
		{
			if (knowledgeItem == null || Project.AllKnowledgeItems.FindIdOrStaticId(knowledgeItem.Id) != null)
				return;
			Project.AllKnowledgeItems.Add(ReferenceEquals(knowledgeItem.Project, Project) ? knowledgeItem : knowledgeItem.Clone(Project, GarvetroEntityCloneOptions.RetainOriginalId));
		}

		/// <summary>
		/// The publication's copy of the reference: the one it holds (by id or static id), else a
		/// new copy with the same id.
		/// </summary>
		public Reference AddReference(Reference reference)
		{
			if (reference == null)
				return null;

			var existing = Project.References.FindIdOrStaticId(reference.Id);
			if (existing != null)
				return existing;

			var copy = ReferenceEquals(reference.Project, Project) ? reference : reference.Clone(Project, GarvetroEntityCloneOptions.RetainOriginalId);
			ClonePool.Reset();
			Project.References.Add(copy);
			return copy;
		}

		public void AddReferences(List<Reference> references) => references.ForEach(reference => AddReference(reference));

		public void AssignProject(string name, string key)
		{
			Project.Name = name;
			Project.Key = key;
		}

		/// <summary>
		/// Links the publication to another project; its entries then cite that project's
		/// references where it holds them. projectChanged tells whether the project was another one.
		/// </summary>
		public void ChangeProject(Project project, out bool projectChanged)
		{
			projectChanged = !ReferenceEquals(LookupProject, project);
			LookupProject = project;
			if (project != null)
				AssignProject(project.Name, project.Key);
			ResolveReferences();
		}

		/// <summary>
		/// Writes the citations (of all placeholders, or of the given ones) and the bibliographies
		/// by the citation style. Numbered citations count the references in the order they are
		/// first cited.
		/// </summary>
		public void Format(List<WordPlaceholder> placeholders = null)
		{
			var ordered = WordPlaceholders.Where(placeholder => placeholder.GetRangeSave() != null).OrderBy(placeholder => placeholder.IndexForSorting).ToList();
			var numbering = GetNumbering(ordered);
			var toFormat = placeholders == null ? ordered : ordered.Where(placeholders.Contains).ToList();
			for (var i = 0; i < toFormat.Count; i++)
			{
				FormatPlaceholder(toFormat[i], numbering);
				if (_suspendEvents == 0)
					FormatPublicationProgress?.Invoke(this, new ProgressChangedEventArgs((i + 1) * 100 / toFormat.Count, toFormat[i]));
			}

			var style = CitationStyle;
			var suppress = SuppressBibliography || (style?.BibliographyRuleSet.SuppressBibliography ?? false);
			var bibliography = Bibliography;
			if (suppress)
			{
				bibliography?.Write(Enumerable.Empty<string>());
			}
			else
			{
				if (bibliography == null && SectionBibliographies.Count == 0 && ordered.Count > 0)
					bibliography = InsertBibliography();
				// The entries follow the heading the document options choose: none, the custom text,
				// else the style's own; a bibliography without entries has none.
				var entries = GetBibliographyEntries(ordered, numbering).ToList();
				var heading = entries.Count == 0 || Document.GetDocumentProperty<bool>(DocumentPropertyType.BibliographyNoHeading) ? null
					: Document.GetDocumentProperty<bool>(DocumentPropertyType.BibliographyCustomHeading) ? Document.GetDocumentProperty<string>(DocumentPropertyType.BibliographyCustomHeadingText)
					: style?.BibliographyHeading;
				bibliography?.Write(new[] { heading }.Where(text => !string.IsNullOrEmpty(text)).Concat(entries));
			}

			foreach (var sectionBibliography in SectionBibliographies)
			{
				var section = sectionBibliography.CrossRefBookmark;
				var inSection = ordered.Where(placeholder => placeholder.PlaceholderRangeIsInRange(section)).ToList();
				WordBibliography.WriteField(sectionBibliography.ContentControl, sectionBibliography.ToFieldCode(), string.Join("\r", GetBibliographyEntries(inSection, numbering)));
			}

			if (_suspendEvents == 0)
			{
				// A format that reported progress ends with "END", which lets the pane take input again.
				if (toFormat.Count > 0)
					FormatPublicationProgress?.Invoke(this, new ProgressChangedEventArgs(100, "END"));
				AfterFormatPublication?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Reference id to number: the order in which the placeholders first cite the references.
		/// </summary>
		internal Dictionary<Guid, int> GetNumbering(IEnumerable<WordPlaceholder> ordered = null)
		{
			var numbering = new Dictionary<Guid, int>();
			foreach (var placeholder in ordered ?? WordPlaceholders.OrderBy(placeholder => placeholder.IndexForSorting))
			{
				foreach (var entry in placeholder.Entries)
				{
					if (entry.Reference != null && !numbering.ContainsKey(entry.Reference.Id))
						numbering.Add(entry.Reference.Id, numbering.Count + 1);
				}
			}
			return numbering;
		}

		/// <summary>
		/// Reads the publication from the document: its placeholders (with the references they
		/// cite, taken from the project where it holds them) and section bibliographies.
		/// </summary>
		public void Load(Project project)
		{
			LookupProject = project;
			if (project != null)
				AssignProject(project.Name, project.Key);

			SuspendEvents();
			try
			{
				WordPlaceholders.Clear();
				Project.References.Clear();
				Project.AllKnowledgeItems.Clear();
				SectionBibliographies.Clear();
				foreach (var contentControl in GetContentControls())
				{
					var placeholder = ReadPlaceholder(contentControl);
					if (placeholder != null)
						WordPlaceholders.Add(placeholder);

					var sectionBibliography = WordSectionBibliography.FromContentControl(contentControl);
					if (sectionBibliography != null)
						SectionBibliographies.Add(sectionBibliography);
				}
				ResolveReferences();
			}
			finally
			{
				ResumeEvents();
			}
			Reset?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Lets an entry cite another reference. With removeOldReference the reference it cited
		/// before leaves the publication where no other entry cites it.
		/// </summary>
		public void ReassignReference(WordPlaceholderEntry entry, Reference newReference, bool removeOldReference)
		{
			var oldReference = entry.Reference;
			entry.Reference = AddReference(newReference);
			entry.HasTemporaryReference = false;
			if (removeOldReference && oldReference != null && !WordPlaceholders.Any(placeholder => placeholder.Entries.Any(other => other.Reference == oldReference)))
				Project.References.Remove(oldReference);
			if (entry.WordPlaceholder != null)
				SavePlaceholder(entry.WordPlaceholder);
		}

		/// <summary>
		/// Removes an entry from its placeholder; a placeholder left without entries is deleted.
		/// </summary>
		public void RemovePlaceholderEntry(WordPlaceholderEntry entry)
		{
			var placeholder = entry.WordPlaceholder;
			if (placeholder == null)
				return;

			placeholder.Entries.Remove(entry);
			if (placeholder.Entries.Count == 0)
				placeholder.Delete();
			else
				SavePlaceholder(placeholder);
		}

		public void RemoveWordPlaceholder(WordPlaceholder placeholder) => WordPlaceholders.Remove(placeholder);

		/// <summary>
		/// Reads the publication from the document again, writes every placeholder's field anew
		/// and formats the publication.
		/// </summary>
		public void Repair()
		{
			Load(LookupProject);
			Save();
			Format();
		}

		/// <summary>
		/// Ends a SuspendEvents. With raiseReset, listeners are told to read the publication anew
		/// once events resume, as the changes made meanwhile were not reported.
		/// </summary>
		public void ResumeEvents(bool raiseReset = false)
		{
			if (_suspendEvents > 0)
				_suspendEvents--;
			if (_suspendEvents == 0 && raiseReset)
				Reset?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Writes each placeholder into its field.
		/// </summary>
		public void Save()
		{
			foreach (var placeholder in WordPlaceholders.ToList())
				SavePlaceholder(placeholder);
		}

		public void SuspendEvents() => _suspendEvents++;

		/// <summary>
		/// Takes over the current content of the lookup project's references into the publication's copies.
		/// </summary>
		public void SyncWithLookupProject()
		{
			if (LookupProject == null)
				return;

			foreach (var reference in Project.References.ToList())
			{
				var lookupReference = LookupProject.References.FindIdOrStaticId(reference.Id);
				if (lookupReference == null)
					continue;

				var changed = false;
				reference.ReplaceContentByEditItem(lookupReference, ref changed);
			}
		}

		/// <summary>
		/// Keeps the publication's knowledge items to those its entries are tied to: each tied
		/// item is taken from the lookup project where the publication lacks it; the others go.
		/// </summary>
		public void ValidateKnowledgeItems()
		{
			var tiedIds = WordPlaceholders.SelectMany(placeholder => placeholder.Entries)
				.Where(entry => entry.AssociateWithKnowledgeItemId.HasValue && entry.AssociateWithKnowledgeItemId.Value != Guid.Empty)
				.Select(entry => entry.AssociateWithKnowledgeItemId.Value)
				.Distinct()
				.ToList();

			foreach (var knowledgeItem in Project.AllKnowledgeItems.ToList())
			{
				if (!tiedIds.Contains(knowledgeItem.Id) && !knowledgeItem.StaticIds.Any(tiedIds.Contains))
					Project.AllKnowledgeItems.Remove(knowledgeItem);
			}
			foreach (var id in tiedIds)
			{
				if (Project.AllKnowledgeItems.FindIdOrStaticId(id) == null && LookupProject?.AllKnowledgeItems.FindIdOrStaticId(id) is KnowledgeItem knowledgeItem)
					AddKnowledgeItem(knowledgeItem);
			}
		}

		/// <summary>
		/// Brings the placeholders in line with the document: placeholders new in the document
		/// (pasted, restored by undo) are read and added; with reloadExisting the others are read
		/// again; with removeMissing those no longer in the document are removed.
		/// </summary>
		public void ValidatePlaceholders(bool reloadExisting, bool removeMissing = false)
		{
			var tags = new HashSet<string>();
			foreach (var contentControl in GetContentControls())
			{
				if (contentControl.Tag == null || !contentControl.Tag.StartsWith(ContentControlConstants.PlaceholderTag, StringComparison.Ordinal))
					continue;

				tags.Add(contentControl.Tag);
				var existing = WordPlaceholders.FindTag(contentControl.Tag);
				if (existing != null && !reloadExisting)
					continue;

				var placeholder = ReadPlaceholder(contentControl);
				if (placeholder == null)
					continue;

				if (existing != null)
					WordPlaceholders[WordPlaceholders.IndexOf(existing)] = placeholder;
				else
					WordPlaceholders.Add(placeholder);
				ResolveReferences(placeholder);
			}

			if (removeMissing)
			{
				foreach (var placeholder in WordPlaceholders.Where(placeholder => !tags.Contains(placeholder.Tag)).ToList())
					WordPlaceholders.Remove(placeholder);
			}
		}

		internal void SavePlaceholder(WordPlaceholder placeholder)
		{
			placeholder.RefreshWordField();
			var field = placeholder.WordField?.Field;
			if (field == null)
				return;

			var contentControl = placeholder.ContentControl;
			var locked = contentControl.LockContents;
			contentControl.LockContents = false;
			field.Code.Text = placeholder.ToFieldCode();
			contentControl.LockContents = locked;
			placeholder.RefreshWordField();
		}

		void FormatPlaceholder(WordPlaceholder placeholder, Dictionary<Guid, int> numbering)
		{
			var contentControl = placeholder.ContentControl;
			if (contentControl == null || CitationStyle == null)
				return;

			placeholder.StoryRangeType = contentControl.Range.StoryType == WdStoryType.wdFootnotesStory ? StoryRangeType.Footnote : StoryRangeType.MainText;
			var text = CitationManager.ComposeCitation(placeholder, CitationStyle, numbering);
			placeholder.Text = text;
			WordBibliography.WriteField(contentControl, placeholder.ToFieldCode(), text);
			placeholder.RefreshWordField();

			// Each entry's characters: where its reference's first name or number appears (where neither does, after the
			// opening bracket or the entry before), to the next entry or the closing bracket.
			var resultRange = placeholder.WordField?.Field.Result;
			var start = resultRange?.Start ?? contentControl.Range.Start;
			var end = text.Length > 1 && (text[0] == '(' && text[text.Length - 1] == ')' || text[0] == '[' && text[text.Length - 1] == ']') ? text.Length - 1 : text.Length;
			var offset = end < text.Length ? 1 : 0;
			foreach (var entry in placeholder.Entries)
			{
				var found = text.IndexOf(entry.Reference?.AuthorsOrEditorsOrOrganizations.FirstOrDefault()?.LastName ?? entry.Reference?.YearResolved ?? string.Empty, offset, StringComparison.Ordinal);
				if (found < 0)
					found = offset;
				var next = text.IndexOf("; ", found, StringComparison.Ordinal);
				entry.RangeStart = start + found;
				entry.RangeOffset = found;
				entry.RangeLength = (next < 0 ? end : next) - found;
				offset = next < 0 ? text.Length : next + 2;
			}
		}

		IEnumerable<string> GetBibliographyEntries(IEnumerable<WordPlaceholder> placeholders, Dictionary<Guid, int> numbering)
		{
			var references = placeholders.SelectMany(placeholder => placeholder.Entries)
				.Where(entry => !entry.NoBib && entry.Reference != null)
				.Select(entry => entry.Reference)
				.GroupBy(reference => reference.Id)
				.Select(group => group.First())
				.ToList();

			if (CitationStyle?.CitationSystem == CitationSystem.ReferenceNumbers)
				return references.OrderBy(reference => numbering.TryGetValue(reference.Id, out var number) ? number : int.MaxValue)
					.Select(reference => "[" + numbering[reference.Id] + "] " + CitationManager.ComposeBibliographyEntry(reference));

			return references.Select(CitationManager.ComposeBibliographyEntry).OrderBy(entry => entry, StringComparer.CurrentCultureIgnoreCase);
		}

		IEnumerable<ContentControl> GetContentControls()
		{
			var result = new List<ContentControl>();
			foreach (Range story in Document.StoryRanges)
			{
				foreach (ContentControl contentControl in story.ContentControls)
					result.Add(contentControl);
			}
			return result;
		}

		/// <summary>
		/// Inserts the bibliography, empty, in a paragraph of its own at the end of the main text.
		/// </summary>
		WordBibliography InsertBibliography()
		{
			var content = Document.Content;
			content.InsertAfter("\r");
			var range = Document.Range(content.End, content.End);
			var contentControl = Document.ContentControls.Add(WdContentControlType.wdContentControlRichText, range);
			contentControl.Tag = ContentControlConstants.BibliographyTag;
			return new WordBibliography(contentControl);
		}

		/// <summary>
		/// Reads the placeholder stored in the content control's field; null where there is none.
		/// </summary>
		WordPlaceholder ReadPlaceholder(ContentControl contentControl)
		{
			if (contentControl.Tag == null || !contentControl.Tag.StartsWith(ContentControlConstants.PlaceholderTag, StringComparison.Ordinal))
				return null;

			foreach (Field field in contentControl.Range.Fields)
			{
				var code = field.Code.Text?.Trim() ?? string.Empty;
				var prefix = ContentControlConstants.PlaceholderCodePrefix + "{";
				if (!code.StartsWith(prefix, StringComparison.Ordinal) || !code.EndsWith("}", StringComparison.Ordinal))
					continue;

				var json = Encoding.UTF8.GetString(Convert.FromBase64String(code.Substring(prefix.Length, code.Length - prefix.Length - 1)));
				var placeholder = GarvetroJsonConvert.DeserializeObject<WordPlaceholder>(json, GarvetroEntityCloneOption.UniqueDataStoreReference, GarvetroSerializationContextType.GarvetroPlaceholder);
				if (placeholder == null)
					return null;

				placeholder.Publication = this;
				placeholder.Tag = contentControl.Tag;
				placeholder.StoryRangeType = contentControl.Range.StoryType == WdStoryType.wdFootnotesStory ? StoryRangeType.Footnote : StoryRangeType.MainText;
				placeholder.WordField = new WordField { Field = field, Code = code, Tag = contentControl.Tag, StoryType = contentControl.Range.StoryType };
				return placeholder;
			}
			return null;
		}

		void ResolveReferences()
		{
			foreach (var placeholder in WordPlaceholders)
				ResolveReferences(placeholder);
		}

		/// <summary>
		/// Lets the entries cite the publication's copies of the references: of the lookup
		/// project's reference where it has it, else of the reference stored in the document
		/// (a temporary reference).
		/// </summary>
		void ResolveReferences(WordPlaceholder placeholder)
		{
			foreach (var entry in placeholder.Entries)
			{
				entry.SuspendEvents();
				try
				{
					var lookupReference = LookupProject?.References.FindIdOrStaticId(entry.ReferenceId);
					if (lookupReference != null)
					{
						var existing = Project.References.FindIdOrStaticId(entry.ReferenceId);
						entry.Reference = existing ?? AddReference(lookupReference);
						entry.HasTemporaryReference = false;
					}
					else if (entry.Reference != null)
					{
						var stored = entry.Reference;
						if (stored.Project == null)
						{
							stored.SetProject(Project);
							stored.BeginInitialize();
							stored.EndInitialize();
						}
						entry.Reference = AddReference(stored);
						entry.HasTemporaryReference = true;
					}
				}
				finally
				{
					entry.ResumeEvents(updateReferenceString: false);
				}
			}
		}

		void WordPlaceholders_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				foreach (WordPlaceholder placeholder in e.NewItems)
				{
					placeholder.Publication = this;
					placeholder.EntriesCollectionChanged += Placeholder_EntriesCollectionChanged;
				}
			}
			if (e.OldItems != null)
			{
				foreach (WordPlaceholder placeholder in e.OldItems)
					placeholder.EntriesCollectionChanged -= Placeholder_EntriesCollectionChanged;
			}

			if (_suspendEvents == 0)
				WordPlaceholderCollectionChanged?.Invoke(this, e);
		}

		void Placeholder_EntriesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (_suspendEvents == 0)
				WordPlaceholderEntryCollectionChanged?.Invoke(sender, e);
		}

		#endregion Methods
	}
}
