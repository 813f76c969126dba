/*
 * Converts text values found in XML and HTML markup into the control's internal forms: color names
 * and hex or rgb() strings into Color values, CSS-style lengths into twips, name/value attribute
 * lists into single values, and %XX or base64 text into characters or bytes. ExtractHtmlAttrib2
 * keeps the last parsed attribute list in the Attr* fields, so repeated lookups on the same string
 * skip reparsing. SizeToTwips2 works through the shared scratch string e.TempString1. Also holds
 * byte readers that take either a FileStream or an in-memory buffer with a caller-held index, and
 * ReAlloc overloads that resize typed arrays while keeping their leading entries.
 */
namespace ZenlaNia.Controls.WordProcessor {
	using System;
	using System.Drawing;
	using System.IO;

	internal partial class CXml : COp {

		/// <summary>
		/// Maps a highlight color name, compared with strcmpi, to a Color. The literals passed to
		/// ToColor keep red in the low byte (red is 0xff, blue 0xff0000), the reverse of the hex
		/// strings read by GetXmlHexColor. Any name not listed falls back to tc.CLR_WHITE, while
		/// "white" itself returns the distinct tc.CLR_WHITE_FORCE.
		/// </summary>
		internal Color GetXmlHilightColor(tc.ClsRtf rtf, string str) {
			if(strcmpi(str, "black") == 0) return tc.CLR_BLACK;
			else if(strcmpi(str, "blue") == 0) return ToColor(0xff0000);
			else if(strcmpi(str, "cyan") == 0) return ToColor(0xffff00);
			else if(strcmpi(str, "green") == 0) return ToColor(0x008000);
			else if(strcmpi(str, "magenta") == 0) return ToColor(0xff00ff);
			else if(strcmpi(str, "yellow") == 0) return ToColor(UNIFORM);
			else if(strcmpi(str, "red") == 0) return ToColor(0xff);
			else if(strcmpi(str, "white") == 0) return tc.CLR_WHITE_FORCE;
			else if(strcmpi(str, "darkBlue") == 0) return ToColor(0x8b0000);
			else if(strcmpi(str, "darkCyan") == 0) return ToColor(0x8b8b00);
			else if(strcmpi(str, "darkGreen") == 0) return ToColor(0x006400);
			else if(strcmpi(str, "darkMagenta") == 0) return ToColor(0x8b008b);
			else if(strcmpi(str, "darkRed") == 0) return ToColor(0x8b);
			else if(strcmpi(str, "darkYellow") == 0) return ToColor(0x8b8b);
			else if(strcmpi(str, "darkGray") == 0) return ToColor(0xa9a9a9);
			else if(strcmpi(str, "lightGray") == 0) return ToColor(0xd3d3d3);
			else return tc.CLR_WHITE;
		}

		/// <summary>
		/// Reads an RRGGBB hex string two digits at a time, and a component whose digits are
		/// missing stays 0: "FF80" gives (255,128,0) and a one-character string gives black. "auto"
		/// returns the caller's AutoColor unchanged.
		/// </summary>
		internal Color GetXmlHexColor(tc.ClsRtf rtf, string str, Color AutoColor) {
			int[] rgb = new int[3];
			if(strcmpi(str, "auto") == 0) return AutoColor;
			int len = str.Length;
			rgb[0] = rgb[1] = rgb[2] = 0;
			// Each Substring shifts the start so HexStrToDec, which reads only the first two
			// characters, sees the next pair; the length checks keep it from indexing past the
			// end.
			if(len >= 2) rgb[0] = HexStrToDec(str, 2);
			if(len >= 4) rgb[1] = HexStrToDec(str.Substring(2), 2);
			if(len >= 6) rgb[2] = HexStrToDec(str.Substring(4), 2);
			return (Color.FromArgb(rgb[0], rgb[1], rgb[2]));
		}

		/// <summary>
		/// Same parsing as GetXmlHexColor, but each component is scaled by shading/100 with
		/// truncating integer division: "FF0000" at shading 50 gives red 255*50/100 = 127, and
		/// shading 0 gives black. "auto" returns AutoColor without scaling.
		/// </summary>
		internal Color GetXmlHexColorShading(tc.ClsRtf rtf, string str, Color AutoColor, int shading) {
			int[] rgb = new int[3];
			if(strcmpi(str, "auto") == 0) return AutoColor;
			int len = str.Length;
			rgb[0] = rgb[1] = rgb[2] = 0;
			if(len >= 2) rgb[0] = HexStrToDec(str, 2) * shading / 100;
			if(len >= 4) rgb[1] = HexStrToDec(str.Substring(2), 2) * shading / 100;
			if(len >= 6) rgb[2] = HexStrToDec(str.Substring(4), 2) * shading / 100;
			return (Color.FromArgb(rgb[0], rgb[1], rgb[2]));
		}

		/// <summary>
		/// Convenience form of ExtractHtmlColor2 for callers that need only the color, not whether
		/// the text was recognised.
		/// </summary>
		internal Color ExtractHtmlColor(string str) {
			bool IsColor;
			return ExtractHtmlColor2(str, out IsColor);
		}//static end

