/*
 * Tests a set of small controls and helper extensions, one behaviour per test, with no state
 * shared between tests. Tests that need window handles put their controls on a shown Form and
 * dispose it at the end. Tests that wait on layout pump messages through UI.PumpUntil.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Drawing;

namespace ZenlaNia.Controls.Tests
{
	public class SmallControlsAndUtilityTests
	{
		[Fact]
		public void ComboBoxItemsSortByTextAndCarryTheirValue()
		{
			// As the add-in fills a list: the entries sorted by their text, "none" put first afterwards.
			var items = new ComboBoxHelperCollection();
			items.Add(DayOfWeek.Wednesday, "Wednesday");
			items.Add(DayOfWeek.Monday, "Monday");
			items.Add(DayOfWeek.Tuesday, "Tuesday");
			// Sort runs before the Insert, so the "(none)" entry stays at index 0 whatever its
			// text would sort to.
			items.Sort();
			items.Insert(0, new ComboBoxHelper(DayOfWeek.Sunday, "(none)"));

			using (var comboBox = new ComboBox())
			{
				comboBox.Items.AddRange(items.ToArray());
				// With "(none)" at 0 and Monday at 1, index 2 is Tuesday.
				comboBox.SelectedIndex = 2;
				Assert.Equal(new[] { "(none)", "Monday", "Tuesday", "Wednesday" }, new[] { 0, 1, 2, 3 }.Select(i => comboBox.GetItemText(comboBox.Items[i])));
				// Value holds the enum boxed as an object, so it is cast back before comparing.
				Assert.Equal(DayOfWeek.Tuesday, (DayOfWeek)((ComboBoxHelper)comboBox.SelectedItem).Value);
			}
		}

		[Fact]
		public void ThemedControlsFollowTheirStyleAndValue()
		{
			using (var form = new Form())
			{
				var label = new Label { Text = "Details" };
				var rating = new RatingEditor();
				var panel = new CollapsiblePanel { Width = 300, CollapseThreshold = 100 };
				form.Controls.AddRange(new Control[] { label, rating, panel });
				// Shown, so the controls have handles while their properties change.
				form.Show();

				label.Style = LabelStyle.Hyperlink;
				// The hyperlink style links the whole text: "Details" has 7 characters.
				Assert.Equal(new LinkArea(0, 7), label.LinkArea);
				label.Style = LabelStyle.Title;
				// Switching to another style clears the link area to an empty range.
				Assert.Equal(new LinkArea(0, 0), label.LinkArea);
				Assert.Equal(KnownColors.TitleBlue.ToArgb(), label.ForeColor.ToArgb());

				var changes = 0;
				rating.ValueChanged += (sender, e) => changes++;
				rating.Value = 3;
				// Setting the same value again raises no ValueChanged, which is why the count
				// below is 1, not 2.
				rating.Value = 3;
				// 6 is outside the accepted range; the throw leaves the value at 3.
				Assert.Throws<ArgumentOutOfRangeException>(() => rating.Value = 6);
				Assert.Equal(3, rating.Value);
				Assert.Equal(1, changes);

				// 80 is below the CollapseThreshold of 100, so the panel should collapse; the test
				// pumps messages until it does, for up to 10 s.
				panel.Width = 80;
				Assert.True(UI.PumpUntil(() => panel.IsCollapsed));
			}
		}

		/// <summary>
		/// Calls WndProc directly, so the message skips the queue and is handled at once; Handle
		/// requires the label to be on a shown form.
		/// </summary>
		private class ClickLabel : Label
		{
			public void Send(int msg, long lParam)
			{
				var message = Message.Create(Handle, msg, IntPtr.Zero, new IntPtr(lParam));
				WndProc(ref message);
			}
		}

		[Fact]
		public void DoubleClickReleasedAboveAndLeftOfTheLabelGivesItsNegativePosition()
		{
			using (var form = new Form())
			{
				var label = new ClickLabel { Text = "Details" };
				form.Controls.Add(label);
				form.Show();
				Point? position = null;
				label.MouseDoubleClick += (sender, e) => position = e.Location;

				// The lParam packs x in the low 16 bits and y in the next 16: 0x00050005 is the
				// point (5, 5).
				label.Send(0x203, 0x00050005);
				// Button up at (-20, -10), packed in the low 32 bits as a 64-bit window gets it.
				label.Send(0x202, 0xFFF6FFEC);

				// 0xFFEC and 0xFFF6 read as signed 16-bit numbers give -20 and -10; read unsigned
				// they would give 65516 and 65526.
				Assert.Equal(new Point(-20, -10), position);
			}
		}

		/// <summary>
		/// Exposes the protected OnMouseEnter, so the hover state is set without a real pointer.
		/// </summary>
		private class HoverButton : MenuButton
		{
			public void Enter() => OnMouseEnter(EventArgs.Empty);
		}

		[Fact]
		public void MenuButtonShowsItsHoverBackground()
		{
			using (var form = new Form())
			{
				var button = new HoverButton();
				form.Controls.Add(button);
				form.Show();

				button.Enter();
				using (var bitmap = new Bitmap(button.Width, button.Height))
				{
					button.DrawToBitmap(bitmap, new Rectangle(0, 0, button.Width, button.Height));
					// The centre pixel is sampled so the button's border cannot affect the result.
					Assert.Equal(KnownColors.MenuIconBackground.ToArgb(), bitmap.GetPixel(button.Width / 2, button.Height / 2).ToArgb());
				}
			}
		}

		[Fact]
		public void RtfIsStrippedToItsEmphasis()
		{
			// \fs40 counts half points, so the input font is 20 pt Courier New.
			var stripped = @"{\rtf1\ansi{\fonttbl{\f0 Courier New;}}\f0\fs40 {\b Bold} and {\i italic}\par}".StripRtf();

			using (var box = new RichTextBox())
			{
				box.Rtf = stripped;
				Assert.Equal("Bold and italic", box.Text.TrimEnd('\n'));
				// Bold and italic stay; the font and its size (20 pt) go.
				box.Select(0, 4);
				Assert.True(box.SelectionFont.Bold);
				Assert.NotEqual(20f, box.SelectionFont.SizeInPoints);
				Assert.NotEqual("Courier New", box.SelectionFont.Name);
			}
		}

		[Fact]
		public void ClipboardTakesTextInTheRequestedFormat()
		{
			using (var form = new Form())
			{
				form.Show();
				// Writes the text in the comma-separated format, not as plain text.
				Clipboard2.SetText("a;b", TextDataFormat.CommaSeparatedValue);
				Assert.True(Clipboard.ContainsData(DataFormats.CommaSeparatedValue));
				// Without a format argument the text lands as plain text, which Clipboard.GetText
				// reads.
				Clipboard2.SetText("plain");
				Assert.Equal("plain", Clipboard.GetText());
			}
		}

		[Fact]
		public void ControlUtilitiesNestUpdatesWalkControlsAndClampSplitters()
		{
			using (var form = new Form { ClientSize = new Size(400, 300) })
			{
				var split = new SplitContainer { Dock = DockStyle.Fill, Panel1MinSize = 50, Panel2MinSize = 100 };
				var inner = new Button();
				split.Panel1.Controls.Add(inner);
				form.Controls.Add(split);
				form.Show();

				split.BeginUpdate();
				split.BeginUpdate();
				split.EndUpdate();
				// Updates nest: after two BeginUpdate calls and one EndUpdate the control is still
				// updating; only the matching second EndUpdate clears it.
				Assert.True(ControlUtility.IsUpdating(split));
				split.EndUpdate();
				Assert.False(ControlUtility.IsUpdating(split));

				// The button sits inside Panel1, so it is found only if the walk goes below the
				// form's direct children.
				Assert.Contains(inner, form.GetAllControls());

				// 10 is below Panel1MinSize, so it is raised to 50.
				Assert.Equal(50, split.SetSplitterDistance(10));
				// The split fills the 400-pixel-wide client area, so 1000 is cut to 400 -
				// Panel2MinSize = 300.
				Assert.Equal(split.Width - 100, split.SetSplitterDistance(1000));
				// A distance inside both limits comes back unchanged.
				Assert.Equal(120, split.SetSplitterDistance(120));
			}
		}
	}
}
