using System;
using System.ComponentModel;
using System.Text;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The control's text as plain text, the ITextEditor calls, and the entry points that load and
	/// return the document.
	/// </summary>
	public partial class WordProcessorControl
	{
		/// <summary>
		/// The document as plain text: a paragraph mark is "\n", a cell end "\t", a line break "\v";
		/// the document's last paragraph mark is left out. Setting it replaces the document with
		/// one paragraph per line of the value, in the default format.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			get
			{
				if (misc == null) return "";
				return io.GetPlainText(0, 0, TotalLines, 0, true);
			}
			set
			{
				if (misc == null) return;
				SetTerBuffer(value ?? "");
			}
		}

		/// <summary>Carries out the command named by key: a MenuCommand name (FormatCharacterBold, Undo, ...) or a SpecialChars... tool key.</summary>
		public void PerformCommand(string key)
		{
			switch (key)
			{
				case "SpecialCharsBrackets": InsertBrackets(); return;
				case "SpecialCharsBracketsWithEllipsis": InsertBracketsWithEllipsis(); return;
				case "SpecialCharsCharMap": ShowCharMap(); return;
				case "SpecialCharsConvertTextToUnicodeCharacter": ConvertTextToUnicodeCharacter(); return;
				case "SpecialCharsDash": InsertDash(); return;
				case "SpecialCharsEllipsis": InsertEllipsis(); return;
				case "SpecialCharsGuillemets": InsertGuillemets(); return;
				case "SpecialCharsGuillemetsGerman": InsertGuillemetsGerman(); return;
				case "SpecialCharsGuillemetsSingle": InsertGuillemetsSingle(); return;
				case "SpecialCharsGuillemetsSingleGerman": InsertGuillemetsSingleGerman(); return;
				case "SpecialCharsHalf": InsertHalf(); return;
				case "SpecialCharsLowerUpperQuotes": InsertLowerUpperQuotes(); return;
				case "SpecialCharsLowerUpperQuotesSingle": InsertLowerUpperQuotesSingle(); return;
				case "SpecialCharsNonBreakingHyphen": InsertNonBreakingHyphen(); return;
				case "SpecialCharsNonBreakingSpace": InsertNonBreakingSpace(); return;
				case "SpecialCharsOneQuarter": InsertOneQuarter(); return;
				case "SpecialCharsOneThird": InsertOneThird(); return;
				case "SpecialCharsParentheses": InsertParentheses(); return;
				case "SpecialCharsParenthesesWithEllipsis": InsertParenthesesWithEllipsis(); return;
				case "SpecialCharsSoftHyphen": InsertSoftHyphen(); return;
				case "SpecialCharsUpperQuotes": InsertUpperQuotes(); return;
				case "SpecialCharsUpperQuotesSingle": InsertUpperQuotesSingle(); return;
				case "SpecialCharsZeroWidthBreakOpportunity": InsertZeroWidthBreakOpportunity(); return;
			}
			MenuCommand command;
			if (!Enum.TryParse(key, out command))
				throw new ArgumentException(key, "key");
			Command = (int)command;
		}

		/// <summary>Replaces the document with a .docx document.</summary>
		internal bool SetTerBuffer(byte[] DocxData)
		{
			return io.SetTerBuffer(DocxData, null);
		}
	}
}
