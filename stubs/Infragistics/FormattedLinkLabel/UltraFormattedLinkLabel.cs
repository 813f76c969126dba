// Stands in for the Infragistics library (Infragistics.Win.FormattedLinkLabel), written from the callers in 006: a label
// of formatted text with links, a Windows Forms LinkLabel. Its Value is text in which <a href="...">...</a> marks the
// links; a click on one raises LinkClicked with the href.
using System;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
	public class UltraFormattedLinkLabel : LinkLabel
	{
		private static readonly Regex Anchor = new Regex("<a\\s+href\\s*=\\s*\"(?<href>[^\"]*)\"\\s*>(?<text>.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex Tag = new Regex("<[^>]+>");
		private AppearanceBase _appearance, _linkAppearance, _hotTrackLinkAppearance, _activeLinkAppearance, _visitedLinkAppearance;
		private string _value;

		public UltraFormattedLinkLabel()
		{
			// The text is shown as written: an '&' is a character, not a mnemonic.
			UseMnemonic = false;
			LinkBehavior = LinkBehavior.HoverUnderline;
		}

		public new event LinkClickedEventHandler LinkClicked;

		/// <summary>The text with its links as &lt;a href="..."&gt; tags; other tags are dropped.</summary>
		public string Value
		{
			get => _value;
			set
			{
				_value = value;
				var text = new StringBuilder();
				var links = new System.Collections.Generic.List<(int Start, int Length, string Href)>();
				var position = 0;
				var source = value ?? string.Empty;
				foreach (Match match in Anchor.Matches(source))
				{
					text.Append(Plain(source.Substring(position, match.Index - position)));
					var linkText = Plain(match.Groups["text"].Value);
					links.Add((text.Length, linkText.Length, match.Groups["href"].Value));
					text.Append(linkText);
					position = match.Index + match.Length;
				}
				text.Append(Plain(source.Substring(position)));

				Text = text.ToString();
				Links.Clear();
				foreach (var link in links)
					Links.Add(link.Start, link.Length, link.Href);
			}
		}

		/// <summary>Space around the text: Width left and right, Height above and below.</summary>
		public new Size Padding
		{
			get => new Size(base.Padding.Left, base.Padding.Top);
			set => base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height);
		}

		public AppearanceBase Appearance { get => _appearance ??= Watch(new Appearance(), false); set => _appearance = Watch(value, true); }
		public AppearanceBase LinkAppearance { get => _linkAppearance ??= Watch(new Appearance(), false); set => _linkAppearance = Watch(value, true); }
		public AppearanceBase HotTrackLinkAppearance { get => _hotTrackLinkAppearance ??= Watch(new Appearance(), false); set => _hotTrackLinkAppearance = Watch(value, true); }
		public AppearanceBase ActiveLinkAppearance { get => _activeLinkAppearance ??= Watch(new Appearance(), false); set => _activeLinkAppearance = Watch(value, true); }
		public AppearanceBase VisitedLinkAppearance { get => _visitedLinkAppearance ??= Watch(new Appearance(), false); set => _visitedLinkAppearance = Watch(value, true); }

		protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
		{
			e.Link.Visited = true;
			base.OnLinkClicked(e);
			LinkClicked?.Invoke(this, new LinkClickedEventArgs(e.Link.LinkData as string));
		}

		private static string Plain(string text)
			=> System.Net.WebUtility.HtmlDecode(Tag.Replace(text, string.Empty));

		private AppearanceBase Watch(AppearanceBase appearance, bool apply)
		{
			if (appearance is not null)
				appearance.Changed += (sender, e) => ApplyAppearances();
			if (apply)
				ApplyAppearances();
			return appearance;
		}

		/// <summary>Link colors from the link appearances; links underlined always, on hover, or never, as the normal and hot-tracked appearances say.</summary>
		private void ApplyAppearances()
		{
			_appearance?.ApplyTo(this);
			if (_linkAppearance is not null && !_linkAppearance.ForeColor.IsEmpty)
				LinkColor = _linkAppearance.ForeColor;
			if (_activeLinkAppearance is not null && !_activeLinkAppearance.ForeColor.IsEmpty)
				ActiveLinkColor = _activeLinkAppearance.ForeColor;
			if (_visitedLinkAppearance is not null && !_visitedLinkAppearance.ForeColor.IsEmpty)
				VisitedLinkColor = _visitedLinkAppearance.ForeColor;

			var underline = _linkAppearance?.FontData.Underline ?? DefaultableBoolean.Default;
			var hotUnderline = _hotTrackLinkAppearance?.FontData.Underline ?? DefaultableBoolean.Default;
			LinkBehavior = underline == DefaultableBoolean.True ? LinkBehavior.AlwaysUnderline
				: hotUnderline == DefaultableBoolean.False ? LinkBehavior.NeverUnderline
				: LinkBehavior.HoverUnderline;
		}
	}

	public class LinkClickedEventArgs : EventArgs
	{
		public LinkClickedEventArgs(string linkRef) => LinkRef = linkRef;

		/// <summary>The href of the clicked link.</summary>
		public string LinkRef { get; }
	}

	public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);
}
