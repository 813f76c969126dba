/*
 * Text editor with a date-picker dropdown that keeps SelectedDateTime and Text in sync. Typing
 * clears the selection and marks the input invalid until validation parses it with
 * DateTime.TryParse. On validation, leaving the control and closing the dropdown, Text is
 * rewritten as "D" when hour and minute are both 0, and as "F" otherwise. A null or
 * DateTime.MinValue value clears Text. The dropdown form gets the current value when it opens, and
 * its value is taken back only on DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenlaNia.Controls
{
	public class DateTimeEditor : TextEditor
	{
		#region Constructor

		public DateTimeEditor()
			: base()
		{
			this.DropDownStyle = ZenlaNia.Controls.DropDownStyle.Dropdown;
		}

		protected override void OnAfterDropDownClosed(EventArgs e)
		{
			// Seconds are ignored when choosing the format: 00:00:30 still gets "D", while
			// 13:00:00 gets "F".
			if(this.SelectedDateTime != null && SelectedDateTime != DateTime.MinValue)
				this.Text = this.SelectedDateTime.Value.Hour == 0 && this.SelectedDateTime.Value.Minute == 0 ? this.SelectedDateTime.Value.ToString("D") : this.SelectedDateTime.Value.ToString("F");
			else
				this.ResetText();
			base.OnAfterDropDownClosed(e);
		}

		protected override void OnCloseDropDownCustomForm(DropDownCustomFormClosingEventArgs e)
		{
			if(e.DropDownCustomForm.DialogResult == DialogResult.OK)
			{
				// Whatever the dialog result, OnAutoCompleted is raised below.
				var dCF = e.DropDownCustomForm as DateTimeEditorDropDownForm;
				SelectedDateTime = dCF.SelectedDateTime;
				IsValidInput = true;
			}
			base.OnCloseDropDownCustomForm(e);
			OnAutoCompleted(EventArgs.Empty);
		}

		protected override void OnInitializeDropDownCustomForm(DropDownCustomFormInitializingEventArgs e)
		{
			var dCF = new DateTimeEditorDropDownForm();
			dCF.SelectedDateTime = this.SelectedDateTime;
			e.DropDownCustomForm = dCF;
			base.OnInitializeDropDownCustomForm(e);
		}
		protected override void OnLeave(EventArgs e)
		{
			// While typed text is pending it is left alone for validation to parse; otherwise the
			// text is reformatted from SelectedDateTime.
			if(_userInputChanged)
				base.OnLeave(e);
			else
			{
				if(this.SelectedDateTime != null && SelectedDateTime != DateTime.MinValue)
					this.Text = this.SelectedDateTime.Value.Hour == 0 && this.SelectedDateTime.Value.Minute == 0 ? this.SelectedDateTime.Value.ToString("D") : this.SelectedDateTime.Value.ToString("F");
				else
					this.ResetText();
				base.OnLeave(e);
			}
		}

		protected override void OnUserInputChanged(EventArgs e)
		{
			// Writes the field rather than the property, so the setter does not overwrite the text
			// being typed.
			_selectedDateTime = null;
			_userInputChanged = true;
			IsValidInput = false;
			base.OnUserInputChanged(e);
		}
		protected override void OnValidating(CancelEventArgs e)
		{
			// Empty text is valid and means no date. Non-empty text is parsed only after typing,
			// using the current culture.
			if(string.IsNullOrEmpty(Text))
			{
				_selectedDateTime = null;
				IsValidInput = true;
			}
			else if(_userInputChanged)
			{
				DateTime dateTime;
				if(DateTime.TryParse(this.Text, out dateTime))
				{
					_selectedDateTime = new Nullable<DateTime>(dateTime);
					IsValidInput = true;
				}
				else
				{
					_selectedDateTime = null;
					IsValidInput = false;
				}
			}
			base.OnValidating(e);
		}
		protected override void OnValidated(EventArgs e)
		{
			// Clears the typing flag so that later Leave calls reformat the text.
			_userInputChanged = false;
			if(this.SelectedDateTime != null && SelectedDateTime != DateTime.MinValue)
				this.Text = SelectedDateTime.Value.Hour == 0 && SelectedDateTime.Value.Minute == 0 ? SelectedDateTime.Value.ToString("D") : SelectedDateTime.Value.ToString("F"); // Set DateTime => Mon. 02.03.2015 13:33
			else
				this.ResetText();

			base.OnValidated(e);
		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets the value indicatind whether the current input was recognized as datetime
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsValidInput { get; private set; }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool AllowZoom
		{
			// Zoom is always off here; assignments are ignored.
			get { return false; }
			set
			{
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime? SelectedDateTime
		{
			get { return _selectedDateTime; }
			set
			{
				if(value == _selectedDateTime)
					return;

				_selectedDateTime = value;
				// After formatting, the whole text is selected.
				if(_selectedDateTime != null && SelectedDateTime != DateTime.MinValue)
				{
					// Set Text
					Text = (_selectedDateTime.Value.Hour == 0 && _selectedDateTime.Value.Minute == 0) ? _selectedDateTime.Value.ToString("D") : _selectedDateTime.Value.ToString("F"); // Set DateTime => Mon. 02.03.2015 13:33
					SelectAll();
				}
				else
					ResetText();
			}
		}

		#endregion
		#region Fields

		private bool _userInputChanged;
		private DateTime? _selectedDateTime;
		#endregion
	}
}
