/*
 * Provides a tool strip item that pairs a fixed-width label with a drop-down-list combo box, both
 * inside a panel in the host's FlowLayoutPanel. The constructor builds the panel, the label and
 * then the combo box, in that order, because the combo width is derived from the panel and label
 * widths. Combo events are passed on: SelectedIndexChanged with this item as sender, DropDown and
 * DropDownClosed with the combo box as sender. Focus and selection state are forwarded to the
 * combo box, and GetPreferredSize also resizes the inner controls to a height that depends on the
 * UI language.
 */
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Label = ZenlaNia.Controls.Label;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    internal class LabelComboBoxToolStrip : ToolStripControlHostBase
    {
        #region Events

        /// <summary>
        /// Occurs when selected index changed.
        /// </summary>
        internal event EventHandler SelectedIndexChanged;

        internal event EventHandler DropDown;

        internal event EventHandler DropDownClosed;

        protected override void OnGotFocus(EventArgs e)
        {
            // Focus on the item is handed to the combo box.
            _comboBox.Focus();
            _comboBox.Select();
            base.OnGotFocus(e);
        }

        #endregion

        #region Members

        private Label _label;
        private ComboBox _comboBox;
        private Panel _mainPanel;

        #endregion

        #region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="LabelComboBoxToolStrip"/> class.
		/// </summary>
		/// <param name="labelWidth">Width of the label.</param>
		/// <param name="labelText">The label text.</param>
		internal LabelComboBoxToolStrip(int labelWidth, string labelText, int width = 300) : base(new FlowLayoutPanel(), width)
        {
            if (!ZenlaNia.Environment.DesignTime)
            {
                InitializePanel();
                InitializeLabel(labelWidth, labelText);
                InitializeCombobox();
            }
        }

		#endregion

		#region Properties

		/// <summary>
		/// The item always reports that it can be selected.
		/// </summary>
		public override bool CanSelect => true;

        public override bool Focused
        {
            get => _comboBox.Focused;
        }

        //Ort Comboboxes werden sonst komische Namen angezeigt
        //Änderungen an dieser Property hat negativen Einfluss auf das Verhalten
        public override bool Selected
        {
            get => _comboBox.Focused;
        }

        internal int SelectedIndex
        {
            get => _comboBox.SelectedIndex;
            set => _comboBox.SelectedIndex = value;
        }

        public override string Text
        {
            get => _label.Text;
            set => _label.Text = value;
        }

        #endregion

        #region Methods

        //ist hier für die entsprechende sprache
        public override Size GetPreferredSize(Size constrainingSize)
        {
            Size size = base.GetPreferredSize(constrainingSize);

            // The culture is read from the current thread on every layout pass; UI languages other
            // than German and English get a scaled height of 31 with a top padding of 3 on the
            // combo's wrapper panel, while de and en get 24 with no padding.
            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName != "de" && Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName != "en")
            {
                _label.Height = Control2.ScaleY(31);
                _mainPanel.Height = Control2.ScaleY(31);
                size.Height = Control2.ScaleY(31);
                // The combo box's parent is the wrapper panel created in InitializeCombobox.
                _comboBox.Parent.Height = _mainPanel.Height;
                _comboBox.Parent.Padding = new Padding(0, Control2.ScaleY(3), 0, 0);
            }
            else
            {
                _label.Height = Control2.ScaleY(24);
                _mainPanel.Height = Control2.ScaleY(24);
                size.Height = Control2.ScaleY(24);
                _comboBox.Parent.Height = _mainPanel.Height;
                _comboBox.Parent.Padding = new Padding(0, 0, 0, 0);
            }

            return size;
        }

        internal void AddItem(string item)
        {
            _comboBox.Items.Add(item);
        }

        internal void Clear()
        {
            _comboBox.Items.Clear();
        }

        private void InitializeCombobox()
        {
            // A right-docked wrapper panel sized to the combo box holds it inside the main panel.
            var panel = new Panel();
            panel.Dock = DockStyle.Right;
            _comboBox = new ComboBox();
            _comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBox.Dock = DockStyle.Right;
            _comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            _comboBox.DropDown += ComboBox_DropDown;
            _comboBox.DropDownClosed += ComboBox_DropDownClosed;
            _comboBox.Margin = new Padding(0);
            // The width is what remains after the label and a scaled gap of 10: with a 300-wide
            // panel and a 100-wide label it is 200 − ScaleX(10).
            _comboBox.Size = new System.Drawing.Size(_mainPanel.Width - _label.Width - Control2.ScaleX(10), _comboBox.Height);
            panel.Size = _comboBox.Size;
            panel.Controls.Add(_comboBox);
            _mainPanel.Controls.Add(panel);
            // This height holds until the first GetPreferredSize call sets the language-dependent
            // height.
            _mainPanel.Height = _comboBox.Height + 3;
            _comboBox.Font = WordEngine.Settings.FontDefault;
            _mainPanel.Padding = new Padding(0, 0, 2, 0);
        }

		/// <summary>
		/// Initializes the label.
		/// </summary>
		/// <param name="labelWidth">Width of the label.</param>
		/// <param name="labelText">The label text.</param>
		private void InitializeLabel(int labelWidth, string labelText)
        {
            _label = new Label();
            _label.Anchor = AnchorStyles.Top;
            _label.TextAlign = ContentAlignment.MiddleLeft;
            _label.Text = labelText;
            _label.ForeColor = ZenlaNia.Drawing.KnownColors.FontBlack;
            _label.Dock = DockStyle.Left;
            // The label width is scaled here and its height keeps the control's default.
            _label.Size = new Size(Control2.ScaleX(labelWidth), _label.Height);
            _label.Margin = new Padding(0);
            _label.Padding = new Padding(0);

            _mainPanel.Controls.Add(_label);
        }

        /// <summary>
        /// Initializes the panel.
        /// </summary>
        private void InitializePanel()
        {
            _mainPanel = new Panel();
            _mainPanel.Padding = new Padding(0);
            _mainPanel.Margin = new Padding(0);
            _mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // The panel width is copied from the host once, at construction.
            _mainPanel.Width = ((FlowLayoutPanel)Control).Width;

            ((FlowLayoutPanel)Control).Controls.Add(_mainPanel);
        }

        #endregion

        #region Event handling

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is this item, not the inner combo box.
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, e);
        }

        private void ComboBox_DropDown(object sender, EventArgs e)
        {
            try
            {
                var senderComboBox = (ComboBox) sender;
                // The drop-down width starts at its current value and only grows to the widest
                // item measured in the combo's font, plus the scrollbar width when there are more
                // items than MaxDropDownItems; for example, 12 items with a maximum of 8 add the
                // scrollbar width.
                var width = senderComboBox.DropDownWidth;
                using (var g = senderComboBox.CreateGraphics())
                {
                    var font = senderComboBox.Font;

                    int vertScrollBarWidth = (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
                        ? SystemInformation.VerticalScrollBarWidth : 0;

                    int newWidth;
                    // Items are cast to string, so non-string items raise an exception that is
                    // reported to Telemetry; the width then stays as it was, and DropDown is still
                    // raised.
                    foreach (string s in ((ComboBox) sender).Items)
                    {
                        newWidth = (int) g.MeasureString(s, font).Width
                            + vertScrollBarWidth;
                        if (width < newWidth)
                        {
                            width = newWidth;
                        }
                    }
                }
                senderComboBox.DropDownWidth = width;
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex);
            }


            if (DropDown != null)
            {
                DropDown(sender, e);
            }
        }


        private void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            if (DropDownClosed != null)
                DropDownClosed(sender, e);
            // After the list closes, focus moves to the tool strip that holds the item.
            Parent.Focus();
        }

        #endregion
    }
}
