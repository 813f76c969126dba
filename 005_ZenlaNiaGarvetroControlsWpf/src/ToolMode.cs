/*
 * Three tool modes, Add, Subtract and None; Add is zero, the default.
 */
using ZenlaNia.Controls;
using System.Xml.Serialization;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public enum ToolMode
    {
        Add,
        Subtract,
        None
    }
}
