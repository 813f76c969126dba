/*
 * Runs the add-in's Connect inside a Windows Forms window that plays Word's part. Main calls the
 * add-in's start-up methods in sequence and calls its two shutdown methods when the window closes.
 * HostForm turns the ribbon XML into ToolStrip items and keeps each one paired with its XML
 * element. It calls the add-in's callbacks by reflection, matching on method name and argument
 * count. After every callback it re-reads the document text and asks every control's getters
 * again, so the window follows the add-in's latest state. Task panes the add-in asks for become
 * panels in the form's right-hand PaneHost. Callback failures are logged and printed in a report
 * once the window has closed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Internal;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Extensibility;
using ZenlaNia.Garvetro.WordAddIn;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
	/// <summary>
	/// Does the host's part for the add-in, as Word does it, and no more: creates Word (the
	/// stand-in) with a document, creates the add-in's Connect, connects it, hands it the task-pane
	/// factory, reads its ribbon XML and shows the ribbon's controls, each wired to its callback,
	/// and shows the task panes the add-in creates.
	///
	/// Usage: WordHost [document.txt] [--screenshot file.png] [--auto-close]
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			// For example, with "doc.txt --screenshot out.png" screenshotIndex is 1 and the path
			// is out.png. If --screenshot is the last argument, no screenshot is taken.
			var screenshotIndex = Array.IndexOf(args, "--screenshot");
			var screenshotPath = screenshotIndex >= 0 && screenshotIndex + 1 < args.Length ? args[screenshotIndex + 1] : null;
			// This skips every option and the screenshot path, and keeps only a path that exists.
			// A mistyped document name therefore falls back to a new document without any message.
			var documentPath = args.Where((arg, index) => !arg.StartsWith("--") && (screenshotIndex < 0 || index != screenshotIndex + 1)).FirstOrDefault(File.Exists);
			var autoClose = args.Contains("--auto-close");

			Application.EnableVisualStyles();
			// The config system is replaced before the add-in is created, so every settings read
			// the add-in makes goes through the changeable copy.
			AllowAppSettingsChanges();
			var word = new Word.Application();
			var document = documentPath != null
				? word.Documents.Open(documentPath)
				: word.Documents.Add();
			// Only a new document gets placeholder text; an opened file keeps its own content.
			if (documentPath == null)
				document.Content.Text = "Citations are written into this document by the add-in.";

			using (var form = new HostForm(word))
			{
				var connect = new Connect();
				// The same empty array is passed by reference to every connection and shutdown
				// call.
				Array custom = new object[0];
				var addIn = word.COMAddIns.Register("ZenlaNia.Garvetro.WordAddIn.Connect", "{CA0C37B3-6265-4B32-9233-527F980DD396}", "Word add-in", connect);
				connect.OnConnection(word, ext_ConnectMode.ext_cm_Startup, addIn, ref custom);
				// From here on, task panes the add-in creates are placed in form.PaneHost.
				connect.CTPFactoryAvailable(new TaskPaneFactory(form));
				// LoadRibbon also calls the add-in's onLoad callback, so the add-in receives its
				// RibbonUI before start-up completes.
				form.LoadRibbon(connect, connect.GetCustomUI("Microsoft.Word.Document"));
				connect.OnStartupComplete(ref custom);
				// CreateItem gives controls no label or state of their own. Without this refresh
				// the buttons would stay blank until the first callback ran.
				form.RefreshRibbon();

				form.Shown += (sender, e) =>
				{
					if (screenshotPath == null && !autoClose) return;
					// The Windows Forms timer ticks on the UI thread 1.5 seconds after the window
					// is first shown, which gives the window time to paint. It stops itself on the
					// first tick, so it acts only once.
					var timer = new Timer { Interval = 1500 };
					timer.Tick += (s, a) =>
					{
						timer.Stop();
						if (screenshotPath != null)
						{
							using (var bitmap = new Bitmap(form.Width, form.Height))
							using (var graphics = Graphics.FromImage(bitmap))
							{
								// The screen is copied over the window's outer bounds, so anything
								// lying on top of the window appears in the picture too.
								graphics.CopyFromScreen(form.Location, Point.Empty, form.Size);
								bitmap.Save(screenshotPath, System.Drawing.Imaging.ImageFormat.Png);
							}
						}
						form.Close();
					};
					timer.Start();
				};
				// This handler runs on every kind of close, including the timer's. It calls the
				// shutdown methods while the form and its panes still exist.
				form.FormClosing += (sender, e) =>
				{
					connect.OnBeginShutdown(ref custom);
					connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
				};

				Application.Run(form);
				// The report is printed after the message loop ends but before the using block
				// disposes the form, so its controls can still be read.
				Console.WriteLine(form.Report());
			}
			return 0;
		}

		/// <summary>
		/// Word runs add-ins on the .NET Framework, whose application settings an add-in may change
		/// in memory, as this one does when it starts; Mono hands out a new read-only copy on each
		/// read. The settings are kept in one changeable collection instead.
		/// </summary>
		internal static void AllowAppSettingsChanges()
		{
			// The field is found by its type rather than by its name. If no such field exists,
			// nothing is changed.
			var field = typeof(ConfigurationManager).GetFields(BindingFlags.Static | BindingFlags.NonPublic)
				.FirstOrDefault(f => f.FieldType == typeof(IInternalConfigSystem));
			// The check against ChangeableAppSettings means a second call does not wrap the
			// wrapper again.
			if (field?.GetValue(null) is IInternalConfigSystem inner && !(inner is ChangeableAppSettings))
				field.SetValue(null, new ChangeableAppSettings(inner));
		}

		private sealed class ChangeableAppSettings : IInternalConfigSystem
		{
			private readonly IInternalConfigSystem _inner;
			private readonly NameValueCollection _appSettings;

			internal ChangeableAppSettings(IInternalConfigSystem inner)
			{
				_inner = inner;
				// The copy is made once. Every later read of appSettings returns this same
				// collection, so a change made through one reader is seen by all others.
				_appSettings = new NameValueCollection(inner.GetSection("appSettings") as NameValueCollection ?? new NameValueCollection());
			}

			public bool SupportsUserConfig => _inner.SupportsUserConfig;
			/// <summary>
			/// Only appSettings is answered from the copy; every other section comes from the
			/// original system.
			/// </summary>
			public object GetSection(string configKey) => configKey == "appSettings" ? _appSettings : _inner.GetSection(configKey);
			public void RefreshConfig(string sectionName) => _inner.RefreshConfig(sectionName);
		}
	}

	/// <summary>
	/// Word's window: the ribbon tab of the add-in on top, the document's text in the middle and
	/// the task panes at the right.
	/// </summary>
	internal sealed class HostForm : Form
	{
		private readonly Word.Application _word;
		/// <summary>
		/// The flow layout lets ribbon controls wrap onto further rows instead of overflowing.
		/// </summary>
		private readonly ToolStrip _ribbon = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, AutoSize = true, LayoutStyle = ToolStripLayoutStyle.Flow };
		private readonly TextBox _documentView = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, Font = new Font(FontFamily.GenericSerif, 11f) };
		private readonly List<RibbonItem> _ribbonItems = new List<RibbonItem>();
		private readonly List<string> _log = new List<string>();
		/// <summary>
		/// This is set in LoadRibbon, and every callback lookup in Invoke reads it, so no callback
		/// can run before the ribbon is loaded.
		/// </summary>
		private object _addIn;
		private RibbonUI _ribbonUI;

		internal HostForm(Word.Application word)
		{
			_word = word;
			// The title reads ActiveDocument, so a document must already be open; Main opens or
			// adds one first.
			Text = "Word (stand-in) - " + word.ActiveDocument.Name;
			ClientSize = new Size(1100, 650);
			PaneHost = new Panel { Dock = DockStyle.Right, Width = 380, Visible = false };
			// Windows Forms docks the control added first last. That lets the Fill text box take
			// only the space the ribbon (top) and PaneHost (right) leave over.
			Controls.Add(_documentView);
			Controls.Add(PaneHost);
			Controls.Add(_ribbon);
			word.DocumentChange += () => RefreshDocumentView();
			RefreshDocumentView();
		}

		internal Panel PaneHost { get; }

		internal void RefreshDocumentView()
		{
			// Word ends paragraphs with "\r", which a TextBox does not break on, so "a\rb" is
			// shown as "a" and "b" on two lines.
			_documentView.Text = _word.Documents.Count > 0 ? _word.ActiveDocument.Content.Text.Replace("\r", Environment.NewLine) : string.Empty;
		}

		/// <summary>
		/// Builds the ribbon's controls from the XML and calls its onLoad with the ribbon object.
		/// </summary>
		internal void LoadRibbon(object addIn, string customUI)
		{
			_addIn = addIn;
			_log.Add("GetCustomUI: " + (string.IsNullOrEmpty(customUI) ? "(empty)" : customUI.Length + " characters"));
			if (string.IsNullOrEmpty(customUI)) return;

			var root = XElement.Parse(customUI);
			// The namespace is taken from the root, so element lookups work with whichever
			// customUI namespace the XML declares.
			XNamespace ns = root.Name.Namespace;
			foreach (var tab in root.Descendants(ns + "tab"))
			{
				// Tab and group captions come only from a getLabel callback. A static label
				// attribute is not read, and a tab falls back to its id.
				_ribbon.Items.Add(new ToolStripLabel(Call<string>(tab, "getLabel") ?? tab.Attribute("id")?.Value) { Font = new Font(Font, FontStyle.Bold) });
				foreach (var group in tab.Elements(ns + "group"))
				{
					_ribbon.Items.Add(new ToolStripSeparator());
					_ribbon.Items.Add(new ToolStripLabel(Call<string>(group, "getLabel") ?? string.Empty) { ForeColor = Color.Gray });
					foreach (var element in group.Elements())
					{
						_ribbon.Items.Add(CreateItem(element, ns));
					}
				}
			}

			// The RibbonUI is created even when there is no onLoad. Invalidate on it calls back
			// into RefreshRibbon or RefreshItem.
			var onLoad = root.Attribute("onLoad")?.Value;
			_ribbonUI = new RibbonUI(this);
			if (onLoad != null)
				Invoke(onLoad, _ribbonUI);
		}

		private ToolStripItem CreateItem(XElement element, XNamespace ns)
		{
			switch (element.Name.LocalName)
			{
				case "dropDown":
					{
						var dropDown = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
						var item = new RibbonItem(element, dropDown);
						dropDown.SelectedIndexChanged += (sender, e) =>
						{
							// Refilling the list in RefreshItem raises this event, and Updating
							// keeps those changes from reaching onAction. Index -1 means nothing
							// is selected.
							if (item.Updating || dropDown.SelectedIndex < 0) return;
							// ItemIds and the combo box entries share indexes, so the selected
							// index gives the item id that is passed to onAction along with the
							// index.
							var id = item.ItemIds[dropDown.SelectedIndex];
							Run(() => Invoke(element.Attribute("onAction").Value, Control(element), id, dropDown.SelectedIndex));
						};
						_ribbonItems.Add(item);
						var buttons = element.Elements(ns + "button").ToList();
						// Buttons declared inside a dropDown are put in a "..." menu next to the
						// list.
						if (buttons.Count == 0) return dropDown;
						var host = new ToolStripDropDownButton { DisplayStyle = ToolStripItemDisplayStyle.Text, Text = "..." };
						foreach (var button in buttons)
							host.DropDownItems.Add(CreateItem(button, ns));
						var container = new ToolStripSplitHost(dropDown, host);
						return container;
					}
				case "menu":
					{
						var menu = new ToolStripDropDownButton();
						// The menu is registered before its children, so RefreshRibbon updates a
						// menu before the items inside it.
						_ribbonItems.Add(new RibbonItem(element, menu));
						foreach (var child in element.Elements())
							menu.DropDownItems.Add(CreateItem(child, ns));
						return menu;
					}
				default:
					{
						var toggle = element.Name.LocalName == "toggleButton";
						// Inside a menu or dropDown, buttons become menu items; anywhere else they
						// become toolbar buttons.
						ToolStripItem button = element.Parent?.Name.LocalName == "menu" || element.Parent?.Name.LocalName == "dropDown"
							? new ToolStripMenuItem()
							: (ToolStripItem)new ToolStripButton { CheckOnClick = toggle };
						_ribbonItems.Add(new RibbonItem(element, button));
						button.Click += (sender, e) =>
						{
							var action = element.Attribute("onAction")?.Value;
							if (action == null) return;
							// CheckOnClick has already flipped Checked by the time Click runs, so
							// a toolbar toggle passes its new pressed state to onAction.
							if (toggle)
								Run(() => Invoke(action, Control(element), ((ToolStripButton)button).Checked));
							else
								Run(() => Invoke(action, Control(element)));
						};
						return button;
					}
			}
		}

		/// <summary>
		/// Only TargetInvocationException is caught, which is how reflection wraps an exception
		/// thrown by the callback. The document view and the whole ribbon are refreshed afterwards
		/// either way, since a callback may change both.
		/// </summary>
		private void Run(Action action)
		{
			try
			{
				action();
			}
			catch (TargetInvocationException ex)
			{
				_log.Add("Callback failed: " + ex.InnerException);
			}
			RefreshDocumentView();
			RefreshRibbon();
		}

		/// <summary>
		/// Context is the active window, or null while no document is open.
		/// </summary>
		private IRibbonControl Control(XElement element) => new RibbonControl(element.Attribute("id")?.Value, element.Attribute("tag")?.Value, _word.Documents.Count > 0 ? _word.ActiveWindow : null);

		/// <summary>
		/// Calls a callback of the add-in by the name the XML gives for the attribute.
		/// </summary>
		private T Call<T>(XElement element, string attribute, params object[] extra)
		{
			var name = element.Attribute(attribute)?.Value;
			if (name == null) return default(T);
			try
			{
				var result = Invoke(name, new object[] { Control(element) }.Concat(extra).ToArray());
				return result is T value ? value : default(T);
			}
			catch (TargetInvocationException ex)
			{
				_log.Add(name + " failed: " + ex.InnerException?.Message);
				return default(T);
			}
		}

		private object Invoke(string name, params object[] args)
		{
			// The method is chosen by name and parameter count only, and the first match wins. If
			// no method matches, First throws InvalidOperationException, which neither Run nor
			// Call catches.
			var method = _addIn.GetType().GetMethods().First(m => m.Name == name && m.GetParameters().Length == args.Length);
			return method.Invoke(_addIn, args);
		}

		/// <summary>
		/// Asks the add-in for every control's label, state and list again.
		/// </summary>
		internal void RefreshRibbon()
		{
			foreach (var item in _ribbonItems)
				RefreshItem(item);
		}

		/// <summary>
		/// This serves InvalidateControl. Every registered item with that id is refreshed, so
		/// duplicate ids all update.
		/// </summary>
		internal void RefreshItem(string id)
		{
			foreach (var item in _ribbonItems.Where(i => i.Id == id))
				RefreshItem(item);
		}

		private void RefreshItem(RibbonItem item)
		{
			var element = item.Element;
			var label = Call<string>(element, "getLabel");
			item.Item.Text = string.IsNullOrEmpty(label) ? item.Id : label;
			item.Item.ToolTipText = Call<string>(element, "getScreentip") ?? item.Id;
			// Enabled, Visible and Checked are changed only when the XML names a getter, because
			// Call would turn a missing getter into false.
			if (element.Attribute("getEnabled") != null) item.Item.Enabled = Call<bool>(element, "getEnabled");
			if (element.Attribute("getVisible") != null) item.Item.Visible = Call<bool>(element, "getVisible");
			if (item.Item is ToolStripButton button && element.Attribute("getPressed") != null)
				button.Checked = Call<bool>(element, "getPressed");
			if (item.Item is ToolStripComboBox comboBox)
			{
				// Updating stays set for the whole refill, and the finally block clears it even
				// when something throws partway through.
				item.Updating = true;
				try
				{
					comboBox.Items.Clear();
					item.ItemIds.Clear();
					// A missing getItemCount gives 0 and so an empty list.
					var count = Call<int>(element, "getItemCount");
					for (int i = 0; i < count; i++)
					{
						item.ItemIds.Add(Call<string>(element, "getItemID", i));
						comboBox.Items.Add(Call<string>(element, "getItemLabel", i) ?? string.Empty);
					}
					var selected = Call<string>(element, "getSelectedItemID");
					// For example, ids [a, b] with selected "b" give index 1. An id that is not in
					// the list, or null, gives -1, which clears the selection.
					comboBox.SelectedIndex = item.ItemIds.IndexOf(selected);
				}
				finally
				{
					item.Updating = false;
				}
			}
		}

		internal string Report()
		{
			var lines = new List<string>(_log);
			lines.Add("Ribbon controls: " + string.Join(", ", _ribbonItems.Select(i => i.Id + (i.Item.Enabled ? "" : " (disabled)"))));
			// This counts every pane frame, whether it is hidden or shown.
			lines.Add("Task panes: " + PaneHost.Controls.Count);
			lines.Add("Document: " + (_word.Documents.Count > 0 ? _word.ActiveDocument.Content.Text.Trim() : "(none)"));
			return string.Join(Environment.NewLine, lines);
		}

		private sealed class RibbonItem
		{
			internal RibbonItem(XElement element, ToolStripItem item)
			{
				Element = element;
				Item = item;
			}

			internal XElement Element { get; }
			internal ToolStripItem Item { get; }
			internal string Id => Element.Attribute("id")?.Value;
			/// <summary>
			/// These run parallel to the combo box's entries by index and are filled only for
			/// dropDown items.
			/// </summary>
			internal List<string> ItemIds { get; } = new List<string>();
			internal bool Updating { get; set; }
		}

		/// <summary>
		/// A drop-down and the menu of the buttons it holds, side by side.
		/// </summary>
		private sealed class ToolStripSplitHost : ToolStripControlHost
		{
			/// <summary>
			/// The ToolStripControlHost holds a panel of fixed size that contains its own small
			/// ToolStrip with the list and the "..." menu.
			/// </summary>
			internal ToolStripSplitHost(ToolStripComboBox comboBox, ToolStripDropDownButton buttons) : base(CreatePanel(comboBox, buttons))
			{
			}

			private static Control CreatePanel(ToolStripComboBox comboBox, ToolStripDropDownButton buttons)
			{
				var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, AutoSize = true };
				strip.Items.Add(comboBox);
				strip.Items.Add(buttons);
				return new Panel { Width = 230, Height = 25, Controls = { strip } };
			}
		}
	}

	/// <summary>
	/// The ribbon control the host passes to the callbacks.
	/// </summary>
	internal sealed class RibbonControl : IRibbonControl
	{
		internal RibbonControl(string id, string tag, object context)
		{
			Id = id;
			Tag = tag;
			Context = context;
		}

		public string Id { get; }
		public object Context { get; }
		public string Tag { get; }
	}

	/// <summary>
	/// The ribbon object the add-in gets on load: it asks the host to refresh controls.
	/// </summary>
	internal sealed class RibbonUI : IRibbonUI
	{
		private readonly HostForm _form;
		internal RibbonUI(HostForm form) { _form = form; }

		/// <summary>
		/// Invalidate asks the add-in for every control's state again; InvalidateControl asks only
		/// for the controls with the given id.
		/// </summary>
		public void Invalidate() => _form.RefreshRibbon();
		public void InvalidateControl(string ControlID) => _form.RefreshItem(ControlID);
	}

	/// <summary>
	/// Creates task panes: the control of the ProgId, shown at the right of the host's window.
	/// </summary>
	internal sealed class TaskPaneFactory : ICTPFactory
	{
		private readonly HostForm _form;
		internal TaskPaneFactory(HostForm form) { _form = form; }

		public CustomTaskPane CreateCTP(string CTPAxID, string CTPTitle, object CTPParentWindow = null)
		{
			// Every loaded assembly is searched for a type whose ProgId equals CTPAxID. An
			// assembly that partly fails to load still contributes the types that did load. With
			// no match First throws, and CTPParentWindow is not used.
			var type = AppDomain.CurrentDomain.GetAssemblies()
				.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException ex) { return ex.Types.Where(t => t != null); } })
				.First(t => t.GetCustomAttribute<System.Runtime.InteropServices.ProgIdAttribute>()?.Value == CTPAxID);
			// The type needs a public parameterless constructor and must be a Windows Forms
			// Control, or the cast fails.
			var control = (Control)Activator.CreateInstance(type);
			return new TaskPane(_form, CTPTitle, control);
		}
	}

	/// <summary>
	/// A task pane: a titled panel at the right of the host's window holding the add-in's control.
	/// </summary>
	internal sealed class TaskPane : CustomTaskPane
	{
		private readonly HostForm _form;
		private readonly Panel _frame;
		private MsoCTPDockPosition _dockPosition = MsoCTPDockPosition.msoCTPDockPositionRight;

		internal TaskPane(HostForm form, string title, Control control)
		{
			_form = form;
			Title = title;
			ContentControl = control;
			// The frame starts hidden; it appears only when the add-in sets Visible to true.
			_frame = new Panel { Dock = DockStyle.Fill, Visible = false };
			control.Dock = DockStyle.Fill;
			_frame.Controls.Add(control);
			// The title label is added after the content, so docking gives it the top strip and
			// the content fills the rest of the frame.
			_frame.Controls.Add(new Label { Text = title, Dock = DockStyle.Top, Height = 22, Font = new Font(form.Font, FontStyle.Bold), BackColor = Color.Gainsboro });
			form.PaneHost.Controls.Add(_frame);
		}

		public string Title { get; }
		public object Application => null;
		public object Window => null;
		public object ContentControl { get; }

		public bool Visible
		{
			get => _frame.Visible;
			set
			{
				// The early return means VisibleStateChange fires only on a real change.
				if (_frame.Visible == value) return;
				_frame.Visible = value;
				// PaneHost is shown while at least one pane frame is visible.
				_form.PaneHost.Visible = _form.PaneHost.Controls.Cast<Control>().Any(c => c.Visible);
				VisibleStateChange?.Invoke(this);
			}
		}

		/// <summary>
		/// The height follows the docked frame; values set by the add-in are dropped.
		/// </summary>
		public int Height { get => _frame.Height; set { } }
		/// <summary>
		/// All panes share PaneHost's width, so setting one pane's width resizes every pane.
		/// </summary>
		public int Width { get => _form.PaneHost.Width; set => _form.PaneHost.Width = value; }

		public MsoCTPDockPosition DockPosition
		{
			get => _dockPosition;
			set
			{
				// The position is only stored and reported; the frame stays at the right.
				_dockPosition = value;
				DockPositionStateChange?.Invoke(this);
			}
		}

		public MsoCTPDockPositionRestrict DockPositionRestrict { get; set; }

		public void Delete()
		{
			_form.PaneHost.Controls.Remove(_frame);
			_frame.Dispose();
		}

		public event CustomTaskPaneEvents_DockPositionStateChangeEventHandler DockPositionStateChange;
		public event CustomTaskPaneEvents_VisibleStateChangeEventHandler VisibleStateChange;
	}
}
