/*
 * Converts Zotero citation fields in a Word document into this add-in's placeholders. Convert
 * collects fields whose code starts with the Zotero citation or bibliography prefix, then for each
 * citation field extracts the JSON, maps every cited item to a Reference and shelves a placeholder
 * just after the field. A reference is reused from this run, found in the project by URI note,
 * DOI, ISBN or title, or created from the CSL data. Failed citation fields leave the list and stay
 * in the document; the rest and all bibliography fields are deleted.
 */
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn
{
	internal class ZoteroCitationConverter : CitationConverter
	{
		internal ZoteroCitationConverter(DocumentWrapper wrapper) : base(wrapper) { }

		#region constants

		private const string ZoteroCitationPrefix = "ADDIN ZOTERO_ITEM CSL_CITATION";
		private const string ZoteroBibliographyPrefix = "ADDIN ZOTERO_BIBL";

		#endregion

		#region fields

		/// <summary>
		/// Filled by ScanForZoteroFields; a field that can't be converted is removed again, so the
		/// list ends up holding only the fields to delete.
		/// </summary>
		internal readonly List<Field> _zoteroCitationFields = new List<Field>();
		internal readonly List<Field> _zoteroBibliographyFields = new List<Field>();
		/// <summary>
		/// Caches project references found by Zotero URI for this converter's lifetime; only hits
		/// are stored.
		/// </summary>
		private readonly Dictionary<string, Reference> _zoteroReferences = new Dictionary<string, Reference>();

		/// <summary>
		/// Static, so it gathers references created by every converter in the process, keyed by the
		/// new reference's Id; nothing here removes entries.
		/// </summary>
		internal static Dictionary<Guid, Reference> ImportedZoteroReferences { get; } = new Dictionary<Guid, Reference>();

		#endregion

		#region override methods

		internal override void Convert(Document document)
		{

			if (!WordEngine.IsUnitTest)
				DocumentWrapper.RefreshWordUI();
			try
			{

				DocumentWrapper.Status = DocumentWrapperStatus.ConvertCitations;

				ScanForZoteroFields(document);

				if (_zoteroCitationFields.Count == 0)
				{
					Telemetry.TrackTrace("ZoteroCitationConverter: No Zotero fields found", SeverityLevel.Information);
					return;
				}

				Telemetry.TrackEvent(new SasEventTelemetry
				{
					Name = "ZoteroCitationConverter.Started",
					Properties =
					{
						["CitationFieldsCount"] = _zoteroCitationFields.Count.ToString(),
						["BibliographyFieldsCount"] = _zoteroBibliographyFields.Count.ToString()
					}
				});

				OnProgress(new ProgressChangedEventArgs(_zoteroCitationFields.Count, "MAX"));

				int i = 0;
				// Iterates over a copy because processing and the catch below remove fields from
				// _zoteroCitationFields, and removing from the list being enumerated would throw.
				foreach (var field in _zoteroCitationFields.ToList())
				{
					i++;
					OnProgress(i);
					try
					{
						ProcessCitationField(field, document);
					}
					catch (Exception ex)
					{
						// The failing field is logged with at most 100 code characters, kept in
						// the document, and the loop moves on.
						Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat,
							("Field", field.Code?.Text?.Substring(0, Math.Min(100, field.Code?.Text?.Length ?? 0))));
						_zoteroCitationFields.Remove(field);
					}
				}

				UnshelveItems();
				DeleteFields(_zoteroCitationFields);
				DeleteFields(_zoteroBibliographyFields);

				if (ImportedZoteroReferences.Any())
				{
					Telemetry.TrackEvent(new SasEventTelemetry
					{
						Name = "ZoteroCitationConverter.Completed",
						Properties =
						{
							["ImportedReferencesCount"] = ImportedZoteroReferences.Count.ToString()
						}
					});
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
				throw;
			}
			finally
			{
				DocumentWrapper.Status = DocumentWrapperStatus.None;
				OnProgress(new ProgressChangedEventArgs(-1, "CLOSE"));
			}
		}

		#endregion

		#region methods

		/// <summary>
		/// An empty code returns without touching the list; each later failed check removes the
		/// field so it stays in the document.
		/// </summary>
		private void ProcessCitationField(Field field, Microsoft.Office.Interop.Word.Document document)
		{
			var fieldCode = field.Code?.Text;
			if (string.IsNullOrEmpty(fieldCode))
				return;

			// Use balanced-brace matching to extract the complete JSON object.
			string jsonPortion = ExtractJsonFromFieldCode(fieldCode);
			if (string.IsNullOrEmpty(jsonPortion))
			{
				Telemetry.TrackTrace("ZoteroCitationConverter: Could not extract JSON from field", SeverityLevel.Warning,
					("FieldCode", fieldCode.Substring(0, Math.Min(100, fieldCode.Length))));
				_zoteroCitationFields.Remove(field);
				return;
			}

			ZoteroCitation zoteroCitation;
			try
			{
				zoteroCitation = JsonConvert.DeserializeObject<ZoteroCitation>(jsonPortion);
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
				_zoteroCitationFields.Remove(field);
				return;
			}

			if (zoteroCitation?.CitationItems == null || zoteroCitation.CitationItems.Count == 0)
			{
				_zoteroCitationFields.Remove(field);
				return;
			}

			var zoteroCitations = zoteroCitation.CitationItems.Select(ProcessCitationItem).ToList();

			#region CreatePlaceholders
			// Places a collapsed range in the field's story one character past the field result's
			// end, unless that end already equals the story length. Example: result ending at 120
			// in a 500-character story gives insertion point 121.
			var zoteroRng = document.StoryRanges[field.Result.StoryType];
			int end = field.Result.End;

			if (end < zoteroRng.StoryLength)
				end++;
			zoteroRng.SetRange(end, end);

			var garvetroRng = zoteroRng;

			// Only a lone author-only item takes the author-year path; several items, author-only
			// or not, share one WordPlaceholder.
			if (zoteroCitations.Count == 1 && zoteroCitations[0].AuthorOnly)
			{
				CreateAuthorYearPlaceholders(zoteroCitations, garvetroRng, document, field);
			}
			else
			{
				var placeholder = new WordPlaceholder(Publication);
				ShelvePlaceholders(placeholder, garvetroRng);

				// Each entry becomes its parameters through ZoteroCitationEntry's explicit
				// operator, in the same order as the references passed next.
				var placeholderParameters = zoteroCitations.Select(entry => (PlaceholderParameters)entry).ToList();

				ShelveEntries(placeholder, zoteroCitations.ConvertAll(item => item.GarvetroReference), placeholderParameters);
			}
			#endregion
		}

		private void ScanForZoteroFields(Document document)
		{
			var zoteroFields = document.StoryRanges.Cast<Range>().SelectMany(rng => rng.Fields.Cast<Field>());
			foreach (Field field in zoteroFields)
			{
				// Leading whitespace is ignored, the prefix tests are case-sensitive, and codes
				// matching neither prefix are skipped.
				var code = field.Code.Text?.TrimStart();
				if (string.IsNullOrEmpty(code))
				{
					Telemetry.TrackTrace("ZoteroCitationConverter: Field code is null or empty", SeverityLevel.Warning);
					continue;
				}

				if (code.StartsWith(ZoteroCitationPrefix))
				{
					_zoteroCitationFields.Add(field);
				}
				else if (code.StartsWith(ZoteroBibliographyPrefix))
				{
					_zoteroBibliographyFields.Add(field);
				}
			}
		}

		private ZoteroCitationEntry ProcessCitationItem(ZoteroCitationItem citationItem)
		{
			var entry = new ZoteroCitationEntry
			{
				Prefix = citationItem.Prefix,
				Suffix = citationItem.Suffix,
				Pages = citationItem.Locator,
				SuppressAuthor = citationItem.SuppressAuthor,
				AuthorOnly = citationItem.AuthorOnly
			};

			if (citationItem.ItemData != null)
			{
				entry.Reference.Title = citationItem.ItemData.Title;
				entry.Reference.DOI = citationItem.ItemData.DOI;
				// The first of 'uris' wins, then the first of 'uri'; without item data the entry
				// has no URI.
				entry.ZoteroUri = citationItem.Uris?.FirstOrDefault() ?? citationItem.Uri?.FirstOrDefault();
			}

			// Key order is URI, title, then a fresh GUID that can never match an earlier key;
			// without item data the title stays empty, so such items always get a GUID.
			var uniqueKey = !string.IsNullOrEmpty(entry.ZoteroUri) ? entry.ZoteroUri
				: !string.IsNullOrEmpty(entry.Reference.Title) ? entry.Reference.Title
				: Guid.NewGuid().ToString();

			var existingReference = GetTemporaryReference(uniqueKey);
			Reference garvetroReference;
			// A key already seen in this run reuses that reference and sets HasError on the entry.
			if (existingReference != null)
			{
				garvetroReference = existingReference;
				entry.HasError = true;
			}
			else
			{
				garvetroReference = MatchExistingReference(citationItem, entry);
			}

			if (garvetroReference == null)
			{
				garvetroReference = CreateReferenceFromCslItemData(citationItem.ItemData);

				//store the Zotero URI in the reference so we can match it later if the same reference appears without an ID
				if (!string.IsNullOrEmpty(entry.ZoteroUri))
				{
					// FindReferenceByZoteroUri searches Notes for exactly this bracket format.
					var uriNote = $"[Zotero URI: {entry.ZoteroUri}]";
					garvetroReference.Notes = string.IsNullOrEmpty(garvetroReference.Notes) ? uriNote : garvetroReference.Notes + "\n" + uriNote;
				}

				AddTemporaryReferences(uniqueKey, garvetroReference);
				ImportedZoteroReferences[garvetroReference.Id] = garvetroReference;
			}

			entry.GarvetroReference = garvetroReference;

			return entry;
		}

		/// <summary>
		/// Takes the result range before Unlink, which replaces the field with its result text,
		/// then clears that text. A COMException for one field is swallowed and the others
		/// continue.
		/// </summary>
		private static void DeleteFields(IEnumerable<Field> fields)
		{
			foreach (Field field in fields)
			{
				try
				{
					var rng = field.Result;
					field.Unlink();
					rng.Text = string.Empty;
				}
				catch (COMException) { /* Field has already been deleted*/ }
			}
		}

		/// <summary>
		/// Starts at the first '{' and counts depth per character until it returns to zero.
		/// Example: 'ADDIN X {"a":{"b":1}} y' goes 1, 2, 1, 0 and returns {"a":{"b":1}}. No '{' or
		/// no matching close gives null. Braces inside quoted strings count as well.
		/// </summary>
		private static string ExtractJsonFromFieldCode(string code)
		{
			int startBrace = code.IndexOf('{');
			if (startBrace < 0) return null;
			int depth = 0;
			int endBrace = -1;
			for (int i = startBrace; i < code.Length; i++)
			{
				if (code[i] == '{') depth++;
				else if (code[i] == '}') depth--;
				if (depth == 0)
				{
					endBrace = i;
					break;
				}
			}
			if (endBrace < 0) return null;
			return code.Substring(startBrace, endBrace - startBrace + 1);
		}

		/// <summary>
		/// Tries the Zotero URI, then DOI, ISBN and title in that order; the first non-null result
		/// wins, and null means no match.
		/// </summary>
		private Reference MatchExistingReference(ZoteroCitationItem citationItem, ZoteroCitationEntry entry)
		{
			var itemData = citationItem.ItemData;

			var reference = FindReferenceByZoteroUri(entry.ZoteroUri);
			if (reference == null)
			{
				reference =
					FindReferenceByIdentifier(itemData?.DOI, r => r.Doi) ??
					FindReferenceByIdentifier(itemData?.ISBN, r => r.Isbn) ??
					FindReferenceByTitle(itemData?.Title);
			}

			return reference;
		}

		private Reference FindReferenceByZoteroUri(string zoteroUri)
		{
			if (string.IsNullOrEmpty(zoteroUri)) return null;

			// Misses aren't cached, so an unknown URI rescans the project on every call.
			if (_zoteroReferences.TryGetValue(zoteroUri, out var cachedReference))
				return cachedReference;

			// Escaping makes every URI character literal; each note match is limited to 100 ms,
			// beyond which RegexMatchTimeoutException is raised.
			var uriPattern = $@"\[Zotero URI: {Regex.Escape(zoteroUri)}\]";
			var found = Project.References.FirstOrDefault(r =>
				r.Notes != null && Regex.IsMatch(r.Notes, uriPattern, RegexOptions.None, TimeSpan.FromMilliseconds(100)));

			if (found != null)
			{
				_zoteroReferences[zoteroUri] = found;
			}

			return found;
		}

		/// <summary>
		/// Uses only the first entry's reference, pages, prefix and suffix, inserting in the
		/// field's story type.
		/// </summary>
		private void CreateAuthorYearPlaceholders(List<ZoteroCitationEntry> citations, Range garvetroRng, Microsoft.Office.Interop.Word.Document document, Field field)
		{
			var citation = citations[0];
			CreateAuthorYearPlaceholders(citation.GarvetroReference, citation.Pages, citation.Prefix, citation.Suffix, garvetroRng, document, field.Result.StoryType);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (Field field in _zoteroCitationFields)
					Marshal.ReleaseComObject(field);
				foreach (Field field in _zoteroBibliographyFields)
					Marshal.ReleaseComObject(field);

				_zoteroBibliographyFields.Clear();
				_zoteroCitationFields.Clear();
			}
			base.Dispose(disposing);
		}

		internal override bool ShowConvertConfirmMessage() => WordEngine.ShowInformationMsgBox(Resources.WordAddIn.ConvertZoteroPlaceholder_QuestionBeforeConvertStart, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

		#endregion
	}
}
