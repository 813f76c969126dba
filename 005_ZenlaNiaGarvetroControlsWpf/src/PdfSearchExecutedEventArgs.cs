namespace ZenlaNia.Garvetro.Controls.Wpf
{
    /// <summary>
    /// Raised after a PDF search has run, with its details in the args.
    /// </summary>
    public delegate void PdfSearchExecutedEventHandler(object sender, PdfSearchExecutedEventArgs args);
}
