/*
 * Collects the references cited in a Word document, from the encoded JSON in its placeholder
 * fields and from the publication's placeholders, and copies them into a Garvetro project. It also
 * deletes placeholders and inserts categories with their knowledge items.
 * CopyReferencesToGarvetroProject works in order: it gathers and de-duplicates references, counts
 * which are missing from the project, adds parent references, swaps in imported versions, clones
 * with ids kept, then adds the clones. Parent links read from the JSON are only wired once all
 * placeholders have been read, because a parent may appear in a later field. The importer
 * dictionaries are static and are emptied after each copy.
 */
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.Settings;
using ZenlaNia.Garvetro.WordAddIn;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Collections;
using ZenlaNia.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Task = System.Threading.Tasks.Task;

namespace ZenlaNia.Garvetro.WordAddIn
{
	public partial class DocumentWrapper
	{
		#region Methods

		/// <summary>
		/// A null referencesToCopy means "everything in the document". A non-null list is used as
		/// given, after entries that are null or have no title are dropped. Redraw is resumed in
		/// the finally block, and an exception is not caught here, so it reaches the caller.
		/// </summary>
		internal void CopyReferencesToGarvetroProject(List<Reference> referencesToCopy, bool showMsgBox = true)
		{
			try
			{
				Telemetry.TrackTrace("CopyReferencesToGarvetroProject", ApplicationInsights.SeverityLevel.Verbose, ("ReferencesCount", referencesToCopy?.Count.ToStringSafe()));
				var referenceToCopy = GetReferencesFromDocumentFieldJson();
				if (referencesToCopy is null)
				{
					// Document references are keyed by Id, and the first reference wins when an Id
					// repeats.
					var referenceDictionary = referenceToCopy.GroupBy(r => r.Id).ToDictionary(g => g.Key, g => g.First());

					var placeholderDictionary = Publication.WordPlaceholders
											   .SelectMany(p => p.Entries)
											   .Where(e => e?.Reference is not null)
											   .Select(e => e.Reference)
											   .GroupBy(r => r.Id)
											   .ToDictionary(g => g.Key, g => g.First());

					// Lower-cased (title, year) pairs of the document references. A placeholder
					// reference with a new Id is still skipped when its title and year match one
					// already seen, e.g. "Foo"/"2020" against "foo"/"2020".
					var seenKeys = new HashSet<(string Title, string Year)>(
						referenceDictionary.Values
							.Where(r => r.Title is not null)
							.Select(r => (Title: r.Title.ToLowerInvariant(),
										  Year: (r.YearResolved ?? string.Empty).ToLowerInvariant())));

					foreach (var item in placeholderDictionary)
					{
						var key = (item.Value.Title?.ToLowerInvariant() ?? string.Empty,
								   (item.Value.YearResolved ?? string.Empty).ToLowerInvariant());

						// HashSet.Add returns false for a pair already present, so this both tests
						// and records the key. Untitled placeholder references pass this test but
						// are removed by the title filter below.
						if (!referenceDictionary.ContainsKey(item.Key) &&
							(item.Value.Title is null || seenKeys.Add(key)))
						{
							referenceDictionary[item.Key] = item.Value;
						}
					}

					referencesToCopy = referenceDictionary.Values.ToList();
				}

				referencesToCopy = referencesToCopy.Where(r => r is not null && !string.IsNullOrEmpty(r.Title)).ToList();

				int allReferenceCount = referencesToCopy.Count;
				// This counts the references not found in the project, and the subtraction gives
				// the found ones. For 5 references with 3 not found, the values are 3 and 2. They
				// are computed before parents are added, so parents are not counted.
				int existingReferencesCount = referencesToCopy.Count(r => !IsExistingReference(r));
				int newReferencesCount = allReferenceCount - existingReferencesCount;

				// Parents are added after counting, and the title filter runs again because a
				// parent may have no title.
				referencesToCopy = ExpandWithParentReferences(referencesToCopy);
				referencesToCopy = referencesToCopy
									.Where(r => r is not null && !string.IsNullOrEmpty(r.Title))
									.ToList();

				// Replacement must run before the Clear calls, otherwise the imported versions
				// would be gone. Clearing means a later copy does not reuse these imports.
				ReplaceImportedReferences(referencesToCopy, EndNoteCitationConverter.ImportedEndNoteReferences);
				ReplaceImportedReferences(referencesToCopy, MendeleyCitationConverter.ImportedMendeleyReferences);
				ReplaceImportedReferences(referencesToCopy, ZoteroCitationConverter.ImportedZoteroReferences);
				EndNoteCitationConverter.ImportedEndNoteReferences.Clear();
				MendeleyCitationConverter.ImportedMendeleyReferences.Clear();
				ZoteroCitationConverter.ImportedZoteroReferences.Clear();

				var project = new Project();
				// The clones belong to a fresh Project and are handed to the bridge together with
				// the known project.
				var cloned = CloneReferencesForSync(referencesToCopy, project);

				GarvetroBridge.AddReferences(cloned, project, this.KnownProject);

				if (showMsgBox)
				{
					// The not-found count goes into the first parameter, which BuildCopyMessage
					// treats as the added count, so in the example above the message reports 3
					// added and 2 existing.
					ShowCopyResultMessage(existingReferencesCount, newReferencesCount);
				}
			}
			finally
			{
				WordEngine.ResumeRedraw(true);
			}
		}

