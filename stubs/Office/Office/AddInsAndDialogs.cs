// Stand-in for the Office core library (Microsoft.Office.Core; part of the Office host program,
// which cannot be had here): the host's list of COM add-ins and its file dialogs with their filters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Core
{
	public enum MsoFileDialogType { msoFileDialogOpen = 1, msoFileDialogSaveAs = 2 }

	public class COMAddIns : IEnumerable
	{
		private readonly List<COMAddIn> _items = new List<COMAddIn>();

		public int Count => _items.Count;
		/// <summary>
		/// An unknown ProgId makes First throw InvalidOperationException here, where Office raises
		/// a COMException.
		/// </summary>
		public COMAddIn this[object Index] => Index is string progId ? _items.First(a => a.ProgId.Equals(progId, StringComparison.OrdinalIgnoreCase)) : _items[Convert.ToInt32(Index) - 1];
		public IEnumerator GetEnumerator() => _items.ToList().GetEnumerator();

		/// <summary>Registers an add-in with the host (what the registry holds for the real host).</summary>
		public COMAddIn Register(string progId, string guid, string description, object instance = null)
		{
			var addIn = new COMAddIn(progId, guid, description) { Object = instance, Connect = instance != null };
			_items.Add(addIn);
			return addIn;
		}
	}

	public class COMAddIn
	{
		internal COMAddIn(string progId, string guid, string description)
		{
			ProgId = progId;
			Guid = guid;
			Description = description;
		}

		public string ProgId { get; }
		public string Guid { get; }
		public string Description { get; set; }
		/// <summary>
		/// Only a flag here: setting it neither loads nor unloads the add-in as Office does, and
		/// Register sets it just from whether an instance was given.
		/// </summary>
		public bool Connect { get; set; }
		public object Object { get; set; }
	}

	public class FileDialog
	{
		public FileDialog(MsoFileDialogType type)
		{
			DialogType = type;
			Filters = type == MsoFileDialogType.msoFileDialogSaveAs
				? new FileDialogFilters(("Word Document", "*.docx"), ("Word 97-2003 Document", "*.doc"), ("Rich Text Format", "*.rtf"), ("Plain Text", "*.txt"))
				: new FileDialogFilters(("All Files", "*.*"));
		}

		public MsoFileDialogType DialogType { get; }
		public FileDialogFilters Filters { get; }
	}

	public class FileDialogFilters : IEnumerable
	{
		private readonly List<FileDialogFilter> _items;

		internal FileDialogFilters(params (string description, string extensions)[] filters)
		{
			_items = filters.Select(f => new FileDialogFilter { Description = f.description, Extensions = f.extensions }).ToList();
		}

		public int Count => _items.Count;
		public FileDialogFilter Item(int Index) => _items[Index - 1];
		public void Add(string Description, string Extensions) => _items.Add(new FileDialogFilter { Description = Description, Extensions = Extensions });
		public IEnumerator GetEnumerator() => _items.ToList().GetEnumerator();
	}

	public class FileDialogFilter
	{
		public string Description { get; internal set; }
		public string Extensions { get; internal set; }
	}
}
