using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ZenlaNia.Resources;

/// <summary>
/// Reads texts whose keys are built from a name: enum values from Enums ("{EnumType}_{Member}"),
/// window titles from FormTexts (the form's name) and numbering type captions from Strings
/// ("NumberingTypeFormCaption_{NumberingType}").
/// </summary>
public static class ResourceHelper
{
	/// <summary>
	/// Gets the display name of an enum value, read from Enums under "{EnumType}_{Member}" (for a
	/// value with several names, under any of them). A value with no entry gives its member name. A combination of flags that no member names gives the
	/// texts of the members it holds, joined by ", ", leaving out the members in
	/// <paramref name="omitValues"/>.
	/// </summary>
	/// <param name="value">The enum value.</param>
	/// <param name="omitValues">Member values to leave out of a combination of flags.</param>
	public static string GetEnumName(this Enum value, List<int> omitValues = null)
	{
		var type = value.GetType();
		if (Enum.IsDefined(type, value))
		{
			// A value with several names (aliases) takes the text of whichever name has an entry.
			var names = Enum.GetNames(type).Where(name => Equals(Enum.Parse(type, name), value));
			return names.Select(name => Enums.ResourceManager.GetString($"{type.Name}_{name}", Enums.Culture)).FirstOrDefault(text => text != null) ?? value.ToString();
		}
		if (!type.IsDefined(typeof(FlagsAttribute), false))
			return GetEnumMemberName(type, value.ToString());

		var flags = Convert.ToInt64(value);
		return string.Join(", ", Enum.GetValues(type).Cast<Enum>()
			.Where(member => (flags & Convert.ToInt64(member)) == Convert.ToInt64(member))
			.Where(member => omitValues == null || !omitValues.Contains(Convert.ToInt32(member)))
			.Select(member => GetEnumMemberName(type, member.ToString())));
	}

	static string GetEnumMemberName(Type type, string memberName)
		=> Enums.ResourceManager.GetString($"{type.Name}_{memberName}", Enums.Culture) ?? memberName;

	/// <summary>
	/// Gets the title of a form. A form with no entry gives null.
	/// </summary>
	/// <param name="name">The form's name.</param>
	/// <param name="culture">The culture.</param>
	public static string GetFormText(string name, CultureInfo culture) => FormTexts.ResourceManager.GetString(name, culture);

	/// <summary>
	/// Gets the caption for a numbering type (Page, Column, Margin, Paragraph, Other).
	/// </summary>
	/// <param name="numberingType">The numbering type's name.</param>
	public static string GetNumberingTypeFormCaption(string numberingType)
		=> Strings.ResourceManager.GetString($"NumberingTypeFormCaption_{numberingType}", Strings.Culture);
}
