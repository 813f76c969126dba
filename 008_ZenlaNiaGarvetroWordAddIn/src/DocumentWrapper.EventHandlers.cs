/*
 * Event handlers for the document wrapper that react to messages from the VBA bridge, background
 * project loading, document property changes and collection changes in the publication and
 * project. Bridge handlers first drop the event if handling is suspended, if it came from another
 * document, or if no project is loaded; they then resolve ids to entities and raise the wrapper's
 * own events. Project loading runs in two steps: the worker opens the project into _project, and
 * the completion handler loads it into the publication through WordEngine.ExecuteAction.
 * Collection changes lead to publication reformatting, ribbon refreshes, bridge notifications or
 * removal of stale bookmarks, and failures are sent to telemetry.
 */
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.Settings;
using ZenlaNia.Garvetro.WordAddIn.Controls;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Collections;
using ZenlaNia.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn
{
	public partial class DocumentWrapper
	{
		#region Variables

		/// <summary>
		/// Temporarily disables all event handling (e.g. during save/open).
		/// </summary>
		private bool _eventsSuspended = false;

		/// <summary>
		/// indicates that we are currently inside an undo/rdo opertion that may have deleted GARVETRO.MARK elements.
		/// </summary>
		private bool _isUndoRedoDelete;

		/// <summary>
		/// Observes the  VBABridge for IPC communication with the <c>GarvetroWordAddIn.dotm</c>
		/// </summary>
		private bool observingVBAEvents = false;
		private InsertParameters _placeholderParams;

		/// <summary>
		/// The temporarily added placholders.
		/// </summary>
		private List<WordPlaceholder> _insertedPlaceholders = null;
		private BackupWorker _backupWorker;
		private Project _oldProject;
		private KnownProject _oldProjectInfo;
		private bool _formatPublicationPending;
		private bool _suspendFormatPublication;
		/// <summary>
		/// Consumed only when a project load completes: it is cleared there, and the publication is
		/// reformatted if it has any placeholders.
		/// </summary>
		private bool _reloadPending;
		private Exception _taskPaneCreateException;
		private CitationStyle _citationStyle;

		/// <summary>
		/// The wrapped Word.Document
		/// </summary>
		private Document _document;
		private string _documentFullName;

		/// <summary>
		/// Custom Document Properties from the <c>Document.xml</c>
		/// </summary>
		private GarvetroDocumentProperties _documentProperties;

		/// <summary>
		/// The wrapped <c>_WordApplication.ActiveWindow</c>
		/// </summary>
		private NativeWindow _documentWindow;

		/// <summary>
		/// The <see cref="Publication"/> of this <see cref="DocumentWrapper"/>
		/// </summary>
		internal WordPublication _publication;
		private PublicationInformation _information;

		/// <summary>
		/// The <see cref="Project"/> of this <see cref="DocumentWrapper"/>
		/// </summary>
		internal Project _project;
		internal CustomTaskPane _taskPane;
		private string _backupFolderPath;
		/// <summary>
		/// Starts as null, so there is a third state besides true and false until a value is
		/// assigned.
		/// </summary>
		internal bool? _hasLegacyGarvetroFields = null;
		private BackgroundWorker _openProjectWorker;
		private bool _projectEventsSuspended;
		private Task _formatPublicationTask;
		/// <summary>
		/// Volatile, so each thread reads the latest written value instead of a cached one.
		/// </summary>
		private volatile int _formatPublicationTaskCounter;
		#endregion

		#region Events

		private void VBABridge_SelectedChapterChanged(object sender, ChapterSelectionChangedEventArgs e)
		{
			try
			{
				if (_eventsSuspended) return;
				// Each open document raises bridge events, so events from other documents are
				// ignored here.
				if (sender != Document) return;
				if (Project == null) return;
				var chapterId = e.ChapterId;
				// The chapter id is looked up first among all categories, by id or static id, and
				// then among keywords; if neither matches, the event is still raised with a null
				// entity.
				GarvetroEntity entity = Project.AllCategories.FindIdOrStaticId(chapterId);
				if (entity == null) entity = Project.Keywords.FindId(chapterId);
				OnSelectedChapterChanged(new SelectedChapterChangedEventArgs(entity));
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
		}
		private void VBABridge_ShortcutPressed(object sender, ShortcutPressedEventArgs e)
		{
			try
			{
				if (_eventsSuspended) return;
				if (sender != Document) return;

				// With no project loaded, only the references shortcut does anything: it toggles
				// the pane on the reference workspace. All other shortcuts are ignored.
				if (Project == null)
				{
					if (e.ShortcutType == ShortcutType.OpenCitspaceReferences)
					{
						if (!PublicationPaneVisible)
							ShowPane(true, PublicationPaneWorkspace.Reference);
						else
							ShowPane(false, PublicationPaneWorkspace.Reference);
					}
					return;
				}

				try
				{
					// KeyString is a comma-separated list of key names. Each name is converted to
					// its Keys value and the values are added up; for example, "Control,R" gives
					// 131072 + 82 = 131154, which is Keys.Control | Keys.R.
					if (!string.IsNullOrEmpty(e.KeyString))
					{
						try
						{
							KeysConverter converter = new KeysConverter();
							Int32 keys = 0;
							foreach (String key in e.KeyString.Split(','))
							{
								keys += (Int32)converter.ConvertFrom(key);
							}
							// The combination is recorded only once, however often the same
							// shortcut arrives.
							if (!_customMacroShortcuts.Contains((Keys)keys))
							{
								_customMacroShortcuts.Add((Keys)keys);
							}
						}
						catch (Exception ex)
						{
							// A key string that cannot be parsed is logged as a warning, and the
							// shortcut itself is still handled below.
							Telemetry.TrackException(ex, SeverityLevel.Warning);
						}
					}
					switch (e.ShortcutType)
					{
						case ShortcutType.OpenCitspaceReferences:
							if (!PublicationPaneVisible) ShowPane(true, PublicationPaneWorkspace.Reference);
							// ShowPane may leave no task pane, so return before PublicationPane is
							// touched.
							if (TaskPane == null) return;
							PublicationPane.ActivateFilterTextbox(PublicationPaneWorkspace.Reference);
							break;
						case ShortcutType.OpenCitspaceKnowledgeItems:
							if (!PublicationPaneVisible) ShowPane(true, PublicationPaneWorkspace.Knowledge);
							if (TaskPane == null) return;
							PublicationPane.ActivateFilterTextbox(PublicationPaneWorkspace.Knowledge);
							break;
						case ShortcutType.EditGarvetroEntity:
							// Editing prefers the reference of the selected placeholder entry;
							// otherwise the entity linked to the current selection range is used,
							// and if there is none the shortcut does nothing.
							WordPlaceholderEntry selectedEntity = SelectedPlaceholderEntry;
							if (selectedEntity != null)
							{
								GarvetroBridge.EditGarvetroEntity(selectedEntity.ReferenceId, Project);
							}
							else
							{
								GarvetroEntity selectedGarvetroEntity = ApplicationUtility.GetSelectionRange(WordEngine.Application, Document).GetLinkedGarvetroEntity(Project);
								if (selectedGarvetroEntity == null) return;
								GarvetroBridge.EditGarvetroEntity(selectedGarvetroEntity.Id, Project);
							}
							break;
						// The settings shortcut toggles the pane on the reference workspace and
						// focuses its filter box only when the pane is being opened.
						case ShortcutType.Settings:
							if (!PublicationPaneVisible)
							{
								ShowPane(true, PublicationPaneWorkspace.Reference);
								PublicationPane.ActivateFilterTextbox(PublicationPaneWorkspace.Reference);
							}
							else
							{
								ShowPane(false, PublicationPaneWorkspace.Reference);
							}
							break;
					}
				}
				catch (Exception ex)
				{
					// Failures while handling the shortcut are logged as warnings, while failures
					// in the guard checks reach the outer handler and are logged at default
					// severity.
					Telemetry.TrackException(ex, SeverityLevel.Warning);
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
		}
		private void VBABridge_SelectedKnowledgeItemChanged(object sender, KnowledgeItemSelectionChangedEventArgs e)
		{
			try
			{
				if (_eventsSuspended) return;
				if (sender != Document) return;
				if (Project == null) return;
				KnowledgeItem knowledgeItem = Project.AllKnowledgeItems.FindIdOrStaticId(e.KnowledgeItemId);
				if (knowledgeItem == null)
				{
					return;
				}
				OnSelectedKnowledgeItemChanged(new SelectedKnowledgeItemChangedEventArgs(knowledgeItem));
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
		}
		private void VBABridge_FieldCollectionChanged(object sender, FieldCollectionChangedEventsArgs e)
		{
			if (_eventsSuspended) return;
			try
			{
				if (sender != Document) return;
				if (Project == null) return;
				// The undo/redo flag is consumed by the first field change after it is set, which
				// triggers one placeholder revalidation.
				if (_isUndoRedoDelete)
				{
					_isUndoRedoDelete = false;
					Publication.ValidatePlaceholders(false, true);
				}
				// Knowledge items are revalidated on every field change, whether or not an undo or
				// redo happened.
				Publication.ValidateKnowledgeItems();
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
		}
		private void OpenProjectWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Runs on the worker thread. The argument must be the bool slim flag, otherwise
				// the cast throws and is shown in the exception dialog.
				bool isSlim = (bool)e.Argument;
				_project = KnownProjectUtility.OpenProject(KnownProject, sender as BackgroundWorker, isSlim);
			}
			catch (Exception ex)
			{
				// When opening fails, _project is not assigned and keeps its previous value, which
				// the completion handler then tests.
				WordEngine.ShowExceptionDialog(ex);
			}
		}
		private void OpenProjectWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// If no project was opened, listeners still get the "END" progress signal and a
				// project-changed notification so the UI can leave its loading state.
				if (_project == null)
				{
					OnProjectLoadingProgress(new ProgressChangedEventArgs(0, "END"));
					WordEngine.RefreshUI();
					OnProjectChanged();
					return;
				}
				WordEngine.ExecuteAction(() =>
				{
					try
					{
						// The project is loaded into the publication before "END" is reported and
						// ProjectChanged is raised, so listeners see the loaded data.
						Publication.Load(_project);
						OnProjectLoadingProgress(new ProgressChangedEventArgs(0, "END"));
						WordEngine.RefreshUI();
						OnProjectChanged();
						Publication.ValidateKnowledgeItems();
						if (_reloadPending)
						{
							_reloadPending = false;
							// A reload requested during loading is handled once here, and
							// formatting is skipped when the publication has no placeholders.
							if (Publication != null && Publication.WordPlaceholders.Count > 0)
							{
								FormatPublication(true);
							}
						}
					}
					catch (Exception ex)
					{
						Telemetry.TrackException(ex);
					}
				});
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
		}
		private void OpenProjectWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			OnProjectLoadingProgress(e);
		}
		private void DocumentProperties_DocumentPropertyChanged(object sender, DocumentPropertyChangedEventArgs e)
		{
			switch (e.DocumentPropertyType)
			{
				case DocumentPropertyType.SuppressBibliography:
					// Only the suppress-bibliography property is handled, and the publication is
					// reformatted only when the value actually differs.
					if (Publication.SuppressBibliography == DocumentProperties.SuppressBibliography) break;
					Publication.SuppressBibliography = DocumentProperties.SuppressBibliography;
					FormatPublication();
					break;
			}
		}
		private void Publication_Reset(object sender, EventArgs e)
		{
			if (_eventsSuspended) return;
			ResetPublication();
		}
		/// <summary>
		/// Added or removed knowledge items are reported to the bridge as one message of ids; other
		/// change types and empty id lists send nothing.
		/// </summary>
		private void PublicationAllKnowledgeItems_CollectionChanged(object sender, CollectionChangedEventArgs<KnowledgeItem> e)
		{
			if (!e.HasRecords) return;
			try
			{
				switch (e.ChangeType)
				{
					case CollectionChangeType.Add:
					case CollectionChangeType.Remove:
						var bridgeInfo = new PublicationGarvetroEntitiesChanged(e.ChangeType == CollectionChangeType.Add ? System.Collections.Specialized.NotifyCollectionChangedAction.Add : System.Collections.Specialized.NotifyCollectionChangedAction.Remove);
						foreach (var it in e.Records)
						{
							Guid id = it.Item.Id;
							if (e.ChangeType == CollectionChangeType.Add)
							{
								bridgeInfo.NewIds.Add(id);
							}
							else
							{
								bridgeInfo.OldIds.Add(id);
							}
						}
						if (bridgeInfo.OldIds.Count > 0 || bridgeInfo.NewIds.Count > 0)
						{
							GarvetroBridge.UpdatePublicationKnowledgeItems(this, bridgeInfo);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Warning);
			}
		}
		private void PublicationProjectReferences_CollectionChanged(object sender, CollectionChangedEventArgs<Reference> e)
		{
			if (!e.HasRecords) return;
			try
			{
				switch (e.ChangeType)
				{
					case CollectionChangeType.Add:
					case CollectionChangeType.Remove:
						var bridgeInfo = new PublicationGarvetroEntitiesChanged(e.ChangeType == CollectionChangeType.Add ? System.Collections.Specialized.NotifyCollectionChangedAction.Add : System.Collections.Specialized.NotifyCollectionChangedAction.Remove);
						foreach (var it in e.Records)
						{
							Guid id = it.Item.Id;
							if (e.ChangeType == CollectionChangeType.Add)
							{
								bridgeInfo.NewIds.Add(id);
							}
							else
							{
								// A removed reference is reported only if no placeholder still has
								// an entry for it. For example, if references A and B are removed
								// and a placeholder still cites A, only B is sent; if every
								// removed reference is still cited, no message goes out.
								if (!Publication.WordPlaceholders.Any(item => item.GetEntryByReferenceId(id) != null))
								{
									bridgeInfo.OldIds.Add(id);
								}
							}
						}
						if (bridgeInfo.OldIds.Count > 0 || bridgeInfo.NewIds.Count > 0)
						{
							GarvetroBridge.UpdatePublicationReferences(this, bridgeInfo);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Warning);
			}
		}
		private void Placeholder_EntriesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (_eventsSuspended) return;
			// Entry changes made while the wrapper is busy are ignored, so its own bulk edits do
			// not trigger reformatting.
			if (Status == DocumentWrapperStatus.Busy) return;
			switch (e.Action)
			{
				case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
					// A move reformats only the placeholders that own the moved entries, each once
					// because of Distinct. Removals and resets reformat the whole publication, and
					// additions are not handled here.
					IEnumerable<WordPlaceholderEntry> newItems = e.NewItems.Cast<WordPlaceholderEntry>();
					IEnumerable<WordPlaceholder> placeholders = newItems.Select(item => item.WordPlaceholder).Distinct();
					FormatPublication(false, placeholders.ToList());
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
				case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
					FormatPublication();
					break;
			}
		}
		private void Publication_WordPlaceholderCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (_eventsSuspended) return;
			switch (e.Action)
			{
				// When placeholders are added or removed, these ribbon controls are refreshed so
				// Word queries their state again.
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
				case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
					WordEngine.RefreshUIControl(RibbonControlIdentifier.Garvetro_CitationsSaveAsPlainText);
					WordEngine.RefreshUIControl(RibbonControlIdentifier.Garvetro_CitationsSaveAsPlainTextWithPlaceholder);
					WordEngine.RefreshUIControl(RibbonControlIdentifier.Garvetro_CopyReferencesToGarvetroProject);
					WordEngine.RefreshUIControl(RibbonControlIdentifier.Garvetro_CitationsSaveAsPlainTextWithHyperlinks);
					WordEngine.RefreshUIControl(RibbonControlIdentifier.Garvetro_ConvertPlaceholderLocationMenu);
					WordEngine.RefreshUIControl(RibbonControlIdentifier.Garvetro_ConvertPlaceholderLocation_Footnote);
					WordEngine.RefreshUIControl(RibbonControlIdentifier.Garvetro_ConvertPlaceholderLocation_InText);
					break;
			}
		}
		private void PublicationPane_VisibleChanged(object sender, EventArgs e)
		{
			try
			{
				WordEngine.RefreshUIControl(RibbonControlIdentifier.Garvetro_PublicationPaneButton);
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Warning);
			}
		}
		private void Projects_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (_eventsSuspended) return;
			// Known projects are matched to the publication's project by name or by connection
			// identifier against its key, so a publication project without a name is skipped.
			if (Publication.Project == null || string.IsNullOrEmpty(Publication.Project.Name)) return;
			switch (e.Action)
			{
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
					foreach (KnownProject knownProject in e.NewItems)
					{
						// The first added match rebinds the document and stops the loop.
						if (knownProject.Name == Publication.Project.Name || knownProject.ConnectionIdentifier == Publication.Project.Key)
						{
							ChangeProject(knownProject, true);
							return;
						}
					}
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
					foreach (KnownProject knownProject in e.OldItems)
					{
						if (knownProject.Name == Publication.Project.Name || knownProject.ConnectionIdentifier == Publication.Project.Key)
						{
							// Every removed match detaches the project, and the loop continues
							// over the remaining removed items.
							ChangeProject(null, false);
						}
					}
					break;
			}
		}
		private void ProjectAllKnowledgeItems_CollectionChanged(object sender, CollectionChangedEventArgs<KnowledgeItem> e)
		{
			try
			{
				if (!e.HasRecords) return;
				switch (e.ChangeType)
				{
					case CollectionChangeType.Remove:
						// For each knowledge-item range in the document, the range's bookmark is
						// compared with every removed item, and a matching bookmark is deleted and
						// traced. The bookmark is read again for each record, so the work grows
						// with ranges times removed items.
						foreach (var range in Document.GetKnowledgeItemRanges())
						{
							foreach (var record in e.Records.Select(@record => @record.Item))
							{
								BookmarkInfo bookmark = RangeUtility.GetGarvetroBookmarkInfo(range, BookmarkTargetType.KnowledgeItem, true);
								if (bookmark == null) continue;
								if (bookmark.TargetId != record.Id) continue;
								RangeUtility.DeleteGarvetroBookmarkInfo(range);
								Telemetry.TrackTrace("WorkingProjectAllKnowledgeItems_CollectionChanged", SeverityLevel.Information, ("Description", "Remove bookmark"), ("knowledgeItem", record), ("bookmark.TargetId", bookmark.TargetId));
							}
						}
						break;
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Warning);
			}
		}
		private void ProjectAllCategories_CollectionChanged(object sender, CollectionChangedEventArgs<Category> e)
		{
			try
			{
				if (!e.HasRecords) return;
				switch (e.ChangeType)
				{
					case CollectionChangeType.Remove:
						// Same cleanup as for knowledge items, applied to category ranges and
						// category bookmarks, without a trace.
						foreach (var range in Document.GetCategoryRanges())
						{
							foreach (var record in e.Records.Select(@record => @record.Item))
							{
								BookmarkInfo bookmark = RangeUtility.GetGarvetroBookmarkInfo(range, BookmarkTargetType.Category, true);
								if (bookmark == null) continue;
								if (bookmark.TargetId != record.Id) continue;
								RangeUtility.DeleteGarvetroBookmarkInfo(range);
							}
						}
						break;
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Warning);
			}
		}
		private void ProjectKeywords_CollectionChanged(object sender, CollectionChangedEventArgs<Keyword> e)
		{
			try
			{
				if (!e.HasRecords) return;
				switch (e.ChangeType)
				{
					case CollectionChangeType.Remove:
						// Same cleanup applied to keyword ranges and keyword bookmarks.
						foreach (var range in Document.GetKeywordRanges())
						{
							foreach (var record in e.Records.Select(@record => @record.Item))
							{
								BookmarkInfo bookmark = RangeUtility.GetGarvetroBookmarkInfo(range, BookmarkTargetType.Keyword, true);
								if (bookmark == null) continue;
								if (bookmark.TargetId != record.Id) continue;
								RangeUtility.DeleteGarvetroBookmarkInfo(range);
							}
						}
						break;
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Warning);
			}
		}
		#endregion
	}
}
