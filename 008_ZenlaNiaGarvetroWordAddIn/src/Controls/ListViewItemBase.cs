using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using ZenlaNia.Collections;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	/// <summary>
	/// A row of the pane's lists: an entity, a placeholder or a group, with its sub rows, which show
	/// while it is expanded. The row draws itself: indented, with the expand glyph of a group, its
	/// image, its text and, for an entity link, the chain that opens the link.
	/// </summary>
	public abstract class ListViewItemBase : ListViewItem, IComparable<ListViewItemBase>, IComparable, IDisposable
	{
		#region Fields

		const int IndentWidth = 16;

		protected string _id;

		bool _visible;
		bool _expanded;
		bool _selected;
		bool _isMouseHover;
		GarvetroEntity _entity;

		#endregion

		#region Constructors

		protected ListViewItemBase()
		{
			SubItems = new ListViewItemBaseCollection<ListViewItemBase>(this);
			SubItems.CollectionChanged += SubItems_CollectionChanged;
		}

		#endregion

		#region Events

		public event EventHandler Invalidated;
		public event EventHandler SelectedChanged;
		public event EventHandler VisibleChanged;

		protected void OnInvalidated()
		{
			Invalidated?.Invoke(this, EventArgs.Empty);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Orders references as the project sorts them; the list view sets it.
		/// </summary>
		public static PropertyComparer<Reference> ReferenceDefaultComparer { get; set; }

		/// <summary>
		/// Where the chain of an entity link was drawn; empty when there is none.
		/// </summary>
		public Rectangle ChainBounds { get; private set; } = Rectangle.Empty;

		public bool Collapsed
		{
			get => !Expanded;
			set => Expanded = !value;
		}

		/// <summary>
		/// The entity the row shows; setting it gives the row the entity's kind.
		/// </summary>
		public GarvetroEntity Entity
		{
			get => _entity;
			set
			{
				_entity = value;
				switch (value)
				{
					case null: ItemType = ListViewEntityType.NoItem; break;
					case Category _: ItemType = ListViewEntityType.Category; break;
					case Keyword _: ItemType = ListViewEntityType.Keyword; break;
					case KnowledgeItem _: ItemType = ListViewEntityType.KnowledgeItem; break;
					case Person _: ItemType = ListViewEntityType.Person; break;
					case Reference _: ItemType = ListViewEntityType.Reference; break;
					case Periodical _: ItemType = ListViewEntityType.Series; break;
					case SeriesTitle _: ItemType = ListViewEntityType.Series; break;
				}
			}
		}

		public EntityLink EntityLink { get; set; }

		public string EntityLinkPageRange { get; set; }

		/// <summary>
		/// The sub rows show while the row is expanded.
		/// </summary>
		public bool Expanded
		{
			get => _expanded;
			set
			{
				_expanded = value;
				foreach (var item in SubItems)
				{
					item.Visible = value && Visible;
				}
				OnInvalidated();
			}
		}

		/// <summary>
		/// True while the row matches the filter of its list.
		/// </summary>
		public bool Filtered { get; set; }

		public bool HasItems => SubItems.Count > 0;

		public bool IsGroup { get; set; }

		public bool IsMouseHover
		{
			get => _isMouseHover;
			set => _isMouseHover = value;
		}

		/// <summary>
		/// A row that holds other rows; parents keep their order, the rows before them are sorted.
		/// </summary>
		public bool IsParent => IsGroup || HasItems;

		internal ListViewEntityType ItemType { get; set; }

		/// <summary>
		/// The row that holds this one; null at the top.
		/// </summary>
		public ListViewItemBase ParentItem { get; private set; }

		public WordPlaceholder Placeholder { get; set; }

		public WordPlaceholderEntry PlaceholderEntry { get; set; }

		/// <summary>
		/// True where the publication cites the row's entity; the list view sets it.
		/// </summary>
		public bool Quoted { get; set; }

		public bool SelectedEx
		{
			get => _selected;
			set
			{
				if (_selected == value) return;
				_selected = value;
				SelectedChanged?.Invoke(this, EventArgs.Empty);
				OnInvalidated();
			}
		}

		public new ListViewItemBaseCollection<ListViewItemBase> SubItems { get; }

		public virtual new string Text
		{
			get => base.Text;
			set => base.Text = value;
		}

		public bool Visible
		{
			get => _visible;
			set
			{
				if (_visible == value) return;
				_visible = value;
				foreach (var item in SubItems)
				{
					item.Visible = value && Expanded;
				}
				VisibleChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Methods

		public void Collapse() => Expanded = false;

		public void Expand() => Expanded = true;

		/// <summary>
		/// The rows from the top down to this one.
		/// </summary>
		public List<ListViewItemBase> GetTreeFromRoot()
		{
			var tree = new List<ListViewItemBase>();
			for (var item = this; item != null; item = item.ParentItem)
			{
				tree.Insert(0, item);
			}
			return tree;
		}

		internal virtual void Observe(bool start)
		{
		}

		/// <summary>
		/// References in the project's sort order, everything else by its text.
		/// </summary>
		public int CompareTo(ListViewItemBase other)
		{
			if (other == null) return 1;
			if (ReferenceDefaultComparer != null && Entity is Reference reference && other.Entity is Reference otherReference)
				return ReferenceDefaultComparer.Compare(reference, otherReference);
			return string.Compare(Text, other.Text, StringComparison.CurrentCultureIgnoreCase);
		}

		public int CompareTo(object obj) => CompareTo(obj as ListViewItemBase);

		void SubItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				foreach (ListViewItemBase item in e.NewItems)
				{
					item.ParentItem = this;
				}
			}
			if (e.OldItems != null)
			{
				foreach (ListViewItemBase item in e.OldItems)
				{
					if (item.ParentItem == this) item.ParentItem = null;
				}
			}
		}

		#endregion

		#region Drawing

		Rectangle GetStateImageBounds(Rectangle bounds, Size imageSize)
		{
			var x = bounds.X + IndentCount * IndentWidth;
			return new Rectangle(x, bounds.Y + (bounds.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height);
		}

		/// <summary>
		/// Draws the row: background, the expand glyph of a row with sub rows, the image, the text
		/// and the chain of an entity link.
		/// </summary>
		public void Draw(Graphics graphics)
		{
			if (ListView == null) return;

			var bounds = Bounds;
			var selected = SelectedEx;
			using (var background = new SolidBrush(selected ? SystemColors.Highlight : ListView.BackColor))
			{
				graphics.FillRectangle(background, bounds);
			}

			var x = bounds.X + IndentCount * IndentWidth;
			var stateImages = ListView.StateImageList;
			var stateSize = stateImages?.ImageSize ?? new Size(16, 16);
			if (HasItems)
				DrawStateImage(graphics);
			x += stateSize.Width;

			var images = ListView.SmallImageList;
			if (images != null && ImageIndex >= 0 && ImageIndex < images.Images.Count)
			{
				images.Draw(graphics, x, bounds.Y + (bounds.Height - images.ImageSize.Height) / 2, ImageIndex);
				x += images.ImageSize.Width + 2;
			}

			if (EntityLink != null && images != null && ListViewImages.Chain < images.Images.Count)
			{
				var chain = new Rectangle(bounds.Right - images.ImageSize.Width - 2, bounds.Y + (bounds.Height - images.ImageSize.Height) / 2, images.ImageSize.Width, images.ImageSize.Height);
				images.Draw(graphics, chain.X, chain.Y, ListViewImages.Chain);
				ChainBounds = chain;
			}
			else
			{
				ChainBounds = Rectangle.Empty;
			}

			var textBounds = new Rectangle(x, bounds.Y, Math.Max(0, (ChainBounds.IsEmpty ? bounds.Right : ChainBounds.Left) - x), bounds.Height);
			var font = Font ?? ListView.Font;
			var color = selected ? SystemColors.HighlightText : IsGroup ? ZenlaNia.Drawing.KnownColors.FontGray : ListView.ForeColor;
			TextRenderer.DrawText(graphics, Text, font, textBounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
		}

		/// <summary>
		/// Draws the expand glyph: open or closed, lighter while the mouse is over it.
		/// </summary>
		public void DrawStateImage(Graphics graphics)
		{
			var stateImages = ListView?.StateImageList;
			if (stateImages == null || !HasItems) return;

			var index = Expanded
				? (IsMouseHover ? ListViewStateImages.TriangleOpenHover : ListViewStateImages.TriangleOpen)
				: (IsMouseHover ? ListViewStateImages.TriangleClosedHover : ListViewStateImages.TriangleClosed);
			if (index >= stateImages.Images.Count) return;

			var bounds = GetStateImageBounds(Bounds, stateImages.ImageSize);
			using (var background = new SolidBrush(SelectedEx ? SystemColors.Highlight : ListView.BackColor))
			{
				graphics.FillRectangle(background, bounds);
			}
			stateImages.Draw(graphics, bounds.X, bounds.Y, index);
		}

		#endregion

		#region IDisposable

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				SubItems.CollectionChanged -= SubItems_CollectionChanged;
				foreach (var item in SubItems)
				{
					item.Dispose(true);
				}
			}
		}

		#endregion
	}
}
