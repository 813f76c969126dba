/*
 * A titled, read-only rich-text pane holding one preview sample. SetRtf loads RTF, applies a
 * shared font and hides a scroll bar. HasContent tells the owner whether the loaded text is
 * non-empty, and Reset clears the text.
 */
using ZenlaNia.Controls;
using ZenlaNia.Drawing;
using System.Drawing;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    public class CitationStyleReferenceTypePreviewControl : ControlBase
    {
        #region Properties
        /// <summary>
        /// Static, so every pane shares one font, taken from SystemFonts.MessageBoxFont on first
        /// use.
        /// </summary>
        private static Font _previewFont;

        private System.ComponentModel.IContainer components = null;

        #endregion
        public CitationStyleReferenceTypePreviewControl()
        {
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// True when the editor holds at least one character, so RTF with formatting but no text
        /// counts as empty.
        /// </summary>
        public bool HasContent => previewTextEditor.TextLength > 0;
        private static Font PreviewFont
        {
            get
            {
                if (_previewFont == null)
                {
                    _previewFont = SystemFonts.MessageBoxFont;
                }
                return _previewFont;
            }
        }

        public void Reset() => previewTextEditor.Text = string.Empty;
        public void SetTitle(string title)
        {
            // Sets the title color on every call together with the text.
            titleLabel.ForeColor = KnownColors.TitleRed;
            titleLabel.Text = title;
        }

        /// <summary>
        /// The shared font is applied after the RTF is loaded, so it acts on the new content. The
        /// scroll bar call uses this control's own Handle, which creates the handle if it does not
        /// exist yet.
        /// </summary>
        public void SetRtf(string rtf)
        {
            previewTextEditor.Rtf = rtf;
            previewTextEditor.ChangeFont(PreviewFont);
            NativeMethods.ShowScrollBar(Handle, 1, false);
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label's design-time text stays only until the owner calls SetTitle. The editor is
        /// read-only and does not allow cut or paste.
        /// </summary>
        private void InitializeComponent()
        {
            titleLabel = new ZenlaNia.Controls.Label();
            previewTextEditor = new ZenlaNia.Controls.TextEditor();
            SuspendLayout();
            // 
            // titleLabel
            // 
            titleLabel.Location = new Point(0, 0);
            titleLabel.Margin = new Padding(0, 0, 6, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new Size(79, 13);
            titleLabel.TabIndex = 1;
            titleLabel.Text = "Zitation im Text";
            // 
            // previewTextEditor
            // 
            previewTextEditor.AllowCut = false;
            previewTextEditor.AllowPaste = false;
            previewTextEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            previewTextEditor.BorderStyle = ZenlaNia.Controls.BorderStyle.None;
            previewTextEditor.Location = new Point(3, 13);
            previewTextEditor.Multiline = true;
            previewTextEditor.Name = "previewTextEditor";
            previewTextEditor.ReadOnly = true;
            previewTextEditor.ScrollBars = RichTextBoxScrollBars.Vertical;
            previewTextEditor.Size = new Size(425, 65);
            previewTextEditor.TabIndex = 2;
            // 
            // CitationStyleReferenceTypePreviewControl
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(previewTextEditor);
            Controls.Add(titleLabel);
            Name = "CitationStyleReferenceTypePreviewControl";
            Size = new Size(428, 78);
            ResumeLayout(false);
            PerformLayout();
        }
        private ZenlaNia.Controls.Label titleLabel;
        private ZenlaNia.Controls.TextEditor previewTextEditor;
    }
}
