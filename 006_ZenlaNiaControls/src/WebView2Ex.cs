/*
 * WebView2 control that fills its parent and drives the hosted page through scripts. Editing
 * commands run document.execCommand; the text and selection readers run scripts whose results come
 * back JSON-encoded and are decoded before use. The selected HTML can be loaded into an
 * Aspose.Words document and turned into RTF or stripped text. CurrentZoom starts at
 * DefaultBrowserZoom.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Aspose.Words;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using ZenlaNia.WordProcessing;
using CoreWebView2Settings = Microsoft.Web.WebView2.Core.CoreWebView2Settings;

namespace ZenlaNia.Controls
{
	public class WebView2Ex : WebView2
	{
		/// <summary>
		/// Only GetSelectedRtf reads this here; it starts empty.
		/// </summary>
		public string CopySelectedText = "";
		public int CurrentZoom { get; private set; } = DefaultBrowserZoom;

		public WebView2Ex()
		{
			Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Scale width times 100, rounded up, clamped to 50..200: 1.25 gives 125, 2.5 gives 200.
		/// Recomputed on every read.
		/// </summary>
		public static int DefaultBrowserZoom => Math.Max(50, Math.Min(200, System.Convert.ToInt32(Math.Ceiling(100 * Control2.AutoScaleSize.Width))));

		/// <summary>
		/// async void: the caller resumes at the first await and cannot observe the script result.
		/// </summary>
		public async void Copy()
		{
			await CoreWebView2.ExecuteScriptAsync("document.execCommand(\"copy\")");
		}

		public async void Cut()
		{
			await CoreWebView2.ExecuteScriptAsync("document.execCommand(\"cut\")");
		}

		public async void Delete()
		{
			await CoreWebView2.ExecuteScriptAsync("document.execCommand(\"delete\")");
		}

		public async void Paste()
		{
			// Tabs and line breaks are removed, then backslashes are doubled before quotes are
			// escaped so the added backslashes are not doubled again; it's becomes it\'s inside
			// the single-quoted script literal.
			var regex = new Regex(@"\t|\n|\r");
			var clipboardText = Clipboard.GetText();
			clipboardText = regex.Replace(clipboardText, "");
			clipboardText = clipboardText.Replace("\\", "\\\\").Replace("'", "\\'");
			await CoreWebView2
				.ExecuteScriptAsync("document.execCommand('insertText', false, '" + clipboardText + "');");
		}

		public async void Redo()
		{
			await CoreWebView2.ExecuteScriptAsync("document.execCommand(\"Redo\")");
		}

		public async void SelectAll()
		{
			await CoreWebView2.ExecuteScriptAsync("document.execCommand(\"SelectAll\")");
		}

		public async void Undo()
		{
			await CoreWebView2.ExecuteScriptAsync("document.execCommand(\"Undo\")");
		}

		/// <summary>
		/// This method is asynchronous, make sure to Wait() it or add a ContinueWith block.
		/// </summary>
		public async Task<string> GetAllTextAsync()
		{
			if (CoreWebView2 == null) return null;
			var text = await CoreWebView2.ExecuteScriptAsync("document.body.innerText");
			return DecodeScriptString(text);
		}

		private static string DecodeScriptString(string json)
		{
			// Script results are JSON; a string arrives in quotes, so these are cut off and
			// escapes such as \n are turned back into characters. Anything else, such as null,
			// passes through unchanged.
			if (json == null || json.Length < 2 || json[0] != '"' || json[json.Length - 1] != '"') return json;
			return Regex.Unescape(json.Substring(1, json.Length - 2));
		}

		/// <summary>
		/// Use the async GetSelectedRtfAsync in order to get the selected rtf.
		/// This method only returns the cached CopySelectedText.
		/// </summary>
		public string GetSelectedRtf(bool strip)
		{
			return CopySelectedText;
		}

		public async Task<string> GetSelectedRtfAsync(bool strip)
		{
			// Any exception, from the script or from the conversion, falls to the catch and yields
			// null.
			try
			{
				if (Disposing || IsDisposed) return null;
				if (CoreWebView2 == null) return null;
				// getRangeAt(0) throws when nothing is selected; the script result is then the
				// literal text null.
				var html = await CoreWebView2.ExecuteScriptAsync(
						@"var selection = window.getSelection();
                                                               var range = selection.getRangeAt(0);
                                                               var div = document.createElement('div');
                                                               div.appendChild(range.cloneContents());
                                                               div.innerHTML;
                                                               ");

				if (html == "null") return null;
				// Unescape first, then drop the surrounding quotes: a quoted <b>x</b> yields
				// <b>x</b>. An empty selection leaves an empty string and returns null.
				html = Regex.Unescape(html);
				html = html.Remove(0, 1);
				html = html.Remove(html.Length - 1, 1);

				if (string.IsNullOrEmpty(html)) return null;

				var doc = new Document();
				var builder = new DocumentBuilder(doc);
				// The HTML fragment becomes document content so it can be exported as RTF or as
				// stripped text.
				builder.InsertHtml(html);

				if (strip) return RTFUtility.StripRtf(doc);

				return RtfUtility.DocumentToRtf(doc, null);
			}
			catch
			{
				return null;
			}
		}

		public async Task<string> GetSelectedTextAsync()
		{
			var selectedText = "";
			// Stays empty when the view is not initialised; the script returns an empty string for
			// no selection or a whitespace-only one.
			if (CoreWebView2 != null)
				selectedText = await CoreWebView2.ExecuteScriptAsync(
						@"(function() {
                                                                            let selection = window.getSelection();
                                                                            if (!selection || selection.rangeCount === 0 || selection.toString().trim() === '') {
                                                                                return '';
                                                                            }
                                                                            return selection.toString();
                                                                        })();
                                                                        ");
			// A literal null result maps to an empty string.
			return selectedText == "null" ? string.Empty : DecodeScriptString(selectedText);
		}

		public void Zoom(int factor)
		{
			// Only the stored value changes; an equal factor returns early.
			if (factor == CurrentZoom) return;
			CurrentZoom = factor;
		}
	}
}
