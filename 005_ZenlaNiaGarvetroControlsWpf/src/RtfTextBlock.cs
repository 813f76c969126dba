/*
 * Exposes a TextBlock's inlines as a bindable dependency property. Each new value clears the
 * current inlines and copies in the items of the new collection.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	public class RtfTextBlock : TextBlock
	{
		public InlineCollection InlineCollection
		{
			get => (InlineCollection)GetValue(InlineCollectionProperty);
			set => SetValue(InlineCollectionProperty, value);
		}

		public static readonly DependencyProperty InlineCollectionProperty = DependencyProperty.Register(
			nameof(InlineCollection),
			typeof(InlineCollection),
			typeof(RtfTextBlock),
			new UIPropertyMetadata((sender, args) =>
			{
				if (sender is not RtfTextBlock rtfTextBlock) { return; }
				rtfTextBlock.Inlines.Clear();
				// Clearing happens first, so a null value or one that is not an InlineCollection
				// leaves the block empty.
				if (args.NewValue is not InlineCollection collection) { return; }
				rtfTextBlock.Inlines.AddRange(collection.ToList());
			}));
	}
}
