/*
 * Radio button with a zero default margin that also raises DoubleClick for one window message,
 * after normal message handling.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace ZenlaNia.Controls;

public class RadioButton : System.Windows.Forms.RadioButton
{
    /// <inheritdoc />
    [DebuggerStepThrough]
    protected override void WndProc(ref Message m)
    {
        base.WndProc(ref m);

        // DoubleClick is raised only after the base class has handled the message.
        if(m.Msg == 0x0203)
        {
            this.OnDoubleClick(System.EventArgs.Empty);
        }
    }
    /// <inheritdoc />
    public RadioButton()
    {
        Margin = new Padding(0, 0, 0, 0);
    }

    /// <inheritdoc />
    [DefaultValue(typeof(Padding), "0, 0, 0, 0")]
    public new Padding Margin
    {
        get => base.Margin;
        set => base.Margin = value;
    }
}
