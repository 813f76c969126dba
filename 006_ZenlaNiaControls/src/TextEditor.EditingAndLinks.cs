/*
 * Implements editing commands, clipboard handling, image insertion and link detection for a
 * RichTextBox-based editor. Link state lives in _links, _hasLinks, _hasHiddenLinks and
 * _activeLink. FindTaggedLinks strips anchor markup and starts a fresh list. FindLinks colors URLs
 * and quoted paths, and appends to that list when hidden links are on. RemoveLinks restores the
 * surrounding colors and drops the list. Cut, Paste, Undo and Redo call RemoveLinks first when
 * links exist, because the stored offsets describe the text before the edit; LoadFile, SetRtf and
 * SetText re-run detection with tagged links first, then plain links.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Drawing;
using FontStyle = System.Drawing.FontStyle;
using ZenlaNia.Resources;

namespace ZenlaNia.Controls
{
    /// <summary>
    /// Represents a rich text box that supports links.
    /// </summary>
    public partial class TextEditor : RichTextBox, IMessageFilter, ITextEditor, IDropDownHost
    {
        #region Delegates (1) 

        /// <summary>
        /// Represents a method that sets the text of the control.
        /// </summary>
        /// <param name="text">The text to set.</param>
        private delegate void SetTextDelegate(string text);

        #endregion Delegates

        #region Statics

        private static int DropDownButtonWidth = 15;
        private static int NonClientPadding = 3;
        private static int DefaultHeight = Control2.ScaleY(21);
        /// <summary>
        /// Lookup table for InsertImage's hex encoding: a byte's high nibble and low nibble index
        /// into it, so 0x3C yields '3' then 'C'.
        /// </summary>
        private static char[] HexDigits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };

        readonly static Regex TaggedLinksRegex = new Regex(@"<a\s+(?<LinkType>helpref|href|fref)\s*=\s*""(?<Link>[^""]+?)""(\s+tag\s*=\s*""(?<Tag>[^""]+?)"")?\s*>(?<Text>.+?)</a>", RegexOptions.CultureInvariant | RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase);

        #endregion

        #region ITextEditor

        /// <summary>
        /// The ITextEditor members are explicit implementations that forward straight to the
        /// control's own properties and methods, so callers holding the interface see the same
        /// values.
        /// </summary>
        int ITextEditor.Bottom => Bottom;

        Point ITextEditor.Location
        {
            get => Location;
            set => Location = value;
        }

        string ITextEditor.Name
        {
            get => Name;
            set => Name = value;
        }

        int ITextEditor.SelectionStart
        {
            get => SelectionStart;
            set => SelectionStart = value;
        }

        int ITextEditor.Top
        {
            get => Top;
            set => Top = value;
        }

        bool ITextEditor.Visible
        {
            get => Visible;
            set => Visible = value;
        }

        int ITextEditor.Width
        {
            get => Width;
            set => Width = value;
        }

        void ITextEditor.Select(int selectionStart, int selectionLength) => Select(selectionStart, selectionLength);

        void ITextEditor.SelectAll() => SelectAll();
        #endregion

        #region Properties (28) 

        /// <summary>
        /// Gets the active link.
        /// </summary>
        /// <value>The active link.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Link ActiveLink
        {
            // Changed only through SetActiveLink; null means the pointer is over no link.
            get { return _activeLink; }
        }

        /// <summary>
        /// Gets a <see cref="System.Uri"/> instance that is used to resolve relative links.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Uri BaseUri
        {
            // Set through SetBaseUri; FindLinks uses it to resolve quoted relative paths, and null
            // disables that resolution.
            get { return _baseUri; }
        }

        /// <summary>
        /// Indicates whether links are foend and activated.
        /// </summary>
        /// <value><c>true</c> if the control should detect links; otherwise, <c>false</c>.</value>
        [DefaultValue(false)]
        public bool DetectLinks
        {
            get
            {
                return _detectLinks;
            }
            set
            {
                if (value != _detectLinks)
                {
                    _detectLinks = value;
                    // Turning detection off recolors the existing links with their neighbors'
                    // colors and drops the list; turning it on does not scan until the next
                    // LoadFile, SetText or SetRtf.
                    if (!_detectLinks && !Environment.DesignTime) RemoveLinks();
                }
            }
        }

        /// <summary>
        /// Indicates whether tagged links are detected.
        /// </summary>
        [DefaultValue(false)]
        public bool DetectHiddenLinks
        {
            get
            {
                return _detectHiddenLinks;
            }
            set
            {
                if (value != _detectHiddenLinks)
                {
                    _detectHiddenLinks = value;

                    // Tagged links are found before plain links because FindTaggedLinks rewrites
                    // the text and creates a new list, which FindLinks then keeps and appends to.
                    // Turning the flag off leaves existing links in place.
                    if (value && !Environment.DesignTime)
                    {
                        FindTaggedLinks();
                        FindLinks();
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether URLs are detected.
        /// </summary>
        /// <value><c>true</c> if the control should detect URLs; otherwise, <c>false</c>.</value>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DetectUrls
        {
            // Always reports false; URL detection is done by FindLinks when DetectLinks is set,
            // not by the native control.
            get { return false; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control should emulate a link label.
        /// </summary>
        /// <value>
        /// <c>true</c> if the control should emulate a link label; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public bool EmulateLinkLabel
        {
            get
            {
                return _emulateLinkLabel;
            }
            set
            {
                if (value == _emulateLinkLabel) return;
                _emulateLinkLabel = value;
                // Shows the hand cursor over the whole control so it looks clickable like a link
                // label.
                if (_emulateLinkLabel) Cursor = KnownCursors.Hand;
                else Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Gets or sets the left icon of the control.
        /// </summary>
        /// <value>The left icon.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Bitmap LeftIcon
        {
            get
            {
                return _leftIcon;
            }
            set
            {
                if (value == _leftIcon) return;
                _leftIcon = value;
                // Caches the icon size, or Size.Empty for null, and then forces the non-client
                // area to repaint.
                _leftIconSize = (_leftIcon == null ? Size.Empty : new Size(_leftIcon.Width, _leftIcon.Height));
                BorderPaint.InvalidateNC(Handle);
            }
        }
        /// <summary>
        /// Gets the number of links.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LinkCount
        {
            get
            {
                // A null _links means no links, because FindLinks and RemoveLinks set it to null
                // rather than leaving an empty list.
                if (_links == null)
                {
                    return 0;
                }
                else
                {
                    return _links.Count;
                }
            }
        }
        /// <summary>
        /// Gets the regular font.
        /// </summary>
        private Font RegularFont
        {
            get
            {
                // Built on first use from the current Font and kept for later calls.
                if (_regularFont == null) _regularFont = new Font(Font, FontStyle.Regular);
                return _regularFont;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the left icon of the control should be shown.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the left icon of the control should be shown; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public bool ShowLeftIcon
        {
            get
            {
                return _showLeftIcon;
            }
            set
            {
                if (value == _showLeftIcon) return;
                _showLeftIcon = value;
                // Forces the non-client area to repaint so the icon appears or disappears.
                BorderPaint.InvalidateNC(Handle);
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the link tooltips should be shown.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the link tooltips should be shown; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(true)]
        public bool ShowLinkTooltips
        {
            get
            {
                return _showLinkTooltips;
            }
            set
            {
                // Read by SetActiveLink each time a link becomes active; changing it has no effect
                // on a tooltip that is already showing.
                _showLinkTooltips = value;
            }
        }
        /// <summary>
        /// Gets or sets the underline font
        /// </summary>
        private Font UnderlineFont
        {
            get
            {
                // Built on first use from the current Font with underline style and kept for later
                // calls.
                if (_underlineFont == null) _underlineFont = new Font(Font, FontStyle.Underline);
                return _underlineFont;
            }
        }
        #endregion Properties

        #region Methods (25) 

        // Public Methods (20) 

        public bool CanPaste()
        {
            // Returns true as soon as any clipboard format passes the single-format check below.
            // Clipboard access can throw, for example when another process holds the clipboard, so
            // failures are logged and reported as not pasteable.
            try
            {
                if (base.ReadOnly || !_allowPaste) return false;
                var formats = Clipboard.GetDataObject().GetFormats();
                foreach (var format in formats)
                {
                    if (CanPaste(DataFormats.GetFormat(format))) return true;
                }
                return false;
            }
            catch (Exception e)
            {
                Telemetry.TrackException(e);
                return false;
            }
        }

        public bool CanPaste(DataFormats.Format clipFormat)
        {
            // The base check runs first, so the editor's own rules can only narrow what the native
            // control accepts, never widen it.
            var result = base.CanPaste(clipFormat);
            if (!result || base.ReadOnly || !_allowPaste) return false;
            // With paste restricted to text, only the format named "Text" is accepted, so RTF or
            // images on the clipboard are rejected here.
            if (_restrictPasteToText)
            {
                switch (clipFormat.Name)
                {
                    case "Text":
                        return true;
                    default:
                        return false;
                }
            }
            return result;
        }

        /// <summary>
        /// Aligns every paragraph by selecting all, then puts the caret and selection back where
        /// the user had them.
        /// </summary>
        public void CenterAll()
        {
            int selectionStart = SelectionStart;
            int selectionLength = SelectionLength;
            SelectAll();
            SelectionAlignment = HorizontalAlignment.Center;
            Select(selectionStart, selectionLength);
        }
        /// <summary>
        /// Changes the case of the selection.
        /// </summary>
        /// <param name="textCaseType">Type of the text case.</param>
        public void ChangeSelectionTextCase(TextCaseType textCaseType)
        {
            // The case change is done on an off-screen RichTextBox loaded with the same RTF,
            // replacing one character at a time so each character keeps its own formatting. Only
            // the selected range's RTF is then copied back. An empty selection does nothing.
            int selectionStart = SelectionStart;
            int selectionLength = SelectionLength;
            if (SelectionLength > 0)
            {
                using (RichTextBox text = new RichTextBox())
                {
                    text.CreateControl();
                    text.Rtf = Rtf;
                    text.Select(selectionStart, selectionLength);
                    switch (textCaseType)
                    {
                        case TextCaseType.InitialUppercase:
                            // When the selection does not start at the beginning, the range is
                            // widened by one character to the left, so the character before the
                            // selection is part of the string handed to ToInitialUpper.
                            int selectionStartFix = selectionStart;
                            if(selectionStart > 0)
                            {
                                selectionStartFix--;
                                text.Select(selectionStartFix, selectionLength + 1);
                            }
                            else
                            {
                                text.Select(selectionStart, selectionLength);
                            }
                            
                            string fixedString = StringUtility.ToInitialUpper(text.SelectedText);
                            
                            // Pairs characters by position from selectionStartFix and rewrites
                            // only those that differ, leaving unchanged characters and their
                            // formatting untouched.
                            for (int i = 0; i < fixedString.Length; i++)
                            {
                                if (text.Text[selectionStartFix + i] != fixedString[i])
                                {
                                    text.Select(selectionStartFix + i, 1);
                                    text.SelectedText = fixedString[i].ToString();
                                }
                            }
                            break;
                        case TextCaseType.Lowercase:
                            for (int i = 0; i < selectionLength; i++)
                            {
                                if (Char.IsUpper(text.Text[selectionStart + i]))
                                {
                                    text.Select(selectionStart + i, 1);
                                    text.SelectedText = text.SelectedText.ToLower();
                                }
                            }
                            break;
                        case TextCaseType.Uppercase:
                            for (int i = 0; i < selectionLength; i++)
                            {
                                if (Char.IsLower(Text[selectionStart + i]))
                                {
                                    text.Select(selectionStart + i, 1);
                                    text.SelectedText = text.SelectedText.ToUpper();
                                }
                            }
                            break;
                    }
                    // Reselects the original range in the copy so that only the changed text, as
                    // RTF, replaces this control's selection.
                    text.Select(selectionStart, selectionLength);
                    SelectedRtf = text.SelectedRtf;
                }
                Select(selectionStart, selectionLength);
                Select(selectionStart, selectionLength);
            }
        }
        /// <summary>
        /// Copies the current selection in the text box to the Clipboard.
        /// </summary>
        public new void Copy()
        {
            // With copying disabled the call is silently ignored.
            if (_allowCopy)
            {
                #region Box Selection Mode
                switch (_selectionMode)
                {
                    case SelectionMode.Box:

                        try
                        {
                            // In box selection mode the whole text and RTF are put on the
                            // clipboard, not just the selection.
                            var dataObject = new DataObject(DataFormats.Text, Text);
                            dataObject.SetText(Rtf, TextDataFormat.Rtf);
                            // Adds a marker format so that Paste in an editor with text-only
                            // pasting recognizes the content and pastes it with full formatting.
                            if (AllowTaggedText) dataObject.SetData("TaggedText", "CopiedFromGarvetroTaggedText");
                            Clipboard2.SetDataObject(dataObject);
                        }
                        catch (Exception e)
                        {
                            Telemetry.TrackException(e);
                        }
                        return;
                }
                #endregion

                base.Copy();
                if (AllowTaggedText)
                {
                    // The formats placed by base.Copy are copied into a new DataObject so the
                    // marker format can be added alongside them. The combined object then replaces
                    // the clipboard contents.
                    IDataObject originalClipObj = Clipboard.GetDataObject();
                    DataObject modifiedClipObj = new DataObject();
                    foreach (string originalFormat in originalClipObj.GetFormats())
                        modifiedClipObj.SetData(originalFormat, originalClipObj.GetData(originalFormat, false));
                    modifiedClipObj.SetData("TaggedText", "CopiedFromGarvetroTaggedText");
                    Clipboard.SetDataObject(modifiedClipObj);
                }
            }
        }
        /// <summary>
        /// Moves the current selection in the text box to the Clipboard.
        /// </summary>
        public new void Cut()
        {
            if (_allowCut && !ReadOnly)
            {
                // Sets the same flag that Delete, Paste and Undo set before changing the text.
                _keyPress = true;
                // Links are removed before the cut, because their stored offsets describe the text
                // before the edit.
                if (_hasLinks) RemoveLinks();
                base.Cut();

                if (AllowTaggedText)
                {
                    // Adds the same marker format as Copy, using the same rebuild of the clipboard
                    // contents.
                    IDataObject originalClipObj = Clipboard.GetDataObject();
                    DataObject modifiedClipObj = new DataObject();
                    foreach (string originalFormat in originalClipObj.GetFormats())
                        modifiedClipObj.SetData(originalFormat, originalClipObj.GetData(originalFormat, false));
                    modifiedClipObj.SetData("TaggedText", "CopiedFromGarvetroTaggedText");
                    Clipboard.SetDataObject(modifiedClipObj);
                }
            }
        }
        /// <summary>
        /// Deletes the current selection in the text box.
        /// </summary>
        public void Delete()
        {
            _keyPress = true;
            // Sends a Delete key-down message straight to the default window procedure, so the
            // native control deletes the selection, or the next character, as if the key had been
            // pressed.
            Message message = Message.Create(Handle, NativeMethods.WmKeydown, (IntPtr)VirtualKeys.VK_DELETE, (IntPtr)0x1530001);
            DefWndProc(ref message);
        }

        public int GetLineLengthFromCharIndex(int charIndex)
        {
            // EM_LINELENGTH takes a character index and returns the length of the line containing
            // it, without the line break.
            Message m = Message.Create(Handle, NativeMethods.EmLinelength, (IntPtr)charIndex, IntPtr.Zero);

            DefWndProc(ref m);
            return m.Result.ToInt32();
        }

        public string GetLineText(int lineNumber)
        {
            // Combines the line's first character index with its length; for example, a line
            // starting at 12 with length 5 returns Text.Substring(12, 5).
            int lineStart = GetFirstCharIndexFromLine(lineNumber);
            int lineEnd = lineStart + GetLineLengthFromCharIndex(lineStart);
            return Text.Substring(lineStart, lineEnd - lineStart);
        }

        public void InsertImage(string fileName)
        {
            // The image is disposed after insertion because InsertImage has already encoded its
            // content into RTF.
            using (Image image = Image.FromFile(fileName))
            {
                InsertImage(image);
            }
        }
        
        public void InsertImage(Image image)
        {
            // Builds a self-contained RTF fragment: a header, a one-entry font table using the
            // default font, and a \pict group holding the image as hex-encoded WMF bits. The
            // fragment then replaces the current selection.
            const string rtfHeader = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033";
            StringBuilder sb = new StringBuilder();
            sb.Append(rtfHeader);

            // Append Font Table
            sb.Append(@"{\fonttbl");
            sb.Append(@"{\f0");
            sb.Append(@"\fswiss");
            sb.Append(@"\fcharset0 ");
            sb.Append(Environment.DefaultFont.Name);
            sb.Append(@";}}");

            // Calculate size
            float dpiX, dpiY;
            using (Graphics graphics = CreateGraphics())
            {
                dpiX = graphics.DpiX;
                dpiY = graphics.DpiY;
            }

            // HiMetric to insert image (ActualSize)
            int targetWidth = (int)Math.Round((image.Width / dpiX * 2540.0));
            int targetHeight = (int)Math.Round((image.Height / dpiY * 2540.0));

            // Twip (1/1440 Inch) to display image
            int displayWidth = (int)Math.Round(image.Width / dpiX * 1440);
            int displayHeight = (int)Math.Round(image.Height / dpiY * 1440);

            // Append Bitmap Data
            sb.Append(@"{\pict\wmetafile8");
            sb.Append(@"\picw");
            sb.Append(targetWidth);
            sb.Append(@"\pich");
            sb.Append(targetHeight);
            sb.Append(@"\picwgoal");
            sb.Append(displayWidth);
            sb.Append(@"\pichgoal");
            sb.Append(displayHeight);
            sb.Append(" ");

            // The enhanced metafile handle is released in the outer finally, so it is freed even
            // if conversion or encoding throws.
            IntPtr enhMetaFileHandle = IntPtr.Zero;
            try
            {
                //Transform the Image into an enhanced MetaFile
                using (Graphics graphics = CreateGraphics())
                {
                    IntPtr deviceHandle = IntPtr.Zero;
                    try
                    {
                        //Get the Windows device handle for the Graphics object
                        deviceHandle = graphics.GetHdc();

                        //Create an enhanced metafile from the device handle
                        using (Metafile metafile = new Metafile(new MemoryStream(), deviceHandle))
                        {
                            //Draw the image onto the enhanced metafile
                            using (Graphics metaFileGraphics = Graphics.FromImage(metafile))
                            {
                                metaFileGraphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
                            }
                            enhMetaFileHandle = metafile.GetHenhmetafile();
                            //A call to EmfToWmfBits with a΄null buffer return the size of the
                            //buffer need to store the WMF bits.  Use this to get the buffer
                            //size.
                            uint bufferSize = NativeMethods.GdipEmfToWmfBits(enhMetaFileHandle, 0, null, 8,
                                NativeMethods.EmfToWmfBitsFlags.EmfToWmfBitsFlagsDefault);

                            //Allocate an array to hold the bits, and then get them from GDI+.
                            byte[] bits = new byte[(int)bufferSize];
                            uint result = NativeMethods.GdipEmfToWmfBits(enhMetaFileHandle, bufferSize, bits, 8,
                                NativeMethods.EmfToWmfBitsFlags.EmfToWmfBitsFlagsDefault);

                            // A two-character buffer is reused for each byte's hex pair, which
                            // keeps the RTF data at two characters per byte.
                            var framedText = new StringBuilder("\0\0");

                            for (int index = 0; index < bits.Length; index++)
                            {
                                framedText[0] = HexDigits[bits[index] >> 4];
                                framedText[1] = HexDigits[bits[index] & 0xF];
                                sb.Append(framedText.ToString());
                            }
                        }
                    }
                    finally
                    {
                        // The device context taken from the Graphics object must be released
                        // before that Graphics is disposed.
                        if (deviceHandle != IntPtr.Zero)
                        {
                            graphics.ReleaseHdc(deviceHandle);
                        }
                    }
                }
            }
            finally
            {
                if (enhMetaFileHandle != IntPtr.Zero)
                {
                    NativeMethods.DeleteEnhMetaFile(enhMetaFileHandle);
                }
            }

            sb.Append(@"}");

            // Assigning SelectedRtf replaces the selection, or inserts at the caret when nothing
            // is selected.
            SelectedRtf = sb.ToString();
        }

        public void InsertThumbnail(string fileName)
        {
            using (Image image = Image.FromFile(fileName))
            {
                // Loads the file and hands it to the scaling overload with the default limit of
                // 300 pixels; the image is disposed afterwards.
                InsertThumbnail(image, 300);
            }
        }

        public void InsertThumbnail(Image image, int maxSize = 300)
        {
            // Images that fit within maxSize on both sides are inserted unscaled. Larger images
            // are scaled so the longer side equals maxSize and the aspect ratio is kept.
            if (image.Width > maxSize || image.Height > maxSize)
            {
                int height;
                int width;
                if (image.Height > image.Width)
                {
                    // For a 600x900 portrait image the height becomes 300 and the width 600 *
                    // 300/900 = 200.
                    height = maxSize;
                    width = (int)(image.Width * ((float)maxSize / (float)image.Height));
                }
                else
                {
                    // For a 1200x800 landscape image the width becomes 300 and the height 800 *
                    // 300/1200 = 200. Square images also take this branch.
                    width = maxSize;
                    height = (int)(image.Height * ((float)maxSize / (float)image.Width));
                }
                using (Bitmap thumbnail = new Bitmap(width, height))
                {
                    using (Graphics graphics = Graphics.FromImage(thumbnail))
                    {
                        // High-quality bicubic interpolation keeps downscaled thumbnails smooth.
                        // The scaled bitmap is inserted while it is still alive and is disposed
                        // afterwards.
                        graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        graphics.DrawImage(image, 0, 0, width, height);
                        InsertImage(thumbnail);
                    }
                }
            }
            else
            {
                InsertImage(image);
            }
        }

        public void InvokeClear()
        {
            // Clear must run on the thread that owns the handle, so calls from other threads are
            // marshalled with Invoke, which blocks until the UI thread has done the work.
            if (InvokeRequired) Invoke(new MethodInvoker(() => { Clear(); }));
            else Clear();
        }

        public string InvokeGetText()
        {
            // A disposing or disposed control returns an empty string instead of touching the
            // handle.
            if (Disposing || IsDisposed) return string.Empty;

            if (InvokeRequired) return (string)Invoke(new Func<string>(() =>
            {
                return Text;
            }));
            return Text;
        }

        public void InvokeSetRtf(string rtf)
        {
            if (Disposing || IsDisposed) return;
            // From another thread the call goes through SetRtf, which also closes the drop-down
            // and reruns link detection; on the owning thread the Rtf property is assigned
            // directly.
            if (InvokeRequired) Invoke(new SetTextDelegate(SetRtf), new object[] { rtf });
            else Rtf = rtf;
        }

        public void InvokeSetText(string text)
        {
            if (Disposing || IsDisposed) return;
            // From another thread the call goes through SetText, which also closes the drop-down
            // and reruns link detection; on the owning thread the Text property is assigned
            // directly.
            if (InvokeRequired) Invoke(new SetTextDelegate(SetText), new object[] { text });
            else Text = text;
        }

        /// <summary>
        /// Determines whether two font sizes are different.
        /// </summary>
        /// <param name="fontSize1">The font size 1.</param>
        /// <param name="fontSize2">The font size 2.</param>
        /// <returns>
        /// 	<c>true</c> if the specified font sizes are different; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsDifferentFontSize(float fontSize1, float fontSize2)
        {
            // Sizes within 0.2 of each other count as equal, so 10 and 10.15 are the same size,
            // while 10 and 10.3 differ.
            return Math.Abs(fontSize1 - fontSize2) > 0.2f;
        }
        /// <summary>
        /// Loads a file from a specified path.
        /// </summary>
        /// <param name="path">The path to load from.</param>
        public void LoadFile(string path)
        {
            // After loading, link detection runs in the same order as in SetText: tagged links
            // first, so that markup is stripped before plain links are searched and appended.
            base.LoadFile(path);

            if (_detectHiddenLinks)
            {
                FindTaggedLinks();
            }
            if (_detectLinks)
            {
                FindLinks();
            }
        }

        public void Paste()
        {
            // Does nothing when pasting is disabled or the control is read-only. Existing links
            // are removed first because the paste shifts text under their stored offsets.
            if (!_allowPaste || ReadOnly) return;

            _keyPress = true;
            if (_hasLinks) RemoveLinks();

            try
            {
                if (_restrictPasteToText)
                {
                    if (AllowTaggedText)
                    {
                        // The marker format added by Copy and Cut lets content copied from such an
                        // editor paste with its formatting even though pasting is otherwise
                        // limited to plain text.
                        if (Clipboard.ContainsData("TaggedText"))
                        {
                            base.Paste();
                        }
                        else 
                        {
                            DataFormats.Format textFormat = DataFormats.GetFormat(DataFormats.Text);
                            base.Paste(textFormat);
                        }
                    }
                    else
                    {
                        DataFormats.Format textFormat = DataFormats.GetFormat(DataFormats.Text);
                        base.Paste(textFormat);
                    }
                }
                else
                {
                    base.Paste();
                }
            }
            catch (Exception e)
            {
                // Clipboard failures are logged as warnings and the paste is abandoned without
                // notifying the user.
                Telemetry.TrackException(e, SeverityLevel.Warning);
            }

        }

        public void Redo()
        {
            // Redo is skipped when undo is disabled, and links are removed first, as in Undo.
            if (!AllowUndo) return;
            if (_hasLinks) RemoveLinks();
            base.Redo();
        }

        /// <summary>
        /// Sets the line spacing of the selection.
        /// </summary>
        /// <param name="lineSpacingRule">The line spacing rule.</param>
        /// <param name="lineSpacing">The line spacing.</param>
        public void SetSelectionLineSpacing(LineSpacingRule lineSpacingRule, float lineSpacing)
        {
            // Reads the selection's paragraph format, changes only the line-spacing fields and
            // writes it back. The spacing is converted from points to twentieths of a point, so 12
            // points becomes 240.
            NativeMethods.PARAFORMAT pf = ParaFormat;
            pf.bLineSpacingRule = (byte)lineSpacingRule;
            pf.dyLineSpacing = Convert.ToInt32(MeasurementUnit.Points.ConvertValue(lineSpacing, MeasurementUnitType.TwentiethOfPoint));
            pf.dwMask = 0x0100;
            ParaFormat = pf;
        }

        private void SetRtf(string rtf)
        {
            // Writes through the base property and then, outside design time, closes the drop-down
            // and reruns detection, tagged links first.
            base.Rtf = rtf;
            if (!Environment.DesignTime)
            {
                if (DroppedDown) DroppedDown = false;
                if (_detectHiddenLinks) FindTaggedLinks();
                if (_detectLinks) FindLinks();
            }
        }

        private void SetText(string text)
        {
            // Same sequence as SetRtf, applied to plain text.
            base.Text = text;
            if (!Environment.DesignTime)
            {
                if (DroppedDown) DroppedDown = false;
                if (_detectHiddenLinks) FindTaggedLinks();
                if (_detectLinks) FindLinks();
            }
        }

        public void Undo()
        {
            if (!AllowUndo)
            { }
            else
            {
                // Links are removed before undoing because the restored text no longer matches
                // their offsets.
                if (_hasLinks) RemoveLinks();
                _keyPress = true;
                base.Undo();
            }
        }

        public bool Validate()
        {
            // Raises Validating on demand and returns false if any handler set Cancel.
            CancelEventArgs e = new CancelEventArgs();
            OnValidating(e);
            return (!e.Cancel);
        }

        #endregion Methods

        #region Link Methods (14)

        // Private Methods (11) 

        private void ApplyLinkColor(TextEditorLinkType linkType)
        {
            // Recolors every stored link of the given type in link blue and then restores the
            // user's selection. It does nothing when detection is off or SelectionStart is -1.
            if (!_detectLinks || SelectionStart == -1) return;
            int selectionStart = SelectionStart;
            int selectionLength = SelectionLength;
            foreach (Link link in _links)
            {
                if (link.LinkType == linkType)
                {
                    Select(link.Start, link.Length);
                    SelectionColor = KnownColors.LinkBlue;
                }
            }
            Select(selectionStart, selectionLength);
        }

        private void FindLinks()
        {
            try
            {
                // When hidden links are on and a list already exists, that list is kept so the
                // tagged links found earlier stay alongside the new matches; otherwise scanning
                // starts with a new list.
                if (SelectionStart == -1) return;
                if (!_detectHiddenLinks || _links == null) _links = new System.Collections.Generic.List<Link>();
                int selectionStartInit = SelectionStart;
                int selectionLengthInit = SelectionLength;
                if (!ReadOnly)
                {
                    // In an editable control all text is first reset to ForeColor, so that text
                    // which no longer matches loses its link color.
                    SelectAll();
                    SelectionColor = ForeColor;
                }
                Uri uri = null;
                string text = Text;

                if(Multiline) { 
                    // In multi-line text, CRLF pairs are replaced by a single space before
                    // matching.
                    text = text.Replace("\r\n", " ");
                }

                // Match Urls
                MatchCollection urlMatches = StringUtility.GetUrlMatches(text);
                foreach (Match match in urlMatches)
                {
                    string url = match.Value;
                    if(url.StartsWith("www", StringComparison.OrdinalIgnoreCase))
                    {
                        url = String.Format("http://{0}", url);
                    }
                    if (Uri.TryCreate(url, UriKind.Absolute, out uri))
                    {
                        _links.Add(new Link(match.Index, match.Length, uri, TextEditorLinkType.Url));
                        Select(match.Index, match.Length);
                        SelectionColor = KnownColors.LinkBlue;
                    }
                }

                #region Quotation Marks

                // Match Quotation Marks
                MatchCollection quotationMarksMatches = StringUtility.GetQuotationMarksMatches(text);
                foreach (Match match in quotationMarksMatches)
                {
                    // Group 1 of a quotation-mark match is the quoted content, and only that part
                    // becomes the link, not the quotes.
                    string possibileLink = match.Groups[1].Value;

                    // With a base URI, the quoted text is first resolved against it, so a relative
                    // name such as a.txt becomes a file in the base folder. Failing that, it must
                    // parse as an absolute URI on its own.
                    var uriAbsoluteMatch = _baseUri != null && Uri.TryCreate(_baseUri, possibileLink, out uri);

                    if (uriAbsoluteMatch || Uri.TryCreate(possibileLink, UriKind.Absolute, out uri))
                    {
                        _links.Add(new Link(match.Groups[1].Index, possibileLink.Length, uri, TextEditorLinkType.File));
                        Select(match.Groups[1].Index, possibileLink.Length);
                        SelectionColor = KnownColors.LinkBlue;
                    }
                }

                #endregion

                // Restores the original selection only if coloring moved it.
                if (SelectionStart != selectionStartInit || SelectionLength != selectionLengthInit)
                {
                    Select(selectionStartInit, selectionLengthInit);
                }
                // An empty result is stored as null with _hasLinks false, which LinkCount and
                // RemoveLinks rely on.
                if (_links.Count > 0)
                {
                    _hasLinks = true;
                }
                else
                {
                    _hasLinks = false;
                    _links = null;
                }
            }
            catch (Exception e)
            {
                Telemetry.TrackException(e);
            }
        }

        private void FindTaggedLinks()
        {
            // Each pass matches from the start of the current text and replaces the whole anchor
            // with its inner text, so the next pass finds the next remaining anchor. For example,
            // "see <a href="x">here</a>" becomes "see here" with a link at 4, length 4. Earlier
            // links keep valid offsets because later replacements happen after them.
            _links = new System.Collections.Generic.List<Link>();
            do
            {
                Match match = TaggedLinksRegex.Match(base.Text);
                if (!match.Success) { break; }

                Uri uri;
                // Link targets may be relative or absolute here; no base URI is applied.
                if (Uri.TryCreate(match.Groups["Link"].Value, UriKind.RelativeOrAbsolute, out uri))
                {
                    Select(match.Index, match.Length);
                    SelectionColor = KnownColors.LinkBlue;

                    TextEditorLinkType linkType;
                    if (match.Groups["LinkType"].Value == "fref")
                    {
                        linkType = TextEditorLinkType.Function;
                    }
                    else if (match.Groups["LinkType"].Value == "helpref")
                    {
                        linkType = TextEditorLinkType.Help;
                    }
                    else
                    {
                        linkType = TextEditorLinkType.Url;
                    }
                    // The anchor markup is colored first and then replaced by its inner text.
                    base.SelectedText = match.Groups["Text"].Value;
                    _links.Add(new Link(match.Index, match.Groups["Text"].Value.Length, uri, linkType, match.Groups["Tag"].Value));
                }
                else
                {
                    Select(match.Index, match.Length);
                    // An anchor whose target cannot be parsed still has its markup replaced by its
                    // inner text, but no link is recorded.
                    base.SelectedText = match.Groups["Text"].Value;
                }
            } while (true);

            if (_links.Count > 0)
            {
                _hasLinks = true;
                _hasHiddenLinks = true;
                // Finding any tagged link makes the control read-only, because the recorded
                // offsets depend on the rewritten text staying unchanged.
                ReadOnly = true;
            }
            else
            {
                _hasHiddenLinks = false;
                // When plain detection is on, the empty list is kept so that FindLinks, which runs
                // next, can fill it.
                if (!_detectLinks)
                {
                    _hasLinks = false;
                    _links = null;
                }
            }
        }

        /// <summary>
        /// Follows the URL.
        /// </summary>
        /// <param name="url">The URL.</param>
        protected virtual void FollowUrl(string url)
        {
            try
            {
                // Builds the URI, adds referrers and opens it through the shell. Clearing the
                // active link afterwards resets the cursor and removes the tooltip. Failures are
                // logged as warnings.
                Uri uri = UriUtility.CreateUri(url, true);
                if (uri != null)
                {
                    Process.Start(UriUtility.ToString(UriUtility.AddReferrers(uri), UriFormatStyle.GeckoCompatible));
                    SetActiveLink(null);
                }
            }
            catch (Exception e)
            {
                Telemetry.TrackException(e, SeverityLevel.Warning);
            }
        }

        /// <summary>
        /// Opens the active link file.
        /// </summary>
        /// <returns>True, if the file was opened succesfully, false otherwise.</returns>
        public bool OpenActiveLinkFile()
        {
            // Opens the file itself; OpenActiveLinkFolder uses the same path but opens its
            // containing folder.
            return OpenActiveLinkFile(false);
        }
        private bool OpenActiveLinkFile(bool openFolder)
        {
            Link link = null;
            if (_links != null && _links.Count > 0)
            {
                // The active link is the one opened; with none active, the first link.
                link = _activeLink ?? _links[0];
            }
            else
            {
                return false;
            }
            // Only file-type links can be opened. A URI beginning with the prefix tested below is
            // passed on as its full absolute URI; any other file link is reduced to a local path.
            if (link != null && link.LinkType == TextEditorLinkType.File)
            {
                //m-files
                if (link.Uri.AbsoluteUri.ToLower().StartsWith("m-files://show/"))
                {
                    return OpenFile(link.Uri.AbsoluteUri, openFolder);
                }
                else
                {
                    return OpenFile(System.UriUtility.GetLocalPathSafe(link.Uri), openFolder);
                }
            }
            else
            {
                return false;
            }
        }

        private bool OpenFile(string path, bool openFolder)
        {
            // In folder mode the path is reduced to its directory, which must exist. Otherwise the
            // path must exist as either a file or a directory. A missing target returns false, and
            // a message is shown unless messages are suppressed.
            if (openFolder)
            {
                path = System.IO.Path.GetDirectoryName(path);
                if (!System.IO.Directory.Exists(path))
                {
                    if (!_suppressMessages)
                    {
                        MessageBox.Show(TopLevelControl, String.Format(Strings.DirectoryNotFound, path), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return false;
                }
            }
            else if (!System.IO.File.Exists(path) && !System.IO.Directory.Exists(path))
            {
                if (!_suppressMessages)
                {
                    MessageBox.Show(TopLevelControl, String.Format(Strings.FileNotFound, path), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return false;
            }
            try
            {
                // Opening goes through the shell's file association. A Win32Exception, for example
                // when no program is associated, is shown with an information icon; other errors
                // are shown with an error icon. Both return false.
                Process.Start(path);
                return true;
            }
            catch (Win32Exception e)
            {
                if (!_suppressMessages)
                {
                    MessageBox.Show(TopLevelControl, e.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return false;
            }
            catch (Exception e)
            {
                if (!_suppressMessages)
                {
                    MessageBox.Show(TopLevelControl, e.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return false;
            }
        }
        /// <summary>
        /// Opens the active link folder.
        /// </summary>
        /// <returns>True, if the link was opened succesfully, false otherwise.</returns>
        public bool OpenActiveLinkFolder()
        {
            return OpenActiveLinkFile(true);
        }
        /// <summary>
        /// Removes the links.
        /// </summary>
        private void RemoveLinks()
        {
            // Each link takes the color of the character just before it, or of a character after
            // it when it starts at 0. A link covering the whole text falls back to ForeColor. For
            // example, a link at 10 with length 5 takes the color of character 9.
            if (_links == null) return;
            Color color;
            int selectionStart = SelectionStart;
            int selectionLength = SelectionLength;
            foreach (Link link in _links)
            {
                if (link.Length >= TextLength)
                {
                    SelectAll();
                    SelectionColor = ForeColor;
                }
                else if (link.Start == 0)
                {
                    Select(link.Length + 1, 1);
                    color = SelectionColor;
                    Select(0, link.Length);
                    SelectionColor = color;
                }
                else
                {
                    Select(link.Start - 1, 1);
                    color = SelectionColor;
                    Select(link.Start, link.Length);
                    SelectionColor = color;
                }
            }
            // The list is dropped after recoloring, so LinkCount reads 0 until detection runs
            // again.
            _links = null;
            _hasLinks = false;
            if (selectionStart != SelectionStart || selectionLength != SelectionLength) Select(selectionStart, selectionLength);
        }
        /// <summary>
        /// Sets the active link.
        /// </summary>
        /// <param name="link">The link.</param>
        private void SetActiveLink(Link link)
        {
            // Setting the same link again does nothing, so repeated mouse moves over one link do
            // not rebuild the tooltip.
            if (_activeLink == link) return;
            _activeLink = link;
            if (_activeLink == null)
            {
                // Leaving a link restores the cursor that fits the selection mode and disposes the
                // tooltip, so the next link gets a fresh one.
                if (SelectionMode == SelectionMode.Box)
                {
                    Cursor = Cursors.Arrow;
                }
                else
                {
                    Cursor = Cursors.IBeam;
                }
                if (_toolTip != null)
                {
                    _toolTip.Active = false;
                    _toolTip.Dispose();
                    _toolTip = null;
                }
            }
            else
            {
                // Show no tooltip when tooltips are off, ctrl is pressed, the link has the default type or is a help link
                if (!(_showLinkTooltips && ModifierKeys != Keys.Control && _activeLink.LinkType != default(TextEditorLinkType)) || _activeLink.LinkType == TextEditorLinkType.Help)
                {
                    // In this branch only the hand cursor is shown and the control repaints, with
                    // no tooltip.
                    Cursor = KnownCursors.Hand;
                    Refresh();
                }
                else
                {

                    // A tooltip is created only if none exists, together with a message filter. It
                    // shows the link's local path for absolute file URIs and the formatted URI
                    // otherwise, followed by a hint line.
                    if (_toolTip == null)
                    {
                        AddMessageFilter();
                        _toolTip = new ToolTip();
                        _toolTip.Active = true;

                        string textToShow;
                        if (_activeLink.Uri.IsAbsoluteUri && _activeLink.Uri.IsFile)
                        {
                            textToShow = System.UriUtility.GetLocalPathSafe(_activeLink.Uri);
                        }
                        else
                        {
                            textToShow = System.UriUtility.ToString(_activeLink.Uri, UriFormatStyle.GeckoCompatible);
                        }

                        // Escape ampersands, otherwise the following character is hidden in the tooltip
                        textToShow = textToShow.Replace("&", "&&&");

                        String text = String.Format("{0}\n{1}", textToShow, Strings.ActiveLinkToolTip);

                        _toolTip.SetToolTip(this, text);
                        // The tooltip appears immediately and hides after 5000 ms, that is five
                        // seconds.
                        _toolTip.InitialDelay = 0;
                        _toolTip.AutoPopDelay = 5000;
                    }
                }

            }
        }
        /// <summary>
        /// Sets the uri that is used to resolve relative links.
        /// </summary>
        /// <param name="baseUriString">A <see cref="System.String"/> that represents the base uri.</param>
        public void SetBaseUri(string baseUriString)
        {
            // A null, empty or non-absolute string clears the base URI; for example, "docs/" is
            // not absolute and leaves BaseUri null. The new value is used only by later runs of
            // FindLinks.
            if (String.IsNullOrEmpty(baseUriString))
            {
                _baseUri = null;
            }
            else
            {
                Uri baseUri;
                if (Uri.TryCreate(baseUriString, UriKind.Absolute, out baseUri))
                {
                    if (baseUri != _baseUri)
                    {
                        _baseUri = baseUri;
                    }
                }
                else
                {
                    _baseUri = null;
                }
            }
        }

        #endregion Link Methods
    }
}