		/// <summary>
		/// Tries ColorTranslator.FromHtml first and drops to OldExtractHtmlColor2 only when it
		/// throws; IsColor reports whether the text was understood as a color. str must not be null
		/// because it is trimmed before any check.
		/// </summary>
		internal Color ExtractHtmlColor2(string str, out bool IsColor) {
			IsColor = false;
			str = str.Trim();
			// Blank or whitespace-only text is not a color and yields white with IsColor false.
			if(str == "") return tc.CLR_WHITE;

			IsColor = true;
			// Caught by name before FromHtml, returning ToColor(0xffffff) with IsColor true.
			if(OurCmp(str, "transparent")) return ToColor(0xffffff);
			Color ret = tc.CLR_WHITE;

			try {
				ret = ColorTranslator.FromHtml(str);
			} catch(Exception Ex) {
				// The fallback sets IsColor again itself, so a string FromHtml rejects can still
				// end up with IsColor false.
				ret = OldExtractHtmlColor2(str, out IsColor);
			}

			return ret;
		}//static end

		/// <summary>
		/// Fallback parser that first matches a fixed list of color names with the case-insensitive
		/// OurCmp, taking the first entry that matches; the values use the same low-byte-red order
		/// as GetXmlHilightColor. Anything else is tried as rgb(r,g,b), then as hex with an
		/// optional '#'.
		/// </summary>
		internal Color OldExtractHtmlColor2(string str, out bool pIsColor) {
			int offset = 0;
			int k, len, idx, i;
			int[] rgb = new int[3];
			pIsColor = false;
			if(str == "") return tc.CLR_WHITE;

			pIsColor = true;
			if(OurCmp(str, "aqua")) return ToColor(0xffff00);
			else if(OurCmp(str, "black")) return tc.CLR_BLACK;
			else if(OurCmp(str, "blue")) return ToColor(0xff0000);
			else if(OurCmp(str, "fuchsia")) return ToColor(0xff00ff);
			else if(OurCmp(str, "gray")) return ToColor(0x808080);
			else if(OurCmp(str, "green")) return ToColor(0x008000);
			else if(OurCmp(str, "lime")) return ToColor(0x00ff00);
			else if(OurCmp(str, "maroon")) return ToColor(0x000080);
			else if(OurCmp(str, "navy")) return ToColor(0x800000);
			else if(OurCmp(str, "olive")) return ToColor(0x008080);
			else if(OurCmp(str, "purple")) return ToColor(0x800080);
			else if(OurCmp(str, "red")) return ToColor(0x0000ff);
			else if(OurCmp(str, "silver")) return ToColor(0xc0c0c0);
			else if(OurCmp(str, "teal")) return ToColor(0x808000);
			else if(OurCmp(str, "white")) return tc.CLR_WHITE;
			else if(OurCmp(str, "yellow")) return ToColor(UNIFORM);

			//Extended list https://www.w3schools.com/tags/ref_colorpicker.asp
			else if(OurCmp(str, "aliceblue")) return ToColor(0xFFF8F0);
			else if(OurCmp(str, "aquamarine")) return ToColor(0xD4FF7F);
			else if(OurCmp(str, "beige")) return ToColor(0xDCF5F5);
			else if(OurCmp(str, "blanchedalmond")) return ToColor(0XCDEBFF);
			else if(OurCmp(str, "brown")) return ToColor(0X2A2AA5);
			else if(OurCmp(str, "cadetblue")) return ToColor(0XA09E5F);
			else if(OurCmp(str, "chocolate")) return ToColor(0X1E69D2);
			else if(OurCmp(str, "cornflowerblue")) return ToColor(0XED9564);
			else if(OurCmp(str, "crimson")) return ToColor(0X3614DC);
			else if(OurCmp(str, "darkblue")) return ToColor(0X8B0000);
			else if(OurCmp(str, "darkgoldenrod")) return ToColor(0X0B86B8);
			else if(OurCmp(str, "darkgreen")) return ToColor(0X006400);
			else if(OurCmp(str, "darkmagenta")) return ToColor(0X8B008B);
			else if(OurCmp(str, "darkorange")) return ToColor(0X008CFF);
			else if(OurCmp(str, "darkred")) return ToColor(0X00008B);
			else if(OurCmp(str, "darkseagreen")) return ToColor(0X8FBC8F);
			else if(OurCmp(str, "darkslategrey")) return ToColor(0X4F4F2F);
			else if(OurCmp(str, "darkviolet")) return ToColor(0XD30094);
			else if(OurCmp(str, "deepskyblue")) return ToColor(0XFFBF00);
			else if(OurCmp(str, "dodgerblue")) return ToColor(0XFF901E);
			else if(OurCmp(str, "floralwhite")) return ToColor(0XF0FAFF);
			else if(OurCmp(str, "gainsboro")) return ToColor(0XDCDCDC);
			else if(OurCmp(str, "antiquewhite")) return ToColor(0XD7EBFA);
			else if(OurCmp(str, "azure")) return ToColor(0XFFFFF0);
			else if(OurCmp(str, "bisque")) return ToColor(0XC4E4FF);
			else if(OurCmp(str, "blueviolet")) return ToColor(0XE22B8A);
			else if(OurCmp(str, "burlywood")) return ToColor(0X87B8DE);
			else if(OurCmp(str, "chartreuse")) return ToColor(0X00FF7F);
			else if(OurCmp(str, "coral")) return ToColor(0X507FFF);
			else if(OurCmp(str, "cornsilk")) return ToColor(0XDCF8FF);
			else if(OurCmp(str, "cyan")) return ToColor(0XFFFF00);
			else if(OurCmp(str, "darkcyan")) return ToColor(0X8B8B00);
			else if(OurCmp(str, "darkgrey")) return ToColor(0XA9A9A9);
			else if(OurCmp(str, "darkkhaki")) return ToColor(0X6BB7BD);
			else if(OurCmp(str, "darkolivegreen")) return ToColor(0X2F6B55);
			else if(OurCmp(str, "darkorchid")) return ToColor(0XCC3299);
			else if(OurCmp(str, "darksalmon")) return ToColor(0X7A96E9);
			else if(OurCmp(str, "darkslateblue")) return ToColor(0X8B3D48);
			else if(OurCmp(str, "darkturquoise")) return ToColor(0XD1CE00);
			else if(OurCmp(str, "deeppink")) return ToColor(0X9314FF);
			else if(OurCmp(str, "dimgrey")) return ToColor(0X696969);
			else if(OurCmp(str, "firebrick")) return ToColor(0X2222B2);
			else if(OurCmp(str, "forestgreen")) return ToColor(0X228B22);
			else if(OurCmp(str, "ghostwhite")) return ToColor(0XFFF8F8);
			else if(OurCmp(str, "gold")) return ToColor(0X00D7FF);
			else if(OurCmp(str, "greenyellow")) return ToColor(0X2FFFAD);
			else if(OurCmp(str, "hotpink")) return ToColor(0XB469FF);
			else if(OurCmp(str, "indigo")) return ToColor(0X82004B);
			else if(OurCmp(str, "khaki")) return ToColor(0X8CE6F0);
			else if(OurCmp(str, "lavenderblush")) return ToColor(0XF5F0FF);
			else if(OurCmp(str, "lemonchiffon")) return ToColor(0XCDFAFF);
			else if(OurCmp(str, "lightcoral")) return ToColor(0X8080F0);
			else if(OurCmp(str, "lightgoldenrodyellow")) return ToColor(0XD2FAFA);
			else if(OurCmp(str, "lightgrey")) return ToColor(0XD3D3D3);
			else if(OurCmp(str, "lightsalmon")) return ToColor(0X7AA0FF);
			else if(OurCmp(str, "lightskyblue")) return ToColor(0XFACE87);
			else if(OurCmp(str, "lightsteelblue")) return ToColor(0XDEC4B0);
			else if(OurCmp(str, "limegreen")) return ToColor(0X32CD32);
			else if(OurCmp(str, "magenta")) return ToColor(0XFF00FF);
			else if(OurCmp(str, "mediumblue")) return ToColor(0XCD0000);
			else if(OurCmp(str, "mediumpurple")) return ToColor(0XDB7093);
			else if(OurCmp(str, "mediumslateblue")) return ToColor(0XEE687B);
			else if(OurCmp(str, "mediumturquoise")) return ToColor(0XCCD148);
			else if(OurCmp(str, "midnightblue")) return ToColor(0X701919);
			else if(OurCmp(str, "mistyrose")) return ToColor(0XE1E4FF);
			else if(OurCmp(str, "navajowhite")) return ToColor(0XADDEFF);
			else if(OurCmp(str, "olivedrab")) return ToColor(0X238E6B);
			else if(OurCmp(str, "orangered")) return ToColor(0X0045FF);
			else if(OurCmp(str, "goldenrod")) return ToColor(0X20A5DA);
			else if(OurCmp(str, "honeydew")) return ToColor(0XF0FFF0);
			else if(OurCmp(str, "indianred")) return ToColor(0X5C5CCD);
			else if(OurCmp(str, "ivory")) return ToColor(0XF0FFFF);
			else if(OurCmp(str, "lavender")) return ToColor(0XFAE6E6);
			else if(OurCmp(str, "lawngreen")) return ToColor(0X00FC7C);
			else if(OurCmp(str, "lightblue")) return ToColor(0XE6D8AD);
			else if(OurCmp(str, "lightcyan")) return ToColor(0XFFFFE0);
			else if(OurCmp(str, "lightgreen")) return ToColor(0X90EE90);
			else if(OurCmp(str, "lightpink")) return ToColor(0XC1B6FF);
			else if(OurCmp(str, "lightseagreen")) return ToColor(0XAAB220);
			else if(OurCmp(str, "lightslategrey")) return ToColor(0X998877);
			else if(OurCmp(str, "lightyellow")) return ToColor(0XE0FFFF);
			else if(OurCmp(str, "linen")) return ToColor(0XE6F0FA);
			else if(OurCmp(str, "mediumaquamarine")) return ToColor(0XAACD66);
			else if(OurCmp(str, "mediumorchid")) return ToColor(0XD355BA);
			else if(OurCmp(str, "mediumseagreen")) return ToColor(0X71B33C);
			else if(OurCmp(str, "mediumspringgreen")) return ToColor(0X9AFA00);
			else if(OurCmp(str, "mediumvioletred")) return ToColor(0X8515C7);
			else if(OurCmp(str, "mintcream")) return ToColor(0XFAFFF5);
			else if(OurCmp(str, "moccasin")) return ToColor(0XB5E4FF);
			else if(OurCmp(str, "oldlace")) return ToColor(0XE6F5FD);
			else if(OurCmp(str, "orange")) return ToColor(0X00A5FF);
			else if(OurCmp(str, "orchid")) return ToColor(0XD670DA);
			else if(OurCmp(str, "palegoldenrod")) return ToColor(0XAAE8EE);
			else if(OurCmp(str, "paleturquoise")) return ToColor(0XEEEEAF);
			else if(OurCmp(str, "papayawhip")) return ToColor(0XD5EFFF);
			else if(OurCmp(str, "peru")) return ToColor(0X3F85CD);
			else if(OurCmp(str, "plum")) return ToColor(0XDDA0DD);
			else if(OurCmp(str, "rosybrown")) return ToColor(0X8F8FBC);
			else if(OurCmp(str, "saddlebrown")) return ToColor(0X13458B);
			else if(OurCmp(str, "sandybrown")) return ToColor(0X60A4F4);
			else if(OurCmp(str, "seashell")) return ToColor(0XEEF5FF);
			else if(OurCmp(str, "skyblue")) return ToColor(0XEBCE87);
			else if(OurCmp(str, "slategrey")) return ToColor(0X908070);
			else if(OurCmp(str, "springgreen")) return ToColor(0X7FFF00);
			else if(OurCmp(str, "tan")) return ToColor(0X8CB4D2);
			else if(OurCmp(str, "tomato")) return ToColor(0X4763FF);
			else if(OurCmp(str, "violet")) return ToColor(0XEE82EE);
			else if(OurCmp(str, "whitesmoke")) return ToColor(0XF5F5F5);

			else if(OurCmp(str, "palegreen")) return ToColor(0X98FB98);
			else if(OurCmp(str, "palevioletred")) return ToColor(0X9370DB);
			else if(OurCmp(str, "peachpuff")) return ToColor(0XB9ADFF);
			else if(OurCmp(str, "pink")) return ToColor(0XCBC0FF);
			else if(OurCmp(str, "powderblue")) return ToColor(0XE6E0B0);
			else if(OurCmp(str, "royalblue")) return ToColor(0XE16941);
			else if(OurCmp(str, "salmon")) return ToColor(0X7280FA);
			else if(OurCmp(str, "seagreen")) return ToColor(0X578B2E);
			else if(OurCmp(str, "sienna")) return ToColor(0X2D52A0);
			else if(OurCmp(str, "slateblue")) return ToColor(0XCD5A6A);
			else if(OurCmp(str, "snow")) return ToColor(0XFAFAFF);
			else if(OurCmp(str, "steelblue")) return ToColor(0XB48246);
			else if(OurCmp(str, "thistle")) return ToColor(0XD8BFD8);
			else if(OurCmp(str, "turquoise")) return ToColor(0XD0E040);
			else if(OurCmp(str, "wheat")) return ToColor(0XB3DEF5);
			else if(OurCmp(str, "yellowgreen")) return ToColor(0X32CD9A);
			else if(OurCmp(str, "transparent")) return tc.CLR_WHITE;

			else {
				// From here pIsColor stays false unless the text starts with "rgb(" or "#"; bare
				// hex such as "ff0000" still produces a color but is reported as not one.
				pIsColor = false;
				// The rgb( prefix is matched case-sensitively and with no space before the
				// parenthesis.
				if(str.Length > 3 && str[0] == 'r' && str[1] == 'g' && str[2] == 'b' && str[3] == '(') {
					string part;
					rgb[0] = rgb[1] = rgb[2] = 255;
					idx = 4;
					len = str.Length;
					// Only the first 50 characters are scanned for the three numbers.
					if(len > 50) len = 50;
					part = "";
					// Each pass collects characters up to the next ',' or ')' and converts them
					// with ToInt, then resumes one past that separator: for "rgb(10,20,30)" the
					// parts are "10", "20" and "30".
					for(i = 0; i < ( 3 ); i++) {
						for(k = idx; k < len; k++) {
							if(str[k] == ',' || str[k] == ')') break;
							part = part + str[k];
						}
						rgb[i] = ToInt(part);
						part = "";
						idx = k + 1;
					}
					pIsColor = true;
					return Color.FromArgb(rgb[0], rgb[1], rgb[2]);
				}
				// str is non-empty here because the empty case returned at the top.
				if(str[0] == '#') {
					pIsColor = true;
					offset = 1;
				}
				// Same two-digit pairing as GetXmlHexColor after any leading '#'; a three-digit
				// form such as "#abc" is not expanded and gives red 0xAB with green and blue 0.
				len = str.Substring(offset).Length;
				if(len >= 2) rgb[0] = HexStrToDec(str.Substring(offset), 2);
				if(len >= 4) rgb[1] = HexStrToDec(str.Substring(offset + 2), 2);
				if(len >= 6) rgb[2] = HexStrToDec(str.Substring(offset + 4), 2);
				return Color.FromArgb(rgb[0], rgb[1], rgb[2]);
			}
		}//static end

