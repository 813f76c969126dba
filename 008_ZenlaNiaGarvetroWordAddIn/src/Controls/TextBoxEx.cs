/*
 * An Infragistics TextEditor that moves focus on Tab or Enter. It also raises LostFocusEx before
 * the base lost-focus handling, and takes focus when its text changes while it is unfocused. The
 * key handling lives in PreProcessMessage.
 */
using System;
using ZenlaNia.Garvetro;
using ZenlaNia.Controls;
using ZenlaNia.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
     public class TextBoxEx : TextEditor
    {
        #region Properties

        #region Events

        #region OnLostFocusEx
        /// <summary>
        /// Raised at the start of OnLostFocus, before the base handler raises LostFocus, so
        /// subscribers to this event run first.
        /// </summary>
        public event EventHandler LostFocusEx;
        #endregion

        #endregion

        #endregion

        #region Constants

        /// <summary>
        /// The Win32 key-down message id and the virtual-key codes for Tab and Enter, which are
        /// compared with msg.WParam.
        /// </summary>
        const int WM_KEYDOWN = 0x100;
        const int KEY_TAB = 0x09;
        const int KEY_ENTER = 0x0D;
        #endregion

        #region Methods

        #region OnCreateControl

        #region this.ForceNativeMessageFilter();
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Infragistics.Win.Utilities.ForceNativeMessageFilter();
        }
        #endregion

        #endregion

        #region OnLostFocus

        protected override void OnLostFocus(EventArgs e)
        {
            this.LostFocusEx?.Invoke(this, EventArgs.Empty);
            base.OnLostFocus(e);
        }
        #endregion
        #region OnTextChanged
        /// <summary>
        /// Called when [text changed].
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected override void OnTextChanged(EventArgs e)
        {
            // A text change while unfocused, such as an assignment from code, moves focus here
            // first.
            if (!Focused)
            {
                Focus();
            }

            base.OnTextChanged(e);
        }
        #endregion

        #region OnPreProcessMessage

        /// <summary>
        /// Called before the message was processed.
        /// </summary>
        /// <param name="msg">The MSG</param>
        /// <returns></returns>
        public override bool PreProcessMessage(ref Message msg)
        {
            if (msg.Msg == WM_KEYDOWN && (msg.WParam.ToInt32() == KEY_TAB || msg.WParam.ToInt32() == KEY_ENTER))
            {
                // Moves forward in tab order among Parent.Parent's controls, counting only tab
                // stops, including nested controls and wrapping around. This needs both a parent
                // and a grandparent.
                Parent.Parent.SelectNextControl(this, true, true, true, true);
                // Returning true marks the key as handled, so it is not processed further.
                return true;
            }
            // Any other message returns false without calling the base PreProcessMessage.
            return false;
        }
        #endregion

        #endregion
    }
}
