/*
 * Defines the event argument types raised for chapter and knowledge item selection, field count
 * changes, context menu opening, shortcut presses and entity list changes. Most constructors are
 * internal, so only this assembly creates them, and several turn raw strings into typed values.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	public class ChapterSelectionChangedEventArgs : EventArgs
	{
		#region Properties

		public Guid ChapterId { get; set; }
		#endregion

		#region Constructors

		internal ChapterSelectionChangedEventArgs(string chapterId)
		{
			if (string.IsNullOrWhiteSpace(chapterId))
				ChapterId = Guid.Empty;
			else
			{
				// The first eight characters are dropped and the next 32 hex digits are regrouped
				// 8-4-4-4-12; eight leading characters followed by
				// 0123456789abcdef0123456789abcdef give 01234567-89ab-cdef-0123-456789abcdef.
				// Input shorter than 40 characters throws ArgumentOutOfRangeException.
				var id = chapterId.Substring(8);
				this.ChapterId = new Guid(string.Format("{0}-{1}-{2}-{3}-{4}", id.Substring(0, 8), id.Substring(8, 4), id.Substring(12, 4), id.Substring(16, 4), id.Substring(20, 12)));
			}
		}
		#endregion
	}

	public class FieldCollectionChangedEventsArgs : EventArgs
	{
		#region Properties

		public int FieldCount { get; private set; }
		#endregion

		#region Constructors

		internal FieldCollectionChangedEventsArgs(int fldCount)
		{
			this.FieldCount = fldCount;
		}
		#endregion
	}

	public class KnowledgeItemSelectionChangedEventArgs : EventArgs
	{
		#region Properties

		public Guid KnowledgeItemId { get; set; }
		#endregion

		#region Constructors

		internal KnowledgeItemSelectionChangedEventArgs(string knowledgeItemId)
		{
			// Same eight-character prefix and 8-4-4-4-12 regrouping as the chapter id, but with no
			// blank check, so null or empty input throws.
			var id = knowledgeItemId.Substring(8);
			this.KnowledgeItemId = new Guid(string.Format("{0}-{1}-{2}-{3}-{4}", id.Substring(0, 8), id.Substring(8, 4), id.Substring(12, 4), id.Substring(16, 4), id.Substring(20, 12)));
		}
		#endregion
	}

	public class CommandBarPopupMenuOpenEventArgs : EventArgs
	{
		#region Properties

		public Document Document { get; private set; }

		public Range Range { get; private set; }
		#endregion

		#region Constructors

		internal CommandBarPopupMenuOpenEventArgs(Document doc, Range range)
		{
			this.Document = doc;
			this.Range = range;
		}
		#endregion
	}

	public class ShortcutPressedEventArgs : EventArgs
	{
		#region Properties

		public ShortcutType ShortcutType { get; private set; }

		public string KeyString { get; private set; }
		#endregion

		#region Constructors

		internal ShortcutPressedEventArgs(string shortcutType, string keyString)
		{
			// Enum.Parse is case-sensitive here; text that is neither a ShortcutType member name
			// nor a number throws ArgumentException.
			this.ShortcutType = (ShortcutType)Enum.Parse(typeof(ShortcutType), shortcutType);

			this.KeyString = keyString;
		}
		#endregion
	}

	#region PublicationGarvetroEntitiesChanged

	[Serializable]
	public class PublicationGarvetroEntitiesChanged : EventArgs
	{
		#region Properties

		public NotifyCollectionChangedAction Action { get; private set; }

		public List<Guid> NewIds { get; set; }

		public List<Guid> OldIds { get; set; }

		public string ProjectName { get; set; }
		#endregion

		#region Constructors

		public PublicationGarvetroEntitiesChanged(NotifyCollectionChangedAction action)
		{
			Action = action;
			// Both lists start empty rather than null, so handlers can add or read ids without a
			// check.
			NewIds = new List<Guid>();
			OldIds = new List<Guid>();
		}
		#endregion
	}
	#endregion
}
