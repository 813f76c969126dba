/*
 * A tab control that can hide its tab headers at run time. When DrawTabHeader is false and
 * Environment.DesignTime is false, WndProc answers the TCM_ADJUSTRECT message itself with a result
 * of 1 and does not pass it on to the base control. That means the base control never adjusts the
 * page area for the headers. Every other message goes to the base WndProc. The constructor creates
 * an empty component container, and Dispose releases it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    public class TabControlEx : TabControl
    {
        #region Properties

        #region DrawTabHeader

        /// <summary>
        /// Defaults to true, so the control behaves like a plain TabControl until this is set to
        /// false. WndProc reads it for every message.
        /// </summary>
        private bool _drawTabHeader = true;

        /// <summary>
        /// Hidden from designer serialization, so the designer never writes the value into
        /// generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool DrawTabHeader
        {
            get { return _drawTabHeader; }
            set { _drawTabHeader = value; }
        }
        #endregion

        #endregion

        #region Constructor
        public TabControlEx() : base()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        #region WndProc

        /// <summary>
        /// Called when [Message] is recieved.
        /// </summary>
        /// <param name="m">[Message].</param>
        protected override void WndProc(ref Message m)
        {
            // 0x1328 = TCM_ADJUSTRECT
            if (!Environment.DesignTime &&
                !this.DrawTabHeader &&
                m.Msg == 0x1328)
                m.Result = (IntPtr)1;
            else
                base.WndProc(ref m);
        }
        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Removes all resources.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> disposes all unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in the constructor, and the null check covers disposal after
            // it has been cleared.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
