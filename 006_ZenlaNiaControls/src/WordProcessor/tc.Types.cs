/*
 * Holds the shared constants and static state of the word processor, and the record types that
 * carry a document while it is read, laid out and drawn. These include colours with sentinel
 * values, a table of default papers, RTF shape control words and shape property names, and plain
 * structs and classes for fonts, lines, lists, sections, tables, shapes and reader state. Most
 * types only hold fields; the few methods build, copy or compare them. The init methods reset a
 * struct and allocate its fixed-size arrays, and the Copy methods give a copy arrays of its own,
 * since a plain struct assignment would leave both values sharing one array. StrZip.Read parses
 * the fixed part of a zip local file header from a file or from a byte buffer.
 */
using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	public static partial class tc
	{
		/// <summary>The automatic colour (RTF colour 0): fully transparent, so it never equals a real colour.</summary>
		internal static readonly Color CLR_AUTO = Color.FromArgb(0, 0, 0, 0);
		/// <summary>
		/// Opaque black: alpha 255, so it is not equal to CLR_AUTO, which has the same red, green
		/// and blue of 0 but alpha 0.
		/// </summary>
		internal static readonly Color CLR_BLACK = Color.FromArgb(0, 0, 0);
		/// <summary>
		/// Opaque white; CLR_WHITE_FORCE differs from it only in blue (254 against 255), so an
		/// equality test against this value tells the two apart.
		/// </summary>
		internal static readonly Color CLR_WHITE = Color.FromArgb(255, 255, 255);
		/// <summary>A white that is meant as a colour, not as the absence of one: it differs from CLR_WHITE.</summary>
		internal static readonly Color CLR_WHITE_FORCE = Color.FromArgb(255, 255, 254);
		/// <summary>The papers the engine knows: Letter, Legal, A4, A5, A3, Executive, Tabloid; sizes in inches (portrait), kind and paper code as PaperKind numbers them.</summary>
		internal static int DefPaperCount = 7;
		/// <summary>
		/// Parallel arrays, all read at the same index from 0 to DefPaperCount - 1. For example,
		/// index 2 gives 8.27 by 11.69 inches with kind and size 9, A4 in the list above. Height is
		/// the longer side in every entry. DefPaperCount is a separate value and the arrays are not
		/// readonly, so any change to their length has to be matched there.
		/// </summary>
		internal static float[] DefPaperHeight = { 11f, 14f, 11.69f, 8.27f, 16.54f, 10.5f, 17f };
		/// <summary>
		/// These are the System.Drawing.Printing.PaperKind values: Letter 1, Legal 5, A4 9, A5 11,
		/// A3 8, Executive 7, Tabloid 3.
		/// </summary>
		internal static int[] DefPaperKind = { 1, 5, 9, 11, 8, 7, 3 };
		/// <summary>
		/// DefPaperSize holds the same numbers as DefPaperKind, entry for entry.
		/// </summary>
		internal static int[] DefPaperSize = { 1, 5, 9, 11, 8, 7, 3 };
		internal static float[] DefPaperWidth = { 8.5f, 8.5f, 8.27f, 5.83f, 11.69f, 7.25f, 11f };
		internal static bool disable;
		internal static bool DoClassCleanup;
		internal static bool eval;
		internal static int EvalDaysRemaining;
		internal static int EvalDaysUsed;
		internal static bool expired;
		internal static string HtnLicenseKey;
		internal static bool InIE;
		internal static bool OSCanRotate;
		/// <summary>The colour that protected text is shown in.</summary>
		internal static readonly Color PROTECT_COLOR = Color.FromArgb(128, 128, 128);
		/// <summary>
		/// The COM success result, zero.
		/// </summary>
		internal const int S_OK = 0;
		internal static bool ServerLicense;
		internal static bool SpoolJobEnded;
		internal static bool SpoolJobStarted;
		internal static string StnKey;
		internal static int TerOpenCount;
		/// <summary>
		/// RTF shape control words, kept without the leading backslash. They name the shape's box
		/// edges, what its horizontal and vertical position are measured from (page, margin,
		/// column, or ignored), its wrapping and its z-order.
		/// </summary>
		internal const string TOK_shpbottom = "shpbottom";
		internal const string TOK_shpbxcolumn = "shpbxcolumn";
		internal const string TOK_shpbxignore = "shpbxignore";
		internal const string TOK_shpbxpage = "shpbxpage";
		internal const string TOK_shpbyignore = "shpbyignore";
		internal const string TOK_shpbymargin = "shpbymargin";
		internal const string TOK_shpbypage = "shpbypage";
		internal const string TOK_shpleft = "shpleft";
		internal const string TOK_shpright = "shpright";
		internal const string TOK_shptop = "shptop";
		internal const string TOK_shpwr = "shpwr";
		internal const string TOK_shpwrk = "shpwrk";
		internal const string TOK_shpz = "shpz";
		/// <summary>
		/// In RTF, sp wraps one shape property, sn holds its name and sv its value.
		/// </summary>
		internal const string TOK_sn = "sn";
		internal const string TOK_sp = "sp";
		internal const string TOK_ssshpalignleft = "ssshpalignleft";
		internal const string TOK_ssshpalignright = "ssshpalignright";
		internal const string TOK_sv = "sv";
		internal const int TRANSPARENT = 1;
		internal static string UserKey;
		/// <summary>
		/// Shape property names as they are written inside a property's name group: fill and line
		/// settings, behind-text placement, group bounds and relative position.
		/// </summary>
		internal const string WPAR_fBehindDocument = "fBehindDocument";
		internal const string WPAR_fFilled = "fFilled";
		internal const string WPAR_fillColor = "fillColor";
		internal const string WPAR_fillOpacity = "fillOpacity";
		internal const string WPAR_fLine = "fLine";
		internal const string WPAR_groupBottom = "groupBottom";
		internal const string WPAR_groupLeft = "groupLeft";
		internal const string WPAR_groupRight = "groupRight";
		internal const string WPAR_groupTop = "groupTop";
		internal const string WPAR_lineColor = "lineColor";
		internal const string WPAR_lineDashing = "lineDashing";
		internal const string WPAR_lineWidth = "lineWidth";
		internal const string WPAR_posrelh = "posrelh";
		internal const string WPAR_posrelv = "posrelv";
		internal const string WPAR_relBottom = "relBottom";
		internal const string WPAR_relLeft = "relLeft";
		internal const string WPAR_relRight = "relRight";
		internal const string WPAR_relTop = "relTop";
		internal partial class ClsAnim
		{
			internal int CurAnim;
			internal int NextAnim;
			internal int TimerId;
		}
		internal partial class ClsDateTime
		{
			internal System.DateTime dt;
			/// <summary>
			/// dt is a value type, so the new object owns its own time and later changes to either
			/// object leave the other alone.
			/// </summary>
			internal ClsDateTime Copy() { return new ClsDateTime { dt = dt }; }
			/// <summary>True when both are missing or both hold the same time.</summary>
			internal static bool Same(ClsDateTime t1, ClsDateTime t2)
			{
				// Same(null, null) is true, while Same(null, x) and Same(x, null) are false for
				// any non-null x. The times are compared only when both objects exist.
				if (t1 == null || t2 == null) return t1 == null && t2 == null;
				return t1.dt == t2.dt;
			}
		}
		internal partial class ClsForm
		{
			internal bool border;
			internal int CheckBoxSize;
			internal int CheckBoxType;
			internal string CtlClass;
			internal int FontId;
			internal int id;
			internal int InitNum;
			internal string InitText;
			internal bool IsProtected;
			internal string ListItems;
			internal int MaxLen;
			internal string name;
			internal int style;
		}
		internal partial class ClsLinePtr
		{
		}
		internal partial class ClsRtf
		{
			internal char[] buf;
			internal int BufIndex;
			internal int BufLen;
			internal int CellFlow;
			internal char CurChar;
			internal int CurListLevel;
			internal int CurTabFlags;
			internal int CurTabType;
			internal int CurTblLevel;
			internal string CurWord;
			internal int DocDefaultGroup;
			internal int DocFlow;
			internal double DoubleParam;
			internal bool EmbedTable;
			internal bool EmptyDoc;
			internal bool EnableTracking;
			internal int EndnoteNo;
			internal bool eof;
			internal string FieldCode;
			internal int FieldCount;
			internal int FieldId;
			internal string FieldName;
			internal bool FieldResultTextFound;
			internal string file;
			internal int FilePos;
			internal int FirstLine;
			internal bool FirstTbLine;
			internal int flags;
			internal int flags1;
			internal int flags2;
			internal tc.StrRtfFont[] font;
			internal int FootnoteNo;
			internal tc.StrRtfGroup[] group;
			internal bool GroupBegin;
			internal bool GroupEnd;
			internal int GroupLevel;
			internal char HdrFtrChar;
			internal System.IO.Stream iFile;
			internal bool IgnoreCrLfInControlWord;
			internal bool IgnoreText;
			internal bool InFieldResult;
			/// <summary>The reader's buffers: the pushback stack, the file's read buffer and the table levels.</summary>
			internal void InitArray()
			{
				// Nothing allocates these on construction: stack, text and TblLevel stay null
				// until this runs, so it must be called before the reader first touches them. The
				// pushback stack has one slot more than the read buffer.
				stack = new char[1001];
				text = new char[1000];
				// MaxTblLevels + 1 slots, so every level from 0 to 50 can be indexed.
				TblLevel = new tc.StrRtfTblLevel[MaxTblLevels + 1];
			}
			/// <summary>The deepest nesting of tables the reader keeps.</summary>
			internal const int MaxTblLevels = 50;
			internal int InitAuxId;
			internal int InitFieldId;
			internal int InitialCell;
			internal int InitialParaFID;
			internal int InitSect;
			internal int InitStyle;
			internal int InitTblCol;
			internal string InnerFile;
			internal int InputType;
			internal int InsertAftCell;
			internal int InsertBefCell;
			internal int InsLine;
			internal int InstGroup;
			internal bool InTextBox;
			internal int IntParam;
			internal bool InXml;
			internal bool IsControlWord;
			internal int lang;
			internal bool ListRead;
			internal bool mac;
			internal tc.StrXmlFont MajorFont;
			internal int MaxRtfFonts;
			internal int MaxXmlRels;
			internal tc.StrXmlFont MinorFont;
			internal int OpenCellId;
			internal int OpenLastCellX;
			internal int OpenRowId;
			internal string OutBuf;
			internal bool OutBufHasUnicode;
			internal int OutBufLen;
			internal int PaperHeight;
			internal int PaperWidth;
			internal string param;
			internal bool PastingColumn;
			internal int pict;
			internal int PictFID;
			internal int PictFrameCol;
			internal int PictFrameLine;
			internal tc.StrListLevel pListLevel;
			internal System.Xml.XmlTextReader pRdr;
			internal int PrevCellX;
			internal int PrevField;
			internal bool PrevGroupBegin;
			internal string RelFile;
			internal tc.StrXmlRels[] rels;
			internal tc.StrList RtfList;
			internal tc.StrListOr RtfListOr;
			internal tc.StrRtfPict RtfPict;
			internal tc.StrSect sect;
			internal int SectColNo;
			internal int SectFlow;
			internal bool SetWidowOrphan;
			internal int ShpGroup;
			internal string SkipNode;
			internal int SkipNodeStack;
			internal bool SkipSpaces;
			internal bool SomeTextRead;
			internal char[] stack;
			internal int StackLen;
			internal int StoryId;
			internal string StoryIds;
			internal bool SubEntry;
			internal bool TableInFrame;
			internal int TableRead;
			internal int TagId;
			internal bool TagMsgDisplayed;
			internal tc.StrRtfTblLevel[] TblLevel;
			internal int TeVersion;
			internal char[] text;
			internal int TextBoxParaFID;
			internal int TextBoxParentCellId;
			internal int TextBoxParentFID;
			internal bool TextBoxParentInTable;
			internal int TextBoxParentRowId;
			internal int TextFieldLen;
			internal int TextIndex;
			internal int TextLen;
			internal int TextLine;
			internal int TopColorGroup;
			internal int TotalRtfFonts;
			internal int TotalXmlRels;
			internal string TypeFace;
			internal string TypeFaceCs;
			internal string TypeFaceDB;
			internal string TypeFaceHi;
			internal bool WordHasHex;
			internal int WordLen;
			internal int XmFile;
			internal int XmFlags;
			internal byte[] XmlBuf;
			internal string XmlInFile;
		}
		internal partial class ClsStory
		{
			internal string AuthorInit;
			internal int AvailSpace;
			internal int col;
			internal int flags;
			internal int FontId;
			internal int height;
			internal int height2;
			internal bool InUse;
			internal int line;
			internal int num;
			internal int NumPixLen;
			internal int page;
			internal int RightMargX;
			internal int RtfId;
			internal int sect;
			internal string text;
			internal int TextHeight;
			internal int TextWidth;
			internal int type;
			internal int width;
			internal int x;
			internal int x1;
			internal int y;
			internal int y1;
		}
		internal partial class ClsTabw
		{
			internal int[] CharFlags;
			internal int CharFlagsLen;
			internal int count;
			internal int FrameCharPos;
			internal int FrameScrWidth;
			internal int FrameWidth;
			internal int FrameX;
			internal int ListFontId;
			internal string ListText;
			internal int section;
			internal int type;
			internal int[] width;
		}
		internal partial struct StrArg
		{
			internal bool BorderMargin;
			internal int BufferLen;
			internal byte[] DocX;
			internal bool FittedView;
			internal string FontTypeFace;
			internal string hBuffer;
			internal int modified;
			internal bool open;
			internal bool PageMode;
			internal float PointSize;
			internal bool PrintView;
			internal bool ReadOnly;
			internal bool ruler;
			internal int SaveFormat;
			internal bool ShowHorBar;
			internal bool ShowStatus;
			internal bool ShowVerBar;
			internal bool ToolBar;
			internal bool WordWrap;
		}
		internal partial struct StrBlt
		{
			internal char AftChar;
			internal string BefText;
			internal int BulletChar;
			internal int flags;
			internal int font;
			internal bool IsBullet;
			internal int level;
			internal int ls;
			internal int lvl;
			internal int NumberType;
			internal int start;
		}
		internal partial struct StrCell
		{
			internal int border;
			/// <summary>
			/// BorderColor is an array, so assigning a StrCell shares it between both values.
			/// </summary>
			internal System.Drawing.Color[] BorderColor;
			internal int FirstLine;
			internal int flags;
			internal bool InUse;
			internal int level;
			internal int NextCell;
			internal int ParentCell;
			internal int PrevCell;
			internal int row;
			internal int RowSpan;
			internal int TextAngle;
		}
		internal partial struct StrCellAux
		{
			internal int flags;
		}
		internal partial struct StrDragObj
		{
			/// <summary>
			/// HotRect and ObjPoint are arrays, so a struct copy of a StrDragObj shares them with
			/// the original.
			/// </summary>
			internal COp.RECT[] HotRect;
			internal int HotRectCount;
			internal int id1;
			internal bool InUse;
			internal System.Drawing.Point[] ObjPoint;
			internal int ObjPointCount;
			internal int type;
		}
		internal partial struct StrFont
		{
			internal tc.ClsAnim anim;
			internal int AuxId;
			internal int BaseHeight;
			internal int BaseHeightAdj;
			internal int bmHeight;
			internal int bmWidth;
			internal int CharId;
			internal int CharSet;
			internal int CharStyId;
			internal int[] CharWidth;
			internal int CropBot;
			internal int CropLeft;
			internal int CropRight;
			internal int CropTop;
			internal System.Windows.Forms.Control ctl;
			internal int DelRev;
			/// <summary>
			/// The time fields are ClsDateTime references and may be null; ClsDateTime.Same
			/// compares two of them with null handled on either side.
			/// </summary>
			internal tc.ClsDateTime DelTime;
			internal int DispFrame;
			internal int expand;
			internal string FieldCode;
			internal int FieldId;
			internal int flags;
			internal int flow;
			internal int FmtOrigFont;
			internal int FmtRev;
			internal tc.ClsDateTime FmtTime;
			/// <summary>
			/// A plain assignment of a StrFont shares its CharWidth array, its Font, Image,
			/// ImageAttributes and Graphics objects, its control and its ClsAnim between both
			/// values.
			/// </summary>
			internal System.Drawing.Font font;
			internal byte FontFamily;
			internal int FrameType;
			internal System.Drawing.Graphics gr;
			internal int height;
			internal System.IntPtr hFont;
			internal int hMeta;
			internal System.Drawing.Image image;
			internal System.Drawing.Imaging.ImageAttributes ImageAttr;
			internal System.Guid ImageType;
			internal int InsRev;
			internal tc.ClsDateTime InsTime;
			internal bool InUse;
			internal int lang;
			internal string LinkFile;
			internal int MetaType;
			internal int ObjectType;
			internal int offset;
			internal int OrigPictHeight;
			internal int OrigPictWidth;
			internal int ParaFID;
			internal int ParaStyId;
			internal int PctHeight;
			internal int PictHeight;
			internal int PictType;
			internal int PictWidth;
			internal int PictX;
			internal bool PictXparent;
			internal System.Drawing.Color PictXparentColor;
			internal int PictY;
			internal bool rtl;
			internal bool rtlch;
			internal int ScaleX;
			internal string StoryIds;
			internal int style;
			internal int TempStyle;
			internal int TextAngle;
			internal System.Drawing.Color TextBkColor;
			internal System.Drawing.Color TextColor;
			internal int TwipsSize;
			internal string TypeFace;
			internal System.Drawing.Color UlineColor;
			internal System.Drawing.Color WlineColor;
		}
		internal partial struct StrFrame
		{
			internal System.Drawing.Color BackColor;
			internal int border;
			/// <summary>
			/// BorderColor and BorderWidth are arrays shared by any struct copy of a frame.
			/// </summary>
			internal System.Drawing.Color[] BorderColor;
			internal int[] BorderWidth;
			internal int BoxFrame;
			internal int CellId;
			internal int DispFrame;
			internal int DispOrder;
			internal bool empty;
			internal int flags;
			internal int flags1;
			internal int height;
			internal int LeftBorderWdth;
			internal int level;
			internal int LimitY;
			internal int PageFirstLine;
			internal int PageLastLine;
			internal int PageNo;
			internal int ParaFrameId;
			internal int RowId;
			internal int RowOffset;
			internal int ScrFirstLine;
			internal int ScrHeight;
			internal int ScrLastLine;
			internal int ScrWidth;
			internal int ScrX;
			internal int ScrY;
			internal int sect;
			internal int shading;
			internal int SpaceBot;
			internal int SpaceLeft;
			internal int SpaceRight;
			internal int SpaceTop;
			internal int width;
			internal int x;
			internal int y;
		}
		internal partial struct StrHdrFtr
		{
			internal int FirstLine;
			internal int LastLine;
		}
		internal partial struct StrHlSeg
		{
			internal int height;
			internal int width;
			internal int x;
			internal int y;
		}
		public partial struct StrHyperlink
		{
			/// <summary>Set by the host when it took the link.</summary>
			public bool used;
		}
		internal partial struct StrLine
		{
			internal int cid;
			internal int fid;
			internal int flags;
			internal int flags2;
			/// <summary>
			/// fmt and txt are arrays and tabw is a class, so copying a StrLine by assignment
			/// shares all three with the original.
			/// </summary>
			internal ushort[] fmt;
			internal int height;
			internal int len;
			internal int page;
			internal int pfmt;
			internal tc.ClsTabw tabw;
			internal char[] txt;
			internal ushort UniFmt;
			internal int x;
			internal int y;
		}
		internal partial struct StrLineSeg
		{
			internal int col;
			internal int count;
			internal char MirrorChar;
			internal bool rtl;
		}
		internal partial struct StrList
		{
			internal tc.StrList Copy()
			{
				// The assignment copies every value field but leaves level pointing at the
				// original array, so level is replaced with a deep copy. Afterwards, editing a
				// level's text through the copy leaves the original untouched.
				tc.StrList copy = this;
				copy.level = CopyLevels(level);
				return copy;
			}
			internal int id;
			/// <summary>An empty list of nine levels.</summary>
			internal tc.StrList init()
			{
				// Resets every field first, so nothing from an earlier use survives. init changes
				// the variable it is called on and also returns it, so when it is called on a
				// temporary only the returned value is kept.
				this = default(tc.StrList);
				name = "";
				level = NewLevels();
				// LevelCount becomes 9, the length that NewLevels gives.
				LevelCount = level.Length;
				return this;
			}
			internal static tc.StrListLevel[] NewLevels()
			{
				tc.StrListLevel[] levels = new tc.StrListLevel[9];
				// levels[i] is an array element, a variable, so init changes it in place and its
				// return value is not needed.
				for (int i = 0; i < levels.Length; i++) levels[i].init();
				return levels;
			}
			internal static tc.StrListLevel[] CopyLevels(tc.StrListLevel[] levels)
			{
				// A null array stays null rather than becoming an empty one.
				if (levels == null) return null;
				tc.StrListLevel[] copy = new tc.StrListLevel[levels.Length];
				// Each level's own Copy clones its text array, so no level of the copy shares
				// characters with the original.
				for (int i = 0; i < levels.Length; i++) copy[i] = levels[i].Copy();
				return copy;
			}
			internal bool InUse;
			internal tc.StrListLevel[] level;
			internal int LevelCount;
			internal string name;
			internal int TmplId;
		}
		internal partial struct StrListLevel
		{
			internal int CharAft;
			internal tc.StrListLevel Copy()
			{
				// text is the only reference field, so cloning it gives a fully separate level; a
				// null text stays null.
				tc.StrListLevel copy = this;
				if (text != null) copy.text = (char[])text.Clone();
				return copy;
			}
			internal int flags;
			internal int FontId;
			/// <summary>The indents (twips) of the level's paragraphs, which a DOCX level gives (w:pPr/w:ind).</summary>
			internal int LeftIndent, FirstIndent;
			/// <summary>
			/// A level numbered from 1 in arabic numbers, with no text; text holds its length in
			/// text[0] and then up to 48 characters, the places of level numbers as characters 0 to 8.
			/// </summary>
			internal tc.StrListLevel init()
			{
				// After the reset everything except start is zero, including NumType, LeftIndent
				// and FirstIndent. text gets 50 characters: one for the length and up to 48 after
				// it, with one to spare.
				this = default(tc.StrListLevel);
				start = 1;
				text = new char[50];
				return this;
			}
			internal byte NumType;
			internal int start;
			internal char[] text;
		}
		internal partial struct StrListOr
		{
			internal tc.StrListOr Copy()
			{
				// Same pattern as StrList.Copy: the value fields are copied and level gets its own
				// deep copy through StrList.CopyLevels.
				tc.StrListOr copy = this;
				copy.level = StrList.CopyLevels(level);
				return copy;
			}
			/// <summary>An override that overrides no level.</summary>
			internal tc.StrListOr init()
			{
				this = default(tc.StrListOr);
				// LevelCount stays 0 after the reset while level still gets nine fresh levels, so
				// the slots exist before any of them is counted.
				level = StrList.NewLevels();
				return this;
			}
			internal bool InUse;
			internal tc.StrListLevel[] level;
			internal int LevelCount;
			internal int ListIdx;
			internal int RtfLs;
		}
		internal partial struct StrOpGr
		{
			internal System.Drawing.Graphics gr;
			internal System.IntPtr hDC;
		}
		internal partial struct StrPageInfo
		{
			internal int DispNbr;
			internal int FirstLine;
			internal int flags;
			internal int LastLine;
			internal int TopSect;
		}
		internal partial struct StrParaFrame
		{
			internal int AdjVal1;
			internal int AdjVal2;
			internal System.Drawing.Color BackColor;
			internal int DistFromText;
			internal int FillPattern;
			internal int FillPict;
			internal int flags;
			internal int flags2;
			internal int height;
			internal bool InUse;
			internal System.Drawing.Color LineColor;
			internal int LineType;
			internal int LineWdth;
			internal int margin;
			internal int MinHeight;
			internal int NextId;
			internal int NextShapeId;
			internal int OrgX;
			internal int OrgY;
			internal int ParaY;
			internal int pict;
			internal int PointCount;
			/// <summary>
			/// pPoint is an array, so a struct copy of a StrParaFrame shares its points with the
			/// original.
			/// </summary>
			internal System.Drawing.Point[] pPoint;
			internal int PrevId;
			internal int rotation;
			internal int ShapeId;
			internal int ShapeType;
			internal int TextAngle;
			internal int width;
			internal int x;
			internal int y;
			internal int ZOrder;
		}
		internal partial struct StrPendPict
		{
			internal int count;
			internal int height;
			internal int LineNo;
			internal int pict;
			internal int width;
			internal int x;
			internal int y;
		}
		internal partial struct StrPfmt
		{
			internal int Aux1Id;
			internal int AuxId;
			internal System.Drawing.Color BkColor;
			internal int BltId;
			internal System.Drawing.Color BorderColor;
			internal int BorderSpace;
			internal int FirstIndent;
			internal int flags;
			internal int LeftIndent;
			internal int pflags;
			internal int RightIndent;
			internal int shading;
			internal int SpaceBefore;
			internal int StyId;
			internal int TabId;
			// Twips values the screen values above are made from, and the values no screen field holds.
			internal int LeftIndentTwips;
			internal int RightIndentTwips;
			internal int FirstIndentTwips;
			internal int SpaceAfter;
			internal int SpaceBetween;
			internal int LineSpacing;
			internal int flow;
		}
		internal partial struct StrReviewer
		{
			internal System.Drawing.Color DelColor;
			internal int DelStyle;
			internal System.Drawing.Color FmtColor;
			internal int FmtStyle;
			internal System.Drawing.Color InsColor;
			internal int InsStyle;
			internal string name;
			internal int RtfId;
		}
		internal partial struct StrRtfColor
		{
			internal System.Drawing.Color color;
		}
		internal partial struct StrRtfFont
		{
			internal int CharSet;
			internal string family;
			internal int FontId;
			internal bool InUse;
			internal string name;
			internal string name2;
			internal StrRtfFont init()
			{
				// name and name2 start empty rather than null, and family as the text nil. FontId
				// starts at -1, a value no array index can take.
				this = default(StrRtfFont);
				name = name2 = "";
				family = "nil";
				FontId = -1;
				return this;
			}
		}
		internal partial struct StrRtfGroup
		{
			internal int AnimDelay;
			internal int AnimLoops;
			internal int AuxId;
			internal tc.StrBlt blt;
			internal System.Drawing.Color[] BorderColor;
			internal int BorderMargin;
			internal int[] BorderSpace;
			internal int BorderType;
			internal int[] BorderWidth;
			internal bool caps;
			internal int CellBorderType;
			internal int CellColSpan;
			internal int CellFlags;
			internal int CellLevel;
			internal System.Drawing.Color CellPatBC;
			internal System.Drawing.Color CellPatFC;
			internal int CellShading;
			internal int CharBkPat;
			internal int CharFlow;
			internal int CharId;
			internal int CharMask;
			internal System.Drawing.Color CharPatBC;
			internal System.Drawing.Color CharPatFC;
			internal int CharScaleX;
			internal int CharSet;
			internal int CharSetCs;
			internal int CharSetDB;
			internal int CharSetHi;
			internal int CharStyId;
			internal int CharType;
			internal int ClBotPad;
			internal int clftsWidth;
			internal int ClLeftPad;
			internal int ClPadFlags;
			internal int ClRightPad;
			internal int ClTopPad;
			internal int clwWidth;
			internal tc.StrRtfColor[] color;
			internal int ControlCount;
			/// <summary>
			/// A copy for a nested group: the group's own arrays (borders, drawing offsets, tabs) are
			/// copied, the font, colour and style tables of the owning group are shared.
			/// </summary>
			internal tc.StrRtfGroup Copy()
			{
				// The struct assignment already copies every value field, including the nested
				// shape, XmlShape and ShpGrp structs. The clones below give the copy its own
				// border, drawing-offset and tab arrays. font, color, RtfSID, the rtf reader and
				// the ClsDateTime fields stay shared, so a change to the font or colour table made
				// through the copy also shows in the owning group.
				tc.StrRtfGroup copy = this;
				if (BorderColor != null) copy.BorderColor = (System.Drawing.Color[])BorderColor.Clone();
				if (BorderSpace != null) copy.BorderSpace = (int[])BorderSpace.Clone();
				if (BorderWidth != null) copy.BorderWidth = (int[])BorderWidth.Clone();
				if (DpGroupX != null) copy.DpGroupX = (int[])DpGroupX.Clone();
				if (DpGroupY != null) copy.DpGroupY = (int[])DpGroupY.Clone();
				// StrTab.Copy clones only the arrays that are not null, so a group whose tab
				// arrays are null yields a copy whose tab arrays are null too.
				copy.tab = tab.Copy();
				return copy;
			}
			internal int DefFont;
			internal bool deleted;
			internal int DelRev;
			internal tc.ClsDateTime DelTime;
			internal int DpGroupCount;
			internal int[] DpGroupX;
			internal int[] DpGroupY;
			internal string EndnoteMarker;
			internal int expand;
			internal int FieldGroup;
			internal int FieldId;
			internal int FieldInstLevel;
			internal int FieldLevel;
			internal int FirstIndent;
			internal int flags;
			internal int flow;
			internal int FmtOrigFont;
			internal int FmtOrigPara;
			internal int FmtRev;
			internal tc.ClsDateTime FmtTime;
			internal tc.StrRtfFont[] font;
			internal bool FontChanged;
			internal string FontFamily;
			internal string FontFamilyCs;
			internal string FontFamilyDB;
			internal string FontFamilyHi;
			internal int FrmFlags;
			internal int FrmFlags2;
			internal int gflags;
			internal int gflags2;
			internal int HPageGroup;
			internal int IgnoreCount;
			internal bool InFNoteId;
			/// <summary>An empty group with its arrays: 21 border slots, 10 drawing group offsets, 20 tab stops.</summary>
			internal tc.StrRtfGroup init()
			{
				// Unlike the other init methods, this one does not reset the struct first: fields
				// it does not set keep whatever they held. Call it on a fresh value when a clean
				// group is needed. Each border array has 21 slots.
				BorderColor = new System.Drawing.Color[21];
				BorderSpace = new int[21];
				BorderWidth = new int[21];
				DpGroupX = new int[10];
				DpGroupY = new int[10];
				// default(tc.StrTab) is a temporary, so only the value init returns is kept: no
				// stops, and MaxTabs slots in each array.
				tab = default(tc.StrTab).init();
				TypeFace = TypeFaceCs = TypeFaceDB = TypeFaceHi = "";
				FontFamily = FontFamilyCs = FontFamilyDB = FontFamilyHi = "";
				NoteId = EndnoteMarker = "";
				// XmlShape is a field of this struct, so its init changes it in place: FirstLine
				// and LastLine become -1 and ShapeId empty; the returned value is not needed.
				XmlShape.init();
				return this;
			}
			internal int InsRev;
			internal tc.ClsDateTime InsTime;
			internal bool InTable;
			internal int lang;
			internal int LeftIndent;
			internal int LeftIndentFlow;
			internal int level;
			internal int LineSpacing;
			internal int LinkPictHeight;
			internal int LinkPictWidth;
			internal int ListLvl;
			internal int MaxRtfFonts;
			internal int MaxRtfSID;
			internal int NextStyId;
			internal string NoteId;
			internal int NoteTextStyle;
			internal int offset;
			internal int OutlineLevel;
			internal int ParaAuxId;
			internal System.Drawing.Color ParaBkColor;
			internal System.Drawing.Color ParaBorderColor;
			internal bool ParaChanged;
			internal int ParaFID;
			internal int ParaFmtRev;
			internal tc.ClsDateTime ParaFmtTime;
			internal int ParaFontId;
			internal tc.StrRtfParaFrameInfo ParaFrameInfo;
			internal int ParaGroup;
			internal int ParaMask;
			internal int ParaStyId;
			internal int ParentCell;
			internal int ParShading;
			internal int pflags;
			internal int PictId;
			internal int PointSize2;
			internal int PrevCharSet;
			internal int PrevParaFontId;
			internal string pSdtText;
			internal bool revised;
			internal int RightIndent;
			internal int RightIndentFlow;
			internal int RowBand;
			internal tc.ClsRtf rtf;
			internal int RtfGroup;
			internal int RtfLs;
			internal int[] RtfSID;
			internal bool rtlch;
			internal bool SaRun;
			internal int SdtFontId;
			internal int SdtLevel;
			internal int SdtTextLen;
			internal tc.StrRtfShape shape;
			internal int ShapeGroup;
			internal int ShapeId;
			internal tc.StrShpGrp ShpGrp;
			internal int SpaceAfter;
			internal int SpaceBefore;
			internal int SpaceBetween;
			internal int style;
			internal int StyleMask;
			internal int StyleOff;
			internal tc.StrTab tab;
			internal int TblInd;
			internal int TblIndType;
			internal int TextAngle;
			internal System.Drawing.Color TextBkColor;
			internal int TextBoxBotMarg;
			internal int TextBoxMargin;
			internal int TextBoxTopMarg;
			internal System.Drawing.Color TextColor;
			internal int TotalRtfColors;
			internal string TypeFace;
			internal string TypeFaceCs;
			internal string TypeFaceDB;
			internal string TypeFaceHi;
			internal int UcIgnoreCount;
			internal System.Drawing.Color UlineColor;
			internal int XmgFlags;
			internal int XmgFlags2;
			internal tc.StrXmlShape XmlShape;
		}
		internal partial struct StrRtfObject
		{
			internal byte[] data;
			internal int ObjectAspect;
			internal int ObjectSize;
			internal int ObjectType;
			internal bool ObjectUpdate;
			internal int pict;
		}
		internal partial struct StrRtfParaFrameInfo
		{
			internal int DistFromText;
			internal int height;
			internal int width;
			internal int x;
			internal int y;
			internal int ZOrder;
		}
		internal partial struct StrRtfPict
		{
			internal int align;
			internal int BitsPerPixel;
			internal int CropBot;
			internal int CropLeft;
			internal int CropRight;
			internal int CropTop;
			internal byte[] data;
			internal int DataSize;
			internal tc.ClsForm form;
			internal int FormId;
			internal int height;
			internal System.IntPtr hMeta;
			internal System.Drawing.Image image;
			internal System.Guid ImageType;
			/// <summary>A picture of no type yet.</summary>
			internal tc.StrRtfPict init()
			{
				// After the reset, type and FormId are set to -1 rather than left at 0, so a
				// picture whose type or form was never set can be told from one set to 0.
				this = default(tc.StrRtfPict);
				type = -1;
				FormId = -1;
				return this;
			}
			internal bool IsHRule;
			internal int MetaType;
			internal int OrigHeight;
			internal int OrigWidth;
			internal int PictId;
			internal int PictType;
			internal int planes;
			internal System.IntPtr pMem;
			internal int ScaleX;
			internal int ScaleY;
			internal int type;
			internal int width;
			internal int WidthBytes;
		}
		internal partial struct StrRtfShape
		{
			internal int align;
			internal System.Drawing.Color BackColor;
			internal int DistFromText;
			internal int FillPattern;
			internal int FillPict;
			internal int FrmFlags;
			internal int FrmFlags2;
			internal int height;
			internal System.Drawing.Color LineColor;
			internal int LineWdth;
			internal int NextShapeId;
			internal int ShapeId;
			internal int type;
			internal int width;
			internal int WrapSide;
			internal int WrapType;
			internal int x;
			internal int y;
			internal int ZOrder;
		}
		internal partial struct StrRtfTblLevel
		{
			internal int CurCellId;
		}
		internal partial struct StrScrCtl
		{
			internal System.Windows.Forms.Control ctl;
			internal int height;
			internal bool InUse;
			internal int LineNo;
			internal int PaintId;
			internal int pict;
			internal int width;
			internal int x;
			internal int y;
		}
		internal partial struct StrSect
		{
			internal int bin;
			internal int border;
			internal System.Drawing.Color BorderColor;
			internal int BorderOpts;
			/// <summary>
			/// When a section is made by Copy from null arrays, BorderSpace and BorderWidth get
			/// four slots and ColSpace and ColWidth get MaxColumns.
			/// </summary>
			internal int[] BorderSpace;
			internal int BorderType;
			internal int[] BorderWidth;
			internal float BotMargin;
			internal int[] ColSpace;
			internal int columns;
			internal float ColumnSpace;
			internal int[] ColWidth;
			/// <summary>A copy with arrays of its own (four borders, the columns' widths and spaces).</summary>
			internal tc.StrSect Copy()
			{
				tc.StrSect copy = this;
				// Every array becomes the copy's own: a null array is replaced by a new zeroed one
				// (4 slots for the borders, MaxColumns for the columns), and any other array is
				// cloned at its own length. For example, a section whose ColWidth is null yields a
				// copy with 20 zero widths, not a null.
				copy.BorderSpace = BorderSpace == null ? new int[4] : (int[])BorderSpace.Clone();
				copy.BorderWidth = BorderWidth == null ? new int[4] : (int[])BorderWidth.Clone();
				copy.ColSpace = ColSpace == null ? new int[MaxColumns] : (int[])ColSpace.Clone();
				copy.ColWidth = ColWidth == null ? new int[MaxColumns] : (int[])ColWidth.Clone();
				return copy;
			}
			/// <summary>The most columns whose widths a section keeps.</summary>
			internal const int MaxColumns = 20;
			internal int FirstPageBin;
			internal short FirstPageNo;
			internal int flags;
			internal int flow;
			internal float FtrMargin;
			internal float HdrMargin;
			internal bool InUse;
			internal bool IsPortrait;
			internal float LeftMargin;
			internal int LineSpace;
			internal int LineStep;
			internal int PageNumFmt;
			internal float PprHeight;
			internal int PprKind;
			internal float PprWidth;
			internal float RightMargin;
			internal float TopMargin;
		}
		internal partial struct StrSect1
		{
			internal tc.StrHdrFtr lftr;
			internal tc.StrHdrFtr lhdr;
			internal float PgHeight;
			internal float PgWidth;
		}
		internal partial struct StrShpGrp
		{
			internal int GroupHeight;
			internal int GroupLeft;
			internal int GroupTop;
			internal int GroupWidth;
			internal int height;
			internal int left;
			internal int top;
			internal int width;
		}
		internal partial struct StrStyle
		{
			internal int FirstIndentTwips;
			internal int LeftIndentTwips;
			internal string name;
			internal int next;
			internal int RightIndentTwips;
			internal int RtfIndex;
			internal int TabId;
		}
		public partial struct StrTab
		{
			internal int count;
			internal int[] flags;
			internal int[] pos;
			internal int[] type;
			/// <summary>The most tab stops a paragraph holds.</summary>
			internal const int MaxTabs = 20;
			/// <summary>No stops, with room for MaxTabs.</summary>
			internal tc.StrTab init()
			{
				// Sets only count and the three arrays, without resetting the struct first. Each
				// array holds MaxTabs entries, so count can range from 0 to 20.
				count = 0;
				flags = new int[MaxTabs];
				pos = new int[MaxTabs];
				type = new int[MaxTabs];
				return this;
			}
			internal tc.StrTab Copy()
			{
				tc.StrTab copy = this;
				// Null arrays stay null; the rest are cloned, so stops changed through the copy do
				// not change the original.
				if (flags != null) copy.flags = (int[])flags.Clone();
				if (pos != null) copy.pos = (int[])pos.Clone();
				if (type != null) copy.type = (int[])type.Clone();
				return copy;
			}
		}
		internal partial struct StrTableAux
		{
			internal int FirstPage;
			internal int flags;
			internal int FrmBegX;
			internal int FrmEndX;
			internal int LastPage;
			internal int RowBand;
			internal int RtfRowIndent;
		}
		internal partial struct StrTableRow
		{
			internal int AddedIndent;
			internal int border;
			internal System.Drawing.Color[] BorderColor;
			internal int[] BorderWidth;
			internal int BotPad;
			internal int CellMargin;
			internal int FirstCell;
			internal int FixWidth;
			internal int flags;
			internal int flow;
			internal int id;
			internal int indent;
			internal bool InUse;
			internal int LeftPad;
			internal int MinHeight;
			internal int NextRow;
			internal int PrefWidth;
			internal int PrevRow;
			internal int RightPad;
			internal int TblInd;
			internal int TblIndType;
			internal int TopPad;
		}
		internal partial struct StrTableStyle
		{
		}
		internal partial struct StrThemeFont
		{
			internal string TypeFace;
			internal string TypeFaceCS;
			internal string TypeFaceEA;
		}
		internal partial struct StrXmlFont
		{
			internal int MaxScripts;
			internal tc.StrXmlScript[] script;
			internal int TotalScripts;
			internal string TypeFace;
			internal string TypeFaceCS;
			internal string TypeFaceEA;
		}
		internal partial struct StrXmlRels
		{
			internal bool CustomXML;
			internal bool external;
			internal string ResId;
			internal string StoreItemId;
			internal string target;
		}
		internal partial struct StrXmlScript
		{
			internal string script;
			internal string TypeFace;
		}
		internal partial struct StrXmlShape
		{
			internal System.Drawing.Color BackColor;
			internal int FirstLine;
			internal int flags;
			/// <summary>A shape that holds no line yet.</summary>
			internal tc.StrXmlShape init()
			{
				this = default(tc.StrXmlShape);
				// -1 in FirstLine and LastLine marks that no line belongs to the shape. After the
				// reset every other field is zero or false, and ShapeId is empty rather than null.
				FirstLine = LastLine = -1;
				ShapeId = "";
				return this;
			}
			internal bool IsInline;
			internal int LastLine;
			internal System.Drawing.Color LineColor;
			internal string ShapeId;
			internal int x;
			internal int y;
		}
		internal partial struct StrXmlShapeId
		{
		}
		internal partial struct StrXmlStyle
		{
		}
		internal partial struct StrZip
		{
			/// <summary>
			/// When the record read is not a local file header, only sign is set and these stay 0.
			/// </summary>
			internal int CmpSize;
			internal int ExtraLen;
			internal int FileNameLen;
			internal int method;
			internal int sign;
			internal int UncmpSize;
			/// <summary>
			/// Reads the fixed part of a zip local file header (30 bytes, little-endian) from file, or from
			/// buf at idx when file is null, and moves idx past it. A record of another kind gives only its
			/// signature. False when the input ends first.
			/// </summary>
			internal static bool Read(System.IO.FileStream file, byte[] buf, ref int idx, int BufLen, out StrZip zip)
			{
				// zip starts zeroed, so after a false return or a record of another kind, any
				// field not yet read is 0.
				zip = default(StrZip);
				// head mirrors the header's layout, so each field is read at its own offset in the
				// record: the signature into bytes 0 to 3 and the rest into 4 to 29.
				byte[] head = new byte[30];
				if (!ReadBytes(file, buf, ref idx, BufLen, head, 0, 4)) return false;
				zip.sign = BitConverter.ToInt32(head, 0);
				// Any other signature, such as that of a central directory record, returns true
				// with only sign set and idx moved 4 bytes. The caller has to check sign before
				// using the sizes.
				if (zip.sign != 0x04034b50) return true;
				// The remaining 26 bytes of the 30-byte header. Bytes 4 to 7 and 10 to 17, which
				// hold version, flags, time, date and CRC in the zip layout, are read but not
				// kept.
				if (!ReadBytes(file, buf, ref idx, BufLen, head, 4, 26)) return false;
				// These are the offsets of the zip local header: method at 8, compressed size at
				// 18, uncompressed size at 22, file name length at 26, extra field length at 28.
				// The name and extra field follow the 30 bytes and are not read, so idx ends at
				// the start of the name.
				zip.method = BitConverter.ToUInt16(head, 8);
				zip.CmpSize = BitConverter.ToInt32(head, 18);
				zip.UncmpSize = BitConverter.ToInt32(head, 22);
				zip.FileNameLen = BitConverter.ToUInt16(head, 26);
				zip.ExtraLen = BitConverter.ToUInt16(head, 28);
				return true;
			}

			/// <summary>Reads count bytes into head at offset, from file or else from buf at idx; false when fewer are left.</summary>
			private static bool ReadBytes(System.IO.FileStream file, byte[] buf, ref int idx, int BufLen, byte[] head, int offset, int count)
			{
				int read;
				// When file is given it is read from, and buf and BufLen are ignored, but idx is
				// still advanced by the bytes read.
				if (file != null) read = file.Read(head, offset, count);
				else
				{
					// BufLen, not buf.Length, bounds the buffer, and Max turns a negative
					// remainder into 0 so no negative count reaches Array.Copy. For example, with
					// BufLen 100, idx 90 and count 26, read is 10: ten bytes are copied and the
					// call returns false.
					read = Math.Min(count, Math.Max(BufLen - idx, 0));
					if (read > 0) Array.Copy(buf, idx, head, offset, read);
				}
				// idx moves by the bytes actually taken even on a short read, so after a false
				// return it points past the partial data.
				idx += read;
				return read == count;
			}
		}
	}
}
