// Stands in for Aspose.Words (paid licence, not used): the node tree its callers walk - Node, CompositeNode,
// NodeCollection, NodeType and the pre-order/sibling navigation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Aspose.Words
{
	public enum NodeType
	{
		Any, Document, Section, Body, HeaderFooter, Paragraph, Run, FieldStart, FieldSeparator, FieldEnd, FormField, SpecialChar, Footnote, Shape
	}

	public abstract class Node
	{
		private DocumentBase _document;

		protected Node(DocumentBase document)
		{
			_document = document;
		}

		public virtual DocumentBase Document => _document;

		public abstract NodeType NodeType { get; }

		public CompositeNode ParentNode { get; internal set; }

		public Node NextSibling
		{
			get
			{
				if(ParentNode == null)
					return null;
				var siblings = ParentNode.Children;
				var index = siblings.IndexOf(this);
				return index + 1 < siblings.Count ? siblings[index + 1] : null;
			}
		}

		public Node PreviousSibling
		{
			get
			{
				if(ParentNode == null)
					return null;
				var siblings = ParentNode.Children;
				var index = siblings.IndexOf(this);
				return index > 0 ? siblings[index - 1] : null;
			}
		}

		/// <summary>The next node in document order (depth first), or null past the end of rootNode's subtree.</summary>
		public Node NextPreOrder(Node rootNode)
		{
			if(this is CompositeNode composite && composite.FirstChild != null)
				return composite.FirstChild;

			for(Node node = this; node != null && node != rootNode; node = node.ParentNode)
			{
				var next = node.NextSibling;
				if(next != null)
					return next;
			}
			return null;
		}

		public void Remove()
		{
			ParentNode?.RemoveChild(this);
		}

		public virtual string GetText() => string.Empty;

		public abstract bool Accept(DocumentVisitor visitor);

		public string ToString(SaveFormat saveFormat)
		{
			switch(saveFormat)
			{
				case SaveFormat.Text:
					return TextFormat.Write(this);
				case SaveFormat.Rtf:
					return RtfWriter.Write(this);
				default:
					// Only Text and Rtf are handled, and every other format throws here, while
					// Aspose.Words can also render a node as Html and other formats.
					throw new NotSupportedException($"{saveFormat} is not a text format.");
			}
		}
	}

	public abstract class CompositeNode : Node, IEnumerable<Node>
	{
		internal readonly List<Node> Children = new List<Node>();

		protected CompositeNode(DocumentBase document) : base(document)
		{
		}

		public NodeCollection ChildNodes => new NodeCollection(this, NodeType.Any, false);

		public Node FirstChild => Children.Count == 0 ? null : Children[0];

		public Node LastChild => Children.Count == 0 ? null : Children[Children.Count - 1];

		public bool HasChildNodes => Children.Count != 0;

		public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep) => new NodeCollection(this, nodeType, isDeep);

		public Node AppendChild(Node newChild) => InsertAt(Children.Count, newChild);

		public Node PrependChild(Node newChild) => InsertAt(0, newChild);

		public Node InsertBefore(Node newChild, Node refChild) => InsertAt(refChild == null ? Children.Count : IndexOfChild(refChild), newChild);

		public Node InsertAfter(Node newChild, Node refChild) => InsertAt(refChild == null ? 0 : IndexOfChild(refChild) + 1, newChild);

		public Node RemoveChild(Node oldChild)
		{
			if(Children.Remove(oldChild))
				oldChild.ParentNode = null;
			return oldChild;
		}

		public void RemoveAllChildren()
		{
			foreach(var child in Children)
				child.ParentNode = null;
			Children.Clear();
		}

		public override string GetText()
		{
			var text = new StringBuilder();
			foreach(var child in Children)
				text.Append(child.GetText());
			return text.ToString();
		}

		public IEnumerator<Node> GetEnumerator() => Children.ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		/// <summary>Visits the children in order; false when a visitor asked to stop.</summary>
		protected bool AcceptChildren(DocumentVisitor visitor)
		{
			foreach(var child in Children.ToList())
			{
				if(!child.Accept(visitor))
					return false;
			}
			return true;
		}

		private int IndexOfChild(Node refChild)
		{
			var index = Children.IndexOf(refChild);
			if(index < 0)
				throw new ArgumentException("The reference node is not a child of this node.");
			return index;
		}

		/// <summary>
		/// There is no check that this parent may hold this kind of node, or that newChild is not
		/// an ancestor of this node. Aspose.Words rejects both with an exception.
		/// </summary>
		private Node InsertAt(int index, Node newChild)
		{
			if(newChild == null)
				throw new ArgumentNullException(nameof(newChild));
			if(newChild.Document != null && Document != null && newChild.Document != Document)
				throw new ArgumentException("The newChild was created from a different document than the one that created this node.");
			newChild.ParentNode?.RemoveChild(newChild);
			Children.Insert(index, newChild);
			newChild.ParentNode = this;
			return newChild;
		}
	}

	/// <summary>
	/// A live view of the nodes of one type below a node: Count and the indexer read the tree as it is now;
	/// enumerating takes the nodes found when it starts, so nodes may be removed while enumerating.
	/// </summary>
	public class NodeCollection : IEnumerable<Node>
	{
		private readonly CompositeNode _container;
		private readonly NodeType _nodeType;
		private readonly bool _isDeep;

		internal NodeCollection(CompositeNode container, NodeType nodeType, bool isDeep)
		{
			_container = container;
			_nodeType = nodeType;
			_isDeep = isDeep;
		}

		public int Count => Collect().Count;

		public Node this[int index]
		{
			get
			{
				var nodes = Collect();
				if(index < 0)
					index += nodes.Count;
				return index >= 0 && index < nodes.Count ? nodes[index] : null;
			}
		}

		public Node[] ToArray() => Collect().ToArray();

		public IEnumerator<Node> GetEnumerator() => Collect().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		private List<Node> Collect()
		{
			var nodes = new List<Node>();
			Collect(_container, nodes);
			return nodes;
		}

		private void Collect(CompositeNode parent, List<Node> nodes)
		{
			foreach(var child in parent.Children)
			{
				if(_nodeType == NodeType.Any || child.NodeType == _nodeType)
					nodes.Add(child);
				if(_isDeep && child is CompositeNode composite)
					Collect(composite, nodes);
			}
		}
	}

	/// <summary>The runs of a paragraph.</summary>
	public class RunCollection : NodeCollection
	{
		internal RunCollection(CompositeNode container) : base(container, NodeType.Run, false)
		{
		}

		public new Run this[int index] => (Run)base[index];
	}

	public enum VisitorAction
	{
		Continue, SkipThisNode, Stop
	}

	/// <summary>Base of the visitors that Node.Accept walks the tree with; each Visit method continues by default.</summary>
	public abstract class DocumentVisitor
	{
		/// <summary>
		/// There are no Visit methods here for sections, bodies, tables, shapes and the other node
		/// kinds that the DocumentVisitor of Aspose.Words offers, so a visitor cannot override
		/// those here.
		/// </summary>
		public virtual VisitorAction VisitDocumentStart(Document document) => VisitorAction.Continue;
		public virtual VisitorAction VisitDocumentEnd(Document document) => VisitorAction.Continue;
		public virtual VisitorAction VisitParagraphStart(Paragraph paragraph) => VisitorAction.Continue;
		public virtual VisitorAction VisitParagraphEnd(Paragraph paragraph) => VisitorAction.Continue;
		public virtual VisitorAction VisitRun(Run run) => VisitorAction.Continue;
		public virtual VisitorAction VisitFieldStart(Fields.FieldStart fieldStart) => VisitorAction.Continue;
		public virtual VisitorAction VisitFieldSeparator(Fields.FieldSeparator fieldSeparator) => VisitorAction.Continue;
		public virtual VisitorAction VisitFieldEnd(Fields.FieldEnd fieldEnd) => VisitorAction.Continue;
		public virtual VisitorAction VisitFormField(Fields.FormField formField) => VisitorAction.Continue;
		public virtual VisitorAction VisitSpecialChar(SpecialChar specialChar) => VisitorAction.Continue;
		public virtual VisitorAction VisitFootnoteStart(Footnote footnote) => VisitorAction.Continue;
		public virtual VisitorAction VisitFootnoteEnd(Footnote footnote) => VisitorAction.Continue;
	}
}
