/*
 * Handler signature taking a sender object and an ExceptionThrowArgs instance.
 */
using System.Runtime.CompilerServices;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public delegate void ExceptionThrowHandler(object sender, ExceptionThrowArgs args);
}