		/// <summary>
		/// Reads one property from CSS-style text such as "color:red; margin:0", using ':' between
		/// name and value and ';' between pairs.
		/// </summary>
		internal bool ExtractStyleAttrib(string args, string locate, out string OutText) {
			return ExtractHtmlAttrib2(args, locate, out OutText, ':', ';');
		}//static end

		/// <summary>
		/// Reads one attribute from tag text such as width=100 height='50'; the '\0' delimiter
		/// makes an unquoted value end at the first space.
		/// </summary>
		internal bool ExtractHtmlAttrib(string args, string locate, out string OutText) {
			return ExtractHtmlAttrib2(args, locate, out OutText, '=', '\0');
		}//static end
		/// <summary>
		/// Returns the value of the first pair whose name matches locate, or false with OutText
		/// empty. The parsed pairs are kept in AttrArgs, AttrAssignChar, AttrDelim, AttrCount,
		/// AttrString and AttrValue, so a later call with the same args text and separators answers
		/// from that cache instead of reparsing. Null args is treated as empty.
		/// </summary>
		internal bool ExtractHtmlAttrib2(string args, string locate, out string OutText, char AssignChar, char delim) {
			string CurWord;
			string retval = "";
			OutText = "";
			if(args == null) args = "";
			// The cache is reused only when the text and both separator characters match the last
			// parse; this lookup ignores case using the invariant culture.
			if(args == AttrArgs && AttrAssignChar == AssignChar && AttrDelim == delim && AttrCount < 30) {
				for(int i = 0; i < AttrCount; i++) {
					if(string.Compare(locate, AttrString[i], true, System.Globalization.CultureInfo.InvariantCulture) == 0) {
						OutText = AttrValue[i];
						// A "style" value is lowercased on both the cached and the parsing path so
						// callers see the same text either way.
						if(locate == "style") OutText = OutText.ToLower();
						return true;
					}//if end
				}//for end
				return false;
			}//if end
			// Recording the new args before parsing replaces the cache; AttrCount restarts at 0 so
			// stale pairs are not searched.
			AttrArgs = args;
			AttrAssignChar = AssignChar;
			AttrDelim = delim;
			AttrCount = 0;

			int idx;
			int offset = 0;
			bool DoSinglePair = false;

			// ExtractNextPair returns how many characters it consumed; any remainder that is not
			// all spaces consumes at least one, so the loop ends once only spaces or nothing is
			// left.
			while((idx = ExtractNextPair(args.Substring(offset), out CurWord, out OutText, AssignChar, delim)) > 0) {
				// Only the first 29 pairs are stored, so a repeated lookup on the same args finds
				// only pairs among those 29.
				if(AttrCount + 1 < 30) {
					AttrString[AttrCount] = CurWord;
					AttrValue[AttrCount] = OutText;
					AttrCount++;
				}

				// The first matching name wins; later pairs with the same name are still cached
				// but do not change the result.
				if(!DoSinglePair && OurCmp(CurWord, locate)) {
					retval = OutText;
					DoSinglePair = true;
				}
				offset = offset + idx;
			}//while end
			if(DoSinglePair) {
				OutText = retval;
				if(locate == "style") OutText = OutText.ToLower();
				return true;
			}//if end
			OutText = "";
			return false;
		}//static end

