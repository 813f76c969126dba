// Stands in for the Infragistics library (Infragistics.Win.UltraWinEditors), written from the callers in 006 and 008: a
// picture box (a Windows Forms PictureBox) and the text editor that 006's numeric editor is built on (a Windows Forms
// TextBox in a frame that also holds the buttons put on its right; a spin button shows up and down arrows).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraPictureBox : PictureBox
	{
		/// <summary>The color of a shadow under the border; empty draws none, as here always.</summary>
		public Color BorderShadowColor { get; set; }
	}

	/// <summary>A text box with buttons on its right; its Text and TextChanged are those of the text box.</summary>
	public class UltraTextEditor : Control, ISupportInitialize
	{
		private readonly TextBox _textBox = new TextBox { Dock = DockStyle.Fill };
		private AppearanceBase _appearance;
		private SpinButtonsControl _spinButtons;

		public UltraTextEditor()
		{
			ButtonsRight = new EditorButtonsCollection(this);
			_textBox.TextChanged += (sender, e) => OnTextChanged(e);
			// With a spin button the arrow keys step the value as its arrows do.
			_textBox.KeyDown += (sender, e) =>
			{
				if (_spinButtons is null || (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down))
					return;
				OnSpin(e.KeyCode == Keys.Up);
				e.Handled = true;
			};
			Controls.Add(_textBox);
		}

		public override string Text
		{
			get => _textBox.Text;
			set => _textBox.Text = value;
		}

		public int MaxLength
		{
			get => _textBox.MaxLength;
			set => _textBox.MaxLength = value;
		}

		/// <summary>The colors, font and text alignment of the text box.</summary>
		public AppearanceBase Appearance
		{
			get => _appearance ??= Watch(new Appearance());
			set
			{
				_appearance = value is null ? null : Watch(value);
				ApplyAppearance();
			}
		}

		public EditorButtonsCollection ButtonsRight { get; }

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		/// <summary>Called when a spin arrow is clicked (or an arrow key pressed): up is true for the upper arrow.</summary>
		protected virtual void OnSpin(bool up)
		{
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			_textBox.Focus();
		}

		internal void AddButton(EditorButtonBase button)
		{
			if (button is not SpinEditorButton || _spinButtons is not null)
				return;
			_spinButtons = new SpinButtonsControl(this) { Dock = DockStyle.Right, Width = 16 };
			Controls.Add(_spinButtons);
			// The text box fills what the buttons leave, so it is docked last.
			_textBox.BringToFront();
		}

		private AppearanceBase Watch(AppearanceBase appearance)
		{
			appearance.Changed += (sender, e) => ApplyAppearance();
			return appearance;
		}

		private void ApplyAppearance()
		{
			if (_appearance is null)
				return;
			_appearance.ApplyTo(_textBox);
			_textBox.TextAlign = _appearance.TextHAlign switch
			{
				HAlign.Right => HorizontalAlignment.Right,
				HAlign.Center => HorizontalAlignment.Center,
				_ => HorizontalAlignment.Left
			};
		}

		/// <summary>The up and down arrows of a spin button, one above the other.</summary>
		private sealed class SpinButtonsControl : Control
		{
			private readonly UltraTextEditor _editor;

			internal SpinButtonsControl(UltraTextEditor editor)
			{
				_editor = editor;
				SetStyle(ControlStyles.Selectable, false);
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				var half = Height / 2;
				ControlPaint.DrawScrollButton(e.Graphics, 0, 0, Width, half, ScrollButton.Up, Enabled ? ButtonState.Normal : ButtonState.Inactive);
				ControlPaint.DrawScrollButton(e.Graphics, 0, half, Width, Height - half, ScrollButton.Down, Enabled ? ButtonState.Normal : ButtonState.Inactive);
			}

			protected override void OnMouseDown(MouseEventArgs e)
			{
				base.OnMouseDown(e);
				if (e.Button == MouseButtons.Left)
					_editor.OnSpin(e.Y < Height / 2);
			}
		}
	}

	/// <summary>A button put on an editor.</summary>
	public abstract class EditorButtonBase
	{
	}

	/// <summary>A pair of up and down buttons put on an editor to step its value.</summary>
	public class SpinEditorButton : EditorButtonBase
	{
	}

	public class EditorButtonsCollection : Collection<EditorButtonBase>
	{
		private readonly UltraTextEditor _editor;

		internal EditorButtonsCollection(UltraTextEditor editor) => _editor = editor;

		protected override void InsertItem(int index, EditorButtonBase item)
		{
			base.InsertItem(index, item);
			_editor.AddButton(item);
		}
	}
}
