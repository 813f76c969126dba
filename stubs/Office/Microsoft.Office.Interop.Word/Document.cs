// Stand-in for Microsoft.Office.Interop.Word (the Word host program, which cannot be had here):
// Document, an in-memory document made of stories (main text, footnotes, ...), with its content
// controls, bookmarks, footnotes, styles, custom document properties, window and events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
	public delegate void DocumentEvents2_ContentControlAfterAddEventHandler(ContentControl NewContentControl, bool InUndoRedo);
	public delegate void DocumentEvents2_ContentControlBeforeDeleteEventHandler(ContentControl OldContentControl, bool InUndoRedo);
	public delegate void DocumentEvents2_ContentControlOnEnterEventHandler(ContentControl ContentControl);
	public delegate void DocumentEvents2_ContentControlOnExitEventHandler(ContentControl ContentControl, ref bool Cancel);
	public delegate void DocumentEvents2_ContentControlBeforeStoreUpdateEventHandler(ContentControl ContentControl, ref string Content);

	/// <summary>The part of the document that the add-in reaches through a cast (its styles).</summary>
	public interface _Document
	{
		Styles Styles { get; }
	}

	public class Document : _Document
	{
		private readonly Dictionary<WdStoryType, Story> _stories = new Dictionary<WdStoryType, Story>();
		internal readonly List<ContentControl> Controls = new List<ContentControl>();
		internal readonly List<Footnote> NoteList = new List<Footnote>();
		internal readonly List<Bookmark> BookmarkList = new List<Bookmark>();
		/// <summary>Custom document properties by name, kept with the document as Word does.</summary>
		internal readonly Dictionary<string, string> CustomProperties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, Style> _styles = new Dictionary<string, Style>(StringComparer.OrdinalIgnoreCase);
		private int _nextControlId = 1000;
		private bool _closed;

		internal Document(Application application, string fullName, string text)
		{
			Application = application;
			MainStory = new Story(this, WdStoryType.wdMainTextStory, (text ?? string.Empty).Replace("\r\n", "\r").Replace('\n', '\r') + "\r");
			_stories[WdStoryType.wdMainTextStory] = MainStory;
			FullName = fullName;
			ActiveWindow = new Window(this);
			foreach (WdBuiltinStyle id in Enum.GetValues(typeof(WdBuiltinStyle)))
				_styles[id.ToString()] = new Style(System.Text.RegularExpressions.Regex.Replace(id.ToString().Substring("wdStyle".Length), "(?<=[a-z])(?=[A-Z0-9])", " "),
					true, id == WdBuiltinStyle.wdStyleHyperlink || id == WdBuiltinStyle.wdStyleDefaultParagraphFont || id == WdBuiltinStyle.wdStyleStrong ? WdStyleType.wdStyleTypeCharacter : WdStyleType.wdStyleTypeParagraph);
			Saved = true;
		}

		internal Story MainStory { get; }
		internal bool ObserveChapters, ObserveKnowledgeItems, ObserveFields;
		internal int LastFieldCount = -1;
		internal string LastChapter, LastKnowledgeItem;
		internal bool ShowHiddenBookmarks;

		#region Properties
		public Application Application { get; }
		public Window ActiveWindow { get; }
		public string FullName { get; private set; }
		public string Name => System.IO.Path.GetFileName(FullName);
		public string Path => System.IO.Path.GetDirectoryName(FullName) ?? string.Empty;
		public bool Saved { get; set; }
		/// <summary>The file format number (a WdSaveFormat value).</summary>
		public int SaveFormat { get; internal set; } = (int)WdSaveFormat.wdFormatDocumentDefault;
		public bool IsMasterDocument => false;
		public bool TrackRevisions { get; set; }
		public Subdocuments Subdocuments { get; } = new Subdocuments();
		public Template AttachedTemplate { get; } = new Template();
		public Range Content => new Range(MainStory, 0, MainStory.Length);
		public Bookmarks Bookmarks => new Bookmarks(this);
		public ContentControls ContentControls => new ContentControls(MainStory, null);
		public Fields Fields => Content.Fields;
		public Footnotes Footnotes => new Footnotes(this, null);
		public FootnoteOptions FootnoteOptions { get; } = new FootnoteOptions();
		public Paragraphs Paragraphs => new Paragraphs(MainStory, 0, MainStory.Length);
		public Words Words => new Words(Content);
		public StoryRanges StoryRanges => new StoryRanges(this);
		public Styles Styles => new Styles(_styles);
		public PageSetup PageSetup { get; } = new PageSetup();
		internal ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
		internal WdLanguageID LanguageID { get; set; }
		private readonly Font _font = new Font();
		/// <summary>
		/// One font object serves every range, so formatting set through any range shows on all
		/// text, whereas Word keeps character formatting per range.
		/// </summary>
		internal Font GetFont(Range range) => _font;
		/// <summary>The styles set on ranges, each kept on its range as the text round it changes, as bookmarks are.</summary>
		private readonly List<(Range Range, Style Style)> _rangeStyles = new List<(Range, Style)>();
		internal Style GetStyle(Range range) => _rangeStyles.LastOrDefault(s => s.Range.Story == range.Story && s.Range.StartCore < s.Range.EndCore
			&& s.Range.StartCore <= range.StartCore && range.EndCore <= s.Range.EndCore).Style ?? Styles[WdBuiltinStyle.wdStyleNormal];
		internal void SetStyle(Range range, object style) => _rangeStyles.Add((range.Duplicate, style as Style ?? Styles[style]));
		#endregion

		#region Events
		public event DocumentEvents2_ContentControlAfterAddEventHandler ContentControlAfterAdd;
		public event DocumentEvents2_ContentControlBeforeDeleteEventHandler ContentControlBeforeDelete;
		public event DocumentEvents2_ContentControlOnEnterEventHandler ContentControlOnEnter;
		public event DocumentEvents2_ContentControlOnExitEventHandler ContentControlOnExit;
		public event DocumentEvents2_ContentControlBeforeStoreUpdateEventHandler ContentControlBeforeStoreUpdate;

		/// <summary>
		/// InUndoRedo is always false here, whereas Word passes true when undo or redo adds or
		/// deletes the control.
		/// </summary>
		internal void RaiseAfterAdd(ContentControl control) => ContentControlAfterAdd?.Invoke(control, false);
		internal void RaiseBeforeDelete(ContentControl control) => ContentControlBeforeDelete?.Invoke(control, false);
		internal void RaiseOnEnter(ContentControl control) => ContentControlOnEnter?.Invoke(control);

		internal bool RaiseOnExit(ContentControl control)
		{
			var cancel = false;
			ContentControlOnExit?.Invoke(control, ref cancel);
			return cancel;
		}
		#endregion

		#region Methods
		public Range Range(object Start = null, object End = null)
		{
			var start = Start == null || Start == Type.Missing ? 0 : Convert.ToInt32(Start);
			var end = End == null || End == Type.Missing ? MainStory.Length : Convert.ToInt32(End);
			return new Range(MainStory, start, end);
		}

		public void Activate() => Application.ActivateDocument(this);

		public void UndoClear() => Application.UndoRecordName = null;

		public void Save()
		{
			// A document without a rooted path is only marked saved and no file is written,
			// whereas Word would ask for a file name through its Save As dialog.
			if (System.IO.Path.IsPathRooted(FullName))
				WriteTo(FullName);
			Saved = true;
			AttachedTemplate.Saved = true;
		}

		public void SaveAs(object FileName = null, object FileFormat = null, object LockComments = null, object Password = null,
			object AddToRecentFiles = null, object WritePassword = null, object ReadOnlyRecommended = null, object EmbedTrueTypeFonts = null,
			object SaveNativePictureFormat = null, object SaveFormsData = null, object SaveAsAOCELetter = null)
		{
			// Only the file name and format are used here; Word applies the password, comment lock
			// and other options, which this stub ignores.
			if (FileName != null && FileName != Type.Missing)
				FullName = System.IO.Path.GetFullPath(FileName.ToString());
			if (FileFormat != null && FileFormat != Type.Missing)
				SaveFormat = Convert.ToInt32(FileFormat);
			Save();
		}

		public void SaveAs2(object FileName = null, object FileFormat = null, object AddToRecentFiles = null) => SaveAs(FileName, FileFormat, AddToRecentFiles: AddToRecentFiles);

		public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
		{
			if (_closed) return;
			// Only true or -1 saves. A missing or other value closes without saving or asking,
			// whereas Word by default prompts when there are unsaved changes.
			if (SaveChanges is bool save && save || SaveChanges is int mode && mode == -1)
				Save();
			_closed = true;
			Application.RemoveDocument(this);
		}

		public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) => Close(SaveChanges, OriginalFormat, RouteDocument);

		internal bool IsClosed => _closed;

		/// <summary>
		/// Writes the stories (base64, since Word's marks are no XML characters) and the custom
		/// properties as XML, so the file holds what the model holds; in the RTF format, the main story's text.
		/// </summary>
		private void WriteTo(string path)
		{
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
			// Whatever the format number, the file written is not a Word file, whereas Word writes
			// a real document or formatted RTF.
			if (SaveFormat == (int)WdSaveFormat.wdFormatRTF)
			{
				File.WriteAllText(path, ToRtf(), System.Text.Encoding.ASCII);
				return;
			}
			var root = new XElement("document",
				_stories.Values.Select(s => new XElement("story", new XAttribute("type", s.Type), System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(s.Text.ToString())))),
				CustomProperties.Select(p => new XElement("property", new XAttribute("name", p.Key), p.Value)));
			root.Save(path);
		}

		/// <summary>RTF of the main story: one \par per paragraph; \, { and } escaped, other than ASCII as \uN.</summary>
		private string ToRtf()
		{
			var rtf = new System.Text.StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Times New Roman;}}" + "\r\n");
			foreach (var paragraph in MainStory.Substring(0, MainStory.Length - 1).Split(Story.ParagraphMark))
			{
				foreach (var c in paragraph)
					rtf.Append(c == '\\' || c == '{' || c == '}' ? "\\" + c : c > 127 ? "\\u" + (short)c + "?" : c.ToString());
				rtf.Append("\\par\r\n");
			}
			return rtf.Append('}').ToString();
		}
		#endregion

		#region Model
		internal Story GetStory(WdStoryType type, bool create)
		{
			if (!_stories.TryGetValue(type, out var story) && create)
				_stories[type] = story = new Story(this, type, string.Empty);
			return story;
		}

		internal IEnumerable<Story> Stories => _stories.Values.ToList();

		internal IEnumerable<ContentControl> ControlsOf(Story story)
		{
			Controls.RemoveAll(c => !c.IsAlive);
			return Controls.Where(c => c.Story == story).OrderBy(c => c.ContentStart).ToList();
		}

		internal string NewControlId() => (++_nextControlId).ToString();

		/// <summary>Before an edit: controls whose marks it removes are being deleted.</summary>
		internal void OnStoryChanging(Story story, int start, int end)
		{
			if (end <= start) return;
			foreach (var control in ControlsOf(story).Where(c => start <= c.BeginMark && c.BeginMark < end || start <= c.EndMark && c.EndMark < end).ToList())
			{
				RaiseBeforeDelete(control);
				Controls.Remove(control);
			}
		}

		/// <summary>Called after every edit: drops what lost its marks, then tells the template.</summary>
		internal void OnStoryChanged(Story story)
		{
			Saved = false;
			foreach (var note in NoteList.Where(n => !n.IsAlive).ToList())
				note.RemoveText();
			Application.Template.DocumentChanged(this);
		}
		#endregion
	}

	public class Template
	{
		public bool Saved { get; set; } = true;
	}
}
