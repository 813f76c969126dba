/*
 * Suspends and resumes painting of WinForms controls with nesting, using a static list that counts
 * open BeginUpdate calls per control. Only the first BeginUpdate turns redraw off, and only the
 * EndUpdate that brings the count down from 1 turns it back on and repaints. Calls must pair up,
 * and the list is shared by every control in the process. Also offers UI-thread invocation with
 * exception reporting and walks of the active-control chain and the control tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    public static class ControlUtility
    {
        const uint WM_SETREDRAW = 11;

        /// <summary>
        /// Each entry holds a control and its count of open BeginUpdate calls, and entries are
        /// replaced rather than changed in place because KeyValuePair is immutable.
        /// </summary>
        static List<KeyValuePair<Control, int>> _controlUpdateCounter = new List<KeyValuePair<Control, int>>();

        public static void BeginUpdate(this Control control)
        {
            if (control == null) throw new ArgumentNullException("control");
            // Disposed controls are skipped so no handle is requested and no entry is left behind.
            if (control.Disposing || control.IsDisposed) return;

            var index = _controlUpdateCounter.FindIndex(item => item.Key == control);
            if (index == -1)
            {
                _controlUpdateCounter.Add(new KeyValuePair<Control, int>(control, 1));
                // wParam 0 tells the window to stop redrawing, and reading Handle creates the
                // handle if it does not exist yet.
                ZenlaNia.Controls.NativeMethods.SendMessage(control.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            }
            else
            {
                _controlUpdateCounter[index] = new KeyValuePair<Control, int>(control, _controlUpdateCounter[index].Value + 1);
            }
        }

        public static void EndUpdate(this Control control)
        {
            if (control == null) throw new ArgumentNullException("control");

            // A control disposed while suspended only has its entry dropped so the list stops
            // referencing it, and nothing is sent to its handle.
            if (control.Disposing || control.IsDisposed)
            {
                var index = _controlUpdateCounter.FindIndex(item => item.Key == control);
                if (index != -1) _controlUpdateCounter.RemoveAt(index);
                return;
            }

            var index2 = _controlUpdateCounter.FindIndex(item => item.Key == control);
            // An EndUpdate without a matching BeginUpdate still turns redraw back on and repaints.
            if (index2 == -1)
            {
                ZenlaNia.Controls.NativeMethods.SendMessage(control.Handle, WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
                control.Invalidate(true);
            }
            else if (_controlUpdateCounter[index2].Value == 1)
            {
                // This is the last open call, so the entry is dropped, redraw is turned on and
                // children are invalidated too because paints were skipped meanwhile. For example,
                // Begin, Begin, End leaves the count at 1 with redraw off, and the second End
                // restores it.
                _controlUpdateCounter.RemoveAt(index2);
                ZenlaNia.Controls.NativeMethods.SendMessage(control.Handle, WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
                control.Invalidate(true);
            }
            else _controlUpdateCounter[index2] = new KeyValuePair<Control, int>(control, _controlUpdateCounter[index2].Value - 1);
        }

        public static void InvokeSafe(this Control control, Action invoke)
        {
            // Runs the action synchronously on the control's UI thread, where exceptions from the
            // action are reported to telemetry and swallowed, while errors from Invoke itself
            // reach the caller.
            control.Invoke(new Action(() =>
            {
                try
                {
                    invoke.Invoke();
                }
                catch (Exception ex)
                {
                    ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex);
                }

            }
            ));
        }

        public static bool IsUpdating(Control control)
        {
            if (control == null) throw new ArgumentNullException("control");

            var index = _controlUpdateCounter.FindIndex(item => item.Key == control);
            // True while any BeginUpdate on this control is unmatched.
            return index != -1;
        }

        /// <summary>
        /// Recursive version of the ActiveControl getter
        /// </summary>
        public static Control GetActiveControlResolved(this ContainerControl containerControl)
        {
            if (containerControl == null) throw new ArgumentNullException("control");

            // Follows ActiveControl down through nested containers. A form whose active control is
            // a UserControl with an active TextBox yields the TextBox, and a container with no
            // active control yields itself.
            while (true)
            {
                var control = containerControl.ActiveControl;
                if (control == null) return containerControl;
                containerControl = control as ContainerControl;
                if (containerControl == null) return control;
            }
        }

        /// <summary>
        /// Recursive get all controls
        /// </summary>
        public static IEnumerable<Control> GetAllControls(this Control parent)
        {
            // Depth-first, parent before its children, and produced lazily so the tree is read
            // only as the caller enumerates.
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control descendant in control.GetAllControls())
                {
                    yield return descendant;
                }
            }
        }
    }
}