		/// <summary>
		/// Matches by reference Id and replaces entries in place, which keeps list order.
		/// </summary>
		private static void ReplaceImportedReferences(List<Reference> referencesToCopy, Dictionary<Guid, Reference> importedReferences)
		{
			if (!importedReferences.Any()) return;

			// Replace with imported reference (contains static Ids for better sync)
			for (int i = 0; i < referencesToCopy.Count; i++)
			{
				Reference reference = referencesToCopy[i];
				if (!importedReferences.TryGetValue(reference.Id, out Reference replacement))
					continue;

				// Preserve static Ids from the document if the import has none
				if (!replacement.StaticIds.Any())
				{
					// This writes onto the imported object itself, giving it a copy of the
					// document reference's static ids.
					replacement.StaticIds = reference.StaticIds.ToList();
				}

				referencesToCopy[i] = replacement;
			}
		}
		/// <summary>
		/// Exceptions are logged and swallowed, so a failure part-way returns the references
		/// collected so far and leaves their parent links unresolved.
		/// </summary>
		private List<Reference> GetReferencesFromDocumentFieldJson()
		{
			var references = new List<Reference>();

			// Parent reference id per child reference id, read from the placeholder JSON.
			var parentLinks = new Dictionary<Guid, Guid>();

			try
			{
				var placeholders = Citations.DocumentUtility.GetGarvetroPlaceholderFields(Document, Publication.CitationStyle);

				if (placeholders?.InnerList is null || !placeholders.InnerList.Any()) return references;

				foreach (WordField placeholder in placeholders.InnerList)
				{
					if (string.IsNullOrWhiteSpace(placeholder?.Code)) continue;

					// The non-greedy group captures the text up to the first closing brace after
					// the marker. That text is Base64-decoded into the placeholder JSON.
					var match = Regex.Match(placeholder.Code, @"ADDIN GarvetroPlaceholder\{(?<JSON>.+?)\}");
					if (!match.Success) continue;

					var jsonString = StringUtility.DecodeFrom64(match.Groups["JSON"].Value);
					if (string.IsNullOrWhiteSpace(jsonString)) continue;

					var references_settings = new JsonSerializerSettings();
					// Deserialization errors go to the contract handler instead of stopping the
					// loop over fields.
					references_settings.Error = WordPlaceholderContractExceptionHandler.Validate;

					var collection = GarvetroJsonConvert.DeserializeObject<WordPlaceholder>(jsonString, references_settings, GarvetroEntityCloneOption.UniqueDataStoreReference, ZenlaNia.GarvetroSerializationContextType.GarvetroPlaceholder);

					if (collection?.Entries is null || !collection.Entries.Any()) continue;

					JObject jObj = null;
					// The same JSON is also parsed raw for fields the typed model lacks. If
					// parsing fails, jObj stays null and the populate and parent-link steps
					// receive null.
					try { jObj = JObject.Parse(jsonString); } catch { }

					foreach (var entry in collection.Entries)
					{
						if (entry?.Reference is null || entry.Reference.Id == Guid.Empty) continue;

						// Re-attach Project to fix lost Reference when deserialize from WordPlaceholder
						entry.Reference.SetProject(Publication.Project);
						// Use BeginInitialize / EndInitialize to handle new Reference
						entry.Reference.BeginInitialize();

						//Resolved fields that was not transmitted from JSON
						entry.Reference.EndInitialize();

						// Populate further fields of the reference from the raw placeholder JSON.
						WordPlaceholderCollection.PopulateReferenceFromOnlineJson(
							entry.Reference, jObj, entry.ReferenceId, Publication.LookupProject);

						// Capture this entry's Parent link so the child can be wired to its parent afterwards.
						RegisterParentLinkFromJson(parentLinks, jObj, entry.ReferenceId);

						// Duplicates are checked by a linear scan, so the first occurrence wins.
						// Their parent links were already registered above, and a later field
						// overwrites an earlier link for the same child.
						if (references.Any(r => r.Id == entry.Reference.Id)) continue;
						references.Add(entry.Reference);
					}
				}

				// Link child references to their parents among the collected references.
				ResolveParentLinks(references, parentLinks);
			}
			catch (Exception exception)
			{
				Telemetry.TrackException(exception);
			}

			return references;
		}
		/// <summary>
		/// Reads the entry belonging to <paramref name="referenceId"/> from the raw placeholder JSON and,
		/// when that entry's reference carries a Parent link, records "child of parent" by the child's
		/// id.
		/// </summary>
		private static void RegisterParentLinkFromJson(IDictionary<Guid, Guid> parentLinks, JObject jObj, Guid referenceId)
		{
			// Returns without recording anything when there is no parsed JSON or the id is empty.
			if (jObj is null || referenceId == Guid.Empty) return;

			try
			{
				var entries = jObj["Entries"] as JArray;
				if (entries is null) return;

				foreach (var e in entries)
				{
					// Only the first entry whose ReferenceId matches is examined; the break below
					// stops the search even when it has no parent.
					if (!TryGetGuid(e["ReferenceId"], out var refId) || refId != referenceId) continue;

					var reference = e["Reference"] as JObject;
					if (reference is null) continue;

					// Accept either a ParentReferenceId or the Id of a nested ParentReference.
					Guid parentId;
					// ParentReferenceId takes precedence, and the nested ParentReference.Id is
					// read only when the first is missing or not a valid Guid.
					if (TryGetGuid(reference["ParentReferenceId"], out parentId) ||
						TryGetGuid(reference["ParentReference"]?["Id"], out parentId))
					{
						parentLinks[refId] = parentId;
					}
					break;
				}
			}
			catch
			{
				// Best-effort: a failure here just means that parent link isn't preserved.
			}
		}

