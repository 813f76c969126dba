// Stands in for Aspose.Words (paid licence, not used): plain text in and out. Each paragraph ends with CRLF, a line
// break becomes LF; of a field only its result is text.
using System.Linq;
using System.Text;

using Aspose.Words.Fields;

namespace Aspose.Words
{
	internal static class TextFormat
	{
		internal static string Write(Node node)
		{
			var text = new StringBuilder();
			var paragraphs = node is Paragraph single ? new[] { single } : node is CompositeNode composite ? composite.GetChildNodes(NodeType.Paragraph, true).Cast<Paragraph>().Where(item => !IsInside<HeaderFooter>(item, node) && !IsInside<Footnote>(item, node)).ToArray() : new Paragraph[0];

			foreach(var paragraph in paragraphs)
				text.Append(ParagraphText(paragraph)).Append("\r\n");

			return text.ToString();
		}

		/// <summary>The visible text of a paragraph: runs and special characters, field results without field codes.</summary>
		internal static string ParagraphText(Paragraph paragraph)
		{
			var text = new StringBuilder();
			var codeDepth = 0;
			var fields = new System.Collections.Generic.Stack<bool>();

			foreach(var node in paragraph.Children)
			{
				switch(node)
				{
					case FieldStart _:
						fields.Push(true);
						codeDepth++;
						break;
					case FieldSeparator _:
						if(fields.Count != 0 && fields.Peek())
						{
							fields.Pop();
							fields.Push(false);
							codeDepth--;
						}
						break;
					case FieldEnd _:
						if(fields.Count != 0 && fields.Pop())
							codeDepth--;
						break;
					case Run run when codeDepth == 0:
						text.Append(run.Text.Replace('\v', '\n'));
						break;
					case SpecialChar specialChar when codeDepth == 0:
						text.Append(specialChar.Character == '\v' ? '\n' : specialChar.Character);
						break;
				}
			}
			return text.ToString();
		}

		internal static void Read(Document document, string text)
		{
			var section = (Section)document.AppendChild(new Section(document));
			var body = (Body)section.AppendChild(new Body(document));
			var lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
			var count = lines.Length;

			// A final line end closes the last paragraph and opens none.
			if(count > 1 && lines[count - 1].Length == 0)
				count--;

			for(var i = 0; i < count; i++)
			{
				var paragraph = (Paragraph)body.AppendChild(new Paragraph(document));
				if(lines[i].Length != 0)
					paragraph.AppendChild(new Run(document, lines[i]));
			}
		}

		private static bool IsInside<T>(Node node, Node root) where T : Node
		{
			for(var parent = node.ParentNode; parent != null && parent != root; parent = parent.ParentNode)
			{
				if(parent is T)
					return true;
			}
			return false;
		}
	}
}
