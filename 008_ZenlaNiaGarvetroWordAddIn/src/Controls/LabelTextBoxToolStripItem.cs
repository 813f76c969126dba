/*
 * Provides a tool strip item with a fixed-width label and a text box that keeps its earlier
 * entries as autocomplete suggestions. The constructor adds the label and then the text box to the
 * host's FlowLayoutPanel, with the text box width derived from the host width. Observe(true) wires
 * TextChanged, which is re-raised with the text box as sender, and LostFocus, which adds the
 * current text to the autocomplete source. Focus, Focused and Selected are forwarded to the text
 * box.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Label = ZenlaNia.Controls.Label;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    internal class LabelTextBoxToolStripItem : ToolStripControlHostBase
    {
        #region Events

        /// <summary>
        /// Occurs when text changed
        /// </summary>
        internal event EventHandler TextChanged;

        protected override void OnGotFocus(EventArgs e)
        {
            _textBox.Focus();
            _textBox.Select();
            base.OnGotFocus(e);
        }

        #endregion

        #region Members
        private ToolStripTextBoxControl _textBox;
        private Label _label;
        #endregion

        #region Constructors

        /// <summary>
        /// The host width is always 300 for this item.
        /// </summary>
        internal LabelTextBoxToolStripItem(string labelText) : base(new FlowLayoutPanel(), 300)
        {
            if (!ZenlaNia.Environment.DesignTime)
            {
                InitLabel(labelText);
                InitTextBox();
                // The item takes the text box's height, so the label row adds no extra height.
                Height = _textBox.Height;
                Margin = new Padding(0);
                Padding = new Padding(0);
            }
        }

        #endregion

        #region Properties

        internal string TextBoxText
        {
            get => _textBox.Text;
            set => _textBox.Text = value;
        }

        internal ToolStripTextBoxControl TextBox => _textBox;

        public override string Text
        {
            get => _label.Text;
            set => _label.Text = value;
        }

        public override bool Focused
        {
            get => _textBox.Focused;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the label.
        /// </summary>
        private void InitLabel(string labelText)
        {
            _label = new Label();
            _label.Text = labelText;
            _label.Dock = DockStyle.Left;
            _label.TextAlign = ContentAlignment.MiddleLeft;
            _label.Size = new Size(Control2.ScaleX(125), _label.Height);
            _label.Margin = new Padding(0);
            _label.ForeColor = Drawing.KnownColors.FontBlack;
            this.Control.Controls.Add(_label);
        }

        private void InitTextBox()
        {
            _textBox = new ToolStripTextBoxControl();
            // Width is the host width minus a scaled 130, leaving room for the label's scaled 125
            // plus a small gap; the height of 21 is not scaled.
            _textBox.Size = new Size(Control.Width - Control2.ScaleX(130), 21);
            _textBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            _textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            // Handlers are attached before the text box joins the host; Observe(false) removes the
            // same two handlers.
            Observe(true);
            this.Control.Controls.Add(_textBox);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Event Handling

        protected override void Observe(bool start)
        {
            try
            {
                if (start)
                {
                    _textBox.TextChanged += _textBox_TextChanged;
                    _textBox.LostFocus += _textBox_LostFocus;
                }
                else
                {
                    _textBox.TextChanged -= _textBox_TextChanged;
                    _textBox.LostFocus -= _textBox_LostFocus;
                }
            }
            catch (Exception ex)
            {
                // Exceptions while attaching or detaching handlers are reported to Telemetry, not
                // thrown.
                Telemetry.TrackException(ex);
            }
        }

        //Ort TextBox wird sonst nicht darauf reagieren
        //Änderungen an dieser Property hat negativen Einfluss auf das Verhalten
        public override bool Selected
        {
            get => _textBox.Focused;
        }

        #endregion

        private void _textBox_LostFocus(object sender, EventArgs e)
        {
            string currentText = _textBox.Text;
            if (_textBox.AutoCompleteCustomSource == null) _textBox.AutoCompleteCustomSource = new AutoCompleteStringCollection();
            // Each focus loss adds the text as it stands, empty or not, without checking whether
            // it is already in the collection.
            _textBox.AutoCompleteCustomSource.Add(currentText);
        }

        private void _textBox_TextChanged(object sender, EventArgs e)
        {
            if (TextChanged != null)
                TextChanged(_textBox, e);
        }

        /// <summary>
        /// Filters key combinations to prevent unwanted key presses from being processed.
        /// </summary>
        private class AltKeyFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x100;
            private const int WM_KEYUP = 0x101;

            public bool PreFilterMessage(ref Message m)
            {
                // Only key-down messages sent while exactly Ctrl and Alt are held are filtered;
                // returning true consumes them, and all other messages pass through.
                if (m.Msg == WM_KEYDOWN)
                {
                    if (Control.ModifierKeys == (Keys.Control | Keys.Alt))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