		/// <summary>
		/// Wires each output child reference' Parent link to its harvested parent, by re-finding the
		/// parent reference in the materialized output set and setting the child's ParentReference.
		/// </summary>
		private static void ResolveParentLinks(IList<Reference> references, IDictionary<Guid, Guid> parentLinks)
		{
			// With nothing to resolve, the references are left untouched.
			if (references is null || references.Count == 0 || parentLinks is null || parentLinks.Count == 0) return;

			// When an Id repeats, the first reference wins, matching the duplicate handling in the
			// caller.
			var byId = references
				.Where(r => r is not null && r.Id != Guid.Empty)
				.GroupBy(r => r.Id)
				.ToDictionary(g => g.Key, g => g.First());

			foreach (var pair in parentLinks)
			{
				// A link is applied only when both child and parent were collected. A parent cited
				// nowhere in the document therefore stays unlinked.
				if (!byId.TryGetValue(pair.Key, out var child)) continue;          // child not in this render
				if (!byId.TryGetValue(pair.Value, out var parent)) continue;        // parent didn't materialize as a reference
				if (child.Id == parent.Id) continue;                                // guard: never self-parent

				try
				{
					child.ParentReference = parent;
				}
				catch
				{
					// Best-effort: the Parent link stays unset.
				}
			}
		}

		/// <summary>
		/// A missing token or text that is not a Guid gives false and Guid.Empty.
		/// </summary>
		private static bool TryGetGuid(JToken token, out Guid id)
		{
			id = Guid.Empty;
			return token is not null && Guid.TryParse(token.ToString(), out id);
		}

		/// <summary>
		/// Each parent is placed right after the first child that names it, and ids are
		/// de-duplicated. Input [A(parent P), B(parent P)] becomes [A, P, B]. Only one level is
		/// followed, so P's own parent is not added.
		/// </summary>
		private static List<Reference> ExpandWithParentReferences(List<Reference> referencesToCopy)
		{
			var expanded = new List<Reference>();
			var seenIds = new HashSet<Guid>();

			foreach (var reference in referencesToCopy.Where(r => r is not null))
			{
				if (seenIds.Add(reference.Id))
					expanded.Add(reference);

				// Guard: never self-parent
				var parent = reference.ParentReference;
				if (parent is not null && parent.Id != Guid.Empty && parent.Id != reference.Id && seenIds.Add(parent.Id))
					expanded.Add(parent);
			}

			return expanded;
		}

