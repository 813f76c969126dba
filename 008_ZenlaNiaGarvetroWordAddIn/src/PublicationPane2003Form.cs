/*
 * Hosts the publication pane control in a sizable tool window that implements the custom task pane
 * interfaces. Closing the window only hides it unless Delete was called, so the same instance and
 * its pane are reused when shown again. KeyPreview sends key presses to the form first, and the
 * form passes them to the pane's ProcessCmdKey. Topmost starts from WordEngine.Settings and then
 * follows the pane's topmost button; the taskbar entry is shown only when the window is not
 * topmost. The dock position properties return fixed values and ignore writes.
 */
using ZenlaNia.Garvetro.WordAddIn.Interop;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Stdole = stdole;

namespace ZenlaNia.Garvetro.WordAddIn
{
    public class PublicationPane2003Form : FormBase, CustomTaskPane, ICustomTaskPane, ICustomTaskPaneEvents
    {
        #region Variables

        /// <summary>
        /// Null in the designer, because the constructor creates it only at run time; Visible
        /// checks for this.
        /// </summary>
        Controls.PublicationPaneEx _publicationPane;
        /// <summary>
        /// Blocks reentry into OnKeyDown while a key is being handled.
        /// </summary>
        bool _onKeyDown = false;
        /// <summary>
        /// Set only by Delete. While it is false, OnClosing cancels the close and hides the form
        /// instead.
        /// </summary>
        bool _delete = false;

        #endregion

        #region Methods

        /// <summary>
        /// When the user closes the window, the form stays alive but hidden. Only a close started
        /// by Delete reaches the base handling.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (!_delete)
            {
                Visible = false;
                e.Cancel = true;
            }
            else base.OnClosing(e);

        }

        #endregion
        #region Constructors

        private System.ComponentModel.IContainer components = null;

        public PublicationPane2003Form()
        {
            InitializeComponent();

            if (!Environment.DesignTime)
            {
                CreatePublicationPane();
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// This property hides Control.Visible rather than overriding it. The getter reports the
        /// pane's visibility once the pane exists, and the setter updates the pane and the form
        /// together. Calls made through a Control reference use the base property instead.
        /// </summary>
        public bool Visible
        {
            get
            {
                if (_publicationPane == null)
                    return base.Visible;

                return _publicationPane.Visible;
            }
            set
            {

                if (_publicationPane != null)
                    _publicationPane.Visible = value;

                base.Visible = value;

            }
        }
        #endregion

        #region Events
        /// <summary>
        /// _onKeyDown stops recursion if handling the key raises OnKeyDown again. e.Handled records
        /// whether the pane consumed the key.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (_onKeyDown)
                return;

            _onKeyDown = true;
            e.Handled = _publicationPane.ProcessCmdKey(e.KeyData);
            base.OnKeyDown(e);
            _onKeyDown = false;
        }

        #endregion

        #region Methods
        private void CreatePublicationPane()
        {
            _publicationPane = new Controls.PublicationPaneEx();
            _publicationPane.CreateControl();
            // The form takes the pane's size before the pane is docked with Fill, so the window
            // opens at the pane's size rather than the designer's client size.
            Size = _publicationPane.Size;
            Controls.Add(_publicationPane);
            _publicationPane.Dock = DockStyle.Fill;
            _publicationPane.TopMostButtonClick += PublicationPane_TopMostButtonClick;
            if (WordEngine.Settings.PublicationPaneTopMost)
            {
                TopMost = true;
                ShowInTaskbar = false;
            }
            else
            {
                TopMost = false;
                ShowInTaskbar = true;
            }
        }

        /// <summary>
        /// Reads sender as a ToolStripButton, and its checked state decides topmost. A topmost
        /// window drops its taskbar entry, and a window that is not topmost shows one.
        /// </summary>
        private void PublicationPane_TopMostButtonClick(object sender, EventArgs e)
        {
            ToolStripButton toolStripButton = sender as ToolStripButton;
            if (toolStripButton.CheckState == CheckState.Checked)
            {
                TopMost = true;
                ShowInTaskbar = false;
            }
            else
            {
                TopMost = false;
                ShowInTaskbar = true;
            }
        }

        public string Title => Text;

        public object Application => WordEngine.Application;

        /// <summary>
        /// No Word window is tied to this pane, so Window is null.
        /// </summary>
        public object Window => null;

        public object ContentControl => _publicationPane;

        /// <summary>
        /// The setters discard the value, so these getters always report the top position and no
        /// restriction.
        /// </summary>
        public MsoCTPDockPosition DockPosition { get => MsoCTPDockPosition.msoCTPDockPositionTop; set { } }

        public MsoCTPDockPositionRestrict DockPositionRestrict { get => MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNone; set { } }

        /// <summary>
        /// _delete is set first so that OnClosing lets the close through instead of hiding the
        /// form.
        /// </summary>
        public void Delete()
        {
            _delete = true;
            Close();
        }

        public event CustomTaskPaneEvents_DockPositionStateChangeEventHandler DockPositionStateChange;

        public event CustomTaskPaneEvents_VisibleStateChangeEventHandler VisibleStateChange;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublicationPane2003Form));
            this.SuspendLayout();
            // 
            // PublicationPane2003Form
            // 
            this.ClientSize = new System.Drawing.Size(526, 558);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PublicationPane2003Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Garvetro";
            this.ResumeLayout(false);
        }
        #endregion

        #region Fix CTP Positions
        /// <summary>
        /// These explicit interface members map the task pane's Height and Width directly onto the
        /// form's own size.
        /// </summary>
        int ICustomTaskPane.Height
        {
            get
            {
                return Height;
            }
            set
            {
                Height = value;
            }
        }

        int ICustomTaskPane.Width
        {
            get
            {
                return Width;
            }
            set
            {
                Width = value;
            }
        }


        #endregion
    }
}
