using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenlaNia.Controls
{
	/// <summary>
	/// An item of the drop-down list to draw; Handled skips the default drawing.
	/// </summary>
	public class TextEditorDrawItemEventArgs : DrawItemEventArgs
	{
		public TextEditorDrawItemEventArgs(DrawItemEventArgs e)
			: base(e.Graphics, e.Font, e.Bounds, e.Index, e.State, e.ForeColor, e.BackColor)
		{
		}

		public bool Handled { get; set; }
	}

	/// <summary>
	/// The list item about to replace the typed text; Cancel keeps the text.
	/// </summary>
	public class AutoCompletingEventArgs : CancelEventArgs
	{
		public AutoCompletingEventArgs(object item, string text)
		{
			Item = item;
			Text = text;
		}

		public object Item { get; }

		/// <summary>
		/// The text put in place of the typed entry; may be changed.
		/// </summary>
		public string Text { get; set; }
	}

	public class DropDownCustomFormEventArgs : EventArgs
	{
		public DropDownCustomFormEventArgs(DropDownForm dropDownCustomForm)
		{
			DropDownCustomForm = dropDownCustomForm;
		}

		public DropDownForm DropDownCustomForm { get; protected set; }
	}

	public class DropDownCustomFormClosingEventArgs : DropDownCustomFormEventArgs
	{
		public DropDownCustomFormClosingEventArgs(DropDownForm dropDownCustomForm)
			: base(dropDownCustomForm)
		{
		}
	}

	/// <summary>
	/// Raised before the custom drop-down form is first shown; a handler supplies the form.
	/// </summary>
	public class DropDownCustomFormInitializingEventArgs : DropDownCustomFormEventArgs
	{
		public DropDownCustomFormInitializingEventArgs(DropDownForm dropDownCustomForm)
			: base(dropDownCustomForm)
		{
		}

		public new DropDownForm DropDownCustomForm
		{
			get => base.DropDownCustomForm;
			set => base.DropDownCustomForm = value;
		}
	}

	/// <summary>
	/// A command about to be carried out by a form; Handled stops it.
	/// </summary>
	public class BeforePerformingCommandEventArgs : EventArgs
	{
		public BeforePerformingCommandEventArgs(Form form, string key, string listToolItemKey, object tag)
		{
			Form = form;
			Key = key;
			ListToolItemKey = listToolItemKey;
			Tag = tag;
		}

		public Form Form { get; }

		public string Key { get; }

		public string ListToolItemKey { get; }

		public object Tag { get; }

		public bool Handled { get; set; }
	}
}
