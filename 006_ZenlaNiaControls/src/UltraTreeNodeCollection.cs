/*
 * A typed list of UltraTreeNode items: it derives from ReadOnlyCollectionBase yet offers add,
 * insert, remove and clear, each writing straight to InnerList. Nulls and duplicates are accepted,
 * and out-of-range indexes throw from the list.
 */
namespace ZenlaNia.Controls
{
    using System.Collections;
    using Infragistics.Win.UltraWinTree;

    [System.Serializable()]
    public class UltraTreeNodeCollection : ReadOnlyCollectionBase
    {
        #region Constructors

        public UltraTreeNodeCollection()
        {
            // EMPTY
        }

        #endregion
        #region Properties

        public UltraTreeNode this[int index]
        {
            get { return (UltraTreeNode)InnerList[index]; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Appends by inserting at the current count and returns the new node's index, which is
        /// Count minus one after the insert.
        /// </summary>
        public int Add(UltraTreeNode node)
        {
            Insert(base.Count, node);
            return (base.Count - 1);
        }

        /// <summary>
        /// Removes all elements from the collection
        /// </summary>
        public void Clear()
        {
            base.InnerList.Clear();
        }

        public int IndexOf(UltraTreeNode node)
        {
            return base.InnerList.IndexOf(node);
        }

        public void Insert(int index, UltraTreeNode node)
        {
            base.InnerList.Insert(index, node);
        }

        /// <summary>
        /// Removes only the first occurrence. A node not in the list is ignored.
        /// </summary>
        public void Remove(UltraTreeNode node)
        {
            base.InnerList.Remove(node);
        }

        public void RemoveAt(int index)
        {
            base.InnerList.RemoveAt(index);
        }

        #endregion
    }
}
