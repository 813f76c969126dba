/*
 * Wraps the GdPicture viewer with fixed defaults: the constructor sets a white background,
 * bilinear and automatic display quality, no context menu, wheel zooming and fit-to-viewer zoom.
 * Most settable base properties are re-declared with new only to carry a DefaultValue. The
 * designer compares against that value, leaves matching values out of generated code and can reset
 * to it. Read-only state such as page counts, resolutions and scroll-bar visibility is hidden from
 * the Properties window and from serialization. Two static helpers turn a GdPictureStatus into
 * display text and pass a license number to GdPicture.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GdPicture;
using RS_Enums = ZenlaNia.Resources.Enums;
using RS_ResourceHelper = ZenlaNia.Resources.ResourceHelper;

namespace ZenlaNia.Controls;

public class ImageViewer : GdViewer
{
	/// <summary>
	/// These assignments should agree with the DefaultValue attributes below; if one differs, the
	/// designer treats the constructor's value as changed and writes it into every form's generated
	/// code.
	/// </summary>
	public ImageViewer()
	{
		BackColor                    = Color.White;
		DisplayQuality               = DisplayQuality.DisplayQualityBilinear;
		DisplayQualityAuto           = true;
		EnableMenu                   = false;
		OptimizeDrawingSpeed         = true;
		MouseWheelMode               = ViewerMouseWheelMode.MouseWheelModeZoom;
		ZoomMode                     = ViewerZoomMode.ZoomModeFitToViewer;
		ScrollLargeChange            = 500;
	}

	[DefaultValue(true)]
	public new bool AllowDrop
	{
		get => base.AllowDrop;
		set => base.AllowDrop = value;
	}

	[DefaultValue(true)]
	public new bool AnimateGIF
	{
		get => base.AnimateGIF;
		set => base.AnimateGIF = value;
	}

	/// <summary>
	/// White matches the constructor's assignment, so an untouched viewer adds no BackColor line.
	/// </summary>
	[DefaultValue(typeof(Color), "White")]
	public new Color BackColor
	{
		get => base.BackColor;
		set => base.BackColor = value;
	}

	[DefaultValue(typeof(Bitmap), "null")]
	public new Bitmap BackgroundImage
	{
		get => (Bitmap)base.BackgroundImage;
		set => base.BackgroundImage = value;
	}

	[DefaultValue(typeof(ImageLayout), "None")]
	public new ImageLayout BackgroundImageLayout
	{
		get => base.BackgroundImageLayout;
		set => base.BackgroundImageLayout = value;
	}

	[DefaultValue(true)]
	public new bool ContinuousViewMode
	{
		get => base.ContinuousViewMode;
		set => base.ContinuousViewMode = value;
	}

	/// <summary>
	/// Browsable(false) hides this runtime-only value from the Properties window, and Hidden keeps
	/// the designer from writing it into generated code.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public new int CurrentPage => base.CurrentPage;

	[DefaultValue(typeof(Cursor), "Default")]
	public new Cursor Cursor
	{
		get => base.Cursor;
		set => base.Cursor = value;
	}

	/// <summary>
	/// Matches the constructor's bilinear setting.
	/// </summary>
	[DefaultValue(typeof(DisplayQuality), "DisplayQualityBilinear")]
	public new DisplayQuality DisplayQuality
	{
		get => base.DisplayQuality;
		set => base.DisplayQuality = value;
	}

	[DefaultValue(true)]
	public new bool DisplayQualityAuto
	{
		get => base.DisplayQualityAuto;
		set => base.DisplayQualityAuto = value;
	}

	[DefaultValue(typeof(ViewerDocumentAlignment), "DocumentAlignmentMiddleCenter")]
	public new ViewerDocumentAlignment DocumentAlignment
	{
		get => base.DocumentAlignment;
		set => base.DocumentAlignment = value;
	}

	[DefaultValue(typeof(ViewerDocumentPosition), "DocumentPositionMiddleCenter")]
	public new ViewerDocumentPosition DocumentPosition
	{
		get => base.DocumentPosition;
		set => base.DocumentPosition = value;
	}

	/// <summary>
	/// False matches the constructor, which turns the built-in context menu off.
	/// </summary>
	[DefaultValue(false)]
	public new bool EnableMenu
	{
		get => base.EnableMenu;
		set => base.EnableMenu = value;
	}

	[DefaultValue(true)]
	public new bool EnableMouseWheel
	{
		get => base.EnableMouseWheel;
		set => base.EnableMouseWheel = value;
	}

	[DefaultValue(true)]
	public new bool EnabledProgressBar
	{
		get => base.EnabledProgressBar;
		set => base.EnabledProgressBar = value;
	}

	[DefaultValue(false)]
	public new bool ForceScrollBars
	{
		get => base.ForceScrollBars;
		set => base.ForceScrollBars = value;
	}

	[DefaultValue(false)]
	public new bool ForceTemporaryModeForImage
	{
		get => base.ForceTemporaryModeForImage;
		set => base.ForceTemporaryModeForImage = value;
	}

	[DefaultValue(false)]
	public new bool ForceTemporaryModeForPDF
	{
		get => base.ForceTemporaryModeForPDF;
		set => base.ForceTemporaryModeForPDF = value;
	}

	/// <summary>
	/// The float literal makes the default a boxed float, which compares equal to the float
	/// property; an int 1 would not.
	/// </summary>
	[DefaultValue(1F)]
	public new float Gamma
	{
		get => base.Gamma;
		set => base.Gamma = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public new Graphics Graphics => base.Graphics;

	[DefaultValue(typeof(Color), "Black")]
	public new Color ForeColor
	{
		get => base.ForeColor;
		set => base.ForeColor = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public new float HorizontalResolution => base.HorizontalResolution;

	[DefaultValue(true)]
	public new bool HQAnnotationRendering
	{
		get => base.HQAnnotationRendering;
		set => base.HQAnnotationRendering = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public new bool HScrollVisible => base.HScrollVisible;

	[DefaultValue(false)]
	public new bool IgnoreDocumentResolution
	{
		get => base.IgnoreDocumentResolution;
		set => base.IgnoreDocumentResolution = value;
	}

	[DefaultValue(false)]
	public new bool KeepDocumentPosition
	{
		get => base.KeepDocumentPosition;
		set => base.KeepDocumentPosition = value;
	}

	[DefaultValue(false)]
	public new bool LockViewer
	{
		get => base.LockViewer;
		set => base.LockViewer = value;
	}

	[DefaultValue(90)]
	public new int MagnifierHeight
	{
		get => base.MagnifierHeight;
		set => base.MagnifierHeight = value;
	}

	[DefaultValue(160)]
	public new int MagnifierWidth
	{
		get => base.MagnifierWidth;
		set => base.MagnifierWidth = value;
	}

	/// <summary>
	/// Float literals keep these magnifier defaults the same boxed type as the float properties.
	/// </summary>
	[DefaultValue(2F)]
	public new float MagnifierZoomX
	{
		get => base.MagnifierZoomX;
		set => base.MagnifierZoomX = value;
	}

	[DefaultValue(2F)]
	public new float MagnifierZoomY
	{
		get => base.MagnifierZoomY;
		set => base.MagnifierZoomY = value;
	}

	[DefaultValue(typeof(MouseButton), "MouseButtonLeft")]
	public new MouseButton MouseButtonForMouseMode
	{
		get => base.MouseButtonForMouseMode;
		set => base.MouseButtonForMouseMode = value;
	}

	[DefaultValue(typeof(ViewerMouseMode), "MouseModePan")]
	public new ViewerMouseMode MouseMode
	{
		get => base.MouseMode;
		set => base.MouseMode = value;
	}

	[DefaultValue(typeof(ViewerMouseWheelMode), "MouseWheelModeVerticalScroll")]
	public new ViewerMouseWheelMode MouseWheelMode
	{
		get => base.MouseWheelMode;
		set => base.MouseWheelMode = value;
	}

	[DefaultValue(true)]
	public new bool OptimizeDrawingSpeed
	{
		get => base.OptimizeDrawingSpeed;
		set => base.OptimizeDrawingSpeed = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public new int PageCount => base.PageCount;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public new int PageHeight => base.PageHeight;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public new int PageWidth => base.PageWidth;

	[DefaultValue(true)]
	public new bool PdfDisplayFormField
	{
		get => base.PdfDisplayFormField;
		set => base.PdfDisplayFormField = value;
	}

	[DefaultValue(true)]
	public new bool PdfEnableLinks
	{
		get => base.PdfEnableLinks;
		set => base.PdfEnableLinks = value;
	}

	[DefaultValue(true)]
	public new bool PDFShowDialogForPassword
	{
		get => base.PDFShowDialogForPassword;
		set => base.PDFShowDialogForPassword = value;
	}

	[DefaultValue(typeof(Color), "Black")]
	public new Color RectBorderColor
	{
		get => base.RectBorderColor;
		set => base.RectBorderColor = value;
	}

	[DefaultValue(1)]
	public new int RectBorderSize
	{
		get => base.RectBorderSize;
		set => base.RectBorderSize = value;
	}

	[DefaultValue(true)]
	public new bool RectIsEditable
	{
		get => base.RectIsEditable;
		set => base.RectIsEditable = value;
	}

	[DefaultValue(true)]
	public new bool RegionsAreEditable
	{
		get => base.RegionsAreEditable;
		set => base.RegionsAreEditable = value;
	}

	[DefaultValue(true)]
	public new bool ScrollBars
	{
		get => base.ScrollBars;
		set => base.ScrollBars = value;
	}

	/// <summary>
	/// The type-and-string form converts "500" through the short converter, so the default is a
	/// boxed short. DefaultValue(500) would box an int, which never equals the short property
	/// value, so the designer would always write it.
	/// </summary>
	[DefaultValue(typeof(short), "500")]
	public new short ScrollLargeChange
	{
		get => base.ScrollLargeChange;
		set => base.ScrollLargeChange = value;
	}

	[DefaultValue(typeof(short), "1")]
	public new short ScrollSmallChange
	{
		get => base.ScrollSmallChange;
		set => base.ScrollSmallChange = value;
	}

	[DefaultValue(true)]
	public new bool SilentMode
	{
		get => base.SilentMode;
		set => base.SilentMode = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public new float VerticalResolution => base.VerticalResolution;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public new bool VScrollVisible => base.VScrollVisible;

	/// <summary>
	/// Zoom can be set in code but is hidden and never serialized, so a zoom chosen in the designer
	/// is not written to generated code; ZoomMode is serialized instead.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public new double Zoom
	{
		get => base.Zoom;
		set => base.Zoom = value;
	}

	[DefaultValue(false)]
	public new bool ZoomCenterAtMousePosition
	{
		get => base.ZoomCenterAtMousePosition;
		set => base.ZoomCenterAtMousePosition = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public new double ZoomMax => base.ZoomMax;

	/// <summary>
	/// Fit-to-viewer matches the constructor, so a viewer left in that mode adds no ZoomMode line.
	/// </summary>
	[DefaultValue(typeof(ViewerZoomMode), "ZoomModeFitToViewer")]
	public new ViewerZoomMode ZoomMode
	{
		get => base.ZoomMode;
		set => base.ZoomMode = value;
	}

	[DefaultValue(25)]
	public new int ZoomStep
	{
		get => base.ZoomStep;
		set => base.ZoomStep = value;
	}

	/// <summary>
	/// Returns display text for a status. OK gives the literal "OK". The eleven listed failures get
	/// the name returned by ResourceHelper.GetEnumName. Any other value is passed as the argument
	/// of the GdPictureStatus_AllOther format string.
	/// </summary>
	public static string GetStatusText(GdPictureStatus status)
	{
		return status switch
		{
			GdPictureStatus.OK => "OK",
			GdPictureStatus.OutOfMemory or
				GdPictureStatus.Aborted or
				GdPictureStatus.FileNotFound or
				GdPictureStatus.AccessDenied or
				GdPictureStatus.UnknownImageFormat or
				GdPictureStatus.FileLocked or
				GdPictureStatus.FileIsEmpty or
				GdPictureStatus.FormatError or
				GdPictureStatus.FeatureNotAvailable or
				GdPictureStatus.ImageWidthOrHeightTooBig or
				GdPictureStatus.LicenseError => RS_ResourceHelper.GetEnumName(status),
			_ => string.Format(RS_Enums.GdPictureStatus_AllOther, status),
		};
	}

	/// <summary>
	/// EditorBrowsable(Never) hides this from IntelliSense; it creates a GdPictureImaging instance
	/// only to call SetLicenseNumber with a fixed string.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static void D1BEB5C8F2A436195AB1303222ED6EA()
	{
		var licenseSetter = new GdPictureImaging();
		licenseSetter.SetLicenseNumber( "YOUR-GDPICTURE-LICENSE-KEY" );
	}
}
