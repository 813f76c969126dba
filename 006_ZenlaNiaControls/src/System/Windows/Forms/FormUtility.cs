/*
 * Helpers for forms and split containers. BringToFrontEx restores a minimized form and asks
 * Windows to make it the foreground window, ignoring any failure. SetSplitterDistance clamps a
 * requested splitter position into the range the panel minimums allow, records an error trace with
 * the container's sizes whenever it steps in, then applies and returns the position it used.
 * InvokeSafe runs an action on the form's UI thread and sends any exception, from the action or
 * from the marshalling, to telemetry instead of to the caller.
 */
using ZenlaNia.ApplicationInsights;
using System;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    public static class FormUtility
    {
        /// <summary>
        /// Bring form with focus to front
        /// </summary>
        public static void BringToFrontEx(this Form form)
        {
            // Every exception is swallowed, so a form without a usable handle makes the call a
            // silent no-op.
            try
            {
                // Only a minimized window needs restoring, and a normal or maximized one keeps its
                // state.
                if (form.WindowState == FormWindowState.Minimized)
                {
                    ZenlaNia.Controls.NativeMethods.ShowWindow(form.Handle, 9); // SW_RESTORE: restore window to previous size
                }
                // Runs whether or not the form was minimized, so a visible form behind other
                // windows is brought forward too.
                ZenlaNia.Controls.NativeMethods.SetForegroundWindow(form.Handle);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the SplitterDistance in the specified range
        /// </summary>
        public static int SetSplitterDistance(this SplitContainer container, int value)
        {
            // Both cases are identical apart from measuring along Width for a vertical splitter
            // and Height for a horizontal one, and the valid range is Panel1MinSize up to that
            // size minus Panel2MinSize.
            switch (container.Orientation)
            {
                case Orientation.Vertical:

                    // This check only logs; the value is still clamped below, and when the range
                    // is empty the later steps leave Panel1MinSize in place.
                    if (container.Width < container.Panel1MinSize + container.Panel2MinSize)
                    {
                        var widthTron = new SasTraceTelemetry
                        {
                            Message = "SplitterDistance cannot be set because width of container is already smaller than sum of panel 1 and panel 2 min sizes",
                            SeverityLevel = SeverityLevel.Error
                        };
                        // The same six properties go on each trace so entries from the different
                        // checks can be compared side by side.
                        widthTron.Properties.Add("SplitContainer", container.Name);
                        widthTron.Properties.Add("Form", container.TopLevelControl.Name);
                        widthTron.Properties.Add("Value", value.ToString());
                        widthTron.Properties.Add("Width", container.Width.ToString());
                        widthTron.Properties.Add("Panel1MinSize", container.Panel1MinSize.ToString());
                        widthTron.Properties.Add("Panel2MinSize", container.Panel2MinSize.ToString());
                        Telemetry.TrackTrace(widthTron);
                    }

                    // Example: Width 500, Panel1MinSize 100 and Panel2MinSize 150 allow 100 to
                    // 350, so a request of 50 becomes 100.
                    if (value < container.Panel1MinSize)
                    {
                        var tron = new SasTraceTelemetry
                        {
                            Message = "SplitterDistance cannot be set to less than Panel1MinSize",
                            SeverityLevel = SeverityLevel.Error
                        };
                        tron.Properties.Add("SplitContainer", container.Name);
                        tron.Properties.Add("Form", container.TopLevelControl.Name);
                        tron.Properties.Add("Value", value.ToString());
                        tron.Properties.Add("Width", container.Width.ToString());
                        tron.Properties.Add("Panel1MinSize", container.Panel1MinSize.ToString());
                        tron.Properties.Add("Panel2MinSize", container.Panel2MinSize.ToString());
                        Telemetry.TrackTrace(tron);
                        value = container.Panel1MinSize;

                    }

                    // Runs on the value after the lower clamp, so with the numbers above a request
                    // of 400 becomes 350.
                    if (value > container.Width - container.Panel2MinSize)
                    {
                        var tron = new SasTraceTelemetry
                        {
                            Message = "SplitterDistance cannot be set to more than Width-Panel2MinSize",
                            SeverityLevel = SeverityLevel.Error
                        };
                        tron.Properties.Add("SplitContainer", container.Name);
                        tron.Properties.Add("Form", container.TopLevelControl.Name);
                        tron.Properties.Add("Value", value.ToString());
                        tron.Properties.Add("Width", container.Width.ToString());
                        tron.Properties.Add("Panel1MinSize", container.Panel1MinSize.ToString());
                        tron.Properties.Add("Panel2MinSize", container.Panel2MinSize.ToString());
                        Telemetry.TrackTrace(tron);
                        value = container.Width - container.Panel2MinSize;
                        // When the container is too small, for example Width 200 with minimums 100
                        // and 150, the upper bound is 50, so the value falls back to 100 and
                        // Panel1's minimum wins over Panel2's.
                        if (value < container.Panel1MinSize) value = container.Panel1MinSize;
                    }
                    break;

                case Orientation.Horizontal:

                    // Same sequence as the vertical case, taken along Height.
                    if (container.Height < container.Panel1MinSize + container.Panel2MinSize)
                    {
                        var widthTron = new SasTraceTelemetry
                        {
                            Message = "SplitterDistance cannot be set because width of container is already smaller than sum of panel 1 and panel 2 min sizes",
                            SeverityLevel = SeverityLevel.Error
                        };
                        widthTron.Properties.Add("SplitContainer", container.Name);
                        widthTron.Properties.Add("Form", container.TopLevelControl.Name);
                        widthTron.Properties.Add("Value", value.ToString());
                        widthTron.Properties.Add("Height", container.Height.ToString());
                        widthTron.Properties.Add("Panel1MinSize", container.Panel1MinSize.ToString());
                        widthTron.Properties.Add("Panel2MinSize", container.Panel2MinSize.ToString());
                        Telemetry.TrackTrace(widthTron);
                    }

                    if (value < container.Panel1MinSize)
                    {
                        var tron = new SasTraceTelemetry
                        {
                            Message = "SplitterDistance cannot be set to less than Panel1MinSize",
                            SeverityLevel = SeverityLevel.Error
                        };
                        tron.Properties.Add("SplitContainer", container.Name);
                        tron.Properties.Add("Form", container.TopLevelControl.Name);
                        tron.Properties.Add("Value", value.ToString());
                        tron.Properties.Add("Height", container.Height.ToString());
                        tron.Properties.Add("Panel1MinSize", container.Panel1MinSize.ToString());
                        tron.Properties.Add("Panel2MinSize", container.Panel2MinSize.ToString());
                        Telemetry.TrackTrace(tron);
                        value = container.Panel1MinSize;

                    }

                    if (value > container.Height - container.Panel2MinSize)
                    {
                        var tron = new SasTraceTelemetry
                        {
                            Message = "SplitterDistance cannot be set to more than Height-Panel2MinSize",
                            SeverityLevel = SeverityLevel.Error
                        };
                        tron.Properties.Add("SplitContainer", container.Name);
                        tron.Properties.Add("Form", container.TopLevelControl.Name);
                        tron.Properties.Add("Value", value.ToString());
                        tron.Properties.Add("Height", container.Height.ToString());
                        tron.Properties.Add("Panel1MinSize", container.Panel1MinSize.ToString());
                        tron.Properties.Add("Panel2MinSize", container.Panel2MinSize.ToString());
                        Telemetry.TrackTrace(tron);
                        value = container.Height - container.Panel2MinSize;
                        // As in the vertical case, Panel1MinSize takes precedence when the height
                        // cannot fit both minimums.
                        if (value < container.Panel1MinSize) value = container.Panel1MinSize;
                    }
                    break;

                default:
                    // Only reached by a value outside the two Orientation members.
                    throw new NotImplementedException("SetSplitterDistance: Orientation not implemented");
            }

            // The clamped value is both assigned and returned so callers can keep what was really
            // applied rather than what they asked for.
            container.SplitterDistance = value;

            return value;
        }

        public static void InvokeSafe(this Form form, Action invoke)
        {
            // The outer catch covers Invoke itself, for example when the form's handle is gone, so
            // unlike ControlUtility.InvokeSafe nothing reaches the caller.
            try
            {
                // Invoke blocks the calling thread until the action has run on the form's UI
                // thread.
                form.Invoke
                    (
                        new Action(() =>
                            {
                                try
                                {
                                    // Exceptions from the action are caught and reported on the UI
                                    // thread, so Invoke returns normally to the caller.
                                    invoke.Invoke();
                                }
                                catch (Exception ex)
                                {
                                    ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex);
                                }

                            }
                        )
                    );
            }
            catch (Exception ex)
            {
                ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex);
            }
        }
    }
}
