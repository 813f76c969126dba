using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CFld : COp
	{
		internal CFld(WordProcessorControl Tern) : base(Tern) { }
		internal bool TabOnControl(bool p0) { throw new NotImplementedException(); }
		internal bool TerChangeFieldRtf(string name, string rtf, bool repaint) { throw new NotImplementedException(); }
		internal bool TerFieldToText(bool all, bool repaint) { throw new NotImplementedException(); }
		internal int TerGetComboboxInfo(int pict, out string items) { throw new NotImplementedException(); }
		internal int TerGetControlId(int pict) { throw new NotImplementedException(); }
		internal int TerGetInputFieldId(string name) { throw new NotImplementedException(); }
		internal bool TerInputFieldToTextBox(bool repaint) { throw new NotImplementedException(); }
		internal int TerInsertComboBoxField(string name, string items, string selectedItem, bool insert, bool repaint) { throw new NotImplementedException(); }
		internal bool TerInsertDynamicField(int fieldId, string fieldText, string fieldCode, bool repaint) { throw new NotImplementedException(); }
		internal bool TerInsertUserField(bool repaint) { throw new NotImplementedException(); }
		internal int TerLocateInputField(int loc, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSelectField(bool selectData, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetComboboxInfo(int pict, string items, int selItemIdx, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetTcField(int level, bool repaint) { throw new NotImplementedException(); }
		internal bool TerSetUserField(string fieldText) { throw new NotImplementedException(); }
		internal bool TerUpdateDynField(bool repaint) { throw new NotImplementedException(); }
		internal int TerXlateControlId(int id) { throw new NotImplementedException(); }
		internal static bool TerSetMergeDelim(string delim) { throw new NotImplementedException(); }
	}
}
