/*
 * Exposes the viewer's context-menu and marker-tool texts by forwarding each property to the
 * same-named member of ZenlaNia.Resources.Tools. Each getter reads through on every access, so a
 * text looked up later follows whatever that resource class then returns.
 */
namespace ZenlaNia.Garvetro.Controls.Wpf.Resources
{
	/// <summary>
	/// The viewer's texts; they live in the program's resources (ZenlaNia.Resources.Tools) under the same keys.
	/// </summary>
	internal static class Tools
	{
		/// <summary>
		/// The global:: prefix starts name lookup at the root namespace, so the reference cannot
		/// resolve to this class, which shares the name Tools.
		/// </summary>
		public static string PreviewControl_ContextMenu_Copy => global::ZenlaNia.Resources.Tools.PreviewControl_ContextMenu_Copy;
		public static string PreviewControl_ContextMenu_Delete => global::ZenlaNia.Resources.Tools.PreviewControl_ContextMenu_Delete;
		public static string PreviewControl_ContextMenu_Edit => global::ZenlaNia.Resources.Tools.PreviewControl_ContextMenu_Edit;
		public static string PreviewControl_ContextMenu_NewKeywords => global::ZenlaNia.Resources.Tools.PreviewControl_ContextMenu_NewKeywords;
		public static string PreviewControl_ContextMenu_NewPictureQuote => global::ZenlaNia.Resources.Tools.PreviewControl_ContextMenu_NewPictureQuote;
		public static string PreviewControl_ContextMenu_NewQuote => global::ZenlaNia.Resources.Tools.PreviewControl_ContextMenu_NewQuote;
		public static string PreviewControl_ContextMenu_NewTask => global::ZenlaNia.Resources.Tools.PreviewControl_ContextMenu_NewTask;
		public static string PreviewControl_ContextMenu_Show => global::ZenlaNia.Resources.Tools.PreviewControl_ContextMenu_Show;
		public static string PreviewControl_YellowMarkerTool => global::ZenlaNia.Resources.Tools.PreviewControl_YellowMarkerTool;
		public static string PreviewControl_RedMarkerTool => global::ZenlaNia.Resources.Tools.PreviewControl_RedMarkerTool;
	}
}
