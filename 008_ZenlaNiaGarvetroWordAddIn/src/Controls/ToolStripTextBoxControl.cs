using System;
using System.Windows.Forms;
using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    public class ToolStripTextBoxControl : TextBox
    {
        #region Methods

        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            // The key code is compared as a value, since HasFlag with Keys.Space would also match
            // other keys sharing its bits, as Keys values are not pure flags.
            if ((keyData & Keys.KeyCode) == Keys.Space && keyData.HasFlag(Keys.Control) && keyData.HasFlag(Keys.Shift))
            {
                try
                {
                    var index = (SelectionStart);
                    // Character 160 is the non-breaking space; it is inserted at the caret,
                    // replacing nothing even when text is selected.
                    Text = Text.Insert(SelectionStart, Convert.ToChar(160).ToString());
                    // Setting Text moves the caret to the start, so it is restored to just after
                    // the inserted character.
                    SelectionStart = index + 1;
                }
                catch (Exception ex)
                {
                    Telemetry.TrackException(ex, SeverityLevel.Error);
                }

                // Returning true marks the key as handled even when insertion failed, so the
                // combination never reaches the base handling.
                return true;
            }

            return base.ProcessCmdKey(ref m, keyData);
        }

        /// <summary>
        /// Gives callers the base key handling while bypassing the non-breaking-space shortcut
        /// above.
        /// </summary>
        public bool ProcessCmdKeyEx(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