		/// <summary>
		/// Parses one name/value pair from the start of str and returns the index just past it.
		/// Leading spaces are skipped and the name runs up to AssignChar, '=' or a space. For
		/// "color:red; margin:0" with ':' and ';' it yields "color" and "red" and returns 10, one
		/// past the ';'.
		/// </summary>
		internal int ExtractNextPair(string str, out string CurWord, out string value, char AssignChar, char delim) {
			int idx = 0, len, start, size;
			char Qme = '"';
			char Qso = '\'';
			char Qchar = '\0';
			bool HasQuote = false;

			CurWord = value = "";
			len = str.Length;
			if(len == 0) return 0;
			while(idx < len && str[idx] == ' ') idx++;
			if(idx == len) return 0;

			start = idx;

			while(idx < len && str[idx] != AssignChar && str[idx] != '=' && str[idx] != ' ') idx++;
			size = idx - start;
			CurWord = str.Substring(start, size);
			if(idx == len) return idx;

			while(idx < len && str[idx] == ' ') idx++;
			if(idx == len) return idx;
			// No assignment follows, so the name stands alone with an empty value and the next
			// call resumes at this character: "checked width=5" returns 8.
			if(str[idx] != AssignChar && str[idx] != '=') return idx;

			idx++;
			while(idx < len && str[idx] == ' ') idx++;
			if(idx == len) return idx;

			// A value in single or double quotes runs to the matching quote, keeping spaces and
			// delimiters inside it.
			if(str[idx] == Qme || str[idx] == Qso) {
				HasQuote = true;
				Qchar = str[idx];
				idx++;
			}//if end

			start = idx;
			// Unquoted, Qchar is '\0', so the value ends at delim, at a '\0', or at the first
			// space when delim is '\0'. With delim ';' spaces stay in the value: "font-family:
			// Times New Roman;" gives "Times New Roman" and "color: red ;" gives "red ".
			while(idx < len && str[idx] != Qchar) {
				if(!HasQuote) {
					if((delim == 0) && (str[idx] == ' ')) break;
					if(str[idx] == delim) break;
				}//if end
				idx++;
			}//while end

			size = idx - start;
			value = str.Substring(start, size);

			// Step over the closing quote and then one delimiter so the next call starts at the
			// following pair.
			if(idx < len && str[idx] == Qchar) idx++;
			if(idx < len && delim != 0 && str[idx] == delim) idx++;

			return idx;
		}//static end

