/*
 * Answers the ribbon's callbacks: images, texts, enabled, visible and pressed states, and the
 * items of the citation style, grouping set and project lists; clicks are passed on to WordEngine
 * as commands. Control ids and tags arrive as strings and are parsed into RibbonControlIdentifier
 * or PerformCommandType, and ids that parse to nothing give false or are only traced. State is
 * read from the DocumentWrapper of the control's window, or from the active document's wrapper
 * when there is no window. The one shared field is the ribbon stored by SetRibbon, which Refresh
 * and RefreshControl invalidate so the ribbon asks its callbacks again; until it is set, refreshes
 * do nothing.
 */
using System;
using System.Linq;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using Window = Microsoft.Office.Interop.Word.Window;

namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Back end of the ribbon: the state, texts and lists of its controls, read from the document
	/// wrapper of the window the ribbon belongs to, and its commands, passed on to the engine.
	/// </summary>
	internal static class UIController
	{
		#region Fields

		/// <summary>
		/// Every control id starts with this; it is cut off to build resource keys and bitmap
		/// names.
		/// </summary>
		const string ControlIdPrefix = "Garvetro_";
		/// <summary>
		/// Put before an id without its prefix to build the resource key of its texts.
		/// </summary>
		const string ResourceKeyPrefix = "Ribbon_";

		/// <summary>
		/// Null until SetRibbon runs, so any refresh before then is a no-op.
		/// </summary>
		static IRibbonUI _ribbon;

		#endregion

		#region Ribbon

		internal static void SetRibbon(IRibbonUI ribbon)
		{
			// Replaces any ribbon stored earlier; Refresh and RefreshControl only ever reach the
			// last one.
			_ribbon = ribbon;
		}

		internal static void Refresh()
		{
			try
			{
				// Makes the ribbon ask again for every control's state and texts; a failure is
				// only logged as a warning, so a refresh never breaks the command that asked for
				// it.
				_ribbon?.Invalidate();
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Warning);
			}
		}

		internal static void RefreshControl(RibbonControlIdentifier identifier)
		{
			try
			{
				// The enum member's name is the control id, so only that control asks its
				// callbacks again.
				_ribbon?.InvalidateControl(identifier.ToString());
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Warning);
			}
		}

		/// <summary>
		/// The image of a control: the bitmap of the same name as the control without its prefix,
		/// or the one the control's job names.
		/// </summary>
		internal static stdole.IPictureDisp GetImage(string id)
		{
			try
			{
				// A null bitmap means the control has no image, and null is returned rather than
				// an empty picture.
				var image = GetBitmap(id);
				return image == null ? null : ConvertImage.Convert(image);
			}
			catch (Exception ex)
			{
				// Any failure to load or convert is logged with the control id, and the control is
				// shown without an image.
				Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat, ("ControlId", id));
				return null;
			}
		}

		internal static System.Drawing.Image GetBitmap(string id)
		{
			string name;
			// Controls that share an image, or whose image has another name, are mapped here; for
			// example the citation style drop-down and Garvetro_ChangeCitationStyle both use
			// CitationStyle.
			switch (id)
			{
				case nameof(RibbonControlIdentifier.Garvetro_PublicationPaneButton): name = nameof(Properties.Resources.GarvetroPane); break;
				case nameof(RibbonControlIdentifier.Garvetro_CitationStyleDropDown):
				case nameof(RibbonControlIdentifier.Garvetro_ChangeCitationStyle): name = nameof(Properties.Resources.CitationStyle); break;
				case nameof(RibbonControlIdentifier.Garvetro_ProjectList):
				case nameof(RibbonControlIdentifier.Garvetro_CopyReferencesToGarvetroProject): name = nameof(Properties.Resources.GarvetroProject); break;
				case nameof(RibbonControlIdentifier.Garvetro_OpenAndChangeProject): name = nameof(Properties.Resources.Open); break;
				case nameof(RibbonControlIdentifier.Garvetro_ShowDocumentOptionsDialog): name = nameof(Properties.Resources.Gear); break;
				case nameof(RibbonControlIdentifier.Garvetro_About): name = nameof(Properties.Resources.Info); break;
				case nameof(RibbonControlIdentifier.Garvetro_ConvertMenu):
				case nameof(RibbonControlIdentifier.Garvetro_ConvertPlaceholderLocationMenu): name = nameof(Properties.Resources.Convert); break;
				// Every other id uses its name without the prefix: Garvetro_RefreshPublication
				// looks for a resource named RefreshPublication, and an id without the prefix is
				// used as it stands.
				default: name = id.StartsWith(ControlIdPrefix) ? id.Substring(ControlIdPrefix.Length) : id; break;
			}
			// The cast gives null when the resource found is not an image.
			return Properties.Resources.ResourceManager.GetObject(name, Properties.Resources.Culture) as System.Drawing.Image;
		}

		#endregion

		#region Control texts

		/// <summary>
		/// The resource key of a control's text: "Garvetro_About" reads "Ribbon_About"; the View group's texts
		/// stand under "Ribbon_ShowGroup".
		/// </summary>
		static string GetResourceKey(string id) => id == nameof(RibbonControlIdentifier.Garvetro_ViewGroup) ? nameof(Resources.WordAddIn.Ribbon_ShowGroup)
			: id.StartsWith(ControlIdPrefix) ? ResourceKeyPrefix + id.Substring(ControlIdPrefix.Length) : id;

		/// <summary>
		/// All text getters build their key the same way and leave the text lookup to
		/// ResourceHelper.
		/// </summary>
		internal static string GetControlDescription(string id) => ResourceHelper.GetRibbonControlDescription(GetResourceKey(id));

		/// <summary>
		/// The enum overloads go through the member's name, so member names must stay equal to the
		/// ribbon's control ids.
		/// </summary>
		internal static string GetControlDescription(RibbonControlIdentifier identifier) => GetControlDescription(identifier.ToString());

		internal static string GetControlScreentip(string id) => ResourceHelper.GetRibbonControlScreentip(GetResourceKey(id));

		internal static string GetControlScreentip(RibbonControlIdentifier identifier) => GetControlScreentip(identifier.ToString());

		internal static string GetControlSupertip(string id) => ResourceHelper.GetRibbonControlSupertip(GetResourceKey(id));

		internal static string GetControlSupertip(RibbonControlIdentifier identifier) => GetControlSupertip(identifier.ToString());

		#endregion

		#region Control state

		/// <summary>
		/// The wrapper of the document shown in the window; with no window, the active one.
		/// </summary>
		static DocumentWrapper GetDocumentWrapper(Window window)
		{
			// Without a window, or before Initialize has built the wrapper collection, the active
			// document's wrapper is used.
			if (window == null || WordEngine.DocumentWrappers == null)
				return WordEngine.ActiveDocumentWrapper;
			try
			{
				// The collection is indexed by Word document; a failing lookup is traced and falls
				// back to the active wrapper, so the callback still gets an answer.
				return WordEngine.DocumentWrappers[window.Document];
			}
			catch (Exception ex)
			{
				Telemetry.TrackTrace(ex.Message, SeverityLevel.Warning);
				return WordEngine.ActiveDocumentWrapper;
			}
		}

		internal static bool GetControlEnabledState(IRibbonControl control, string id)
		{
			// An id that is not a member of RibbonControlIdentifier is always disabled.
			if (!Enum.TryParse(id, out RibbonControlIdentifier identifier))
				return false;
			return GetControlEnabledState(control, identifier);
		}

		/// <summary>
		/// The tab, the groups and help are always there; the rest needs an idle document, and the
		/// commands on citations a publication or a project.
		/// </summary>
		internal static bool GetControlEnabledState(IRibbonControl control, RibbonControlIdentifier identifier)
		{
			// While Word is closing every control is disabled, even the tab and help controls
			// below.
			if (WordEngine.Closing)
				return false;

			switch (identifier)
			{
				case RibbonControlIdentifier.Garvetro_WordAddInTab:
				case RibbonControlIdentifier.Garvetro_ViewGroup:
				case RibbonControlIdentifier.Garvetro_DocumentGroup:
				case RibbonControlIdentifier.Garvetro_HelpGroup:
				case RibbonControlIdentifier.Garvetro_Manual:
				case RibbonControlIdentifier.Garvetro_Support:
				case RibbonControlIdentifier.Garvetro_About:
					return true;
			}

			// The control's Context is read as its window; a missing wrapper, or one whose Status
			// is not None, disables every remaining control.
			var documentWrapper = GetDocumentWrapper(control?.Context as Window);
			if (documentWrapper == null || documentWrapper.Status != DocumentWrapperStatus.None)
				return false;

			switch (identifier)
			{
				case RibbonControlIdentifier.Garvetro_PublicationPaneButton:
					// The pane button needs the add-in object and its task pane factory.
					return WordEngine.Connect?.TaskPaneFactory != null;

				case RibbonControlIdentifier.Garvetro_ProjectList:
				case RibbonControlIdentifier.Garvetro_OpenAndChangeProject:
					// Choosing or opening a project works in a document that has no publication
					// yet.
					return true;

				case RibbonControlIdentifier.Garvetro_CitationStyleDropDown:
				case RibbonControlIdentifier.Garvetro_ShowDocumentOptionsDialog:
				case RibbonControlIdentifier.Garvetro_RefreshPublication:
				case RibbonControlIdentifier.Garvetro_ConvertMenu:
				case RibbonControlIdentifier.Garvetro_ConvertPlaceholderLocationMenu:
				case RibbonControlIdentifier.Garvetro_ConvertPlaceholderLocation_Footnote:
				case RibbonControlIdentifier.Garvetro_ConvertPlaceholderLocation_InText:
				case RibbonControlIdentifier.Garvetro_CitationsSaveAsPlainText:
				case RibbonControlIdentifier.Garvetro_CitationsSaveAsPlainTextWithPlaceholder:
				case RibbonControlIdentifier.Garvetro_CitationsSaveAsPlainTextWithHyperlinks:
					// These work on the publication alone and need no project.
					return documentWrapper.HasPublication;

				default:
					// Every other control needs both a publication and a project.
					return documentWrapper.HasPublication && documentWrapper.Project != null;
			}
		}

		internal static bool GetControlVisible(string id, Window window)
		{
			// The grouping set drop-down is the only control that can be hidden: it shows only
			// while the window's document has a project, since its list comes from the project's
			// settings.
			if (id == nameof(RibbonControlIdentifier.Garvetro_BibliographyGroupingSetsDropDown))
				return GetDocumentWrapper(window)?.Project != null;
			return true;
		}

		internal static bool GetControlPressedState(string id, Window window = null)
		{
			// Ids that do not parse are shown unpressed.
			if (!Enum.TryParse(id, out RibbonControlIdentifier identifier))
				return false;
			return GetControlPressedState(identifier, window);
		}

		internal static bool GetControlPressedState(RibbonControlIdentifier identifier, Window window = null)
		{
			switch (identifier)
			{
				case RibbonControlIdentifier.Garvetro_PublicationPaneButton:
					// Only the pane button toggles; it mirrors the wrapper's pane visibility and
					// is unpressed when no wrapper is found.
					return GetDocumentWrapper(window)?.PublicationPaneVisible ?? false;
				default:
					return false;
			}
		}

		#endregion

		#region Commands

		/// <summary>
		/// The tag of a ribbon control names its command.
		/// </summary>
		internal static void PerformCommand(string tag)
		{
			// A tag that names no PerformCommandType member is traced with the tag and then
			// ignored.
			if (!Enum.TryParse(tag, out PerformCommandType command))
			{
				Telemetry.TrackTrace("Ribbon: unknown command", SeverityLevel.Warning, ("Tag", tag));
				return;
			}
			PerformCommand(command);
		}

		internal static void PerformCommand(PerformCommandType command) => WordEngine.PerformCommand(command);

		internal static void PerformCommandPressed(string tag, bool pressed)
		{
			// Used by toggle buttons: the new pressed state travels to the engine as the command's
			// argument.
			if (!Enum.TryParse(tag, out PerformCommandType command))
			{
				Telemetry.TrackTrace("Ribbon: unknown command", SeverityLevel.Warning, ("Tag", tag));
				return;
			}
			PerformCommandPressed(command, pressed);
		}

		internal static void PerformCommandPressed(PerformCommandType command, bool pressed) => WordEngine.PerformCommand(command, pressed);

		#endregion

		#region Citation styles

		/// <summary>
		/// The style list is global, not per document; the index of the item callbacks is a
		/// position in this same KnownCitationStyles list.
		/// </summary>
		internal static int GetCitationStylesCount(IRibbonControl control) => WordEngine.GarvetroEngine.CitationStyleManager.KnownCitationStyles.Count;

		internal static string GetCitationStyleId(int index) => WordEngine.GarvetroEngine.CitationStyleManager.KnownCitationStyles[index].Id.ToString();

		internal static string GetCitationStyleName(int index) => WordEngine.GarvetroEngine.CitationStyleManager.KnownCitationStyles[index].Name;

		/// <summary>
		/// Gives null when there is no wrapper or the document has no style.
		/// </summary>
		internal static string GetSelectedCitationStyleId(Window window = null) => GetDocumentWrapper(window)?.CitationStyle?.Id.ToString();

		internal static void ChangeCitationStyle(int index, Window window = null)
		{
			// The chosen position is turned into a style id before the wrapper gets it; with no
			// wrapper only the refresh below happens.
			GetDocumentWrapper(window)?.ChangeCitationStyle(GetCitationStyleId(index));
			// Only the drop-down is refreshed so it shows the new selection.
			RefreshControl(RibbonControlIdentifier.Garvetro_CitationStyleDropDown);
		}

		#endregion

		#region Bibliography grouping sets

		/// <summary>
		/// Zero items when there is no wrapper, no project or no grouping set list; the item
		/// getters below read the same list by position.
		/// </summary>
		internal static int GetBibliographyGroupingSetsCount(IRibbonControl control, Window window) => GetDocumentWrapper(window)?.Project?.ProjectSettings.BibliographyGroupingSets?.Count ?? 0;

		internal static string GetBibliographyGroupingSetsId(int index, Window window) => GetDocumentWrapper(window).Project.ProjectSettings.BibliographyGroupingSets[index].Id.ToString();

		internal static string GetBibliographyGroupingSetsName(int index, Window window) => GetDocumentWrapper(window).Project.ProjectSettings.BibliographyGroupingSets[index].Name;

		/// <summary>
		/// Matches the ids handed out for the items, so the active set shows as the selected item.
		/// </summary>
		internal static string GetSelectedBibliographyGroupingSetsId(Window window) => GetDocumentWrapper(window)?.Project?.ProjectSettings.ActiveBibliographyGroupingSet?.Id.ToString();

		internal static void ChangeBibliographyGroupingSets(int index, Window window)
		{
			var documentWrapper = GetDocumentWrapper(window);
			// Nothing happens without a wrapper or a project.
			if (documentWrapper?.Project == null) return;
			// The set at the chosen position becomes the wrapper's active set.
			documentWrapper.UpdateActiveBibliographyGroupingSet(documentWrapper.Project.ProjectSettings.BibliographyGroupingSets[index], true);
		}

		#endregion

		#region Known projects

		/// <summary>
		/// Known projects come from the engine's general settings and are shared by all documents.
		/// </summary>
		internal static int GetKnownProjectsCount(IRibbonControl control = null) => WordEngine.KnownProjects.Count;

		/// <summary>
		/// A known project is told apart by its connection string.
		/// </summary>
		internal static string GetKnownProjectId(int index) => WordEngine.KnownProjects[index].ConnectionString;

		internal static string GetKnownProjectName(int index) => WordEngine.KnownProjects[index].Name;

		internal static string GetKnownProjectScreentip(int index) => WordEngine.KnownProjects[index].Name;

		/// <summary>
		/// The supertip shows the connection string, which is also the item's id.
		/// </summary>
		internal static string GetKnownProjectSupertip(int index) => WordEngine.KnownProjects[index].ConnectionString;

		internal static stdole.IPictureDisp GetKnownProjectIcon(int index)
		{
			try
			{
				// A failing icon is logged and the item is shown without one.
				return ConvertImage.Convert(WordEngine.KnownProjects[index].GetIcon());
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
				return null;
			}
		}

		/// <summary>
		/// The connection string matches a known project's item id, which selects that item; null
		/// leaves none selected.
		/// </summary>
		internal static string GetDocumentWrapperProjectId(Window window = null) => GetDocumentWrapper(window)?.KnownProject?.ConnectionString;

		internal static void ChangeProject(string name, int index, Window window = null)
		{
			// The index is a position in KnownProjects, the list the item callbacks read; with no
			// wrapper only the list refresh happens.
			GetDocumentWrapper(window)?.ChangeProject(WordEngine.KnownProjects[index]);
			RefreshControl(RibbonControlIdentifier.Garvetro_ProjectList);
		}

		#endregion
	}
}
