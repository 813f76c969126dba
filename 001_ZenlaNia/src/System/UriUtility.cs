using System.Reflection;
using System.Text.RegularExpressions;

namespace System
{
	/// <summary>
	/// Helpers for URIs: recognizing and creating them, their text forms and local paths.
	/// </summary>
	public static class UriUtility
	{
		#region Fields

		const string ReferrerParameter = "referrer";

		#endregion

		#region Properties

		/// <summary>
		/// Matches a URL in text: it begins with http://, https://, ftp:// or www. and runs to the next white
		/// space, quotation mark or angle bracket; punctuation at its end is not part of it.
		/// </summary>
		public static Regex UrlRegex { get; } = new Regex(@"(?:\b(?:https?|ftp)://|\bwww\.)[^\s<>""]*[^\s<>"".,;:!?'\)\]\}]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

		#endregion

		#region Methods

		/// <summary>
		/// Adds this program as referrer (query parameter "referrer") to an http or https URI that has none.
		/// Other URIs are returned as they are.
		/// </summary>
		public static Uri AddReferrers(Uri uri)
		{
			if (uri == null || !uri.IsAbsoluteUri || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
				return uri;

			var query = uri.Query.TrimStart('?');
			foreach (var parameter in query.Split('&'))
			{
				if (parameter.Split('=')[0].Equals(ReferrerParameter, StringComparison.OrdinalIgnoreCase))
					return uri;
			}

			var product = typeof(UriUtility).Assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? typeof(UriUtility).Assembly.GetName().Name;
			var referrer = ReferrerParameter + "=" + Uri.EscapeDataString(product);
			return new UriBuilder(uri) { Query = query.Length == 0 ? referrer : query + "&" + referrer }.Uri;
		}

		/// <summary>
		/// Creates an absolute URI from the text, or null if it is none. With <paramref name="addHttpScheme"/>,
		/// a text without a scheme that starts with "www." is taken as an http URL.
		/// </summary>
		public static Uri CreateUri(string text, bool addHttpScheme)
		{
			if (string.IsNullOrWhiteSpace(text))
				return null;

			text = text.Trim();
			if (addHttpScheme && text.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
				text = Uri.UriSchemeHttp + Uri.SchemeDelimiter + text;

			return Uri.TryCreate(text, UriKind.Absolute, out var uri) ? uri : null;
		}

		/// <summary>
		/// The local path of a file URI, including a '#' part that <see cref="Uri.LocalPath"/> leaves out
		/// (a '#' in a file name). Other absolute URIs give their <see cref="Uri.LocalPath"/>, relative ones
		/// their original text.
		/// </summary>
		public static string GetLocalPathSafe(this Uri uri)
		{
			if (uri == null)
				return null;
			if (!uri.IsAbsoluteUri)
				return uri.OriginalString;
			if (uri.IsFile)
				return uri.LocalPath + Uri.UnescapeDataString(uri.Fragment);
			return uri.LocalPath;
		}

		/// <summary>
		/// True for the URI of a file that exists.
		/// </summary>
		public static bool IsExistingFile(this Uri uri) => uri != null && uri.IsAbsoluteUri && uri.IsFile && IO.File.Exists(uri.LocalPath);

		/// <summary>
		/// The text of the URI in the given style. A relative URI gives its original text.
		/// </summary>
		public static string ToString(this Uri uri, UriFormatStyle style)
		{
			if (uri == null)
				return null;
			if (!uri.IsAbsoluteUri)
				return uri.OriginalString;

			switch (style)
			{
				case UriFormatStyle.GeckoCompatible:
					return uri.AbsoluteUri;
				case UriFormatStyle.Unescaped:
					return uri.GetComponents(UriComponents.AbsoluteUri, UriFormat.Unescaped);
				default:
					return uri.GetComponents(UriComponents.AbsoluteUri, UriFormat.SafeUnescaped);
			}
		}

		/// <summary>
		/// <see cref="Uri.UnescapeDataString(string)"/>, giving null for null.
		/// </summary>
		public static string UnescapeDataString(string text) => text == null ? null : Uri.UnescapeDataString(text);

		#endregion
	}
}
