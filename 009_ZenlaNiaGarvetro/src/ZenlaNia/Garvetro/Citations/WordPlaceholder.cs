using System;
using System.Linq;
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using ZenlaNia.Garvetro.WordAddIn.Interop;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// A placeholder that stands in a document: a rich-text content control tagged
	/// "GarvetroPlaceholder#id" holding a field whose code is "ADDIN GarvetroPlaceholder{...}" (the
	/// placeholder as JSON, Base64-encoded) and whose result is the citation.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class WordPlaceholder : Placeholder
	{
		#region Constructors

		[JsonConstructor]
		WordPlaceholder()
		{
		}

		public WordPlaceholder(WordPublication publication)
		{
			Publication = publication;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// The tag of the placeholder this one belongs to (the year-only half of a person and year citation).
		/// </summary>
		[JsonProperty]
		public string AssociateWithPlaceholderTag { get; set; }

		/// <summary>
		/// The placeholder's content control in the document, found by its tag; null once it is gone.
		/// </summary>
		public ContentControl ContentControl
		{
			get
			{
				var document = Publication?.Document;
				if (document == null || string.IsNullOrEmpty(Tag))
					return null;

				foreach (Range story in document.StoryRanges)
				{
					foreach (ContentControl contentControl in story.ContentControls)
					{
						if (contentControl.Tag == Tag)
							return contentControl;
					}
				}
				return null;
			}
		}

		[JsonProperty(nameof(Entries))]
		PlaceholderEntryCollection SerializedEntries => Entries;

		/// <summary>
		/// Where the placeholder stands in the document, for sorting placeholders in reading order:
		/// the main text first, then the footnotes.
		/// </summary>
		public double IndexForSorting
		{
			get
			{
				var range = GetRangeSave();
				if (range == null)
					return double.MaxValue;
				return (range.StoryType == WdStoryType.wdMainTextStory ? 0 : 1e9) + range.Start;
			}
		}

		public WordPublication Publication { get; internal set; }

		public Range Range => ContentControl?.Range;

		[JsonProperty]
		public string Tag { get; set; }

		[JsonProperty(nameof(Text))]
		string SerializedText
		{
			get => Text;
			set => Text = value;
		}

		public WordField WordField { get; set; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Adds an entry citing the reference, with the default parameters.
		/// </summary>
		public WordPlaceholderEntry AddEntry(Reference reference) => Entries.AddRange(new System.Collections.Generic.List<Reference> { reference }, null, allowDuplicates: true).FirstOrDefault();

		/// <summary>
		/// Removes the placeholder from its publication and from the document.
		/// </summary>
		public void Delete()
		{
			var contentControl = ContentControl;
			Publication?.RemoveWordPlaceholder(this);
			if (contentControl == null)
				return;

			contentControl.LockContentControl = false;
			contentControl.LockContents = false;
			contentControl.Delete(true);
		}

		public WordPlaceholderEntry GetEntryByReferenceId(Guid referenceId) => Entries.FirstOrDefault(entry => entry.ReferenceId == referenceId || (entry.Reference != null && entry.Reference.Id == referenceId));

		/// <summary>
		/// The entry whose citation the range touches; the only entry of a placeholder with one,
		/// else the first.
		/// </summary>
		public WordPlaceholderEntry GetEntryFromRange(Range range)
		{
			if (Entries.Count == 1 || range == null)
				return Entries.FirstOrDefault();
			return Entries.FirstOrDefault(entry => entry.InRange(range)) ?? Entries.FirstOrDefault();
		}

		public Range GetRangeSave()
		{
			try
			{
				return Range;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// True when the placeholder lies within the range.
		/// </summary>
		public bool PlaceholderRangeIsInRange(Range range)
		{
			var placeholderRange = GetRangeSave();
			return placeholderRange != null && range != null && placeholderRange.StoryType == range.StoryType
				&& placeholderRange.Start >= range.Start && placeholderRange.End <= range.End;
		}

		/// <summary>
		/// True when the range lies within the placeholder, its edges included.
		/// </summary>
		public bool RangeIsInPlaceholderRange(Range range)
		{
			var placeholderRange = GetRangeSave();
			return placeholderRange != null && range != null && placeholderRange.StoryType == range.StoryType
				&& range.Start >= placeholderRange.Start - 1 && range.End <= placeholderRange.End + 1;
		}

		/// <summary>
		/// Reads the placeholder's field from its content control again.
		/// </summary>
		public void RefreshWordField()
		{
			var range = GetRangeSave();
			if (range == null)
			{
				WordField = null;
				return;
			}

			foreach (Field field in range.Fields)
			{
				var code = field.Code.Text;
				if (code != null && code.TrimStart().StartsWith(ContentControlConstants.PlaceholderCodePrefix, StringComparison.Ordinal))
				{
					WordField = new WordField { Field = field, Code = code, Tag = Tag, StoryType = range.StoryType };
					return;
				}
			}
			WordField = null;
		}

		/// <summary>
		/// The field code that stores this placeholder.
		/// </summary>
		public string ToFieldCode() => ContentControlConstants.PlaceholderCodePrefix + "{" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this))) + "}";

		#endregion Methods
	}
}
