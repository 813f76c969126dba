using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZenlaNia.Garvetro.WordAddIn.Interop;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// The placeholders of a publication, in the order they stand in the document.
	/// </summary>
	public class WordPlaceholderCollection : ObservableCollection<WordPlaceholder>
	{
		#region Fields

		readonly WordPublication _publication;

		#endregion Fields

		#region Constructors

		internal WordPlaceholderCollection(WordPublication publication)
		{
			_publication = publication;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Inserts a placeholder citing the references at the range: a content control holding the
		/// placeholder's field, with the citation as its text. Null where there is nothing to cite.
		/// </summary>
		public WordPlaceholder Add(Range range, List<Reference> references, PlaceholderParameters parameters, string associateWithPlaceholderTag)
		{
			if (references == null || !references.Any(reference => reference != null))
				return null;

			var placeholder = new WordPlaceholder(_publication)
			{
				Tag = ContentControlConstants.CreateTag(ContentControlConstants.PlaceholderTag, Guid.NewGuid().ToString()),
				AssociateWithPlaceholderTag = associateWithPlaceholderTag,
				StoryRangeType = range.StoryType == WdStoryType.wdFootnotesStory ? StoryRangeType.Footnote : StoryRangeType.MainText
			};
			placeholder.Entries.AddRange(references.Where(reference => reference != null).Select(_publication.AddReference).ToList(), parameters);

			var contentControl = range.ContentControls.Add(WdContentControlType.wdContentControlRichText, range);
			contentControl.Tag = placeholder.Tag;
			WordBibliography.WriteField(contentControl, placeholder.ToFieldCode(), CitationManager.ComposeCitation(placeholder, _publication.CitationStyle, _publication.GetNumbering()));
			placeholder.RefreshWordField();

			var index = 0;
			var sortIndex = placeholder.IndexForSorting;
			while (index < Count && this[index].IndexForSorting <= sortIndex)
				index++;
			Insert(index, placeholder);
			return placeholder;
		}

		public WordPlaceholder FindTag(string tag) => string.IsNullOrEmpty(tag) ? null : this.FirstOrDefault(placeholder => placeholder.Tag == tag);

		public WordPlaceholderEntry GetFirstPlaceholderEntryByReferenceId(Guid referenceId) => this.Select(placeholder => placeholder.GetEntryByReferenceId(referenceId)).FirstOrDefault(entry => entry != null);

		/// <summary>
		/// The first placeholder with an entry tied to the knowledge item.
		/// </summary>
		public WordPlaceholder GetPlaceholderFromKnowledgeItemId(Guid knowledgeItemId) => this.FirstOrDefault(placeholder => placeholder.Entries.Any(entry => entry.AssociateWithKnowledgeItemId == knowledgeItemId));

		/// <summary>
		/// Fills the empty fields of a reference read from a placeholder: the abstract from the
		/// placeholder's JSON, the rest from the same reference in the lookup project.
		/// </summary>
		public static void PopulateReferenceFromOnlineJson(Reference reference, JObject placeholderJson, Guid referenceId, Project lookupProject)
		{
			if (reference == null)
				return;

			var entryJson = (placeholderJson?["Entries"] as JArray)?.FirstOrDefault(entry => string.Equals((string)entry["ReferenceId"], referenceId.ToString(), StringComparison.OrdinalIgnoreCase));
			var referenceJson = entryJson?["Reference"] as JObject;
			if (string.IsNullOrEmpty(reference.Abstract.Text) && referenceJson?["Abstract"] != null)
				reference.Abstract.Text = referenceJson["Abstract"].Type == JTokenType.Object ? (string)referenceJson["Abstract"]["Text"] : (string)referenceJson["Abstract"];

			var lookupReference = lookupProject?.References.FindIdOrStaticId(referenceId);
			if (lookupReference == null || ReferenceEquals(lookupReference, reference))
				return;

			if (string.IsNullOrEmpty(reference.Abstract.Text))
				reference.Abstract.Text = lookupReference.Abstract.Text;
			reference.Doi ??= lookupReference.Doi;
			reference.Isbn ??= lookupReference.Isbn;
			reference.OnlineAddress ??= lookupReference.OnlineAddress;
			reference.PubMedId ??= lookupReference.PubMedId;
			reference.ShortTitle ??= lookupReference.ShortTitle;
		}

		/// <summary>
		/// The placeholders as a JSON array.
		/// </summary>
		public string SaveAsJson() => JsonConvert.SerializeObject(this.ToList());

		/// <summary>
		/// Splits a placeholder citing several references into one placeholder per reference, one
		/// after another where it stood. Returns the placeholders that now cite the references.
		/// </summary>
		public List<WordPlaceholder> SplitWordPlaceholder(WordPlaceholder placeholder)
		{
			var result = new List<WordPlaceholder> { placeholder };
			if (placeholder.Entries.Count < 2)
				return result;

			var range = placeholder.GetRangeSave();
			if (range == null)
				return result;

			var moved = placeholder.Entries.Skip(1).ToList();
			foreach (var entry in moved)
				placeholder.Entries.Remove(entry);
			_publication.SavePlaceholder(placeholder);

			var insertAt = placeholder.ContentControl.Range;
			foreach (var entry in moved)
			{
				// Behind the previous control's end mark, then a space.
				insertAt.SetRange(insertAt.End + 1, insertAt.End + 1);
				insertAt.InsertAfter(" ");
				insertAt.SetRange(insertAt.End, insertAt.End);

				var parameters = new PlaceholderParameters
				{
					BibOnly = entry.BibOnly, NoBib = entry.NoBib, NoPar = entry.NoPar, Option1 = entry.Option1, Option2 = entry.Option2, Option3 = entry.Option3,
					PageRange = entry.PageRange, PersonOnly = entry.PersonOnly, Prefix = entry.Prefix, QuotationType = entry.QuotationType, RuleSetOverride = entry.RuleSetOverride,
					Suffix = entry.Suffix, UseStandardPrefix = entry.UseStandardPrefix, UseStandardSuffix = entry.UseStandardSuffix, YearOnly = entry.YearOnly
				};
				var added = Add(insertAt, new List<Reference> { entry.Reference }, parameters, null);
				if (added == null)
					continue;

				added.Entries[0].AssociateWithKnowledgeItemId = entry.AssociateWithKnowledgeItemId;
				_publication.SavePlaceholder(added);
				result.Add(added);
				insertAt = added.ContentControl.Range;
			}
			return result;
		}

		#endregion Methods
	}
}
