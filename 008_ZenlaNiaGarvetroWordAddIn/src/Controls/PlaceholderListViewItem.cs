/*
 * A list-view row that wraps a Word placeholder, a single placeholder entry or a citation entity,
 * and derives its label, tooltip, group flag and icon from that source. Each public constructor
 * records the source and item type, then calls Observe(true) to subscribe to the source's change
 * events. The event handlers adjust subscriptions or the icon and call OnInvalidated, after which
 * the Text getter recomputes the label on every read. Observe(false) has to be called against the
 * same source to detach exactly the handlers that were attached.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Controls;
using System;
using System.Collections.Specialized;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	/// <summary>
	/// Repräsentiert den Datentyp PlaceholderListeViewItem
	/// </summary>
	public class PlaceholderListViewItem : ListViewItemBase
	{
		#region Variables

		/// <summary>
		/// When true, a single-entry placeholder row prefixes its label with the footnote reference
		/// in brackets. The prefix is only added if the placeholder has a nonzero footnote index
		/// and a non-empty footnote reference.
		/// </summary>
		private bool _showFootnoteReferenceNumber = false;

		#endregion Variables

		#region Constructors

		//--> Placeholder
		public PlaceholderListViewItem(WordPlaceholder placeholder) : this()
		{
			Placeholder = placeholder;
			ItemType = ListViewEntityType.Placeholder;
			ShowRangeText = false;
			// Subscribes to every current entry and to the placeholder's collection and lock
			// events, so that edits to any of them invalidate the row.
			Observe(true);
		}

		//--> PlaceholderEntry
		public PlaceholderListViewItem(WordPlaceholderEntry entry) : this()
		{
			PlaceholderEntry = entry;
			ItemType = ListViewEntityType.PlaceholderEntry;
			ShowRangeText = false;
			Observe(true);
		}

		//--> Entity
		public PlaceholderListViewItem(GarvetroEntity entity) : this()
		{
			Entity       = entity;

			// Periodical and SeriesTitle both map to Series. Entity types not tested here leave
			// ItemType at whatever value the base class holds.
			if (entity == null)
			{
				ItemType = ListViewEntityType.NoItem;
			}
			else if (entity is Person)
			{
				ItemType = ListViewEntityType.Person;
			}
			else if (entity is Periodical || entity is SeriesTitle)
			{
				ItemType = ListViewEntityType.Series;
			}
			else if (entity is Reference)
			{
				ItemType = ListViewEntityType.Reference;
			}

			Observe(true);
		}

		/// <summary>
		/// All public constructors chain here, so every row starts visible, expanded and
		/// unindented.
		/// </summary>
		private PlaceholderListViewItem()
		{
			Visible               = true;
			Expanded              = true;
			IndentCount           = 0;
		}

		#endregion Constructors

		#region Internal Properties

		/// <summary>
		/// Only placeholder and entry rows have a range. An entry row uses the range of its owning
		/// placeholder, reached by casting PlaceholderEntry.Placeholder to WordPlaceholder. Every
		/// other item type yields null.
		/// </summary>
		internal Microsoft.Office.Interop.Word.Range Range => ((ItemType == ListViewEntityType.Placeholder || ItemType == ListViewEntityType.PlaceholderEntry) ? Placeholder != null ? Placeholder.GetRangeSave() : ((WordPlaceholder)PlaceholderEntry.Placeholder).GetRangeSave() : null);

		/// <summary>
		/// When true, an entry row shows the entry's own text, or the bib-only label, instead of
		/// its reference's text.
		/// </summary>
		internal bool ShowRangeText { get; set; }

		#endregion

		#region ListViewItemBase Overrides

		/// <summary>
		/// Gets or sets the text of the ListViewItemBase
		/// </summary>
		public override string Text
		{
			get
			{
				try
				{
					if (Placeholder != null)
					{
						var placeholderCount = Placeholder.Entries.Count;
						// For example, a placeholder with three entries becomes a group labelled
						// with the multiple-entry text plus the placeholder text. A placeholder
						// with zero entries shows the no-reference error instead.
						if (placeholderCount > 1)
						{
							IsGroup = true;
							base.Text = $"{Resources.WordAddIn.PublicationPane_MultipleEntryPlaceholder} - {Placeholder.Text}";
						}
						else if (placeholderCount == 1)
						{
							IsGroup = false;
							var text = "";
							if (Placeholder.Entries[0].BibOnly)
							{
								text = Resources.WordAddIn.PublicationPane_BibOnlyPlaceholder;
							}
							else
							{
								// A single entry that carries a temporary reference is labelled
								// with that reference's title rather than the placeholder text.
								if (Placeholder.Entries.Count == 1 && Placeholder.Entries[0].HasTemporaryReference && Placeholder.Entries[0].Reference != null)
								{
									text = Placeholder.Entries[0].Reference.Title;
								}
								else
								{
									text = Placeholder.Text;
								}
							}
							if (_showFootnoteReferenceNumber && Placeholder.FootnoteIndex != 0 && !string.IsNullOrEmpty(Placeholder.FootnoteReference))
							{
								// With a footnote reference of "3", the label becomes "[3] "
								// followed by the text.
								text = $"[{Placeholder.FootnoteReference}] {text}";
							}
							base.Text = text;
						}
						else
						{
							IsGroup = false;
							base.Text = Resources.WordAddIn.PlaceholderEntryError_NoReferenceAssigned;
						}

						// A lock takes precedence in the tooltip. Otherwise the tooltip lists one
						// line per entry that has a reference.
						if (Placeholder.AuthorLock != null)
						{
							ToolTipText = string.Format(Resources.WordAddIn.PlaceholderLockedBy, Placeholder.AuthorLock.Name);
						}
						else
						{
							var builder = new System.Text.StringBuilder();
							foreach (var item in Placeholder.Entries)
							{
								if (item.Reference != null)
									builder.AppendLine(item.Reference.ToString());
							}
							ToolTipText = builder.ToString();
						}
					}
					else if (PlaceholderEntry != null && PlaceholderEntry.Reference != null)
					{
						if (ShowRangeText)
						{
							if (PlaceholderEntry.BibOnly)
							{
								base.Text = Resources.WordAddIn.PublicationPane_BibOnlyPlaceholder;
							}
							else
							{
								base.Text = PlaceholderEntry.ToString();
							}
						}
						else
						{
							base.Text = PlaceholderEntry.Reference.ToString();
						}

						if (PlaceholderEntry.WordPlaceholder.AuthorLock != null)
						{
							ToolTipText = string.Format(Resources.WordAddIn.PlaceholderLockedBy, PlaceholderEntry.WordPlaceholder.AuthorLock.Name);
						}
						else
						{
							ToolTipText = base.Text;
						}
					}
					else if (Entity != null)
					{
						// Entity rows return the full name directly and leave base.Text untouched.
						return Entity.FullName;
					}
				}
				catch (Exception ex)
				{
					// The exception is reported to telemetry, and the getter falls through to
					// return whatever base.Text last held.
					Telemetry.TrackException(ex);
				}

				return base.Text;
			}
			set { base.Text = value; }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// The stop branch mirrors the start branch. An entry row watches only its entry, and the
		/// Person branches do nothing.
		/// </summary>
		internal override void Observe(bool start)
		{
			if (start)
			{
				if (PlaceholderEntry != null)
					PlaceholderEntry.PropertyChanged += PlaceholderEntry_PropertyChanged;
				else
				{
					if (Placeholder != null)
					{
						foreach (var item in Placeholder.Entries)
						{
							item.PropertyChanged += PlaceholderEntry_PropertyChanged;
						}
						Placeholder.EntriesCollectionChanged += Placeholder_EntriesCollectionChanged;
						Placeholder.LockedChanged            += Placeholder_LockedChanged;
					}
					else if (ItemType == ListViewEntityType.Person)
					{

					}
				}
			}
			else
			{
				if (PlaceholderEntry != null)
					PlaceholderEntry.PropertyChanged -= PlaceholderEntry_PropertyChanged;
				else
				{
					if (Placeholder != null)
					{
						foreach (var item in Placeholder.Entries)
						{
							item.PropertyChanged -= PlaceholderEntry_PropertyChanged;
						}
						Placeholder.EntriesCollectionChanged -= Placeholder_EntriesCollectionChanged;
						Placeholder.LockedChanged -= Placeholder_LockedChanged;
					}
					else if (ItemType == ListViewEntityType.Person)
					{

					}
				}

			}
		}

		private void Placeholder_EntriesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Keeps per-entry subscriptions in step with the collection. Actions other than Add
			// and Remove change no subscriptions, but they still invalidate the row.
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (PlaceholderEntry item in e.NewItems)
					{
						item.PropertyChanged += PlaceholderEntry_PropertyChanged;
					}
					break;

				case NotifyCollectionChangedAction.Remove:
					foreach (PlaceholderEntry item in e.OldItems)
					{
						item.PropertyChanged -= PlaceholderEntry_PropertyChanged;
					}
					break;

				default:
					break;
			}
			OnInvalidated();
		}

		private void Placeholder_LockedChanged(object sender, EventArgs e)
		{
			OnInvalidated();
		}

		private void PlaceholderEntry_PropertyChanged(object sender, PlaceholderEntryPropertyChangedEventArgs e)
		{
			try
			{
				// The icon is updated only for placeholder rows with exactly one entry. Entry rows
				// have no Placeholder, so they keep their icon. NotApplicable leaves ImageIndex
				// unchanged, and unknown values reset it to -1.
				var singularEntry = Placeholder?.Entries.Count == 1 ? Placeholder?.Entries[0] : null;
				if (singularEntry is not null)
				{
					switch (singularEntry.QuotationType)
					{
						case QuotationType.Direct:
							ImageIndex = 7;
							break;
						case QuotationType.Indirect:
							ImageIndex = 10;
							break;
						case QuotationType.Source:
							ImageIndex = 8;
							break;
						case QuotationType.Related:
							ImageIndex = 9;
							break;
						case QuotationType.Freestyle:
							ImageIndex = 37;
							break;
						case QuotationType.NotApplicable:
							break;
						default:
							ImageIndex = -1;
							break;
					}
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
			// Runs after the try block, so the row is invalidated even if the icon update throws.
			OnInvalidated();
		}

		#endregion
	}
}