		/// <summary>
		/// Form without percentage handling, in which a bare number is read as screen pixels.
		/// </summary>
		internal int SizeToTwips(string size, bool horz) {
			bool DummyDef;
			return SizeToTwips2(size, horz, false, out DummyDef, true);
		}

		/// <summary>
		/// Same as above but lets the caller accept a trailing '%', reported through pIsPercentage.
		/// </summary>
		internal int SizeToTwips(string size, bool horz, bool HandlePercentage, out bool pIsPercentage) {
			return SizeToTwips2(size, horz, HandlePercentage, out pIsPercentage, true);
		}

		/// <summary>
		/// Converts a length such as "12pt", "1in" or "100px" to twips, 1440 per inch. Characters
		/// are skipped up to the first digit, '.', '+' or '-', and the number with its unit runs to
		/// the next space; text with none of those returns 0. A percentage comes back negative, and
		/// the int casts truncate toward zero.
		/// </summary>
		internal int SizeToTwips2(string size, bool horz, bool HandlePercentage, out bool pIsPercentage, bool DefaultScr) {
			int n, i, j, len;
			int twips = 0;
			int v;
			string pt = null;

			pIsPercentage = false;

			len = size.Length;
			//Skip any preceding non-numeric characters.
			for(i = 0; i < len; i++) {
				if(size[i] >= '0' && size[i] <= '9') break;
				if(size[i] == '.') break;
				if(size[i] == '-' || size[i] == '+') break;
			}//for end

			if(i == len) return 0;

			j = i;

			//Move to the end
			for(; i < len; i++) if(size[i] == ' ') break;//for end

			n = i;

			// The token is held in the shared e.TempString1, which this method overwrites.
			e.TempString1 = size.Substring(j, n - j);
			e.TempString1.ToUpper();
			len = e.TempString1.Length;

			// With HandlePercentage, "50%" returns -50 and sets pIsPercentage; values below 1 are
			// raised to 1, so a percentage always comes back negative and never 0.
			if(len > 1 && e.TempString1[len - 1] == '%' && HandlePercentage) {
				e.TempString1 = e.TempString1.Substring(0, len - 1);
				v = ToInt(e.TempString1);
				if(v < 1) v = 1;
				pIsPercentage = true;
				return -v;
			}

			// A unit needs a digit before its two letters, so only tokens of three or more
			// characters are checked for a suffix, matched case-insensitively by OurCmp.
			if(len > 2) {
				if(len >= 2) { pt = e.TempString1.Substring(len - 2); } else { pt = ""; }
				if(OurCmp(pt, "pt")) {
					e.TempString1 = e.TempString1.Substring(0, len - 2);
					// 20 twips per point: "12pt" gives 240.
					twips = (int)(UsaStrToDouble(e.TempString1) * 20.0);
				} else if(OurCmp(pt, "pi")) {
					e.TempString1 = e.TempString1.Substring(0, len - 2);
					// A pica is 12 points, 240 twips; the number is read with ToInt rather than as
					// a decimal.
					twips = ToInt(e.TempString1) * 12 * 20;
				} else if(OurCmp(pt, "in")) {
					e.TempString1 = e.TempString1.Substring(0, len - 2);
					// 1440 twips per inch.
					twips = (int)(UsaStrToDouble(e.TempString1) * 1440.0);
				} else if(OurCmp(pt, "mm")) {
					e.TempString1 = e.TempString1.Substring(0, len - 2);
					// 14400/254 is 1440 per 25.4 mm, about 56.7 twips per mm: "10mm" gives 566.
					twips = (int)(UsaStrToDouble(e.TempString1) * 14400.0 / 254.0);
				} else if(OurCmp(pt, "cm")) {
					e.TempString1 = e.TempString1.Substring(0, len - 2);
					// About 566.9 twips per cm: "2.54cm" gives 1440.
					twips = (int)(UsaStrToDouble(e.TempString1) * 1440.0 * 100.0 / 254.0);
				} else if(OurCmp(pt, "em")) {
					e.TempString1 = e.TempString1.Substring(0, len - 2);
					// An em is taken as 12 points, the same 240 twips as a pica.
					twips = ToInt(e.TempString1) * 12 * 20;
				} else if(OurCmp(pt, "px")) {
					e.TempString1 = e.TempString1.Substring(0, len - 2);
					v = ToInt(e.TempString1);
					// Pixels go through the screen conversion for the axis chosen by horz.
					if(horz) twips = ScrToTwipsX(v);
					else twips = ScrToTwipsY(v);
				} else {
					//No scale suffix found.
					v = twips = ToInt(e.TempString1);
					// A bare number of three or more characters counts as pixels only when
					// DefaultScr is set; otherwise it is returned as already in twips. Both
					// SizeToTwips overloads pass true.
					if(DefaultScr) {
						if(horz) twips = ScrToTwipsX(v);
						else twips = ScrToTwipsY(v);
					}
				}
			} else {
				//Yup we have less than 3 characters.
				//THis means it can't be scaled and must be pixels.
				v = ToInt(e.TempString1);
				// One- or two-character tokens such as "12" are always treated as pixels, whatever
				// DefaultScr says.
				if(horz) twips = ScrToTwipsX(v);
				else twips = ScrToTwipsY(v);
			}
			return twips;
		}//static end

