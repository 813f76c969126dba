namespace ZenlaNia.Garvetro.Controls.Wpf
{
    /// <summary>
    /// Raised while an annotation is being deleted; args describe the annotation concerned.
    /// </summary>
    public delegate void AnnotationDeletingHandler(object sender, AnnotationDeletingArgs args);

    /// <summary>
    /// The entity links whose target marks are to be deleted, and the document's own annotations to unwrap.
    /// </summary>
    public class AnnotationDeletingArgs : System.EventArgs
    {
        public AnnotationDeletingArgs(System.Collections.Generic.List<EntityLink> entityLinks, System.Collections.Generic.List<Annotation> annotationsToUnwrap)
        {
            EntityLinks = entityLinks;
            AnnotationsToUnwrap = annotationsToUnwrap;
        }

        public System.Collections.Generic.List<EntityLink> EntityLinks { get; }

        public System.Collections.Generic.List<Annotation> AnnotationsToUnwrap { get; }
    }
}
