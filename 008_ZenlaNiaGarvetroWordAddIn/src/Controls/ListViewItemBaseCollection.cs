/*
 * Holds one level of a tree of list-view items: each item's SubItems is another collection of this
 * type, so AllItems, SelectedItems, VisibleItems, expand, collapse and selection calls recurse
 * through it. The root collection is built with a ListViewEx. It alone fills _idEntityDic, from
 * OnCollectionChanged for its own items and from SubItems_CollectionChanged for every descendant.
 * The visible list is cached and rebuilt only after additions, removals, moves or visibility
 * changes mark it stale, and each of these raises VisibleItemsChanged. Filter uses the dictionary
 * to find items for entities and shows them together with their ancestors.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using ExceptionFlow = ZenlaNia.ApplicationInsights.ExceptionFlow;

namespace ZenlaNia.Garvetro.WordAddIn.Controls;

public class ListViewItemBaseCollection<T> : ObservableCollection<T>, IDisposable where T : ListViewItemBase
{
  public event EventHandler VisibleItemsChanged;

  #region Fields

  /// <summary>
  /// Items marked Filtered by the last Filter call; they are unmarked before each new filter and on
  /// Clear.
  /// </summary>
  private List<T> _filteredItems = new();
  /// <summary>
  /// This level's items whose SelectedEx is true, kept by Item_SelectedChanged and by removals.
  /// </summary>
  private List<T> _selectedItems = new();
  /// <summary>
  /// Maps an entity Id to every item for that entity anywhere in the tree; only filled when
  /// ListView is set.
  /// </summary>
  private Dictionary<Guid, List<T>> _idEntityDic = new();

  private bool _autoSort = true;

  /// <summary>
  /// Cache returned by VisibleItems, rebuilt only while CollectVisibleItems is set.
  /// </summary>
  private List<T> _visibleItems = new();

  #endregion Fields

  #region Constructors

  /// <summary>
  /// Builds a nested collection whose ListView stays null, so it keeps no entity dictionary.
  /// </summary>
  public ListViewItemBaseCollection(T parent) => Parent = parent;

  public ListViewItemBaseCollection(ListViewEx listView) => ListView = listView;

  #endregion Constructors

  #region Properties

  /// <summary>
  /// Direct items come first, then each item's descendants in turn: A(a1), B gives [A, B, a1].
  /// </summary>
  public List<T> AllItems
  {
    get
    {
      var items = this.ToList();
      foreach (var item in this)
      {
        items.AddRange(item.SubItems.AllItems.Cast<T>());
      }
      return items;
    }
  }

  /// <summary>
  /// The setter passes the value down to every nested collection.
  /// </summary>
  internal bool AutoSort
  {
    get => _autoSort;
    set
    {
      if (value == _autoSort) return;
      _autoSort = value;
      foreach (var item in this)
        item.SubItems.AutoSort = value;
    }
  }

  private bool CollectVisibleItems { get; set; }

  public void CollapseAll()
  {
    foreach (var item in this)
    {
      item.Collapse();
      item.SubItems.CollapseAll();
    }
  }

  private bool EventsSuspend { get; set; }

  public void ExpandAll()
  {
    foreach (var item in this)
    {
      item.Expand();
      item.SubItems.ExpandAll();
    }
  }

  internal bool HasFilter => _filteredItems.Count > 0;

  public IEnumerable<T> NotQuotedItems => AllItems.Where(item => !item.Quoted);

  internal ListViewEx ListView { get; private set; }

  internal T Parent { get; private set; }

  public IEnumerable<T> QuotedItems => AllItems.Where(item => item.Quoted);

  /// <summary>
  /// Joins this level's selection with each item's nested selection, skipping items already added.
  /// </summary>
  internal List<T> SelectedItems
  {
    get
    {
      var items = new List<T>();
      items.AddRange(_selectedItems);
      foreach (var item in this)
      {
        foreach (var subItem in item.SubItems.SelectedItems)
        {
          if (items.Contains(subItem)) continue;
          items.Add((T)subItem);
        }
      }
      return items;
    }
  }

  /// <summary>
  /// Rebuilt in tree order, and a hidden item's whole subtree is skipped: A(a1) visible and B(b1)
  /// hidden give [A, a1]. The cached list instance itself is returned, so a later rebuild changes
  /// what earlier callers hold.
  /// </summary>
  public List<T> VisibleItems
  {
    get
    {
      if (CollectVisibleItems)
      {
        _visibleItems.Clear();
        foreach (var item in this)
        {
          if (item.Visible)
          {
            _visibleItems.Add(item);
            _visibleItems.AddRange(item.SubItems.VisibleItems.ConvertAll(item2 => (T)item2));
          }
        }
        CollectVisibleItems = false;
      }

      return _visibleItems;
    }
  }

  public int VisibleItemsCount => VisibleItems.Count;

  #endregion Properties

  #region Events

  private void OnVisibleItemsChanged()
  {
    if (VisibleItemsChanged != null && EventsSuspend == false)
      VisibleItemsChanged(this, null);
  }

  #endregion Events
  public event EventHandler Invalidated;
  private void OnInvalidated(object sender, EventArgs e)
  {
    if (Invalidated != null)
      Invalidated(sender, e);
  }

  #region Methods

  public void Add(T item) => Add(item, false);

  /// <summary>
  /// Parent items, or any item while AutoSort is off, are appended unless sort is true. Otherwise
  /// the item is placed in sorted order among the leading run of non-parent items.
  /// </summary>
  public void Add(T item, bool sort = false)
  {
    if ((item.IsParent || !AutoSort) && sort == false)
    {
      item.SubItems.AutoSort = AutoSort;
      base.Add(item);
      return;
    }

    if (Parent != null)
      item.Visible = Parent.Expanded;

    // Get all parents
    var parents = this.TakeWhile(item2 => item2.IsParent == false).ToList();
    // That run starts at index 0, so the item's index after sorting is its insert position. With
    // run [c, e], adding d sorts to [c, d, e] and inserts at 1.
    parents.Add(item);

    // Sort parents
    parents.Sort();
    var index = parents.IndexOf(item);
    base.Insert(index, item);
  }

  internal void ClearSelection()
  {
    foreach (var item in this)
    {
      item.SelectedEx = false;
      item.SubItems.ClearSelection();
    }
  }

  /// <summary>
  /// Items are removed one by one so each removal passes through OnCollectionChanged, which unhooks
  /// handlers and updates the dictionary. A base Clear would raise Reset, which that method does
  /// not handle.
  /// </summary>
  public new void Clear()
  {
    _filteredItems.ForEach(item => item.Filtered = false);
    _filteredItems.Clear();
    _visibleItems.Clear();
    foreach (var item in this.ToList())
    {
      item.SubItems.Clear();
      base.Remove(item);
    }
  }

  public void Dispose() => Dispose(disposing: true);

  /// <summary>
  /// Items are unhooked and disposed before Clear. Clear's removals unhook them again, which has no
  /// effect on handlers already removed.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
    if (disposing)
    {
      foreach (var item in this)
      {
        Observe(item, false);
        item.Dispose(true);
      }

      Clear();
      if (_selectedItems != null) _selectedItems.Clear();
      if (_filteredItems != null) _filteredItems.Clear();
      if (_visibleItems != null) _visibleItems.Clear();
      if (_idEntityDic != null) _idEntityDic.Clear();
    }
  }

  internal T GetVisibleItemAtIndex(int index)
  {
    if (index >= VisibleItemsCount) return null;
    return VisibleItems[index];
  }

  /// <summary>
  /// Each match is looked up in the entity dictionary, and every item on its path from the root is
  /// expanded, marked and shown. Group items are always kept and expanded. Every other item's
  /// visibility then equals its Filtered flag, so a null filter leaves only groups visible. On
  /// failure, the top-level items are reset to unfiltered and visible.
  /// </summary>
  internal void Filter(IEnumerable<IGarvetroEntity> filter)
  {
    try
    {
      var allItems = AllItems;
      _filteredItems.ForEach(item => item.Filtered = false);
      _filteredItems.Clear();

      // Set all matching entities and their parents to filtered
      if (filter != null)
      {
        foreach (var entity in filter)
        {
          var matching = GetListViewItems(entity);
          foreach (var match in matching)
          {
            var treeFromRoot = match.GetTreeFromRoot();
            foreach (ListViewItemBase item in treeFromRoot)
            {
              item.Expanded = true;
              item.Collapsed = false;
              item.Filtered = true;
              item.Visible = true;
              _filteredItems.Add(item as T);
            }
          }
        }
      }
      foreach (var item in AllItems)
      {
        // Grouped item is also visible
        // Expand group
        if (item.IsGroup)
        {
          item.Filtered = true;
          item.Expanded = true;
          _filteredItems.Add(item);
        }

        item.Visible = item.Filtered;
      }
    }
    catch (Exception ex)
    {
      WordEngine.ShowExceptionDialog(ex);
      Telemetry.TrackException(ex);

      try
      {
        foreach (var item in this)
        {
          item.Filtered = false;
          item.Visible = true;
        }
      }
      catch
      {
      }
    }
  }

  /// <summary>
  /// Returns the dictionary's own list for the Id, so changes to it change the dictionary. A null
  /// or unknown entity gives a new empty list.
  /// </summary>
  internal List<T> GetListViewItems(IGarvetroEntity entity)
  {
    if (entity == null)
      return new List<T>();

    if (_idEntityDic.ContainsKey(entity.Id))
      return _idEntityDic[entity.Id];

    return new List<T>();
  }

  /// <summary>
  /// Matches by placeholder entry Id and searches the whole subtree, listing each item before its
  /// descendants' matches.
  /// </summary>
  internal List<T> GetListViewItems(WordPlaceholderEntry placeholderEntry)
  {
    var items = new List<T>();
    foreach (var item in this)
    {
      var placeholderEntryItem = item as PlaceholderListViewItem;
      if (placeholderEntryItem.PlaceholderEntry != null && placeholderEntryItem.PlaceholderEntry.Id == placeholderEntry.Id)
      {
        items.Add(item);
      }
      foreach (var subItem in item.SubItems.GetListViewItems(placeholderEntry))
      {
        var subPlaceholderEntryItem = (T)subItem;
        items.Add(subPlaceholderEntryItem);
      }
    }
    return items;
  }

  /// <summary>
  /// Matches by placeholder Tag, searching the subtree the same way.
  /// </summary>
  internal List<T> GetListViewItems(Placeholder placeholder)
  {
    var items = new List<T>();
    foreach (var item in this)
    {
      var placeholderItem = item as PlaceholderListViewItem;
      if (placeholderItem.Placeholder != null && placeholderItem.Placeholder.Tag == ((WordPlaceholder)placeholder).Tag)
      {
        items.Add(item);
      }
      foreach (var subItem in item.SubItems.GetListViewItems(placeholder))
      {
        var subPlaceholderItem = (T)subItem;
        items.Add(subPlaceholderItem);
      }
    }
    return items;
  }

  public int IndexOfItemInVisibleList(T item)
  {
    if (!VisibleItems.Contains(item))
      return -1;
    return VisibleItems.IndexOf(item);
  }

  /// <summary>
  /// For a parent item, insertIndex counts parent items only. In [x, G0, y, G1], inserting a parent
  /// at 1 places it at position 3, before G1. An index past the last parent appends the item.
  /// </summary>
  public new void Insert(int insertIndex, T item)
  {
    if (Parent != null)
      item.Visible = Parent.Expanded;
    else
      item.Visible = true;

    if (item.IsParent)
    {
      int i = 0,
          groupIndex = 0,
          indexResult = -1;

      foreach (T t in this)
      {
        if (t.IsParent)
        {
          if (groupIndex == insertIndex)
          {
            indexResult = i;
            break;
          }

          groupIndex++;
        }

        i++;
      }

      if (indexResult == -1)
        base.Add(item);
      else
        base.Insert(indexResult, item);
    }
    else
    {
      base.Insert(insertIndex, item);
    }
  }

  /// <summary>
  /// Subscribing to SubItems.VisibleItemsChanged lets a nested visibility change mark this level's
  /// cache stale too.
  /// </summary>
  private void Observe(T item, bool start)
  {
    if (start)
    {
      item.VisibleChanged += Item_VisibleChanged;
      item.SubItems.VisibleItemsChanged += Item_VisibleChanged;
      item.SubItems.CollectionChanged += SubItems_CollectionChanged;
      item.SelectedChanged += Item_SelectedChanged;
      item.Invalidated += Item_Invalidated;
    }
    else
    {
      item.VisibleChanged -= Item_VisibleChanged;
      item.SubItems.VisibleItemsChanged -= Item_VisibleChanged;
      item.SubItems.CollectionChanged -= SubItems_CollectionChanged;
      item.SelectedChanged -= Item_SelectedChanged;
      item.Invalidated -= Item_Invalidated;
    }
  }

  /// <summary>
  /// Only direct items are matched. Snapshots via ToList let items be removed while looping.
  /// Sub-items are removed first so their removal events reach the dictionary.
  /// </summary>
  internal void Remove(GarvetroEntity entity)
  {
    IEnumerable<T> items = this.Where(item => item.Entity != null && item.Entity.Id == entity.Id);
    foreach (T item in items.ToList())
    {
      foreach (var subItem in item.SubItems.ToList())
      {
        item.SubItems.Remove(subItem);
      }
      base.Remove(item);
    }
  }

  /// <summary>
  /// Uses base.Insert at the old index, so Insert's parent-index counting and visibility setting
  /// are skipped.
  /// </summary>
  internal void Replace(T oldItem, T newItem)
  {
    var index = oldItem.Index;
    RemoveAt(index);
    base.Insert(index, newItem);
  }

  private void ResumeEvents() => EventsSuspend = false;

  private void SuspendEvents() => EventsSuspend = true;

  #endregion Methods

  #region EventHandlers

  /// <summary>
  /// Additions raise VisibleItemsChanged only if an added item is visible. Removals and moves
  /// always raise it. Other actions only pass through to the base.
  /// </summary>
  protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
  {
    var raiseEvent = false;
    switch (e.Action)
    {
      case NotifyCollectionChangedAction.Add:
        foreach (T item in e.NewItems)
        {
          if (raiseEvent == false && item.Visible) raiseEvent = true;

          // Set AutoSort
          // Automatically set to true if Parent is null
          if (Parent != null)
            AutoSort = Parent.SubItems.AutoSort;

          // Save into _idEntityDic
          if (ListView != null && item.Entity != null)
          {
            // Several items can share one entity, so each Id maps to a list.
            if (_idEntityDic.ContainsKey(item.Entity.Id))
            {
              _idEntityDic[item.Entity.Id].Add(item);
            }
            else
            {
              _idEntityDic[item.Entity.Id] = new List<T> { item };
            }
          }

          Observe(item, true);
        }
        break;

      case NotifyCollectionChangedAction.Remove:
        foreach (T item in e.OldItems)
        {
          if (item.SelectedEx)
            _selectedItems.Remove(item);

          // Remove from _idEntityDic
          if (ListView != null && item.Entity != null)
          {
            _idEntityDic[item.Entity.Id].Remove(item);
          }

          Observe(item, false);
          item.Observe(false);
        }
        raiseEvent = true;
        break;

      case NotifyCollectionChangedAction.Move:
        raiseEvent = true;
        break;
    }

    // Fire VisibleItemsChanged
    if (raiseEvent)
    {
      // The cache is marked stale before raising, so handlers that read VisibleItems get a rebuilt
      // list.
      CollectVisibleItems = true;
      OnVisibleItemsChanged();
    }

    // The base runs last, so CollectionChanged subscribers see the dictionary already updated.
    base.OnCollectionChanged(e);
  }

    private void Item_Invalidated(object sender, EventArgs e)
    {
        OnInvalidated(sender, e);
    }

    private void Item_SelectedChanged(object sender, EventArgs e)
  {
    if (((T)sender).SelectedEx)
    {
      _selectedItems.Add((T)sender);
    }
    else
    {
      _selectedItems.Remove((T)sender);
    }
  }

  private void Item_VisibleChanged(object sender, EventArgs e)
  {
    CollectVisibleItems = true;
    OnVisibleItemsChanged();
  }

  /// <summary>
  /// Does work only in the root collection. Hooking each new descendant's SubItems carries events
  /// from any depth up to the root, which keeps the dictionary covering the whole tree.
  /// </summary>
  private void SubItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
  {
    if (ListView != null)
    {
      switch (e.Action)
      {
        case NotifyCollectionChangedAction.Add:
          foreach (T item in e.NewItems)
          {
            // Save into _idEntityDic
            if (item.Entity != null)
            {
              if (_idEntityDic.ContainsKey(item.Entity.Id))
              {
                _idEntityDic[item.Entity.Id].Add(item);
              }
              else
              {
                _idEntityDic[item.Entity.Id] = new List<T> { item };
              }
            }
            item.Invalidated += Item_Invalidated;
            item.SubItems.CollectionChanged += SubItems_CollectionChanged;
          }
          break;

        case NotifyCollectionChangedAction.Remove:
          foreach (T item in e.OldItems)
          {
            // Remove from _idEntityDic
            if (item.Entity != null)
              _idEntityDic[item.Entity.Id].Remove(item);
            if (ListView != null)
            {
              item.Invalidated -= Item_Invalidated;
              item.SubItems.CollectionChanged -= SubItems_CollectionChanged;
            }
          }
          break;
      }
    }
  }
  #endregion EventHandlers
}