		/// <summary>
		/// Runs a single control word with its numeric parameter through ProcessRtfControl by
		/// loading it into rtf as if it had just been read. It then clears CurWord, IntParam and
		/// IsControlWord so later processing does not see the injected word, and always returns
		/// true.
		/// </summary>
		internal bool ToRtfControl(tc.ClsRtf rtf, string CurWord, int IntParam) {
			rtf.CurWord = CurWord;
			rtf.IntParam = IntParam;
			rtf.IsControlWord = true;
			ProcessRtfControl(rtf);
			rtf.CurWord = "";
			rtf.IntParam = 0;
			rtf.IsControlWord = false;
			return true;
		}//static end

		/// <summary>
		/// Case-insensitive comparison under the current culture; two nulls compare equal.
		/// </summary>
		internal bool OurCmp(string x, string y) {
			return (string.Compare(x, y, true) == 0);
		}//static end

		/// <summary>
		/// Decodes %XX escapes in place, so "a%20b" becomes "a b"; other characters are copied. A
		/// '%' in either of the last two positions has too few characters after it and is kept
		/// literally. Null or empty input is left as is, and the method always returns true.
		/// </summary>
		internal bool XlateHexChars(ref string str) {
			if(str == null) return true;

			int len = str.Length;
			if(len == 0) return true;

			char[] arr = new char[len + 1];
			int i, j;
			j = 0;
			for(i = 0; i < len; i++, j++) {
				if(i + 2 < len && str[i] == '%') {
					int n = HexStrToDec(str.Substring(i + 1, 2), 2);
					arr[j] = (char)n;
					// Skip the two hex digits; the loop's own increment then moves past the
					// escape.
					i = i + 2;
				} else arr[j] = str[i];
			}//for end
			str = new string(arr, 0, j);
			return true;
		}//static end

