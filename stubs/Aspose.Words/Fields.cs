// Stands in for Aspose.Words (paid licence, not used): the field characters that mark a field in the text
// (start, code runs, separator, result runs, end) and form fields.
namespace Aspose.Words.Fields
{
	public enum FieldType
	{
		FieldNone, FieldHyperlink, FieldUnknown
	}

	public abstract class FieldChar : Inline
	{
		protected FieldChar(DocumentBase doc, FieldType fieldType) : base(doc)
		{
			FieldType = fieldType;
		}

		public FieldType FieldType { get; internal set; }

		/// <summary>The field type named by the first word of a field code.</summary>
		internal static FieldType FromCode(string code)
		{
			var trimmed = (code ?? string.Empty).TrimStart();
			var end = trimmed.IndexOfAny(new[] { ' ', '\t', '"', '\\' });
			var name = end < 0 ? trimmed : trimmed.Substring(0, end);
			return string.Equals(name, "HYPERLINK", System.StringComparison.OrdinalIgnoreCase) ? FieldType.FieldHyperlink : FieldType.FieldUnknown;
		}
	}

	public class FieldStart : FieldChar
	{
		public FieldStart(DocumentBase doc, FieldType fieldType) : base(doc, fieldType)
		{
		}

		public override NodeType NodeType => NodeType.FieldStart;

		public override string GetText() => "\u0013";

		public override bool Accept(DocumentVisitor visitor) => visitor.VisitFieldStart(this) != VisitorAction.Stop;
	}

	public class FieldSeparator : FieldChar
	{
		public FieldSeparator(DocumentBase doc, FieldType fieldType) : base(doc, fieldType)
		{
		}

		public override NodeType NodeType => NodeType.FieldSeparator;

		public override string GetText() => "\u0014";

		public override bool Accept(DocumentVisitor visitor) => visitor.VisitFieldSeparator(this) != VisitorAction.Stop;
	}

	public class FieldEnd : FieldChar
	{
		public FieldEnd(DocumentBase doc, FieldType fieldType) : base(doc, fieldType)
		{
		}

		public override NodeType NodeType => NodeType.FieldEnd;

		public override string GetText() => "\u0015";

		public override bool Accept(DocumentVisitor visitor) => visitor.VisitFieldEnd(this) != VisitorAction.Stop;
	}

	/// <summary>A form field (text box, check box or drop-down) with its name.</summary>
	public class FormField : Inline
	{
		public FormField(DocumentBase doc, string name) : base(doc)
		{
			Name = name;
		}

		public string Name { get; set; }

		public override NodeType NodeType => NodeType.FormField;

		public override bool Accept(DocumentVisitor visitor) => visitor.VisitFormField(this) != VisitorAction.Stop;
	}
}
