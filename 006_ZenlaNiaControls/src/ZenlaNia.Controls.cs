/*
 * Declares the shared types of a control library: enumerations for styles, behaviors and
 * word-processor formatting, delegate signatures for events, small interfaces that controls and
 * data wrappers implement, Win32 input constants, and COM interfaces over the MSHTML document
 * model. None of these types contains logic; they carry values and contracts between other code.
 * Several enums are bit sets combined with bitwise OR, while the rest are selectors whose exact
 * numbers matter wherever they are cast to or from other enums or native values. The mshtml
 * interfaces bind each member by DispId and are matched to the real COM types by GUID.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZenlaNia.Controls {
    /// <summary>
    /// EditorBrowsable(Never) hides the enum from IntelliSense, but it stays public and usable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public enum ApplyParagraphFormatType : int {
        /// <summary>
        /// Zero is the value of an unassigned field of this type, so an unset option means this
        /// member.
        /// </summary>
        IfMoreThanOneParagraphs = 0,
        Always = 1,
        Never = 2
    }

    /// <summary>
    /// Follows the standard (sender, e) event signature.
    /// </summary>
    public delegate void AutoCompletingEventHandler(object sender, AutoCompletingEventArgs e);

    public enum BorderStyle : int {
        None = 0,
        Default = 1,
        Ambient = 2,
        FixedSingle = 3
    }

    public enum GarvetroLinkBehavior : int {
        NeverUnderline = 0,
        HoverUnderline = 1
    }

    public enum CommandbarItemStyle : int {
        Default = 0,
        ImageAndText = 1,
        Text = 2,
        ImageOnly = 3
    }

    public enum DropDownArrowStyle : int {
        Default = 0,
        Segmented = 1,
        None = 2
    }

    public delegate void DropDownCustomFormClosingEventHandler(object sender, DropDownCustomFormClosingEventArgs e);

    public delegate void DropDownCustomFormEventHandler(object sender, DropDownCustomFormEventArgs e);

    public delegate void DropDownCustomFormInitializingEventHandler(object sender, DropDownCustomFormInitializingEventArgs e);

    /// <summary>
    /// An implementation decides per item whether it passes the filter.
    /// </summary>
    public interface IBindingCollectionFilter<T> {
        /// <summary>
        /// The default for requery is compiled into each caller, so callers that omit it pass false
        /// even if the default here changes later.
        /// </summary>
        bool IsMatch(T item, bool requery = false);
        bool ForceCheck { get; }
        bool IsEmpty { get; }
    }

    /// <summary>
    /// The new keyword hides the get-only SourceItem of IDisplayItem&lt;TSource&gt; with a
    /// read-write one. Code holding an IDisplayItem reference can only read it. A single public
    /// get/set property in the implementing class satisfies both declarations.
    /// </summary>
    public interface IBindingCollectionWrapperItem<TSource> : IDisplayItem<TSource> {
        new TSource SourceItem { get; set; }
    }

    /// <summary>
    /// A command is named by a string key. PerformCommand also takes an untyped tag whose meaning
    /// is left to the implementer.
    /// </summary>
    public interface ICanPerformCommand {
        ReadOnlyCollection<string> GetCommands();
        void PerformCommand(string key, object tag);
    }

    public interface IDisplayItem<T> {
        T SourceItem { get; }
    }

    public interface IDropDownHost {
        bool DroppedDown { get; set; }
    }

    public interface IObserveChildControls {
        bool ObserveChildControls { get; }
    }

    /// <summary>
    /// Combines editing, clipboard, undo, selection and layout members. CanPaste is a method, while
    /// CanCopy and CanCut are properties.
    /// </summary>
    public interface ITextEditor {
        int Bottom { get; }

        bool CanCopy { get; }
        bool CanCut { get; }
        bool CanPaste();
        bool CanRedo { get; }
        bool CanUndo { get; }
        void ChangeSelectionTextCase(TextCaseType textCaseType);
        bool ConvertTextToUnicodeCharacter();
        void Copy();
        void Cut();
        void Delete();
        bool Enabled { get; }
        /// <summary>
        /// Location is a System.Drawing.Point; Top and Width can be set, but Bottom is read-only.
        /// </summary>
        Point Location { get; set; }
        string Name { get; set; }
        void Paste();
        /// <summary>
        /// Unlike ICanPerformCommand.PerformCommand this takes no tag, so a class implementing both
        /// interfaces has two overloads.
        /// </summary>
        void PerformCommand(string key);
        void Redo();
        void ResetText();
        bool ReadOnly { get; set; }
        string Rtf { get; set; }
        /// <summary>
        /// Sets the start and the length in one call; the properties below set them one at a time.
        /// </summary>
        void Select(int selectionStart, int selectionLength);
        void SelectAll();
        int SelectionLength { get; set; }
        /// <summary>
        /// This unqualified name resolves to ZenlaNia.Controls.SelectionMode, declared in this
        /// namespace, not to a Windows Forms type of the same name.
        /// </summary>
        SelectionMode SelectionMode { get; set; }
        /// <value>
        ///		Gets or sets the currently selected text in the edit.
        /// </value>
        string SelectedText { get; set; }
        int SelectionStart { get; set; }
        string Text { get; set; }
        int Top { get; set; }
        void Undo();
        bool Visible { get; set; }
        int Width { get; set; }
    }

    /// <summary>
    /// The values run without gaps from 0 to 16, so each style is its ordinal position.
    /// </summary>
    public enum LabelStyle : int {
        Standard = 0,
        StandardLink = 1,
        SubtitleLink = 2,
        SubtitleFontBlack = 3,
        SubtitleBlack = 4,
        Title = 5,
        Hyperlink = 6,
        Unlinkable = 7,
        Subtitle = 8,
        Multiline = 9,
        Link = 10,
        NormalBold = 11,
        SmallText = 12,
        SubHeader = 13,
        TitleMedium = 14,
        DialogHeader = 15,
        Copyright = 16
    }

    /// <summary>
    /// Members 0 to 5 follow the same order as LineSpacingType in the WordProcessor namespace, so a
    /// numeric cast maps one to the other; only LineSpacingType has Indeterminate (6).
    /// </summary>
    public enum LineSpacingRule : int {
        Single = 0,
        OneAndAHalf = 1,
        Double = 2,
        AtLeast = 3,
        Exactly = 4,
        Multiple = 5
    }

    /// <summary>
    ///		Specifies the way in which text within the <see cref="T:ZenlaNia.Controls.TextEditor" /> is selected by the mouse.
    /// </summary>
    public enum SelectionMode : int {
        /// <summary>
        /// Zero, so a field of this type that is never set selects Normal.
        /// </summary>
        Normal = 0,

        /// <summary>
        ///		Specifies a rectangular selection is made.
        /// </summary>
        Box = 1,
        NoSelection = 2,
        Multiple = 3
    }

    public enum TextCaseType : int {   
        Uppercase = 0,        
        Lowercase = 1,        
        InitialUppercase = 2,        
        EnglishCapitalization = 3
    }

    /// <summary>
    /// Each member is a single bit, so options can be combined; for example Basic | Cursive is 5.
    /// All is a bit of its own, not the union of the others, so testing for All says nothing about
    /// Basic. HasFlag(None) is true for every value.
    /// </summary>
    [Flags]
    public enum TextEditorContextMenuFormatOptions : int {
        None = 0,
        Basic = 1,
        All = 2,
        Cursive = 4
    }

    public delegate void TextEditorDrawItemEventHandler(object sender, TextEditorDrawItemEventArgs e);

    public enum TextEditorEnterBehavior : int {
        RememberLastSelection = 0,
        SelectAll = 1
    }

    public enum TextEditorLinkType : int {
        Function = 0,
        Help = 1,
        Url = 2,
        File = 3,
        EMail = 4
    }

    /// <summary>
    /// Unlike the other delegates here, this one has no sender parameter.
    /// </summary>
    public delegate void TypeAheadBufferChangedEventHandler(TypeAheadBufferChangedEventArgs e);

    public enum TypeAheadScrollBehavior : int {
        None = 0,
        ScrollIntoView = 1,
        ScrollToTop = 2,
        ScrollToSecondRow = 3
    }

    public enum WebBrowserCommand : int {
        Copy = 0,
        Cut = 1,
        Delete = 2,
        Paste = 3,
        Print = 4,
        Redo = 5,
        SaveAs = 6,
        SelectAll = 7,
        ShowPageSetup = 8,
        ShowPropertyDialog = 9,
        ShowPrintPreview = 10,
        Undo = 11,
        Zoom = 12
    }

    /// <summary>
    /// Default is zero, meaning no bit is set; for example MatchInReverse | MatchCase is 5.
    /// </summary>
    [Flags]
    public enum WebBrowserFindFlags : int {
        Default = 0,
        MatchInReverse = 1,
        MatchWholeWords = 2,
        MatchCase = 4
    }

    /// <summary>
    /// Success is 7, not 0, so an unassigned result holds COMInstanceIsNotIPreviewHandler. Callers
    /// must compare against Success explicitly rather than treat zero as success.
    /// </summary>
    public enum WindowsPreviewResult : int {
        COMInstanceIsNotIPreviewHandler = 0,
        Error = 1,
        NoPreviewHandlerFound = 2,
        CannotInitializeCOMStream = 3,
        CannotInitializeFile = 4,
        CannotInitializePreviewHandler = 5,
        CannotInitializeFilePasswordProtected = 6,
        Success = 7
    }
}
namespace System.Windows.Forms {
    /// <summary>
    /// These values match the Win32 INPUT type codes used with SendInput. Declaring them in
    /// System.Windows.Forms makes them visible wherever that namespace is already imported.
    /// </summary>
    public enum InputType : uint {
        MOUSE = 0u,
        KEYBOARD = 1u,
        HARDWARE = 2u
    }

    /// <summary>
    /// These match the Win32 KEYEVENTF bit values. The enum has no [Flags] attribute, yet its
    /// members are single bits that are combined with OR, e.g. KEYUP | UNICODE is 6.
    /// </summary>
    public enum KeyboardFlag : uint {
        EXTENDEDKEY = 1u,
        KEYUP = 2u,
        UNICODE = 4u,
        SCANCODE = 8u
    }

    /// <summary>
    /// These match the Win32 XBUTTON1 and XBUTTON2 values.
    /// </summary>
    public enum XButton : uint {
        XBUTTON1 = 1u,
        XBUTTON2 = 2u
    }
}
namespace ZenlaNia.Controls.Helpers {
    /// <summary>
    /// One bit per side: Left | Top is 3, and all four sides are 15.
    /// </summary>
    [Flags]
    public enum Border : int {
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8
    }
}
namespace ZenlaNia.Controls.WordProcessor {
    /// <summary>
    /// Left (1024), Center (1), Right (2) and Justify (2048) have the same numbers as the matching
    /// ParagraphInfo members, so a cast between the two keeps the alignment. Zero is not a named
    /// member, so an unassigned Alignment holds no named value.
    /// </summary>
    public enum Alignment : int {
        Indeterminate = -1,
        Left = 1024,
        Center = 1,
        Right = 2,
        Justify = 2048
    }

    /// <summary>
    /// There is no zero member, so "no style" is (CharacterStyles)0. Underline is 1 and Bold is 2,
    /// so Bold | Italic is 6.
    /// </summary>
    [Flags]
    public enum CharacterStyles : int {
        Bold = 2,
        Underline = 1,
        DoubleUnderline = 256,
        Italic = 4,
        Strikethrough = 8,
        Superscript = 16,
        Subscript = 32,
        Hidden = 64,
        Protected = 512,
        Hyperlink = 16384,
        AllCaps = 65536,
        SmallCaps = 131072
    }

    public enum IndentationType : int {
        None = 0,
        FirstLine = 1,
        Hanging = 2,
        Indeterminate = 3
    }

    /// <summary>
    /// True is 0, so an unassigned value reads as True, and a bool cannot simply be cast to this
    /// type: false would become 0, which is True.
    /// </summary>
    public enum IndeterminateValue : int {
        True = 0,
        False = 1,
        Indeterminate = 2
    }

    /// <summary>
    /// Bits combine: HasTab | HasTable is 65.
    /// </summary>
    [Flags]
    public enum InfoFlags : int {
        HasTab = 1,
        HasSectionBreak = 2,
        HasPageBreak = 4,
        HasColumnBreak = 8,
        HasCellBreak = 16,
        HasRowBreak = 32,
        HasTable = 64,
        IsJustified = 128,
        IsDisplacedByFrame = 1024,
        IsFrameSpace = 2048,
        HasPageNumber = 4096,
        HasSpaceBeforeFrame = 8192,
        HasDynamicField = 16384
    }

    /// <summary>
    /// The highest member, AutoNumLgl, is bit 30 (1073741824); bit 31 would be the sign bit of int.
    /// The members are not declared in numeric order (IsFirstPageFooter is 262144 while
    /// IsRegularPageHeader is 524288), which does not affect their values.
    /// </summary>
    [Flags]
    public enum LineFlags : int {
        ParagraphOrCellBreakLine = 1,
        OtherBreakLine = 2,
        HasEmbeddedControl = 8,
        ContainsFootnote = 16,
        SoftColumnBreak = 32,
        HasNonBreakingSpaces = 64,
        LineBreak = 128,
        IsHtmlHorizontalRule = 256,
        DrawTopParagraphBorder = 512,
        DrawBottomParagraphBorder = 1024,
        SectionBreakLine = 2048,
        HasNonBreakingDashes = 8192,
        PictureAligned = 16384,
        ContainsFootnoteText = 65536,
        IsFirstPageHeader = 131072,
        IsRegularPageHeader = 524288,
        IsFirstPageFooter = 262144,
        IsRegularPageFooter = 1048576,
        HasHyphenation = 2097152,
        HasToc = 16777216,
        ListNumber = 33554432,
        HiddenParagraphMarker = 67108864,
        ListNumberField = 134217728,
        LineSelectedFunction = 268435456,
        TabAssumed = 536870912,
        AutoNumLgl = 1073741824
    }

    /// <summary>
    /// Indeterminate (6) marks a mixed value and has no counterpart in LineSpacingRule.
    /// </summary>
    public enum LineSpacingType : int {
        One = 0,
        OneAndHalf = 1,
        Double = 2,
        Minimum = 3,
        Precise = 4,
        Multiple = 5,
        Indeterminate = 6
    }

    /// <summary>
    /// The values are fixed, non-consecutive numbers, so they must not be renumbered, and an int
    /// cast to this type does not have to match a named member.
    /// </summary>
    public enum MenuCommand : int {
        Copy = 629,
        Cut = 628,
        Delete = 606,
        Paste = 630,
        PasteAsText = 787,
        Redo = 747,
        SelectAll = 625,
        Undo = 638,
        Search = 633,
        SearchForward = 634,
        SearchBackward = 635,
        FileOpen = 627,
        Save = 640,
        SaveAs = 641,
        FormatCharacterAllCaps = 774,
        FormatCharacterBold = 648,
        FormatCharacterDoubleUnderline = 688,
        FormatCharacterHidden = 687,
        FormatCharacterItalic = 650,
        FormatCharacterSmallCaps = 775,
        FormatCharacterUnderline = 649,
        FormatParagraphBullets = 729,
        FormatParagraphCenter = 657,
        FormatParagraphCreateOrIncrementHangingIndentation = 662,
        FormatParagraphCreateOrIncrementLeftIndentation = 659,
        FormatParagraphDecrementLeftIndentation = 785,
        FormatParagraphJustify = 663,
        FormatParagraphLeftAlign = 772,
        FormatParagraphNumbering = 748,
        FormatParagraphRightAlign = 658,
        FormatResetCharacterAttributes = 647,
        FormatResetParagraphAttributes = 656,
        InsertPageBreak = 670,
        TableInsertRowAbove = 695,
        TableInsertColumnToTheLeft = 704,
        TableInsertTable = 694,
        TableMergeCells = 697,
        TableShowGridLines = 699,
        TableSplitCells = 696,
        ViewRuler = 680,
        ViewShowHiddenText = 686
    }

    /// <summary>
    /// BorderAll (65776) is BorderTop 16 + BorderBottom 32 + BorderLeft 64 + BorderRight 128 +
    /// BorderBetween 65536. Without [Flags], ToString on such a combination prints the number, not
    /// the names.
    /// </summary>
    internal enum ParagraphInfo : int {
        LeftAligned = 1024,
        Centered = 1,
        RightAligned = 2,
        Justified = 2048,
        DoubleSpace = 4,
        KeepTogether = 16384,
        KeepWithNext = 32768,
        BorderTop = 16,
        BorderBottom = 32,
        BorderBetween = 65536,
        BorderLeft = 64,
        BorderRight = 128,
        BorderAll = 65776,
        BorderDoubleLine = 256,
        BorderThick = 512
    }

    internal enum PositionRelativeTo : int {
        Screen = 0,
        Window = 1,
        TextBox = 2
    }

    /// <summary>
    /// These are single bits with no [Flags] attribute: Scroll | Search is 3, and Backward (128)
    /// sits above Word (32) and SkipHidden (64).
    /// </summary>
    internal enum SearchFlags : int {
        Scroll = 1,
        Search = 2,
        Replace = 4,
        Retrieve = 8,
        CaseSensitive = 16,
        Backward = 128,
        Word = 32,
        SkipHidden = 64
    }

    internal enum SpecialShortcut : int {
        None = 0,
        ControlPlus = 1,
        ControlGreaterThan = 2,
        ControlNumberSign = 3,
        ControlSmallerThan = 4,
        ControlStar = 5
    }

    /// <summary>
    /// The values are 0, 1, 2 and 4, with no member for 3.
    /// </summary>
    public enum TabStopLeaderType : int {
        None = 0,
        Dot = 1,
        Hyphen = 2,
        Underline = 4
    }

    public enum TabStopType : int {
        Left = 0,
        Right = 1,
        Center = 2,
        Decimal = 3
    }
}
namespace mshtml {
    /// <summary>
    /// ComImport with TypeIdentifier makes this a type-equivalent interop interface: the runtime
    /// matches it to other declarations by GUID and full name, so the namespace and GUID must stay
    /// as they are.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("626FC520-A41E-11CF-A731-00A0C9082637")]
    public interface IHTMLDocument {
    }

    /// <summary>
    /// Returned by body and documentElement. Casting the returned COM object to IHTMLElement2 or
    /// IHTMLBodyElement performs a QueryInterface for that interface.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLElement {
    }

    [ComImport]
    [TypeIdentifier]
    [Guid("3050F1D8-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLBodyElement {
        [DispId(-2147413033)]
        string scroll {
            // InternalCall with no body means the runtime routes the call to the COM object; the
            // string crosses as a BSTR.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(-2147413033)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(-2147413033)]
            set;
        }
    }

    [ComImport]
    [TypeIdentifier]
    [Guid("332C4425-26CB-11D0-B483-00C04FD90119")]
    public interface IHTMLDocument2 : IHTMLDocument {
        /// <summary>
        /// Returns the body as a plain IHTMLElement; callers cast it to reach scroll or the scroll
        /// sizes.
        /// </summary>
        [DispId(1004)]
        IHTMLElement body {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1004)]
            get;
        }
        [DispId(1017)]
        IHTMLSelectionObject selection {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1017)]
            get;
        }
    }

    [ComImport]
    [TypeIdentifier]
    [Guid("3050F485-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLDocument3
	{
        [DispId(1075)]
        IHTMLElement documentElement
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1075)]
            get;
        }
    }
    [ComImport]
    [TypeIdentifier]
    [Guid("3050F434-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLElement2 {
        /// <summary>
        /// Scroll height and width of the element's content, in pixels, as reported by the DOM.
        /// </summary>
        [DispId(-2147417055)]
        int scrollHeight {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-2147417055)]
            get;
        }
        [DispId(-2147417054)]
        int scrollWidth {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-2147417054)]
            get;
        }
    }

    [ComImport]
    [TypeIdentifier]
    [Guid("3050F25A-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLSelectionObject {
        /// <summary>
        /// The range comes back as IDispatch marshalled into object; callers cast it to
        /// IHTMLTxtRange to read htmlText or to read and write text.
        /// </summary>
        [DispId(1001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object createRange();
    }

    [ComImport]
    [TypeIdentifier]
    [Guid("3050F220-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLTxtRange {
        /// <summary>
        /// Read-only: only a getter is declared, so the range's HTML cannot be set through this
        /// interface.
        /// </summary>
        [DispId(1003)]
        string htmlText {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1003)]
            get;
        }
        /// <summary>
        /// Both accessors share DispId 1004, so reads and writes reach the same COM property.
        /// </summary>
        [DispId(1004)]
        string text {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1004)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1004)]
            get;
        }
    }
}
