/*
 * A panel lets the user pick one of the project's references and give it to a placeholder entry.
 * The filter box, and any change of Placeholder or PlaceholderEntry, refill the list through
 * LoadReferences. This reads DocumentWrapper, so the wrapper has to be set before the entry;
 * without a project the list stays empty. A double click or the assign button calls
 * DocumentWrapper.ReassignReference and then raises AssignReferenceClick. Any failure is tracked
 * and shown in a dialog instead.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Controls;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	/// <summary>
	/// Assigns a reference of the project to a placeholder entry whose reference the project does
	/// not hold: a filter box, the project's references and the assign and cancel buttons.
	/// </summary>
	public class PlaceholderAssignReferenceControl : ControlBase
	{
		#region Fields

		readonly TextBox _filterTextBox;
		readonly ListBox _referencesListBox;
		readonly System.Windows.Forms.Button _assignButton;
		readonly System.Windows.Forms.Button _cancelButton;
		WordPlaceholderEntry _placeholderEntry;

		#endregion

		#region Constructors

		public PlaceholderAssignReferenceControl()
		{
			_filterTextBox = new TextBox { Dock = DockStyle.Top };
			_filterTextBox.TextChanged += (sender, e) => LoadReferences();
			_referencesListBox = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
			// The assign button is enabled only while a reference is selected and there is an
			// entry to give it to.
			_referencesListBox.SelectedIndexChanged += (sender, e) => _assignButton.Enabled = _referencesListBox.SelectedItem != null && PlaceholderEntry != null;
			_referencesListBox.DoubleClick += (sender, e) => AssignReference();

			// With RightToLeft flow the button added first, cancel, sits at the far right.
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = Control2.ScaleY(34) };
			_cancelButton = new System.Windows.Forms.Button { Name = "cancelledButton", Text = ZenlaNia.Resources.ControlTexts.CancelButton, AutoSize = true };
			_cancelButton.Click += (sender, e) => CancelClick?.Invoke(this, EventArgs.Empty);
			_assignButton = new System.Windows.Forms.Button { Name = "okButton", Text = ZenlaNia.Resources.ControlTexts.okButton, AutoSize = true, Enabled = false };
			_assignButton.Click += (sender, e) => AssignReference();
			buttons.Controls.Add(_cancelButton);
			buttons.Controls.Add(_assignButton);

			// WinForms docks the last-added controls first, so the buttons and the filter box take
			// their space and the list fills what is left.
			Controls.Add(_referencesListBox);
			Controls.Add(_filterTextBox);
			Controls.Add(buttons);
		}

		#endregion

		#region Events

		internal event EventHandler AssignReferenceClick;
		internal event EventHandler CancelClick;

		#endregion

		#region Properties

		internal DocumentWrapper DocumentWrapper { get; set; }

		/// <summary>
		/// A placeholder without an entry of its own: its first entry takes the reference.
		/// </summary>
		internal WordPlaceholder Placeholder
		{
			get => _placeholderEntry?.WordPlaceholder;
			set
			{
				// A null placeholder, or one with no entries, leaves no entry, so AssignReference
				// does nothing.
				_placeholderEntry = value?.Entries.FirstOrDefault();
				LoadReferences();
			}
		}

		internal WordPlaceholderEntry PlaceholderEntry
		{
			get => _placeholderEntry;
			set
			{
				_placeholderEntry = value;
				LoadReferences();
			}
		}

		#endregion

		#region Methods

		internal void SetFocus()
		{
			_filterTextBox.Focus();
		}

		/// <summary>
		/// The project's references whose text holds the filter.
		/// </summary>
		void LoadReferences()
		{
			_referencesListBox.BeginUpdate();
			try
			{
				_referencesListBox.Items.Clear();
				var project = DocumentWrapper?.Project;
				// The return still passes through finally, so EndUpdate runs and the list stays
				// empty.
				if (project == null) return;
				var filter = _filterTextBox.Text;
				// An empty filter keeps every reference. Otherwise matching is a case-insensitive
				// search for the filter inside each reference's text, in the current culture, so
				// "smi" finds "Smith".
				foreach (var reference in project.References.Where(item => string.IsNullOrEmpty(filter) || item.ToString().IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0))
				{
					_referencesListBox.Items.Add(reference);
				}
			}
			finally
			{
				_referencesListBox.EndUpdate();
			}
		}

		void AssignReference()
		{
			// Returns quietly without a selected reference, an entry or a wrapper.
			if (!(_referencesListBox.SelectedItem is Reference reference) || PlaceholderEntry == null || DocumentWrapper == null) return;
			try
			{
				// AssignReferenceClick is raised only after the reassignment succeeded.
				DocumentWrapper.ReassignReference(PlaceholderEntry, reference);
				AssignReferenceClick?.Invoke(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
				WordEngine.ShowExceptionDialog(ex);
			}
		}

		#endregion
	}
}
