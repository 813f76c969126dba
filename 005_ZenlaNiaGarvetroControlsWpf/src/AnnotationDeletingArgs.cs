namespace ZenlaNia.Garvetro.Controls.Wpf
{
    /// <summary>
    /// Raised while an annotation is being deleted; args describe the annotation concerned.
    /// </summary>
    public delegate void AnnotationDeletingHandler(object sender, AnnotationDeletingArgs args);
}
