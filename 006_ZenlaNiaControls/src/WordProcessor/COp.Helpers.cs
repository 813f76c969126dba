using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The engine's converters and small helpers. The engine was written against C conventions: a
	/// number, handle or object is "true" when it is not zero or null, colours are 0x00BBGGRR values,
	/// strings are compared like stricmp and arrays are grown by reallocation.
	/// </summary>
	internal partial class COp
	{
		#region Truth values
		internal bool True(int value) { return value != 0; }
		internal bool True(uint value) { return value != 0; }
		internal bool True(long value) { return value != 0; }
		internal bool True(char value) { return value != 0; }
		internal bool True(bool value) { return value; }
		internal bool True(IntPtr value) { return value != IntPtr.Zero; }
		internal bool True(object value) { return value != null; }
		internal bool False(int value) { return value == 0; }
		internal bool False(uint value) { return value == 0; }
		internal bool False(bool value) { return !value; }
		internal bool False(IntPtr value) { return value == IntPtr.Zero; }
		internal bool False(object value) { return value == null; }
		#endregion

		#region Strings and numbers
		/// <summary>Compares two strings ignoring case, as stricmp does; null counts as empty.</summary>
		internal int strcmpi(string s1, string s2)
		{
			return string.Compare(s1 ?? "", s2 ?? "", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>Compares two id lists element by element; null counts as empty.</summary>
		internal int strcmpi(int[] s1, int[] s2)
		{
			int len1 = s1 == null ? 0 : s1.Length, len2 = s2 == null ? 0 : s2.Length;
			for (int i = 0; i < len1 && i < len2; i++)
				if (s1[i] != s2[i]) return s1[i] < s2[i] ? -1 : 1;
			return len1.CompareTo(len2);
		}

		/// <summary>Compares an RTF control word with a keyword: RTF words are case sensitive.</summary>
		internal int RtfCmp(string word, string keyword)
		{
			return string.CompareOrdinal(word ?? "", keyword ?? "");
		}

		/// <summary>Reads the leading integer of a string as atoi does: 0 when there is none.</summary>
		internal int ToInt(string str)
		{
			if (str == null) return 0;
			int i = 0, len = str.Length;
			while (i < len && char.IsWhiteSpace(str[i])) i++;
			bool negative = false;
			if (i < len && (str[i] == '-' || str[i] == '+')) negative = str[i++] == '-';
			long value = 0;
			while (i < len && str[i] >= '0' && str[i] <= '9')
			{
				value = value * 10 + (str[i++] - '0');
				if (value > int.MaxValue) { value = int.MaxValue; break; }
			}
			return (int)(negative ? -value : value);
		}

		/// <summary>Reads the leading number of a string as atof does, in the invariant culture.</summary>
		internal double ToDouble(string str)
		{
			if (str == null) return 0;
			int i = 0, len = str.Length;
			while (i < len && char.IsWhiteSpace(str[i])) i++;
			int start = i;
			if (i < len && (str[i] == '-' || str[i] == '+')) i++;
			while (i < len && (char.IsDigit(str[i]) || str[i] == '.')) i++;
			double value;
			return double.TryParse(str.Substring(start, i - start), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		internal double ToDouble(decimal value) { return (double)value; }

		/// <summary>Rounds value to the nearest multiple of unit.</summary>
		internal int RoundInt(int value, int unit)
		{
			if (unit == 0) return value;
			int half = unit / 2;
			return value >= 0 ? ((value + half) / unit) * unit : -(((-value + half) / unit) * unit);
		}

		/// <summary>number * numerator / denominator, rounded, as the Windows MulDiv; -1 when the denominator is 0.</summary>
		internal static int MulDiv(int number, int numerator, int denominator)
		{
			if (denominator == 0) return -1;
			return (int)Math.Round((double)number * numerator / denominator, MidpointRounding.AwayFromZero);
		}

		internal void SwapInts(ref int x, ref int y)
		{
			int temp = x;
			x = y;
			y = temp;
		}

		internal static int HIWORD(int value) { return (value >> 16) & 0xFFFF; }
		internal static int LOWORD(int value) { return value & 0xFFFF; }
		#endregion

		internal int ResetUintFlag(ref int flags, int mask) { return tc.ResetUintFlag(ref flags, mask); }

		#region Arrays
		/// <summary>Returns an array of count entries holding the old entries that fit; new entries are default.</summary>
		internal T[] ReAlloc<T>(T[] old, int count)
		{
			T[] result = new T[Math.Max(count, 0)];
			if (old != null) Array.Copy(old, result, Math.Min(old.Length, result.Length));
			return result;
		}

		/// <summary>The entries from start to the end of the array.</summary>
		internal T[] CopyArray<T>(T[] source, int start)
		{
			if (source == null) return null;
			if (start <= 0) return source;
			return CopyArray(source, start, source.Length - start);
		}

		/// <summary>count entries from start; entries past the end of the source are default.</summary>
		internal T[] CopyArray<T>(T[] source, int start, int count)
		{
			if (source == null) return null;
			T[] result = new T[Math.Max(count, 0)];
			if (start < source.Length) Array.Copy(source, Math.Max(start, 0), result, 0, Math.Min(result.Length, source.Length - Math.Max(start, 0)));
			return result;
		}
		#endregion

		#region Colours
		/// <summary>The colour of a 0x00BBGGRR value.</summary>
		internal Color ToColor(int colorRef)
		{
			return NativeMethods.FromColorRef(colorRef);
		}

		internal Color ToColor(int red, int green, int blue)
		{
			return Color.FromArgb(red & 0xFF, green & 0xFF, blue & 0xFF);
		}

		/// <summary>The 0x00BBGGRR value of a colour.</summary>
		internal int ToColorRef(Color color)
		{
			return NativeMethods.GetColorRef(color);
		}

		/// <summary>Colours are the same when their red, green and blue parts are.</summary>
		internal bool IsSameColor(Color color1, Color color2)
		{
			return ToColorRef(color1) == ToColorRef(color2);
		}
		#endregion

		#region Rectangles
		internal void SetRect(out RECT rect, int left, int top, int right, int bottom)
		{
			rect.left = left;
			rect.top = top;
			rect.right = right;
			rect.bottom = bottom;
		}

		internal RECT ToRect(Rectangle rect)
		{
			RECT result;
			SetRect(out result, rect.Left, rect.Top, rect.Right, rect.Bottom);
			return result;
		}

		internal Rectangle ToRectangle(RECT rect)
		{
			return System.Drawing.Rectangle.FromLTRB(rect.left, rect.top, rect.right, rect.bottom);
		}

		internal RectangleF FromRect(RECT rect)
		{
			return RectangleF.FromLTRB(rect.left, rect.top, rect.right, rect.bottom);
		}
		#endregion

		#region Debug output
		/// <summary>Writes a debug trace line.</summary>
		internal void dm(string text)
		{
			Debug.WriteLine(text);
		}

		/// <summary>Writes the parts as one debug trace line.</summary>
		internal void OurPrintf(params object[] parts)
		{
			Debug.WriteLine(string.Concat(parts));
		}
		#endregion
	}
}