		/// <summary>
		/// Converts a whole hex string, upper or lower case, from the rightmost digit with a place
		/// value that grows by 16 each step: "1A" gives 10 + 16 = 26.
		/// </summary>
		private int HexToDec(string str) {
			int i;
			int len = str.Length;
			int sum = 0;
			int digit = 0;

			int po = 1;
			for(i = len - 1; i >= 0; i--) {
				char c = str[i];
				if((c >= '0') && (c <= '9')) digit = c - '0';
				else if((c >= 'A') && (c <= 'F')) digit = 10 + c - 'A';
				else if((c >= 'a') && (c <= 'f')) digit = 10 + c - 'a';
				sum = sum + (po * digit);
				po *= 16;
			}//for end
			return sum;
		}//static end


		/// <summary>
		/// Reads only the first len characters of str as hex, rightmost as least significant, so
		/// str must be at least len long; "7F" with len 2 gives 15 + 7*16 = 127. Characters outside
		/// 0-9 and A-F add nothing but still take a digit position, so "G1" gives 1.
		/// </summary>
		internal int HexStrToDec(string str, int len) {
			int sum = 0, po = 1;
			char c;
			int i;

			for(i = len - 1; i >= 0; i--) {
				c = char.ToUpper(str[i]);
				if((c >= '0') && (c <= '9')) sum += po * (c - '0');
				if((c >= 'A') && (c <= 'F')) sum += po * (c - 'A' + 10);
				po *= 16;
			}//for end
			return sum;
		}//static end

		/// <summary>
		/// Returns a new size-byte array read from the stream when iStream is set, otherwise copied
		/// from InBuf starting at InBufIdx. InBufIdx advances by size on success in either mode, so
		/// callers track position the same way; a read past InBufLen or a stream exception returns
		/// false and leaves the index unchanged.
		/// </summary>
		internal bool TerFarRead(FileStream iStream, byte[] InBuf, ref int InBufIdx, int InBufLen, int size, out byte[] OutBuf) {
			OutBuf = new byte[size];

			if(iStream != null) {
				try {
					iStream.Read(OutBuf, 0, size);
				} catch(Exception Ex) {
					return false;
				}//try catch end
			} else {
				if(InBufIdx + size > InBufLen) return false;
				for(int i = 0; i < size; i++) OutBuf[i] = InBuf[InBufIdx + i];
			}//if end stream

			InBufIdx = InBufIdx + size;
			return true;
		}//static end

		/// <summary>
		/// Moves forward by SkipBytes with the same two modes as TerFarRead: a relative Seek on the
		/// stream, or a bounds check against InBufLen for the buffer. InBufIdx advances on success
		/// in both modes and stays put on failure.
		/// </summary>
		internal bool TerFarSkip(FileStream iStream, byte[] InBuf, ref int InBufIdx, int InBufLen, int SkipBytes) {
			if(iStream != null) {
				try {
					iStream.Seek(SkipBytes, SeekOrigin.Current);
				} catch(Exception Ex) {
					return false;
				}//try catch end
			} else {
				if(InBufIdx + SkipBytes > InBufLen) return false;
			}//if end stream

			InBufIdx = InBufIdx + SkipBytes;
			return true;
		}//static end