		/// <summary>
		/// Clones the references into the target project for the sync, keeping their ids.
		/// </summary>
		private List<Reference> CloneReferencesForSync(List<Reference> referencesToCopy, Project targetProject)
		{
			// CreateNewId is false, so the clones keep the document's ids. The copy can then be
			// matched by id against the project.
			var options = new GarvetroEntityCloneOptions
			{
				LinkedResourceCloneOption = LinkedResourceCloneOption.CloneFromOutsideCollectionOnly,
				CreateNewId = false,
				UpdateCreationAndModificationInfo = false,
			};

			ClonePool.Reset();
			// Distinct relies on Reference's own equality. Entries with an empty id are excluded
			// from the clone.
			var distinct = referencesToCopy.Where(r => r is not null && r.Id != Guid.Empty).Distinct().ToList();
			var cloned = distinct.CloneCollection(targetProject, options).ToList();
			ClonePool.Reset();
			return cloned;
		}

		private bool IsExistingReference(Reference reference)
		{
			// A hit on either the first static id or the reference's own id counts as existing.
			return this.Project.References.FindIdOrStaticId(reference.StaticIds.FirstOrDefault()) is not null ||
				   this.Project.References.FindIdOrStaticId(reference.Id) is not null;
		}

		private static void ShowCopyResultMessage(int newCount, int existingCount)
		{
			string msgCopyResult = BuildCopyMessage(newCount, existingCount);
			WordEngine.ShowInformationMsgBox(msgCopyResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Example: newCount 1 and existingCount 2 give the singular "added" line followed by the
		/// plural "exist" line. Trim removes the final line break.
		/// </summary>
		private static string BuildCopyMessage(int newCount, int existingCount)
		{
			// With nothing new, only the all-exist message is shown, whatever existingCount is.
			if (newCount == 0)
				return ZenlaNia.Resources.WordAddIn.CopyReferencesToGarvetroProjectMsg_AllExists;

			string existCount;
			if (existingCount > 1)
				existCount = string.Format(ZenlaNia.Resources.WordAddIn.CopyReferencesToGarvetroProjectMsg_Exist_Plural, existingCount);
			else if (existingCount > 0)
				existCount = string.Format(ZenlaNia.Resources.WordAddIn.CopyReferencesToGarvetroProjectMsg_Exist_Singular, existingCount);
			else
				existCount = string.Empty;

			var sb = new StringBuilder();
			if (newCount > 1)
				sb.AppendLine(string.Format(ZenlaNia.Resources.WordAddIn.CopyReferencesToGarvetroProjectMsg_Add_Plural, newCount));
			else
				sb.AppendLine(string.Format(ZenlaNia.Resources.WordAddIn.CopyReferencesToGarvetroProjectMsg_Add_Singular, newCount));

			if (!string.IsNullOrEmpty(existCount))
				sb.AppendLine(existCount);

			return sb.ToString().Trim();
		}

		/// <summary>
		/// Tracked revisions are suspended only around the deletion and restored in finally.
		/// Reformatting runs in its own try, so it still runs if the deletion failed.
		/// </summary>
		public void DeletePlaceholder(WordPlaceholder placeholder)
		{
			try
			{
				BeginUndo(ZenlaNia.Resources.WordAddIn.UndoActionName_FormatPublication);
				Interop.DocumentUtility.SuspendTrackRevisions(Document, true);
				placeholder.Delete();
				Publication.RemoveWordPlaceholder(placeholder);
			}
			catch (Exception exception)
			{
				Telemetry.TrackException(exception);
			}
			finally
			{
				Interop.DocumentUtility.SuspendTrackRevisions(Document, false);
			}

			try
			{
				FormatPublication(false, null);
			}
			catch (Exception exception)
			{
				Telemetry.TrackException(exception);
			}
		}

		internal void InsertCategory(Category category, InsertParameters parameters)
		{
			// The parameters are stored on the instance before validation, so they remain set even
			// when the insert is rejected.
			this.InsertPlaceholderParameters = parameters;
			var selectionRange = ApplicationUtility.GetSelectionRange(Document.Application, Document);
			// Rejection returns before BeginUndo, so no undo entry is opened.
			if (!ValidateInsertLocation(selectionRange, false, WdStoryType.wdFootnotesStory))
				return;

			BeginUndo(ZenlaNia.Resources.WordAddIn.UndoActionName_InsertCategory);

			try
			{
				// Null parameters or these two layouts insert just the given category.
				if (parameters is null || parameters.InsertCategoryLayout == InsertCategoryLayout.None || parameters.InsertCategoryLayout == InsertCategoryLayout.InsertCategory)
				{
					InsertGarvetroEntities(new List<GarvetroEntity>() { category }, selectionRange);
				}
				else
				{
					// Every case below skips categories without knowledge items unless the
					// include-empty option is set. A layout with no case leaves the collection
					// empty.
					parameters.IsMassCategoryKnownledgeItemInsert = true;
					var collection = new List<GarvetroEntity>();
					switch (parameters.InsertCategoryLayout)
					{
						case InsertCategoryLayout.InsertAllCategories:
							foreach (var cat in Project.AllCategories)
							{
								if (!cat.HasKnowledgeItems(false) && !parameters.InsertCategoryAndKnowledgeItemsIncludeEmptyCategories) continue;
								collection.Add(cat);
							}
							break;
						case InsertCategoryLayout.InsertAllCategoriesAndKnowledgeItems:
							foreach (var cat in Project.AllCategories)
							{
								if (!cat.HasKnowledgeItems(false) && !parameters.InsertCategoryAndKnowledgeItemsIncludeEmptyCategories) continue;
								collection.Add(cat);
								if (cat.HasKnowledgeItems(false)) collection.AddRange(cat.KnowledgeItems.Cast<KnowledgeItem>());
							}
							break;

						case InsertCategoryLayout.InsertCategoriesAndKnowledgeItems:
							// The selected category and its own items are added without the
							// empty-category check that applies to its subcategories.
							collection.Add(category);
							collection.AddRange(category.KnowledgeItems.Cast<KnowledgeItem>());
							foreach (var cat in category.GetCategoriesDeep())
							{
								if (!cat.HasKnowledgeItems(false) && !parameters.InsertCategoryAndKnowledgeItemsIncludeEmptyCategories) continue;
								collection.Add(cat);
								if (cat.HasKnowledgeItems(false)) collection.AddRange(cat.KnowledgeItems.Cast<KnowledgeItem>());
							}
							break;

						case InsertCategoryLayout.InsertCategoryAndKnowledgeItems:
							if (!category.HasKnowledgeItems(false) && !parameters.InsertCategoryAndKnowledgeItemsIncludeEmptyCategories)
								return;

							collection.Add(category);
							collection.AddRange(category.KnowledgeItems.Cast<KnowledgeItem>());
							break;

						case InsertCategoryLayout.InsertSubcategoriesAndKnowledgeItems:
							foreach (var cat in category.GetCategoriesDeep())
							{
								if (!cat.HasKnowledgeItems(false) && !parameters.InsertCategoryAndKnowledgeItemsIncludeEmptyCategories) continue;
								collection.Add(cat);
								if (cat.HasKnowledgeItems(false)) collection.AddRange(cat.KnowledgeItems.Cast<KnowledgeItem>());
							}
							break;

						case InsertCategoryLayout.InsertCategoryAndSubcategories:
							collection.Add(category);
							foreach (var cat in category.GetCategoriesDeep())
							{
								if (!cat.HasKnowledgeItems(false) && !parameters.InsertCategoryAndKnowledgeItemsIncludeEmptyCategories) continue;
								collection.Add(cat);
							}
							break;

						case InsertCategoryLayout.InsertSubcategories:
							foreach (var cat in category.GetCategoriesDeep())
							{
								if (!cat.HasKnowledgeItems(false) && !parameters.InsertCategoryAndKnowledgeItemsIncludeEmptyCategories) continue;
								collection.Add(cat);
							}
							break;

					}
					InsertGarvetroEntities(collection, selectionRange);
				}
			}
			catch (Exception exception)
			{
				// The failure is logged as critical and also shown to the user. The undo entry is
				// still closed.
				Telemetry.TrackException(exception, ApplicationInsights.SeverityLevel.Critical);
				WordEngine.ShowExceptionDialog(exception);
			}
			finally
			{
				EndUndo();
			}
		}
		#endregion
	}
}
