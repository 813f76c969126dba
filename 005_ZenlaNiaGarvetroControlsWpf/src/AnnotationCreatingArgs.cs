namespace ZenlaNia.Garvetro.Controls.Wpf
{
    /// <summary>
    /// Raised while an annotation is being created; args describe the pending annotation.
    /// </summary>
    public delegate void AnnotationCreatingHandler(object sender, AnnotationCreatingArgs args);

    public enum AnnotationCreatingType
    {
        Quote,
        QuickReference,
        Task,
        ToC,
        Keywords,
        /// <summary>
        /// None sits before Highlight, so Highlight is the last value, not None.
        /// </summary>
        None,
        Highlight
    }
}
