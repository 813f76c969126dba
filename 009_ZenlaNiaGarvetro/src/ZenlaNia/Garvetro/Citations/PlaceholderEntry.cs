/*
 * Holds how one reference is cited inside a placeholder, and makes every setting change
 * observable. Most setters go through Set, which ignores equal values and, if events are not
 * suspended, marks the entry dirty and raises PropertyChanged at once. While a SuspendEvents is
 * open, Set only queues the kind of property that changed, and ResumeEvents raises the queued
 * kinds once the count drops to zero. ApplyPlaceholderParameters copies a whole parameter set
 * inside such a pair. GetRuleSet picks the rules that format the entry, and the resolved prefix
 * and suffix are read from those rules.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// One reference cited by a placeholder, with how it is cited. Each change of a property is
	/// reported by PropertyChanged, unless events are suspended: then the changes are reported
	/// once, in order, when they resume.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class PlaceholderEntry
	{
		#region Fields

		/// <summary>
		/// Holds distinct property kinds changed while suspended, in order of first change. Option1
		/// to Option3 share Options, so changing all three queues one item.
		/// </summary>
		readonly List<PlaceholderEntryPropertyType> _pendingChanges = new List<PlaceholderEntryPropertyType>();
		/// <summary>
		/// Nesting depth of SuspendEvents; Set raises events directly only at zero.
		/// </summary>
		int _suspendCount;
		bool _bibOnly;
		bool _noBib;
		bool _noPar;
		bool _option1;
		bool _option2;
		bool _option3;
		/// <summary>
		/// Never null: the setter turns null into Empty, and Prefix and Suffix likewise turn null
		/// into an empty string.
		/// </summary>
		PageRange _pageRange = PageRange.Empty;
		bool _personOnly;
		string _prefix = string.Empty;
		QuotationType _quotationType;
		Reference _reference;
		RuleSetOverride _ruleSetOverride;
		string _suffix = string.Empty;
		bool _useStandardPrefix;
		bool _useStandardSuffix;
		bool _yearOnly;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// PlaceholderEntryCollection.InsertItem later sets Placeholder to the collection's owner,
		/// so this value may be replaced when the entry is added.
		/// </summary>
		public PlaceholderEntry(Placeholder placeholder)
		{
			Placeholder = placeholder;
		}

		#endregion Constructors

		#region Events

		public event EventHandler<PlaceholderEntryPropertyChangedEventArgs> PropertyChanged;

		#endregion Events

		#region Properties

		[JsonProperty]
		public Guid? AssociateWithKnowledgeItemId { get; set; }

		[JsonProperty]
		public bool BibOnly { get => _bibOnly; set => Set(ref _bibOnly, value, PlaceholderEntryPropertyType.BibOnly); }

		[JsonProperty]
		public bool HasTemporaryReference { get; set; }

		[JsonProperty]
		public Guid Id { get; set; } = Guid.NewGuid();

		/// <summary>
		/// Set and ResumeEvents set this flag to true. Nothing in this class clears it, and it is
		/// not serialized.
		/// </summary>
		public bool IsDirty { get; set; }

		[JsonProperty]
		public bool IsManuallyAssigned { get; set; }

		[JsonProperty]
		public bool IsNonrecurringReferenceInMultipleCitation { get; set; }

		[JsonProperty]
		public bool NoBib { get => _noBib; set => Set(ref _noBib, value, PlaceholderEntryPropertyType.NoBib); }

		[JsonProperty]
		public bool NoPar { get => _noPar; set => Set(ref _noPar, value, PlaceholderEntryPropertyType.NoPar); }

		[JsonProperty]
		public bool Option1 { get => _option1; set => Set(ref _option1, value, PlaceholderEntryPropertyType.Options); }

		[JsonProperty]
		public bool Option2 { get => _option2; set => Set(ref _option2, value, PlaceholderEntryPropertyType.Options); }

		[JsonProperty]
		public bool Option3 { get => _option3; set => Set(ref _option3, value, PlaceholderEntryPropertyType.Options); }

		[JsonProperty]
		public PageRange PageRange { get => _pageRange; set => Set(ref _pageRange, value ?? PageRange.Empty, PlaceholderEntryPropertyType.PageRange); }

		[JsonProperty]
		public bool PersonOnly { get => _personOnly; set => Set(ref _personOnly, value, PlaceholderEntryPropertyType.PersonOnly); }

		public Placeholder Placeholder { get; internal set; }

		[JsonProperty]
		public string Prefix { get => _prefix; set => Set(ref _prefix, value ?? string.Empty, PlaceholderEntryPropertyType.Prefix); }

		[JsonProperty]
		public QuotationType QuotationType { get => _quotationType; set => Set(ref _quotationType, value, PlaceholderEntryPropertyType.QuotationType); }

		[JsonProperty]
		public Reference Reference
		{
			get => _reference;
			// ReferenceId is set before Set raises its event, so listeners see a matching id.
			// Assigning null leaves the previous ReferenceId in place.
			set
			{
				if (value != null)
					ReferenceId = value.Id;
				Set(ref _reference, value, PlaceholderEntryPropertyType.Reference);
			}
		}

		[JsonProperty]
		public Guid ReferenceId { get; set; }

		[JsonProperty]
		public RuleSetOverride RuleSetOverride { get => _ruleSetOverride; set => Set(ref _ruleSetOverride, value, PlaceholderEntryPropertyType.RuleSetOverride); }

		[JsonProperty]
		public string Suffix { get => _suffix; set => Set(ref _suffix, value ?? string.Empty, PlaceholderEntryPropertyType.Suffix); }

		[JsonProperty]
		public bool UseNumberingTypeOfParentDocument { get; set; }

		/// <summary>
		/// Reported as Prefix because this flag changes what GetPrefixResolved returns;
		/// UseStandardSuffix likewise reports Suffix.
		/// </summary>
		[JsonProperty]
		public bool UseStandardPrefix { get => _useStandardPrefix; set => Set(ref _useStandardPrefix, value, PlaceholderEntryPropertyType.Prefix); }

		[JsonProperty]
		public bool UseStandardSuffix { get => _useStandardSuffix; set => Set(ref _useStandardSuffix, value, PlaceholderEntryPropertyType.Suffix); }

		public WordPlaceholder WordPlaceholder => Placeholder as WordPlaceholder;

		[JsonProperty]
		public bool YearOnly { get => _yearOnly; set => Set(ref _yearOnly, value, PlaceholderEntryPropertyType.YearOnly); }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Takes over every setting of the parameters (none where they are null).
		/// </summary>
		public void ApplyPlaceholderParameters(PlaceholderParameters parameters)
		{
			// A null set changes nothing and raises no event, so AddRange's null parameters leave
			// the constructed defaults.
			if (parameters == null)
				return;

			// Example: if only NoBib, Option1 and Option2 differ, listeners get two events (NoBib,
			// then Options) after every field is set.
			SuspendEvents();
			try
			{
				BibOnly = parameters.BibOnly;
				NoBib = parameters.NoBib;
				NoPar = parameters.NoPar;
				Option1 = parameters.Option1;
				Option2 = parameters.Option2;
				Option3 = parameters.Option3;
				PageRange = parameters.PageRange;
				PersonOnly = parameters.PersonOnly;
				Prefix = parameters.Prefix;
				QuotationType = parameters.QuotationType;
				RuleSetOverride = parameters.RuleSetOverride;
				Suffix = parameters.Suffix;
				UseStandardPrefix = parameters.UseStandardPrefix;
				UseStandardSuffix = parameters.UseStandardSuffix;
				YearOnly = parameters.YearOnly;
			}
			finally
			{
				// Runs in finally so the suspend count is restored even if a setter throws.
				ResumeEvents();
			}
		}

		/// <summary>
		/// The prefix as it is written: the style's standard prefix where the entry asks for it.
		/// </summary>
		public string GetPrefixResolved(CitationStyle citationStyle) => UseStandardPrefix && citationStyle != null ? GetRuleSet(citationStyle).StandardPrefix : Prefix;

		/// <summary>
		/// The suffix as it is written: the style's standard suffix where the entry asks for it.
		/// </summary>
		public string GetSuffixResolved(CitationStyle citationStyle) => UseStandardSuffix && citationStyle != null ? GetRuleSet(citationStyle).StandardSuffix : Suffix;

		/// <summary>
		/// The rule set that formats this entry: the overriding one, else the footnote rules for a
		/// placeholder in a footnote, else the in-text rules.
		/// </summary>
		public RuleSet GetRuleSet(CitationStyle citationStyle)
		{
			// citationStyle must not be null here. With Default and no placeholder, the in-text
			// rules are used.
			switch (RuleSetOverride)
			{
				case RuleSetOverride.Footnote:
					return citationStyle.FootnoteRuleSet;
				case RuleSetOverride.InTextCitation:
					return citationStyle.InTextCitationRuleSet;
				case RuleSetOverride.Bibliography:
					return citationStyle.BibliographyRuleSet;
				default:
					return Placeholder?.StoryRangeType == StoryRangeType.Footnote ? citationStyle.FootnoteRuleSet : citationStyle.InTextCitationRuleSet;
			}
		}

		/// <summary>
		/// Each call needs a matching ResumeEvents, or no further events are raised.
		/// </summary>
		public void SuspendEvents() => _suspendCount++;

		/// <summary>
		/// Ends a SuspendEvents; the changes made meanwhile are reported once each. With
		/// updateReferenceString, the entry is marked to have its citation written anew.
		/// </summary>
		public void ResumeEvents(bool updateReferenceString = true)
		{
			// An unmatched resume at zero does not go negative; it just flushes the queue, which
			// is then empty.
			if (_suspendCount > 0)
				_suspendCount--;
			if (_suspendCount > 0)
				return;

			// Copied and cleared before invoking, so a handler that sets a property triggers its
			// own event directly (the count is zero) instead of changing the list being looped
			// over.
			var changes = _pendingChanges.ToArray();
			_pendingChanges.Clear();
			// With updateReferenceString false, the events still fire but IsDirty is left as it
			// is.
			if (updateReferenceString && changes.Length > 0)
				IsDirty = true;
			foreach (var change in changes)
				PropertyChanged?.Invoke(this, new PlaceholderEntryPropertyChangedEventArgs(change));
		}

		void Set<T>(ref T field, T value, PlaceholderEntryPropertyType property)
		{
			// Uses the type's default equality, so an equal value marks nothing dirty and raises
			// no event.
			if (EqualityComparer<T>.Default.Equals(field, value))
				return;

			field = value;
			if (_suspendCount > 0)
			{
				// Keeps one item per property kind, however often it changes during the
				// suspension.
				if (!_pendingChanges.Contains(property))
					_pendingChanges.Add(property);
				return;
			}

			IsDirty = true;
			PropertyChanged?.Invoke(this, new PlaceholderEntryPropertyChangedEventArgs(property));
		}

		#endregion Methods
	}
}