		/// <summary>
		/// Decodes base64 text to bytes, returning a buffer with a 0 byte after the data and the
		/// data length in pOutLen. The len argument is replaced by the string's own length. Every
		/// four characters give three bytes, and characters outside the alphabet, including '=' and
		/// line breaks, decode as 0 and still take a position.
		/// </summary>
		private byte[] DecodeBase64(string InStr, int len, out int pOutLen) {
			byte[] OutBuf = null;
			int k, koffset1, koffset2;
			int ChunkSize = 0;
			pOutLen = 0;

			int Chunks, idx;
			byte[] map;
			int A, B, C, D;
			byte[] arr;
			char[] cArr = InStr.ToCharArray();
			len = InStr.Length;
			// Three spare zero bytes let a final group shorter than four characters read past the
			// text without going out of range; they decode as 0.
			arr = new byte[len + 3];//To avoid sign issues.
			//Easy to use bytes instead
			for(k = 0; k < len; k++) arr[k] = (byte)cArr[k];

			// Lookup table from character code to 6-bit value; codes not set below stay 0.
			map = new byte[256];
			for(k = 0; k < 256; k++) map[k] = (byte)0;

			//Setup a lookup table to avoid mutiple checks of ranges with if.
			//Setting up range A-Z
			for(k = 0; k < 26; k++) map[(int)'A' + k] = (byte)k;
			//Setting up range a-z
			for(k = 0; k < 26; k++) map[(int)'a' + k] = (byte)(26 + k);
			//Setting up range 0-9
			for(k = 0; k < 10; k++) map[(int)'0' + k] = (byte)(52 + k);
			//'+'=43
			map[(int)'+'] = (byte)62;
			//'/'=47
			map[47] = (byte)63;

			// Round up so a trailing partial group is still decoded: 6 characters make 2 chunks, 6
			// output bytes.
			Chunks = len / 4;
			if(Chunks * 4 < len) Chunks++;
			ChunkSize = Chunks * 3;
			OutBuf = new byte[ChunkSize + 1];//+1 Just to protect malformed input
			for(k = 0; k < Chunks; k++) {
				koffset1 = k * 4;
				A = arr[koffset1];
				B = arr[koffset1 + 1];
				C = arr[koffset1 + 2];
				D = arr[koffset1 + 3];

				A = map[(byte)A];
				B = map[(byte)B];
				C = map[(byte)C];
				D = map[(byte)D];

				koffset2 = k * 3;
				// Pack the four 6-bit values into three bytes. For "TWE=", T=19, W=22, E=4 and
				// '='=0 give 77, 97 and 0, that is "Ma" plus a zero.
				OutBuf[koffset2] = (byte)((A << 2) + (B >> 4));
				OutBuf[koffset2 + 1] = (byte)(((B & 0xF) << 4) + (C >> 2));
				OutBuf[koffset2 + 2] = (byte)((((C & 3) << 6) + D));
			}//for end

			// Each trailing '=' removes one byte from the reported length, so "TWE=" ends with
			// ChunkSize 2. The loop stops at index 1, so the first character is never counted.
			for(k = len - 1; k > 0; k--) {
				if(arr[k] != '=') break;
				ChunkSize--;
			}//for end
			// OutBuf has one byte more than the chunk total, so this terminator always fits.
			OutBuf[ChunkSize] = (byte)0;

			pOutLen = ChunkSize;
			return OutBuf;
		}//static end

		/// <summary>
		/// Returns a new array of count elements holding the first min(count, old length) entries
		/// of OldObj by assignment; the rest keep default values, a smaller count drops the tail,
		/// and a null OldObj gives a fresh array.
		/// </summary>
		internal tc.StrXmlRels[] ReAlloc(tc.StrXmlRels[] OldObj, int count) {
			int i;
			tc.StrXmlRels[] NewObj = new tc.StrXmlRels[count];
			if(OldObj != null) {
				for(i = 0; i < count && i < OldObj.Length; i++) NewObj[i] = OldObj[i];
			}//if end
			return NewObj;
		}

		/// <summary>
		/// Each of the six ReAlloc overloads follows the same copy rule as the one above, differing
		/// only in element type.
		/// </summary>
		internal tc.StrXmlStyle[] ReAlloc(tc.StrXmlStyle[] OldObj, int count) {
			int i;
			tc.StrXmlStyle[] NewObj = new tc.StrXmlStyle[count];
			if(OldObj != null) {
				for(i = 0; i < count && i < OldObj.Length; i++) NewObj[i] = OldObj[i];
			}//if end
			return NewObj;
		}

		internal tc.StrTableStyle[] ReAlloc(tc.StrTableStyle[] OldObj, int count) {
			int i;
			tc.StrTableStyle[] NewObj = new tc.StrTableStyle[count];
			if(OldObj != null) {
				for(i = 0; i < count && i < OldObj.Length; i++) NewObj[i] = OldObj[i];
			}//if end
			return NewObj;
		}

		internal tc.StrXmlFont[] ReAlloc(tc.StrXmlFont[] OldObj, int count) {
			int i;
			tc.StrXmlFont[] NewObj = new tc.StrXmlFont[count];
			if(OldObj != null) {
				for(i = 0; i < count && i < OldObj.Length; i++) NewObj[i] = OldObj[i];
			}//if end
			return NewObj;
		}

		internal tc.StrXmlScript[] ReAlloc(tc.StrXmlScript[] OldObj, int count) {
			int i;
			tc.StrXmlScript[] NewObj = new tc.StrXmlScript[count];
			if(OldObj != null) {
				for(i = 0; i < count && i < OldObj.Length; i++) NewObj[i] = OldObj[i];
			}//if end
			return NewObj;
		}

		internal tc.StrXmlShapeId[] ReAlloc(tc.StrXmlShapeId[] OldObj, int count) {
			int i;
			tc.StrXmlShapeId[] NewObj = new tc.StrXmlShapeId[count];
			if(OldObj != null) {
				for(i = 0; i < count && i < OldObj.Length; i++) NewObj[i] = OldObj[i];
			}//if end
			return NewObj;
		}
	}//class end

}//namespace
