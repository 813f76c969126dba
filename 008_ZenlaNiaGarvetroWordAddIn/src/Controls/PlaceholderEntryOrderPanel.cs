using System;
using System.Linq;
using System.Windows.Forms;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Controls;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	/// <summary>
	/// The entries of a placeholder in their order, one row each; where the citation style lets
	/// the user order them, the arrows of a row move its entry up or down.
	/// </summary>
	public class PlaceholderEntryOrderPanel : FlowLayoutPanel
	{
		#region Fields

		WordPlaceholder _placeholder;

		#endregion

		#region Methods

		/// <summary>
		/// Removes the rows.
		/// </summary>
		internal void ClearControls()
		{
			foreach (var control in Controls.Cast<Control>().ToList())
			{
				Controls.Remove(control);
				control.Dispose();
			}
		}

		/// <summary>
		/// One row per entry of the placeholder.
		/// </summary>
		internal void Initialize(WordPlaceholder placeholder)
		{
			_placeholder = placeholder;
			SuspendLayout();
			try
			{
				ClearControls();
				if (placeholder == null) return;

				for (int i = 0; i < placeholder.Entries.Count; i++)
				{
					Controls.Add(CreateRow(placeholder.Entries[i], i, placeholder.Entries.Count, placeholder.AllowOrder));
				}
			}
			finally
			{
				ResumeLayout();
			}
		}

		Control CreateRow(WordPlaceholderEntry entry, int index, int count, bool allowOrder)
		{
			var row = new Panel { Width = Math.Max(Control2.ScaleX(100), Width - Control2.ScaleX(25)), Height = Control2.ScaleY(24), Margin = new Padding(0) };
			var up = new System.Windows.Forms.Button { Image = Properties.Resources.ArrowBlueUp, Width = Control2.ScaleX(22), Dock = DockStyle.Right, FlatStyle = FlatStyle.Flat, Enabled = allowOrder && index > 0, Tag = index };
			var down = new System.Windows.Forms.Button { Image = Properties.Resources.ArrowBlueDown, Width = Control2.ScaleX(22), Dock = DockStyle.Right, FlatStyle = FlatStyle.Flat, Enabled = allowOrder && index < count - 1, Tag = index };
			up.FlatAppearance.BorderSize = 0;
			down.FlatAppearance.BorderSize = 0;
			up.Click += (sender, e) => Move(index, index - 1);
			down.Click += (sender, e) => Move(index, index + 1);
			var label = new System.Windows.Forms.Label
			{
				Text = entry.Reference?.ToString() ?? entry.ToString(),
				AutoEllipsis = true,
				Dock = DockStyle.Fill,
				TextAlign = System.Drawing.ContentAlignment.MiddleLeft
			};
			row.Controls.Add(label);
			row.Controls.Add(down);
			row.Controls.Add(up);
			return row;
		}

		/// <summary>
		/// Moves an entry to another place and formats the citation anew.
		/// </summary>
		void Move(int oldIndex, int newIndex)
		{
			try
			{
				if (_placeholder == null || newIndex < 0 || newIndex >= _placeholder.Entries.Count) return;
				var entry = _placeholder.Entries[oldIndex];
				_placeholder.Entries.RemoveAt(oldIndex);
				_placeholder.Entries.Insert(newIndex, entry);
				Initialize(_placeholder);
				WordEngine.ActiveDocumentWrapper?.FormatPublicationSave(false, new System.Collections.Generic.List<WordPlaceholder> { _placeholder });
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
		}

		#endregion
	}
}
