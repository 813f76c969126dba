using System.Collections.ObjectModel;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// A tab stop of a paragraph; the position is in twips.
	/// </summary>
	public class TabStop
	{
		public TabStop(int position, TabStopType tabStopType, TabStopLeaderType leaderType)
		{
			Position = position;
			TabStopType = tabStopType;
			LeaderType = leaderType;
		}

		public TabStopLeaderType LeaderType { get; set; }
		public int Position { get; set; }
		public TabStopType TabStopType { get; set; }
	}

	/// <summary>
	/// The tab stops of one or more paragraphs.
	/// </summary>
	public class TabStopCollection : Collection<TabStop>
	{
		/// <summary>
		/// true if a stop with the same position, type and leader is in the collection.
		/// </summary>
		public bool ContainsEqualTabStop(TabStop tabStop)
		{
			foreach(TabStop item in this)
				if(item.Position == tabStop.Position && item.TabStopType == tabStop.TabStopType && item.LeaderType == tabStop.LeaderType)
					return true;
			return false;
		}

		/// <summary>
		/// Inserts the stop in the order of the positions.
		/// </summary>
		public void InsertAuto(TabStop tabStop)
		{
			int index = 0;
			while(index < Count && this[index].Position <= tabStop.Position)
				index++;
			Insert(index, tabStop);
		}
	}
}
