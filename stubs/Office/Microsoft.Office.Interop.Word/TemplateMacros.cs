// Stand-in for Microsoft.Office.Interop.Word (the Word host program, which cannot be had here):
// the VBA macros of the add-in's template, which Word runs on Application.Run. They work on the
// active document of this model, create the add-in's COM data objects by ProgId (as VBA's
// CreateObject does) and, once the events are registered, call back the add-in's bridge object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
	internal sealed class TemplateMacros
	{
		private const string ProgIdPrefix = "ZenlaNia.Garvetro.WordAddIn.Interop.";
		private const string PropertyPrefix = "GarvetroDocumentProperty_";
		private readonly Application _application;
		private readonly Dictionary<string, Func<object[], object>> _macros;
		private readonly Dictionary<Document, bool> _suspendedTrackRevisions = new Dictionary<Document, bool>();
		private dynamic _bridge;
		private int _running;

		internal TemplateMacros(Application application)
		{
			_application = application;
			_macros = new Dictionary<string, Func<object[], object>>(StringComparer.OrdinalIgnoreCase)
			{
				["AddGarvetroDocumentProperty"] = a => { Doc.CustomProperties[Arg<string>(a, 0)] = Arg<string>(a, 1); Doc.Saved = false; return true; },
				["GetGarvetroDocumentProperty"] = a => Doc.CustomProperties.TryGetValue(Arg<string>(a, 0), out var value) ? value : null,
				["HasGarvetroDocumentProperty"] = a => Doc.CustomProperties.ContainsKey(Arg<string>(a, 0)),
				["RemoveAllGarvetroDocumentProperties"] = a => RemoveAllProperties(),
				["SuspendApplicationBackgroundTasks"] = a => _application.BackgroundTasksSuspended = Arg<bool>(a, 0),
				["SuspendTrackRevisions"] = a => SuspendTrackRevisions(Arg<bool>(a, 0)),
				["RegisterGarvetroEvents"] = a => _bridge = CreateObject(ProgIdPrefix + "VBABridge"),
				["UnRegisterGarvetroEvents"] = a => _bridge = null,
				["ObserveGarvetroEvents"] = a => Observe(Arg(a, 0, true), Arg(a, 1, true), Arg(a, 2, true)),
				["GarvetroBeginUndoRedo"] = a => _application.UndoRecordName = _application.UndoRecordName ?? Arg<string>(a, 0),
				["GarvetroEndUndoRedo"] = a => _application.UndoRecordName = null,
				["ContainsChapters"] = a => Doc.BookmarkList.Any(b => !b.Deleted && b.Name.StartsWith("_CTVC", StringComparison.OrdinalIgnoreCase)),
				["AddGarvetroPlaceholderField"] = a => AddPlaceholderField(Arg<Range>(a, 0), Arg<string>(a, 1)),
				["AddPlaceholderToField"] = a => AddPlaceholdersToFields(Arg<Range[]>(a, 0), Arg<string[]>(a, 1)),
				["GetGarvetroPlaceholders"] = a => GetTaggedPlaceholders(),
				["GetHeadLineNumber"] = a => new Fields(Doc.Content).Cast<Field>().FirstOrDefault(f => f.Code.Text.Trim().StartsWith("ADDIN GARVETRO.BIBLIOGRAPHY", StringComparison.OrdinalIgnoreCase)),
				["UnlinkAllGarvetroFieldsWithHyperlinks"] = a => UnlinkGarvetroFields(),
				["UpdateAll"] = a => Doc.Stories.SelectMany(s => new Fields(new Range(s, 0, s.Length)).Cast<Field>()).All(f => f.Update()),
			};
		}

		private Document Doc => _application.ActiveDocument;

		internal object Run(string macroName, object[] args)
		{
			// Only the part after the last '!' or '.' is looked up, so a project or module
			// qualifier in the name is dropped here. Word uses that qualifier to pick which macro
			// to run.
			var name = macroName.Substring(macroName.LastIndexOfAny(new[] { '!', '.' }) + 1);
			if (!_macros.TryGetValue(name, out var macro))
				throw new COMException("Unable to run the specified macro.", unchecked((int)0x80020009));
			var count = args.Length;
			while (count > 0 && args[count - 1] == Type.Missing) count--;
			var given = args.Take(count).Select(x => x == Type.Missing ? null : x).ToArray();
			var document = _application.Documents.Count > 0 ? Doc : null;
			_running++;
			try
			{
				return macro(given);
			}
			finally
			{
				_running--;
				if (_running == 0 && document != null && !document.IsClosed)
					DocumentChanged(document);
			}
		}

		#region Arguments
		private static T Arg<T>(object[] args, int index) => Arg(args, index, default(T));

		private static T Arg<T>(object[] args, int index, T @default)
		{
			if (index >= args.Length || args[index] == null) return @default;
			if (args[index] is T value) return value;
			if (typeof(T).IsArray && args[index] is Array array)
			{
				var element = typeof(T).GetElementType();
				var copy = Array.CreateInstance(element, array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(array.GetValue(i), i);
				return (T)(object)copy;
			}
			return (T)System.Convert.ChangeType(args[index], typeof(T));
		}
		#endregion

		#region CreateObject
		private static readonly Dictionary<string, Type> Classes = new Dictionary<string, Type>();

		/// <summary>As VBA's CreateObject: finds the class registered under the ProgId among the loaded assemblies.</summary>
		internal static object CreateObject(string progId)
		{
			lock (Classes)
				if (Classes.TryGetValue(progId, out var known)) return Activator.CreateInstance(known);
			// Unlike VBA's CreateObject, which looks the ProgId up in the system's COM
			// registration, this stub finds only classes in assemblies already loaded into the
			// process. It also compares the ProgId attribute case-sensitively, where registry
			// lookups ignore case.
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = assembly.GetTypes(); }
				catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
				var type = types.FirstOrDefault(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == progId);
				if (type == null) continue;
				lock (Classes) Classes[progId] = type;
				return Activator.CreateInstance(type);
			}
			throw new COMException("ActiveX component can't create object: " + progId, unchecked((int)0x800A01AD));
		}
		#endregion

		#region Macros
		private object RemoveAllProperties()
		{
			foreach (var key in Doc.CustomProperties.Keys.Where(k => k.StartsWith(PropertyPrefix, StringComparison.OrdinalIgnoreCase)).ToList())
				Doc.CustomProperties.Remove(key);
			Doc.Saved = false;
			return null;
		}

		/// <summary>Suspending turns tracking off and remembers it; resuming puts back what was remembered.</summary>
		private object SuspendTrackRevisions(bool suspend)
		{
			var document = Doc;
			if (suspend)
			{
				if (!_suspendedTrackRevisions.ContainsKey(document)) _suspendedTrackRevisions[document] = document.TrackRevisions;
				document.TrackRevisions = false;
			}
			else if (_suspendedTrackRevisions.TryGetValue(document, out var before))
			{
				document.TrackRevisions = before;
				_suspendedTrackRevisions.Remove(document);
			}
			return null;
		}

		private object Observe(bool chapters, bool knowledgeItems, bool fields)
		{
			var document = Doc;
			document.ObserveChapters = chapters;
			document.ObserveKnowledgeItems = knowledgeItems;
			document.ObserveFields = fields;
			document.LastFieldCount = CountFields(document);
			return null;
		}

		/// <summary>A placeholder: a rich-text content control holding an ADDIN field whose result is the range's text.</summary>
		private object AddPlaceholderField(Range range, string code)
		{
			var field = new Fields(range).Add(range, null, code);
			var whole = range.Duplicate;
			Doc.ContentControls.Add(WdContentControlType.wdContentControlRichText, whole);
			return ToWordField(field, code);
		}

		private object AddPlaceholdersToFields(Range[] ranges, string[] codes)
		{
			dynamic collection = CreateObject(ProgIdPrefix + "WordFieldCollection");
			var placed = ranges.Select(r => r.Duplicate).ToList();
			for (int i = 0; i < placed.Count; i++)
			{
				collection.Add((dynamic)AddPlaceholderField(placed[i], codes[i]));
				_bridge?.OnAddPlaceholderProgressChanged(i + 1, null);
			}
			return collection;
		}

		private static object ToWordField(Field field, string code)
		{
			dynamic wordField = CreateObject(ProgIdPrefix + "WordField");
			var result = field.Result;
			wordField.Code = code;
			wordField.Field = field;
			wordField.RangeEnd = result.End;
			wordField.IndexForSorting = (double)result.End;
			wordField.StoryType = result.StoryType;
			wordField.Text = result.Text;
			return wordField;
		}

		/// <summary>Tagged placeholders typed as text, e.g. "{Miller, 2001 #12}", in the main text; tags that stand together are one range.</summary>
		private object GetTaggedPlaceholders()
		{
			dynamic collection = CreateObject(ProgIdPrefix + "WordRangeCollection");
			var story = Doc.MainStory;
			var matches = Regex.Matches(story.Text.ToString(), @"(?:\{[^{}\r]*?#\d+[^{}\r]*?\})+").Cast<Match>().ToList();
			foreach (var match in matches)
			{
				dynamic wordRange = CreateObject(ProgIdPrefix + "WordRange");
				var range = new Range(story, match.Index, match.Index + match.Length);
				wordRange.Custom1 = match.Value;
				wordRange.Start = range.Start;
				wordRange.End = range.End;
				wordRange.Range = range;
				wordRange.StyleOutlineLevel = WdOutlineLevel.wdOutlineLevelBodyText;
				wordRange.Text = match.Value;
				collection.Add(wordRange);
				_bridge?.OnConvertProgressChanged(collection.Count, null);
			}
			return collection;
		}

		/// <summary>Unlinks the add-in's fields into their text; the hyperlinks in them stay.</summary>
		private object UnlinkGarvetroFields()
		{
			foreach (var story in Doc.Stories)
			{
				var fields = story.FindFields(0, story.Length).Where(f => story.Substring(f[0] + 1, f[1]).IndexOf("GARVETRO", StringComparison.OrdinalIgnoreCase) >= 0)
					.Select(f => new Field(story, f[0], f[2] + 1)).ToList();
				foreach (var field in fields)
					field.Unlink();
			}
			return null;
		}
		#endregion

		#region Event hooks of the template
		private static int CountFields(Document document) => document.Stories.Sum(s => s.FindFields(0, s.Length).Count);

		/// <summary>After an edit: tells the bridge when the number of fields changed.</summary>
		internal void DocumentChanged(Document document)
		{
			if (_bridge == null || _running > 0 || !document.ObserveFields) return;
			var count = CountFields(document);
			if (count == document.LastFieldCount) return;
			document.LastFieldCount = count;
			_bridge.OnFieldCollectionChanged(document, count);
		}

		/// <summary>After the selection moved: tells the bridge about the chapter or knowledge item bookmark it is in.</summary>
		internal void SelectionChanged(Range selection)
		{
			if (_bridge == null || _running > 0) return;
			var document = selection.Document;
			var around = document.BookmarkList.Where(b => !b.Deleted && b.Range.Story == selection.Story && b.Range.Start <= selection.Start && selection.Start <= b.Range.End)
				.OrderByDescending(b => b.Range.Start).ToList();
			if (document.ObserveChapters)
			{
				var chapter = around.FirstOrDefault(b => b.Name.StartsWith("_CTVC") || b.Name.StartsWith("_CTVE"))?.Name ?? string.Empty;
				if (chapter != (document.LastChapter ?? string.Empty))
				{
					document.LastChapter = chapter;
					_bridge.OnSelectedChapterChanged(document, chapter);
				}
			}
			if (document.ObserveKnowledgeItems)
			{
				var knowledgeItem = around.FirstOrDefault(b => b.Name.StartsWith("_CTVK"))?.Name;
				if (knowledgeItem != null && knowledgeItem != document.LastKnowledgeItem)
					_bridge.OnSelectedKnowledgeItemChanged(document, knowledgeItem);
				document.LastKnowledgeItem = knowledgeItem;
			}
		}
		#endregion
	}
}
