/*
 * Sorts backup files by a timestamp read from a fixed position near the end of each file name. It
 * also defines event-argument types that carry data to event handlers: a running state, a clicked
 * context-menu key with optional insert parameters, a document property's old and new values, an
 * old and new project, or a newly selected placeholder entry, knowledge item or chapter.
 */
using ZenlaNia.Garvetro;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn.Controls;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace ZenlaNia.Garvetro.WordAddIn
{
	class BackupFileComparer : IComparer<FileInfo>
	{
		private static BackupFileComparer _default;

		private BackupFileComparer()
		{

		}

		/// <summary>
		/// Created on the first read and returned on every later read, so all callers share one
		/// instance.
		/// </summary>
		internal static BackupFileComparer Default
		{
			get
			{
				if (_default == null)
				{
					_default = new BackupFileComparer();
				}

				return _default;
			}
		}

		#region IComparer 

		/// <summary>
		/// Reads the 19 characters that end four characters before the end of each name and parses
		/// them with the invariant pattern yyyy-MM-dd HH-mm-ss. Two parsed names order by time,
		/// earliest first. A parsed name sorts before an unparsed one, and two unparsed names count
		/// as equal. A name shorter than 23 characters makes Substring throw.
		/// </summary>
		public int Compare(FileInfo x, FileInfo y)
		{
			var xDateTimeAsString = x.Name.Substring(x.Name.Length - 23, 19);
			var yDateTimeAsString = y.Name.Substring(y.Name.Length - 23, 19);

			var xTryParseSuccess = DateTime.TryParseExact(xDateTimeAsString, "yyyy-MM-dd HH-mm-ss", CultureInfo.InvariantCulture.DateTimeFormat, DateTimeStyles.None, out var xDateTime);
			var yTryParseSuccess = DateTime.TryParseExact(yDateTimeAsString, "yyyy-MM-dd HH-mm-ss", CultureInfo.InvariantCulture.DateTimeFormat, DateTimeStyles.None, out var yDateTime);

			if (xTryParseSuccess)
			{
				if (yTryParseSuccess)
				{
					return xDateTime.CompareTo(yDateTime);
				}
				else
				{
					return -1;
				}
			}

			return yTryParseSuccess ? 1 : 0;
		}

		#endregion IComparer
	}

	public class GarvetroRunningStateChangedEventArgs : EventArgs
	{
		internal GarvetroRunningStateChangedEventArgs(Boolean isRunning)
		{
			IsRunnnig = isRunning;
		}

		internal Boolean IsRunnnig { get; set; }
	}

	public class ContextMenuItemClickEventArgs : EventArgs
	{
		internal ContextMenuItemClickEventArgs(ContextMenuItemKey key)
		{
			Key = key;
		}

		/// <summary>
		/// Sets Key through the other constructor, then attaches the parameters used when a
		/// placeholder is inserted.
		/// </summary>
		internal ContextMenuItemClickEventArgs(ContextMenuItemKey key, InsertParameters insertPlaceholderParameter) : this(key)
		{
			InsertPlaceholderParameter = insertPlaceholderParameter;
		}

		internal ContextMenuItemKey Key { get; private set; }
		internal InsertParameters InsertPlaceholderParameter { get; private set; }
	}

	class DocumentPropertyChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The old and new values are untyped objects, and their meaning depends on
		/// documentPropertyType.
		/// </summary>
		internal DocumentPropertyChangedEventArgs(DocumentPropertyType documentPropertyType, Object oldValue, Object newValue)
		{
			DocumentPropertyType = documentPropertyType;
			OldValue = oldValue;
			NewValue = newValue;
		}

		internal DocumentPropertyType DocumentPropertyType { get; private set; }

		internal Object OldValue { get; private set; }
		internal Object NewValue { get; private set; }
	}

	public class ProjectChangedEventArgs : EventArgs
	{
		internal ProjectChangedEventArgs(Project oldProject, Project newProject)
		{
			NewProject = newProject;
			OldProject = oldProject;
		}

		internal Project NewProject { get; private set; }
		internal Project OldProject { get; private set; }
	}

	public class SelectedPlaceholderEntryChangedEventArgs : EventArgs
	{
		internal SelectedPlaceholderEntryChangedEventArgs(WordPlaceholderEntry placeholderEntry)
		{
			PlaceholderEntry = placeholderEntry;
		}

		internal WordPlaceholderEntry PlaceholderEntry { get; private set; }
	}

	public class SelectedKnowledgeItemChangedEventArgs : EventArgs
	{
		internal SelectedKnowledgeItemChangedEventArgs(KnowledgeItem knowledgeItem)
		{
			KnowledgeItem = knowledgeItem;
		}

		internal KnowledgeItem KnowledgeItem { get; private set; }
	}

	public class SelectedChapterChangedEventArgs : EventArgs
	{
		internal SelectedChapterChangedEventArgs(GarvetroEntity chapter)
		{
			Chapter = chapter;
		}

		internal GarvetroEntity Chapter { get; private set; }
	}
}
