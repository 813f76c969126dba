/*
 * Handler signature taking a sender object and a DocumentClosingArgs instance.
 */
namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public delegate void DocumentClosingHandler(object sender, DocumentClosingArgs args);
}
