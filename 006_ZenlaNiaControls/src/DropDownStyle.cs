namespace ZenlaNia.Controls
{
	/// <summary>
	/// How a TextEditor drops down. The names come from two vocabularies, and both are in use:
	/// Dropdown, DropdownList, DropdownListWithKeyboardInput, OpenClose and
	/// OpenCloseWithKeyboardInput, and Simple, Complex, ComplexReadOnly, DropDownList,
	/// AutoCompleteList and AutoCompleteDropDown. None is the default: no drop-down.
	/// Complex, ComplexReadOnly and DropDownList show a custom form (see
	/// TextEditor.InitializeDropDownCustomForm); the others show the item list.
	/// </summary>
	public enum DropDownStyle : int
	{
		None = 0,
		Simple = 1,
		Complex = 2,
		ComplexReadOnly = 3,
		DropDownList = 4,
		AutoCompleteList = 5,
		AutoCompleteDropDown = 6,
		Dropdown = 7,
		DropdownList = 8,
		DropdownListWithKeyboardInput = 9,
		OpenClose = 10,
		OpenCloseWithKeyboardInput = 11
	}
}
