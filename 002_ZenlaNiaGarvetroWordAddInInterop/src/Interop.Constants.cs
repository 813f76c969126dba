/*
 * Collects the GUID strings used as CLSIDs for the add-in's COM-visible classes in one place, as
 * string constants so they can serve as attribute arguments such as Guid.
 */
using System;
using Microsoft.Win32;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	/// <summary>
	/// Constants for all managed COM classes identified by their Guid.
	/// </summary>
	public class COMClassIds
	{
		#region Constants

		public const string PublicationPaneEx = "CA0C37B3-6265-1356-1235-527F980DD396";
		public const string WordPlaceholderCitation = "CA0C37B3-6265-4B32-9233-527F980DD395";
		public const string WordAddInConnect = "CA0C37B3-6265-4B32-9233-527F980DD396";
		public const string WordTextUnit = "CA0C37B3-6265-4B32-9233-527F980DD397";
		public const string VBABridge = "CA0C37B3-6265-4B32-9233-527F980DD398";
		public const string WordContentControl = "CA0C37B3-6265-4B32-9233-527F980DD406";
		public const string WordContentControlCollection = "CA0C37B3-6265-4B32-9233-527F980DD407";
		public const string WordField = "CA0C37B3-6265-4B32-9233-527F980DD399";
		public const string WordFieldCollection = "CA0C37B3-6265-4B32-9233-527F980DD400";
		public const string WordTextUnitFontStyle = "CA0C37B3-6265-4B32-9233-527F980DD401";
		public const string WordBibliographyCitation = "CA0C37B3-6265-4B32-9233-527F980DD402";
		public const string WordRange = "CA0C37B3-6265-4B32-9233-527F980DD403";
		/// <summary>
		/// Same value as the Guid attribute on WordRangeCollection; changing one without the other
		/// breaks the match.
		/// </summary>
		public const string WordRangeCollection = "CA0C37B3-6265-4B32-9233-527F980DD404";
		/// <summary>
		/// Same value as the Guid attribute on WordCoAuthorLock.
		/// </summary>
		public const string WordCoAuthorLock = "CA0C37B3-6265-4B32-9233-527F980DD405";
		public const string ShimIComAggregator = "CA0C37B3-6265-4B32-9233-527F980DD406";
		public const string ShimIManagedAggregator = "CA0C37B3-6265-4B32-9233-527F980DD407";
		#endregion
	}
}
