// Stands in for Aspose.Words (paid licence, not used): a drawing object (picture or shape) inside a paragraph.
// The stand-in keeps where it stood and its text, not its drawing.
namespace Aspose.Words.Drawing
{
	public class Shape : CompositeNode
	{
		public Shape(DocumentBase doc) : base(doc)
		{
		}

		public override NodeType NodeType => NodeType.Shape;

		public override bool Accept(DocumentVisitor visitor) => AcceptChildren(visitor);
	}
}
