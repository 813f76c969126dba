// Stand-in for Microsoft.Office.Interop.Word (the Word host program, which cannot be had here):
// Application with its documents, selection, windows, add-ins, command bars and Run, which
// carries out the macros of the add-in's template (TemplateMacros) on this model.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
	public delegate void ApplicationEvents4_DocumentChangeEventHandler();

	public class Application
	{
		private readonly List<Document> _documents = new List<Document>();
		private Document _active;
		private int _untitled;
		private readonly Selection _selection;

		/// <param name="version">The version string Word reports, e.g. "16.0".</param>
		public Application(string version = "16.0")
		{
			Version = version;
			_selection = new Selection(this);
			Template = new TemplateMacros(this);
		}

		#region Properties
		public string Version { get; }
		public bool Visible { get; set; } = true;
		public bool ScreenUpdating { get; set; } = true;
		public string StatusBar { get; set; }
		public object CustomizationContext { get; set; }
		public Documents Documents => new Documents(this);
		public Document ActiveDocument => _active ?? throw new InvalidOperationException("This command is not available because no document is open.");
		public Window ActiveWindow => ActiveDocument.ActiveWindow;
		/// <summary>As in Word, reading the selection while no document is open fails.</summary>
		public Selection Selection => _active != null ? _selection : throw new System.Runtime.InteropServices.COMException("This command is not available because no document is open.");
		public AddIns AddIns { get; } = new AddIns();
		public Templates Templates => new Templates(AddIns);
		public COMAddIns COMAddIns { get; } = new COMAddIns();
		public CommandBars CommandBars { get; } = new CommandBars("Fields", "Footnotes", "Spelling", "Text", "Hyperlink Context Menu");
		/// <summary>Indexed by dialog type, as Application.FileDialog[type] in Word.</summary>
		public ApplicationFileDialogs FileDialog { get; } = new ApplicationFileDialogs();

		internal TemplateMacros Template { get; }
		internal Clip Clipboard { get; set; }
		internal string UndoRecordName { get; set; }
		internal bool BackgroundTasksSuspended { get; set; }
		internal IEnumerable<Document> OpenDocuments => _documents;
		#endregion

		#region Events
		public event ApplicationEvents4_DocumentChangeEventHandler DocumentChange;
		#endregion

		#region Methods
		public void Activate() { Visible = true; }
		public void ScreenRefresh() { }

		/// <summary>Closes every document, saving changes when SaveChanges says so, and ends Word.</summary>
		public void Quit(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
		{
			foreach (var document in _documents.ToList())
				document.Close(SaveChanges);
			Visible = false;
		}

		/// <summary>True while the object belongs to an open document.</summary>
		public bool IsObjectValid(object Object)
		{
			switch (Object)
			{
				case null: return false;
				case Document d: return !d.IsClosed;
				case Range r: return !r.Document.IsClosed;
				case ContentControl c: return c.IsAlive && !c.Story.Document.IsClosed;
				default: return true;
			}
		}

		/// <summary>
		/// Runs a macro of the add-in's template ("Macro", "Module.Macro" or "Template!Module.Macro")
		/// against the active document; arguments of Type.Missing count as omitted.
		/// </summary>
		public object Run(string MacroName, params object[] args) => Template.Run(MacroName, args ?? new object[0]);

		internal Document CreateDocument(string fullName, string text)
		{
			var document = new Document(this, fullName ?? "Document" + (++_untitled), text);
			_documents.Add(document);
			ActivateDocument(document);
			return document;
		}

		internal void ActivateDocument(Document document)
		{
			if (_active == document) return;
			_active = document;
			_selection.Select(new Range(document.MainStory, 0, 0));
			DocumentChange?.Invoke();
		}

		internal void RemoveDocument(Document document)
		{
			_documents.Remove(document);
			if (_active == document)
			{
				_active = null;
				var next = _documents.LastOrDefault();
				if (next != null) ActivateDocument(next);
				else DocumentChange?.Invoke();
			}
		}
		#endregion
	}

	/// <summary>What cut or copy put on the clipboard: text and the content controls inside it.</summary>
	internal sealed class Clip
	{
		internal Clip(string text, List<ContentControl.Copied> controls)
		{
			Text = text;
			Controls = controls;
		}

		internal string Text { get; }
		internal List<ContentControl.Copied> Controls { get; }
	}

	public class ApplicationFileDialogs
	{
		public FileDialog this[MsoFileDialogType FileDialogType] => new FileDialog(FileDialogType);
	}

	public class Documents : IEnumerable
	{
		private readonly Application _application;
		internal Documents(Application application) { _application = application; }

		public int Count => _application.OpenDocuments.Count();
		public Document this[object Index] => Index is string name
			? _application.OpenDocuments.First(d => d.Name.Equals(name, StringComparison.OrdinalIgnoreCase) || d.FullName.Equals(name, StringComparison.OrdinalIgnoreCase))
			: _application.OpenDocuments.ElementAt(Convert.ToInt32(Index) - 1);
		public IEnumerator GetEnumerator() => _application.OpenDocuments.ToList().GetEnumerator();

		/// <summary>A new empty document, which becomes the active one.</summary>
		public Document Add(object Template = null, object NewTemplate = null, object DocumentType = null, object Visible = null)
			=> _application.CreateDocument(null, string.Empty);

		/// <summary>Opens a file: the XML the stand-in saves, an RTF file's text (read by the RTF reader of the Aspose.Words stand-in), or else the file's text.</summary>
		public Document Open(object FileName, object ConfirmConversions = null, object ReadOnly = null, object AddToRecentFiles = null,
			object PasswordDocument = null, object PasswordTemplate = null, object Revert = null, object WritePasswordDocument = null,
			object WritePasswordTemplate = null, object Format = null)
		{
			var path = System.IO.Path.GetFullPath(FileName.ToString());
			var text = System.IO.File.ReadAllText(path);
			string main = text;
			Dictionary<string, string> properties = null;
			var rtf = text.TrimStart().StartsWith("{\\rtf");
			if (rtf)
				using (var stream = System.IO.File.OpenRead(path))
					main = new Aspose.Words.Document(stream).ToString(Aspose.Words.SaveFormat.Text);
			if (rtf && main.EndsWith("\r\n")) main = main.Substring(0, main.Length - 2);
			var root = text.TrimStart().StartsWith("<") ? System.Xml.Linq.XElement.Parse(text) : null;
			if (root?.Name == "document")
			{
				main = root.Elements("story").Where(s => (string)s.Attribute("type") == WdStoryType.wdMainTextStory.ToString())
					.Select(s => System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(s.Value))).FirstOrDefault() ?? string.Empty;
				if (main.EndsWith("\r")) main = main.Substring(0, main.Length - 1);
				properties = root.Elements("property").ToDictionary(p => (string)p.Attribute("name"), p => p.Value);
			}
			var document = _application.CreateDocument(path, main);
			if (properties != null)
				foreach (var p in properties) document.CustomProperties[p.Key] = p.Value;
			if (rtf) document.SaveFormat = (int)WdSaveFormat.wdFormatRTF;
			document.Saved = true;
			return document;
		}

		/// <summary>The by-reference form of <see cref="Open(object, object, object, object, object, object, object, object, object, object)"/>.</summary>
		public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
			ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
			ref object WritePasswordTemplate, ref object Format)
			=> Open(FileName, ConfirmConversions, ReadOnly, AddToRecentFiles, PasswordDocument, PasswordTemplate, Revert, WritePasswordDocument, WritePasswordTemplate, Format);
	}

	public class AddIns : IEnumerable
	{
		private readonly List<AddIn> _items = new List<AddIn>();
		public int Count => _items.Count;
		public AddIn this[object Index] => Index is string name ? _items.First(a => a.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) : _items[Convert.ToInt32(Index) - 1];
		public IEnumerator GetEnumerator() => _items.ToList().GetEnumerator();

		/// <summary>Adds a template as a global add-in.</summary>
		public AddIn Add(string FileName, object Install = null)
		{
			var addIn = new AddIn(FileName) { Installed = !(Install is bool b) || b };
			_items.Add(addIn);
			return addIn;
		}
	}

	public class AddIn
	{
		internal AddIn(string fullName)
		{
			Name = System.IO.Path.GetFileName(fullName);
			Path = System.IO.Path.GetDirectoryName(fullName) ?? string.Empty;
		}

		public string Name { get; }
		public string Path { get; }
		public bool Installed { get; set; }
		internal Template Template { get; } = new Template();
	}

	/// <summary>The templates Word has loaded: those of the installed add-ins, by full name or name.</summary>
	public class Templates : IEnumerable
	{
		private readonly AddIns _addIns;
		internal Templates(AddIns addIns) { _addIns = addIns; }

		private IEnumerable<AddIn> Loaded => _addIns.Cast<AddIn>().Where(a => a.Installed);
		public int Count => Loaded.Count();
		public Template this[object Index] => Index is string name
			? Loaded.First(a => System.IO.Path.Combine(a.Path, a.Name).Equals(name, StringComparison.OrdinalIgnoreCase) || a.Name.Equals(name, StringComparison.OrdinalIgnoreCase)).Template
			: Loaded.ElementAt(Convert.ToInt32(Index) - 1).Template;
		public IEnumerator GetEnumerator() => Loaded.Select(a => a.Template).ToList().GetEnumerator();
	}
}
