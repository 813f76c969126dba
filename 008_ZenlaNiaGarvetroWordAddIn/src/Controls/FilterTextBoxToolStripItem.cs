/*
 * Provides a tool strip text box used as a filter field whose text is kept separately for each
 * PublicationPaneWorkspace, with a grey italic placeholder when empty and a clear button docked
 * inside it. ChangeWorkspace saves the current text for the outgoing workspace in _filterTextDic,
 * picks the placeholder for the new one, restores that workspace's saved text or shows the
 * placeholder, and UpdateTextBox then sets font, colour, enabled state and clear-button
 * visibility. The focus handlers swap between placeholder and empty text with _supendEvents set,
 * so TextChangedEx fires only for edits whose text differs from the placeholder. Only the
 * Knowledge and Reference workspaces get a usable box; Chapter and Placeholder make the focus and
 * text handlers return early.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Controls;
using ZenlaNia.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Button = ZenlaNia.Controls.Button;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    public class FilterTextBoxToolStripItem : ToolStripTextBox
    {
        #region Events

        public event EventHandler TextChangedEx;

        /// <summary>
        /// Subscribers receive null event args and read the filter from the Text of the sender.
        /// </summary>
        private void OnTextChanged()
        {
            if (TextChangedEx != null)
            {
                TextChangedEx(this, null);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!ZenlaNia.Environment.DesignTime)
            {
                if (_clearTextBoxButton.Visible)
                {
                    // While the clear button shows, each paint passes its width plus one to
                    // NativeMethods.SetTextBoxMargin for the inner text box; at design time this
                    // is skipped.
                    NativeMethods.SetTextBoxMargin(TextBox.Handle, _clearTextBoxButton.Width + 1);
                }
            }
            base.OnPaint(e);
        }

        #endregion

        #region Members

        /// <summary>
        /// Holds the enum's default value until ChangeWorkspace first runs, so the first save in
        /// ChangeWorkspace goes under that key.
        /// </summary>
        private PublicationPaneWorkspace _activeWorkspace;
        private Button _clearTextBoxButton = new Button();
        private ImageList _clearTextBoxButtonImages = new ImageList();
        /// <summary>
        /// Last filter text per workspace; an empty string is treated the same as no entry when the
        /// workspace is restored.
        /// </summary>
        private Dictionary<PublicationPaneWorkspace, string> _filterTextDic = new Dictionary<PublicationPaneWorkspace, string>();
        private Font _placeholderFont;
        private string _placeholderText;
        /// <summary>
        /// Set by the focus handlers around their own text changes so TextBox_TextChanged ignores
        /// them.
        /// </summary>
        private bool _supendEvents;

        #endregion

        #region Constructor

        public FilterTextBoxToolStripItem()
        {
            if (!ZenlaNia.Environment.DesignTime)
            {
                _placeholderFont = WordEngine.Settings.FontItalic;
                InitializeControls();
                Observe();
            }
        }

        #endregion

        #region Methods

        public override bool Enabled
        {
            get => base.Enabled;
            set
            {
                // Disabling shows the placeholder first; ShowPlaceholderText may set Enabled to
                // true again, but base.Enabled = false runs last, so the item ends up disabled.
                if (!value)
                {
                    ShowPlaceholderText();
                }

                base.Enabled = value;
            }
        }

        internal void ChangeWorkspace(PublicationPaneWorkspace workspace)
        {
            // The outgoing workspace's text is saved only when it is real text, not the
            // placeholder.
            if (TextBox.Text != _placeholderText)
            {
                _filterTextDic[_activeWorkspace] = TextBox.Text;
            }

            _activeWorkspace = workspace;

            if (_activeWorkspace == PublicationPaneWorkspace.Knowledge)
            {
                _placeholderText = Resources.WordAddIn.PublicationPane_FilterTextBox_KnowledgeItems;
            }
            else if (_activeWorkspace == PublicationPaneWorkspace.Reference)
            {
                _placeholderText = Resources.WordAddIn.PublicationPane_FilterTextBox_References;
            }
            else
            {
                _placeholderText = string.Empty;
            }

            // A saved non-empty filter is restored and the clear button shown; otherwise the
            // placeholder is shown.
            if (_filterTextDic.ContainsKey(_activeWorkspace) && !string.IsNullOrEmpty(_filterTextDic[_activeWorkspace]))
            {
                HidePlaceholderText();
                TextBox.Text = _filterTextDic[_activeWorkspace];
            }
            else
            {
                if (_activeWorkspace == PublicationPaneWorkspace.Knowledge)
                {
                    _placeholderText = Resources.WordAddIn.PublicationPane_FilterTextBox_KnowledgeItems;
                    ShowPlaceholderText();
                }
                else if (_activeWorkspace == PublicationPaneWorkspace.Reference)
                {
                    _placeholderText = Resources.WordAddIn.PublicationPane_FilterTextBox_References;
                    ShowPlaceholderText();
                }
                else
                {
                    TextBox.Text = string.Empty;
                    // Other workspaces get empty text and a disabled box; the setter calls
                    // ShowPlaceholderText, whose empty placeholder leaves the text empty.
                    Enabled = false;
                }
            }
            // Runs last so font, colour and button visibility match the text that was just set.
            UpdateTextBox();
        }

        private void HidePlaceholderText()
        {
            // Acts only when the box shows exactly the placeholder, so real filter text is never
            // cleared here.
            if (_placeholderText != TextBox.Text) return;

            TextBox.Clear();
            _clearTextBoxButton.Visible = true;
            Enabled = true;
        }

        private void InitializeControls()
        {
            _clearTextBoxButton.Size = new Size(Properties.Resources.Clear.Width, Properties.Resources.Clear.Height);
            _clearTextBoxButton.BackColor = Color.White;
            _clearTextBoxButton.FlatStyle = FlatStyle.Flat;
            _clearTextBoxButton.Cursor = Cursors.Default;
            _clearTextBoxButton.Dock = DockStyle.Right;
            _clearTextBoxButton.UseVisualStyleBackColor = true;
            _clearTextBoxButtonImages.Images.Add(Properties.Resources.Clear);
            _clearTextBoxButtonImages.Images.Add(Properties.Resources.ClearHover);
            _clearTextBoxButton.ImageList = _clearTextBoxButtonImages;
            _clearTextBoxButton.ImageIndex = 0;
            _clearTextBoxButton.FlatAppearance.BorderSize = 0;
            _clearTextBoxButton.FlatAppearance.MouseDownBackColor = Color.White;
            _clearTextBoxButton.FlatAppearance.MouseOverBackColor = Color.White;
            _clearTextBoxButton.Margin = new Padding(0);
            Control.Controls.Add(_clearTextBoxButton);
        }

        private void Observe()
        {
            TextBox.GotFocus += TextBox_GotFocus;
            TextBox.LostFocus += TextBox_LostFocus;
            TextBox.TextChanged += TextBox_TextChanged;
            _clearTextBoxButton.Click += ClearTextBoxButton_Click;
            _clearTextBoxButton.MouseEnter += ClearTextBoxButton_MouseEnter;
            _clearTextBoxButton.MouseLeave += ClearTextBoxButton_MouseLeave;
        }

        private void ShowPlaceholderText()
        {
            TextBox.Text = _placeholderText;
            _clearTextBoxButton.Visible = false;
            // Chapter and Placeholder stop here, leaving the box disabled; other workspaces are
            // re-enabled and their saved filter reset to empty.
            if (_activeWorkspace == PublicationPaneWorkspace.Chapter || _activeWorkspace == PublicationPaneWorkspace.Placeholder) return;
            Enabled = true;
            _filterTextDic[_activeWorkspace] = string.Empty;
        }

        internal void Refresh()
        {
            Control.Refresh();
        }

        private void UpdateTextBox()
        {
            // Sets the inner text box's state, not the item's Enabled, and overrides whatever was
            // set before for the current workspace.
            TextBox.Enabled = _activeWorkspace == PublicationPaneWorkspace.Knowledge || _activeWorkspace == PublicationPaneWorkspace.Reference;

            // Placeholder styling depends on text equality, so a user filter equal to the
            // placeholder text is also drawn grey and italic.
            if (_placeholderText == TextBox.Text)
            {
                TextBox.Font = _placeholderFont;
                TextBox.ForeColor = KnownColors.FontGray;
            }
            else
            {
                TextBox.Font = WordEngine.Settings.FontDefault;
                TextBox.ForeColor = KnownColors.FontBlack;
                // The clear button shows only when the box can be edited.
                _clearTextBoxButton.Visible = TextBox.Enabled;
            }
        }

        #endregion

        #region Event Handling

        private void ClearTextBoxButton_Click(object sender, EventArgs e)
        {
            TextBox.Clear();
            TextBox.Focus();
            // Clearing fires TextChanged with empty text, which differs from the Knowledge or
            // Reference placeholder, so TextChangedEx tells listeners that the filter is now
            // empty.
            _filterTextDic[_activeWorkspace] = TextBox.Text;
        }

        private void ClearTextBoxButton_MouseEnter(object sender, EventArgs e)
        {
            // Index 1 is the hover image and index 0 the normal one, in the order
            // InitializeControls added them.
            _clearTextBoxButton.ImageIndex = 1;
        }

        private void ClearTextBoxButton_MouseLeave(object sender, EventArgs e)
        {
            _clearTextBoxButton.ImageIndex = 0;
        }

        private void TextBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (_activeWorkspace == PublicationPaneWorkspace.Chapter || _activeWorkspace == PublicationPaneWorkspace.Placeholder) return;

                _supendEvents = true;
                // Leaving an empty box brings the placeholder back and resets the saved filter for
                // the workspace.
                if (string.IsNullOrEmpty(TextBox.Text)) ShowPlaceholderText();
                UpdateTextBox();
            }
            finally
            {
                // Runs on the early return too, so the flag never stays set.
                _supendEvents = false;
            }
        }

        private void TextBox_GotFocus(object sender, EventArgs e)
        {
            try
            {
                if (_activeWorkspace == PublicationPaneWorkspace.Chapter || _activeWorkspace == PublicationPaneWorkspace.Placeholder) return;

                _supendEvents = true;
                HidePlaceholderText();
                UpdateTextBox();
            }
            finally
            {
                _supendEvents = false;
            }
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (_activeWorkspace == PublicationPaneWorkspace.Chapter || _activeWorkspace == PublicationPaneWorkspace.Placeholder) return;
            if (_supendEvents) return;
            // Typing "abc" in Knowledge raises TextChangedEx; writing the placeholder into the box
            // does not.
            if (_placeholderText != TextBox.Text) OnTextChanged();
        }

        #endregion
    }
}
