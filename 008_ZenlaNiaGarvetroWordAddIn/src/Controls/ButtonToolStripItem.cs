/*
 * Hosts a set of buttons inside a tool strip item and turns their clicks, and Enter on a focused
 * one, into one ButtonClick event whose sender is the button; callers tell buttons apart by the
 * Tag given when adding. The constructor builds an inner panel inside the host's FlowLayoutPanel,
 * and AddButton or AddHorizontalButton then append each button to both the _buttons list and that
 * panel, with a TabIndex equal to its list position. The last add call sets the DockStyle mode
 * that ProcessDialogKey reads: Left/Right arrows for right-docked buttons, Up/Down for top-docked
 * ones, wrapping at both ends. ShowButton resizes the panel and the item to the summed height of
 * the visible buttons.
 */
using ZenlaNia.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Button = ZenlaNia.Controls.Button;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    internal class ButtonToolStripItem : ToolStripControlHostBase
    {
        #region Events

        /// <summary>
        /// Occurs when the button is clicked.
        /// </summary>
        internal event EventHandler ButtonClick;

        /// <summary>
        /// Handlers get null event args, so they must read the clicked button's Tag from the sender
        /// to know which button was used.
        /// </summary>
        private void OnButtonClick(object sender)
        {
            ButtonClick?.Invoke(sender, null);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Focus on the item is handed to the first button, so at least one button must have
            // been added before the item can receive focus.
            _buttons[0].Select();
            _buttons[0].Focus();
            base.OnGotFocus(e);
        }

        #endregion

        #region Members

        /// <summary>
        /// Holds buttons in the order they were added; a button's position here equals its
        /// TabIndex, which the arrow-key navigation uses as the list index.
        /// </summary>
        private List<Button> _buttons = new List<Button>();
        private Panel _mainPanel;
        /// <summary>
        /// Buttons hidden through ShowButton; ShowButton leaves them out when it sums the panel
        /// height.
        /// </summary>
        private List<Button> _hiddenButtons = new List<Button>();

        #endregion

        #region Constructor

        internal ButtonToolStripItem(Padding margin, int width = 300) : base(new FlowLayoutPanel(), width)
        {
            // At design time nothing is built, so the members that touch _mainPanel or _buttons
            // work only at run time.
            if (!ZenlaNia.Environment.DesignTime)
            {
                Margin = margin;
                InitializePanel();
            }
        }

        #endregion

        #region Properties

        internal List<Button> Buttons
        {
            // Built from the panel's controls on each read, so every control in the panel must be
            // a Button, and changing the returned list does not change the item.
            get => _mainPanel.Controls.Cast<Button>().ToList();
        }

        /// <summary>
        /// Written by the last AddButton or AddHorizontalButton call; Right selects left/right
        /// navigation, and any other value, including the default None before any add, selects
        /// up/down.
        /// </summary>
        private DockStyle DockStyle { get; set; }

        /// <summary>
        /// The item counts as selected while any of its buttons has focus.
        /// </summary>
        public override bool Selected => _buttons.Exists(item => item.Focused);

        public override string Text
        {
            get => base.Text;
            set
            {
                // Only the first button shows this text, so a button must exist before Text is
                // set.
                _buttons[0].Text = value;
                base.Text = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds the button.
        /// </summary>
        /// <param name="buttonText">The button text.</param>
        /// <param name="tag">The tag.</param>
        internal void AddButton(string buttonText, ContextMenuItemKey tag, int width)
        {
            var button = new Button();
            button.Height = Control2.ScaleY(23);
            button.Width = Control2.ScaleX(width);
            // The panel is set to one button's height on every call, so buttons added this way
            // share a single row instead of stacking.
            _mainPanel.Height = button.Height;
            button.Text = buttonText;
            button.Tag = tag;
            button.Click += (sender, e) =>
            {
                OnButtonClick(sender);
            };
            button.Size = new Size(button.Width, button.Height);
            button.Padding = new Padding(0);
            button.Margin = new Padding(0);
            button.Dock = DockStyle.Right;
            // TabIndex is the list count before adding, so the third button added gets 2, matching
            // its index in _buttons.
            button.TabIndex = _buttons.Count;

            _buttons.Add(button);
            _mainPanel.Controls.Add(button);

            // Switches keyboard navigation to left/right arrows.
            DockStyle = DockStyle.Right;
        }

        /// <summary>
        /// Adds the horizontal button.
        /// </summary>
        /// <param name="buttonText">The button text.</param>
        /// <param name="tag">The tag.</param>
        internal Button AddHorizontalButton(string buttonText, ContextMenuItemKey tag, int width)
        {
            var button = new Button();
            button.Height = Control2.ScaleY(23);
            // The panel grows with each stacked button: the third call finds two controls and sets
            // the height to 3 times the scaled button height.
            _mainPanel.Height = button.Height * (_mainPanel.Controls.Count + 1);
            button.Text = buttonText;
            button.TextAlign = ContentAlignment.MiddleLeft;
            button.Tag = tag;
            button.Click += (sender, e) =>
            {
                OnButtonClick(sender);
            };
            // The width is used as given here, while AddButton passes it through Control2.ScaleX.
            button.Size = new Size(width, button.Height);
            button.Padding = new Padding(0);
            button.Margin = new Padding(0);
            button.Dock = DockStyle.Top;
            button.TabIndex = _buttons.Count;
            button.Visible = true;

            _buttons.Add(button);
            _mainPanel.Controls.Add(button);

            // Switches keyboard navigation to up/down arrows.
            DockStyle = DockStyle.Top;

            return button;
        }

        internal void EnableButton(int buttonIndex, bool enabled)
        {
            // Indexes the panel's controls, which follow the same order as _buttons because every
            // add puts the button in both.
            _mainPanel.Controls[buttonIndex].Enabled = enabled;
        }

        /// <summary>
        /// Initializes the panel.
        /// </summary>
        private void InitializePanel()
        {
            _mainPanel = new Panel();
            _mainPanel.Padding = new Padding(0);
            _mainPanel.Margin = new Padding(0);
            _mainPanel.Anchor = AnchorStyles.Right;
            // The panel width is copied from the host once, at construction.
            _mainPanel.Width = ((FlowLayoutPanel)Control).Width;

            ((FlowLayoutPanel)Control).Controls.Add(_mainPanel);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Keys are handled only while the item is visible and one of its buttons has focus;
            // everything else goes to the base handling.
            if (Visible && _buttons.Exists(item => item.Focused))
            {
                if (DockStyle == DockStyle.Right)
                {
                    // The key code is compared as a value, so an arrow held with modifiers such as Shift
                    // still counts.
                    if ((keyData & Keys.KeyCode) == Keys.Right)
                    {
                        var button = _buttons.First(item => item.Focused);

                        var index = button.TabIndex;

                        // Wraps forward: with three buttons, Right on TabIndex 2 moves focus to
                        // index 0.
                        if (button.TabIndex == _buttons.Count - 1)
                            index = 0;
                        else
                            index++;

                        _buttons[index].Focus();

                        return true;
                    }
                    if ((keyData & Keys.KeyCode) == Keys.Left)
                    {
                        var button = _buttons.First(item => item.Focused);

                        var index = button.TabIndex;

                        // Wraps backward: Left on the first button moves focus to the last one.
                        if (button.TabIndex == 0)
                            index = _buttons.Count - 1;
                        else
                            index--;

                        _buttons[index].Focus();
                        return true;
                    }
                    // Enter is compared with the whole key value, so Enter with a modifier is not
                    // handled here; a plain Enter raises ButtonClick directly, without going
                    // through the button's Click.
                    if (keyData == Keys.Enter)
                    {
                        var button = _buttons.First(item => item.Focused);
                        OnButtonClick(button);
                        return true;
                    }
                }
                else
                {
                    // Also reached when no add call has set a mode yet.
                    if ((keyData & Keys.KeyCode) == Keys.Down)
                    {
                        var button = _buttons.First(item => item.Focused);

                        var index = button.TabIndex;

                        // Wraps against the panel's control count; it matches _buttons.Count
                        // because each add puts the button in both.
                        if (button.TabIndex == _mainPanel.Controls.Count - 1)
                            index = 0;
                        else
                            index++;

                        _buttons[index].Focus();

                        return true;
                    }
                    if ((keyData & Keys.KeyCode) == Keys.Up)
                    {
                        var button = _buttons.First(item => item.Focused);

                        var index = button.TabIndex;

                        if (button.TabIndex == 0)
                            index = _mainPanel.Controls.Count - 1;
                        else
                            index--;

                        _buttons[index].Focus();
                        return true;
                    }
                    if (keyData == Keys.Enter)
                    {
                        var button = _buttons.First(item => item.Focused);
                        OnButtonClick(button);
                        return true;
                    }
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        internal void ShowButton(int buttonIndex, bool visible)
        {
            _buttons[buttonIndex].Visible = visible;
            if (!visible)
                _hiddenButtons.Add(_buttons[buttonIndex]);
            else
                _hiddenButtons.Remove(_buttons[buttonIndex]);

            // Height is the sum over all buttons not in the hidden list: three buttons of height
            // 23 with one hidden give 46.
            var height = 0;
            foreach (var item in _buttons)
            {
                if (!_hiddenButtons.Contains(item))
                {
                    height += item.Height;
                }
            }

            _mainPanel.Height = height;
            // The item's height follows the panel, so hiding a button shrinks the item itself.
            this.Height = _mainPanel.Height;
        }

        internal void SetText(int buttonIndex, string text)
        {
            // Indexes the panel's controls, in the order the buttons were added.
            _mainPanel.Controls[buttonIndex].Text = text;
        }

        #endregion
    }
}
