using System;
using System.Collections.Generic;

namespace ZenlaNia.Controls;

/// <summary>
/// An item of a combo box: shows its text and carries its value (an enum member, for example).
/// </summary>
public class ComboBoxHelper : IComparable<ComboBoxHelper>
{
	public ComboBoxHelper(object value, string text)
	{
		Value = value;
		Text = text;
	}

	public string Text { get; }

	public object Value { get; }

	/// <summary>
	/// Items sort by their text, in the order of the current culture.
	/// </summary>
	public int CompareTo(ComboBoxHelper other) => string.Compare(Text, other?.Text, StringComparison.CurrentCulture);

	public override string ToString() => Text;
}

/// <summary>
/// The items of a combo box, built before they are handed to it.
/// </summary>
public class ComboBoxHelperCollection : List<ComboBoxHelper>
{
	public void Add(object value, string text) => Add(new ComboBoxHelper(value, text));
}
