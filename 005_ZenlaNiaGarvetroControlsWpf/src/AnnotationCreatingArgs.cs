namespace ZenlaNia.Garvetro.Controls.Wpf
{
    /// <summary>
    /// Raised while an annotation is being created; args describe the pending annotation.
    /// </summary>
    public delegate void AnnotationCreatingHandler(object sender, AnnotationCreatingArgs args);

    /// <summary>
    /// What the host is asked to create: a type chosen from the menu or a marker tool, or (Highlight) the content a
    /// marker already took from the selection, with the relevance it is created with.
    /// </summary>
    public class AnnotationCreatingArgs : System.EventArgs
    {
        public AnnotationCreatingArgs(AnnotationCreatingType annotationCreatingType, Content content, short relevance, bool fromMarkerTool)
        {
            AnnotationCreatingType = annotationCreatingType;
            Content = content;
            Relevance = relevance;
            FromMarkerTool = fromMarkerTool;
        }

        public AnnotationCreatingType AnnotationCreatingType { get; }

        /// <summary>
        /// Null when only the type is given; the host then takes the content from the current tool.
        /// </summary>
        public Content Content { get; }

        public short Relevance { get; }

        /// <summary>
        /// True when a marker tool asks at the end of its drag, false when the context menu asks.
        /// </summary>
        public bool FromMarkerTool { get; }
    }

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
