/*
 * A list-view row that shows one entity, either directly or through an entity link, and keeps its
 * caption and tooltip current. The constructors set indent, a bold font for core statements and
 * the tooltip, then subscribe to PropertyChanged through Observe. Each change invalidates the row
 * and rebuilds the tooltip, while the Text getter recomputes the caption on every read from
 * ItemType, the link's page range and two display switches. Dispose unsubscribes through the same
 * Observe, which picks events by ItemType, so ItemType must be the same at subscribe and
 * unsubscribe or handlers stay attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ZenlaNia.Controls;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	public class GarvetroEntityListViewItem : ListViewItemBase
	{
		#region Public Constructors

		/// <summary>
		/// Chains to the entity constructor first, so tooltip and subscription are done before the
		/// link fields are set. When the entity is not the link's source, the target-side data
		/// becomes the page range and icon 18 is used; otherwise the source-side data and icon 17.
		/// </summary>
		public GarvetroEntityListViewItem(EntityLink entityLink, GarvetroEntity entity, int level) : this(entity, level)
		{
			EntityLink = entityLink;

			if (entityLink.Source != entity)
			{
				ImageIndex           = 18;
				EntityLinkPageRange  = entityLink.TargetData;
				ItemType             = ListViewEntityType.Reference;
			}
			else
			{
				ImageIndex           = 17;
				EntityLinkPageRange  = entityLink.SourceData;
				ItemType             = ListViewEntityType.Reference;
			}
		}

		public GarvetroEntityListViewItem(GarvetroEntity entity, int level)
		{
			Visible = true;
			Expanded = true;
			Entity = entity;
			IndentCount = level;

			// A null entity leaves the row without tooltip, font change or subscriptions; Observe
			// and SetToolTipText also return early on null.
			if (entity == null)
				return;

			SetToolTipText();

			if (entity is KnowledgeItem knowledgeItem && knowledgeItem.KnowledgeItemType == KnowledgeItemType.CoreStatement)
			{
				Font = ZenlaNia.Environment.DefaultFontBold;
			}

			Observe(true);
		}

		#endregion Public Constructors

		#region Internal Properties

		/// <summary>
		/// Static, so changing it alters the category captions of every row on their next Text
		/// read.
		/// </summary>
		internal static bool ShowCategoryClassification {get; set; } = false;

		#endregion Internal Properties

		#region Public Properties

		public bool ShowReferenceShortTitle { get; set; } = false;
		public override string Text
		{
			get
			{
				// if the entity is a group return the set Text
				if (IsGroup || Entity == null)
					return base.Text;
				else if (EntityLink != null && !string.IsNullOrEmpty(EntityLinkPageRange))
				{
					// A link with a page range overrides the per-type caption, e.g. range "12-15"
					// gives "[12-15] - " followed by the entity's ToString().
					return string.Format("[{0}] - {1}", EntityLinkPageRange, Entity.ToString());
				}
				else
				{
					switch (ItemType)
					{
						case ListViewEntityType.Category:
							if (ShowCategoryClassification == false)
								return (Entity as Category).Name;

							// Trim removes the leading space when Classification is empty, so the
							// caption is just "Methods"; with "1.2" it is "1.2 Methods".
							return string.Format("{0} {1}", (Entity as Category).Classification, (Entity as Category).Name).Trim();

						case ListViewEntityType.KnowledgeItem:
							return (Entity as KnowledgeItem).ToString();

						case ListViewEntityType.Person:
							return (Entity as Person).ToString();

						case ListViewEntityType.Keyword:
							return (Entity as Keyword).FullName;

						case ListViewEntityType.Reference:
							// Top-level references show the title or short title; indented
							// references use the reference's ToString().
							if (IndentCount == 0)
							{
								if (ShowReferenceShortTitle)
								{
									return (Entity as Reference).ShortTitle;
								}

								return (Entity as Reference).Title;
							}

							return (Entity as Reference).ToString();
					}

					return base.Text;
				}
			}
			set
			{
				_id = value;
				base.Text = value;
			}
		}

		#endregion Public Properties

		#region Public Methods

		public override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removes this row's handlers so the entity's events no longer reference the row.
				Observe(false);
				EntityLink = null;
			}

			base.Dispose(disposing);
		}

		#endregion Public Methods

		#region Internal Methods

		internal override void Observe(bool start)
		{
			if (Entity == null)
				return;

			switch (ItemType)
			{
				// Knowledge items also listen to their linked reference, so changes to that
				// reference refresh the row; Person items are not subscribed at all.
				case ListViewEntityType.KnowledgeItem:
					var reference = (Entity as KnowledgeItem).Reference;
					if (reference != null)
					{
						if (start) reference.PropertyChanged += EntityPropertyChanged;
						else reference.PropertyChanged -= EntityPropertyChanged;
					}
					if (start) ((IGarvetroEntity)Entity).PropertyChanged += EntityPropertyChanged;
					else ((IGarvetroEntity)Entity).PropertyChanged -= EntityPropertyChanged;
					break;
				case ListViewEntityType.Category:
				case ListViewEntityType.Keyword:
				case ListViewEntityType.Reference:
					if (start) ((IGarvetroEntity)Entity).PropertyChanged += EntityPropertyChanged;
					else ((IGarvetroEntity)Entity).PropertyChanged -= EntityPropertyChanged;
					break;
			}
		}

		#endregion Internal Methods

		#region Private Methods

		private void SetToolTipText()
		{
			try
			{
				if (Entity == null)
				{
					return;
				}
				if (Entity is Category)
				{
					// The category path is set first but is replaced by FullName whenever FullName
					// is non-empty.
					ToolTipText = (Entity as Category).GetPath();
				}

				if (!string.IsNullOrEmpty(Entity.FullName))
				{
					// Tooltips are capped at 1000 characters; a 1500-character FullName shows only
					// its first 1000.
					if (Entity.FullName.Length > 1000)
					{
						ToolTipText = Entity.FullName.Substring(0, 1000);
					}
					else
					{
						ToolTipText = Entity.FullName;
					}
				}
			}
			catch { }
		}

		private void EntityPropertyChanged(object sender, EventArgs e)
		{
			OnInvalidated();
			SetToolTipText();
		}

		#endregion Private Methods
	}
}
