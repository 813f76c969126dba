/*
 * Declares the add-in's internal enums (document status, insertion layouts and parameters, command
 * and ribbon control identifiers, conversion actions, pane workspaces) and the COM interop
 * interfaces used to talk to the host: custom task panes with their factory and events, ribbon
 * callbacks, an OLE message filter and aggregation helpers, plus Win32 window style flags. The COM
 * interfaces carry fixed GUIDs and DispIds, and calls are bound by those ids, not by the C# member
 * names. Every enum except WindowStyles leaves values implicit, so each member's number is its
 * position counted from 0.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// None is 0, which is also the default value of an unset field of this type.
	/// </summary>
	internal enum DocumentWrapperStatus
	{
		None,
		Busy,
		Closing,
		FormattingPublication,
		LoadingProject,
		ConvertCitations
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	internal enum InTextFootnoteConverterDirection
	{
		None,
		Footnote,
		InText
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	internal enum InsertCategoryLayout
	{
		None,
		InsertSubcategoriesAndKnowledgeItems,
		InsertCategoriesAndKnowledgeItems,
		InsertCategoryAndKnowledgeItems,
		InsertCategoryAndSubcategories,
		InsertSubcategories,
		InsertCategory,
		InsertAllCategories,
		InsertAllCategoriesAndKnowledgeItems
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// There is no None member, so a default value means CoreStatementAndTextAndCitation.
	/// </summary>
	internal enum InsertKnowledgeItemLayout
	{
		CoreStatementAndTextAndCitation,
		TextAndCitation,
		CitationOnly,
		CoreStatementAndCitation
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Members are in alphabetical order and numbered by position, so inserting one renumbers every
	/// member after it.
	/// </summary>
	internal enum InsertParameterType
	{
		BibOnly,
		IncludeMarkers,
		NoBib,
		NoPar,
		NumberingType,
		NumeralSystem,
		PageRange,
		PersonOnly,
		PersonOnlyYearOnly,
		Prefix,
		RuleSetOverride,
		Suffix,
		UseTaggedText,
		YearOnly
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	internal enum InsertPlaceholderLocation
	{
		Default,
		InText,
		Footnote
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	internal enum PerformCommandType
	{
		AddSectionBibliography,
		DeleteSectionBibliography,
		UpdateGarvetroRunningState,
		ChangeLanguage,
		ConvertGarvetroTaggedCitations,
		ConvertGarvetroPlaceholderFields,
		ConvertEndNoteCitations,
		ConvertMendeleyCitations,
		ConvertZoteroCitations,
		ConvertInTextFootnoteCitations,
		ConvertPlaceholderLocation_Footnote,
		ConvertPlaceholderLocation_InText,
		ChangeFieldShading_Always,
		ChangeFieldShading_Never,
		ChangeFieldShading_Selected,
		EditGarvetroEntity,
		DeletePlaceholder,
		InsertGarvetroEntites,
		SetPlaceholderEntry_PersonOnly,
		SetPlaceholderEntry_YearOnly,
		SetPlaceholderEntry_NoPar,
		SetPlaceholderEntry_Prefix,
		SetPlaceholderEntry_Suffix,
		SetPlaceholderEntry_PageRange,
		RefreshPublication,
		RefreshSelectedKnowledgeItem,
		SaveAsPlainText,
		SaveAsPlainTextWithPlaceholder,
		SaveAsPlainTextWithHyperlinks,
		CopyReferencesToGarvetroProject,
		ShowPublicationPane,
		ShowCitationStyleDialog,
		ShowManual,
		ShowSupport,
		ShowAboutDialog,
		ShowPlaceholderEntryOptions,
		ShowDocumentOptionsDialog,
		OpenAndChangeProject,
		StartGarvetro
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	internal enum RibbonControlIdentifier
	{
		Garvetro_WordAddInTab,
		Garvetro_ViewGroup,
		Garvetro_PublicationPaneButton,
		Garvetro_DocumentGroup,
		Garvetro_CitationStyleDropDown,
		Garvetro_ChangeCitationStyle,
		Garvetro_ProjectList,
		Garvetro_ShowDocumentOptionsDialog,
		Garvetro_OpenAndChangeProject,
		Garvetro_RefreshPublication,
		Garvetro_HelpGroup,
		Garvetro_Manual,
		Garvetro_Support,
		Garvetro_About,
		Garvetro_ConvertMenu,
		Garvetro_ConvertGarvetroTaggedCitations,
		Garvetro_ConvertGarvetroPlaceholderFields,
		Garvetro_ConvertEndNoteCitations,
		Garvetro_ConvertZoteroCitations,
		Garvetro_ConvertMendeleyCitations,
		Garvetro_ConvertPlaceholderLocationMenu,
		Garvetro_ConvertPlaceholderLocation_Footnote,
		Garvetro_ConvertPlaceholderLocation_InText,
		Garvetro_CitationsSaveAsPlainText,
		Garvetro_CitationsSaveAsPlainTextWithPlaceholder,
		Garvetro_CitationsSaveAsPlainTextWithHyperlinks,
		Garvetro_CopyReferencesToGarvetroProject,
		Garvetro_BibliographyGroupingSetsDropDown
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	internal enum ShiftClickDirection
	{
		None,
		Bottom,
		Top
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	internal enum TransformAction
	{
		GarvetroFieldsToPlainTextWithoutTaggedPlaceholders,
		GarvetroFieldsToPlainTextWithHyperlinks,
		GarvetroFieldsToPlainTextWithTaggedPlaceholders,
		GarvetroPlaceholderFieldsToGarvetroContentControls,
		EndNoteFieldsToGarvetroFields,
		ZoteroFieldsToGarvetroFields,
		MendeleyFieldsToGarvetroFields,
		GarvetroFieldsChangeLocation_Footnote,
		GarvetroFieldsChangeLocation_InText
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	public enum PublicationPaneWorkspace
	{
		Chapter,
		Knowledge,
		Placeholder,
		Reference
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Marshalled as its integer, so member order fixes the values 0 to 4 exchanged with the host;
	/// reordering would change what the host receives.
	/// </summary>
	public enum MsoCTPDockPosition
	{
		msoCTPDockPositionLeft,
		msoCTPDockPositionTop,
		msoCTPDockPositionRight,
		msoCTPDockPositionBottom,
		msoCTPDockPositionFloating
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Also exchanged by position, as the values 0 to 3.
	/// </summary>
	public enum MsoCTPDockPositionRestrict
	{
		msoCTPDockPositionRestrictNone,
		msoCTPDockPositionRestrictNoChange,
		msoCTPDockPositionRestrictNoHorizontal,
		msoCTPDockPositionRestrictNoVertical
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Task pane as seen through COM dispatch: accessors are InternalCall stubs bound by DispIds 0
	/// to 9; Visible, Height, Width, DockPosition and DockPositionRestrict can be set, the other
	/// properties are read-only.
	/// </summary>
	[ComImport]
	[Guid("000C033B-0000-0000-C000-000000000046")]
	[DefaultMember("Title")]
	[TypeLibType((short) 4288)]
	public interface ICustomTaskPane
	{
		/// <summary>
		/// DispId 0 matches DefaultMember Title, so late-bound access without a member name reads
		/// the title.
		/// </summary>
		[DispId(0)]
		string Title
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Application, Window and ContentControl come back as IDispatch typed object, so callers
		/// must cast or bind late.
		/// </summary>
		[DispId(1)]
		object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2)]
		object Window
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(3)]
		bool Visible { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [param: In] set; }

		[DispId(4)]
		object ContentControl
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(5)]
		int Height { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] [param: In] set; }

		[DispId(6)]
		int Width { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] [param: In] set; }

		[DispId(7)]
		MsoCTPDockPosition DockPosition { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] [param: In] set; }

		[DispId(8)]
		MsoCTPDockPositionRestrict DockPositionRestrict { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] [param: In] set; }

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete();
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// CreateCTP passes the control id and title as BSTRs and the optional parent window as a
	/// VARIANT; the result is marshalled as the CustomTaskPane interface.
	/// </summary>
	[ComImport]
	[Guid("000C033D-0000-0000-C000-000000000046")]
	[TypeLibType((short) 4288)]
	public interface ICTPFactory
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CustomTaskPane CreateCTP([In, MarshalAs(UnmanagedType.BStr)] string CTPAxID, [In, MarshalAs(UnmanagedType.BStr)] string CTPTitle, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CTPParentWindow);
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// The implementing object receives the factory through CTPFactoryAvailable, and CreateCTP
	/// calls need that instance.
	/// </summary>
	[ComImport]
	[Guid("000C033E-0000-0000-C000-000000000046")]
	[TypeLibType((short) 4288)]
	public interface ICustomTaskPaneConsumer
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CTPFactoryAvailable([In, MarshalAs(UnmanagedType.Interface)] ICTPFactory CTPFactoryInst);
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// ComEventInterface ties these events to the _CustomTaskPaneEvents source interface and its
	/// event provider, so adding a handler subscribes to the COM connection point and removing one
	/// unsubscribes.
	/// </summary>
	[ComVisible(false)]
	[TypeLibType((short) 16)]
	[ComEventInterface(typeof (_CustomTaskPaneEvents), typeof (_CustomTaskPaneEvents_EventProvider))]
	public interface ICustomTaskPaneEvents
	{
		event CustomTaskPaneEvents_DockPositionStateChangeEventHandler DockPositionStateChange;

		event CustomTaskPaneEvents_VisibleStateChangeEventHandler VisibleStateChange;
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Read-only view of the ribbon control behind a callback: Id and Tag as strings, Context as an
	/// IDispatch object.
	/// </summary>
	[ComImport]
	[Guid("000C0395-0000-0000-C000-000000000046")]
	[TypeLibType((short) 4160)]
	public interface IRibbonControl
	{
		[DispId(1)]
		string Id
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(2)]
		object Context
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(3)]
		string Tag
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Dual and COM-visible so the host can call GetCustomUI on the add-in; it receives a ribbon id
	/// and returns the markup for that ribbon.
	/// </summary>
	[ComVisible(true)]
	[Guid("000C0396-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRibbonExtensibility
	{
		[DispId(1)]
		string GetCustomUI(string RibbonID);
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Invalidate refreshes every control, InvalidateControl only the one whose id string is given.
	/// </summary>
	[ComImport]
	[Guid("000C03A7-0000-0000-C000-000000000046")]
	[TypeLibType((short) 4160)]
	public interface IRibbonUI
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Invalidate();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void InvalidateControl([In, MarshalAs(UnmanagedType.BStr)] string ControlID);
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// PreserveSig keeps each int return as the raw COM result instead of turning failure codes
	/// into exceptions.
	/// </summary>
	[ComImport]
	[Guid("00000016-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IOleMessageFilter
	{
		[PreserveSig]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo);

		[PreserveSig]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType);

		[PreserveSig]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType);
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	[ComImport]
	[Guid("CA0C37B3-6265-4B32-9233-527F980DD406")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IComAggregator
	{
		/// <summary>
		/// Receives the inner object's IUnknown as a raw pointer.
		/// </summary>
		void SetInnerPointer(IntPtr pUnkInner);
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	[ComImport]
	[Guid("CA0C37B3-6265-4B32-9233-527F980DD407")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IManagedAggregator
	{
		/// <summary>
		/// Takes the assembly and type names as strings, plus the outer object implementing
		/// IComAggregator.
		/// </summary>
		void CreateAggregatedInstance(string assemblyName, string typeName, IComAggregator outerObject);
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Calls bind by DispId, so VisibleStateChange is 1 and DockPositionStateChange 2 regardless of
	/// the member order in ICustomTaskPaneEvents.
	/// </summary>
	[ComImport]
	[Guid("8A64A872-FC6B-4D4A-926E-3A3689562C1C")]
	[TypeLibType((short) 4304)]
	internal interface CustomTaskPaneEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void VisibleStateChange([In, MarshalAs(UnmanagedType.Interface)] CustomTaskPane CustomTaskPaneInst);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DockPositionStateChange([In, MarshalAs(UnmanagedType.Interface)] CustomTaskPane CustomTaskPaneInst);
	}
}
namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Holds both WS_ and WS_EX_ constants, which share bits (WS_GROUP, WS_MINIMIZEBOX and
	/// WS_EX_STATICEDGE are all 131072), so a value is meaningful only as one style word or the
	/// other.
	/// </summary>
	[Flags]
	public enum WindowStyles : uint
	{
		WS_OVERLAPPED = 0,
		/// <summary>
		/// 2147483648 is bit 31, which fits only because the underlying type is uint.
		/// </summary>
		WS_POPUP = 2147483648,
		WS_CHILD = 1073741824,
		WS_MINIMIZE = 536870912,
		WS_VISIBLE = 268435456,
		WS_DISABLED = 134217728,
		WS_CLIPSIBLINGS = 67108864,
		WS_CLIPCHILDREN = 33554432,
		WS_MAXIMIZE = 16777216,
		WS_BORDER = 8388608,
		WS_DLGFRAME = 4194304,
		WS_VSCROLL = 2097152,
		WS_HSCROLL = 1048576,
		WS_SYSMENU = 524288,
		WS_THICKFRAME = 262144,
		WS_GROUP = 131072,
		WS_TABSTOP = 65536,
		WS_MINIMIZEBOX = 131072,
		WS_MAXIMIZEBOX = 65536,
		/// <summary>
		/// WS_BORDER | WS_DLGFRAME: 8388608 + 4194304 = 12582912.
		/// </summary>
		WS_CAPTION = 12582912,
		WS_TILED = 0,
		WS_ICONIC = 536870912,
		WS_SIZEBOX = 262144,
		/// <summary>
		/// WS_CAPTION, WS_SYSMENU, WS_THICKFRAME, WS_MINIMIZEBOX and WS_MAXIMIZEBOX: 12582912 +
		/// 524288 + 262144 + 131072 + 65536 = 13565952.
		/// </summary>
		WS_TILEDWINDOW = 13565952,
		WS_OVERLAPPEDWINDOW = 13565952,
		/// <summary>
		/// WS_POPUP | WS_BORDER | WS_SYSMENU: 2147483648 + 8388608 + 524288 = 2156396544.
		/// </summary>
		WS_POPUPWINDOW = 2156396544,
		WS_CHILDWINDOW = 1073741824,
		WS_EX_DLGMODALFRAME = 1,
		WS_EX_NOPARENTNOTIFY = 4,
		WS_EX_TOPMOST = 8,
		WS_EX_ACCEPTFILES = 16,
		WS_EX_TRANSPARENT = 32,
		WS_EX_MDICHILD = 64,
		WS_EX_TOOLWINDOW = 128,
		WS_EX_WINDOWEDGE = 256,
		WS_EX_CLIENTEDGE = 512,
		WS_EX_CONTEXTHELP = 1024,
		WS_EX_RIGHT = 4096,
		WS_EX_LEFT = 0,
		WS_EX_RTLREADING = 8192,
		WS_EX_LTRREADING = 0,
		WS_EX_LEFTSCROLLBAR = 16384,
		WS_EX_RIGHTSCROLLBAR = 0,
		WS_EX_CONTROLPARENT = 65536,
		WS_EX_STATICEDGE = 131072,
		WS_EX_APPWINDOW = 262144,
		/// <summary>
		/// WS_EX_WINDOWEDGE | WS_EX_CLIENTEDGE: 256 + 512 = 768.
		/// </summary>
		WS_EX_OVERLAPPEDWINDOW = 768,
		/// <summary>
		/// WS_EX_WINDOWEDGE | WS_EX_TOOLWINDOW | WS_EX_TOPMOST: 256 + 128 + 8 = 392.
		/// </summary>
		WS_EX_PALETTEWINDOW = 392,
		WS_EX_LAYERED = 524288,
		WS_EX_NOINHERITLAYOUT = 1048576,
		WS_EX_LAYOUTRTL = 4194304,
		WS_EX_COMPOSITED = 33554432,
		WS_EX_NOACTIVATE = 134217728
	}
}
