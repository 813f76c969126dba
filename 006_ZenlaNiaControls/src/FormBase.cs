/*
 * Provides a base window that restores and saves its own size and position through one shared
 * settings store, follows keyboard focus across its control tree, and forwards toolbar manager
 * events to overridable hooks. OnLoad wires the form up in order: resizable forms record their
 * designed start position and switch to Manual, Enter/ControlAdded/ControlRemoved handlers are
 * attached to the collected controls, scaling is applied, texts are localized and Application.Idle
 * is observed. OnCreateControl positions the window from the stored setting, and OnClosing writes
 * the bounds back. Tool clicks and external PerformCommand calls both pass
 * OnBeforePerformingCommand before reaching the virtual PerformCommand overload. Dispose undoes
 * the subscriptions and stops the fade timer shared with the fading code of this class.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;
using ZenlaNia.Drawing;
using ZenlaNia.Resources;
using ZenlaNia.WordProcessing;
using ZenlaNia.Controls.Properties;

namespace ZenlaNia.Controls
{
	public partial class FormBase : Form, ICanPerformCommand
	{
		#region Fields

		/// <summary>
		/// Runs once per process before the first FormBase is used; because FadingDisabled is
		/// static, a remote desktop session turns fading off for every form at once.
		/// </summary>
		static FormBase()
		{
			if (SystemInformation.TerminalServerSession)
				FadingDisabled = true;
		}

		/// <summary>
		/// Last selectable control that raised Enter; the public property reports it only while it
		/// is still visible and enabled.
		/// </summary>
		private Control _activeControlResolved;
		private ColorScheme _colorScheme;
		/// <summary>
		/// Owner given at construction; it supplies the inherited color scheme and serves as the
		/// centering reference when Parent is null.
		/// </summary>
		private Form _dialogOwner;
		/// <summary>
		/// Cached per-type setting, looked up once on first access of FormSetting.
		/// </summary>
		private FormSetting _formSetting;
		/// <summary>
		/// Shared by every form in the process and created on first access of FormSettings.
		/// </summary>
		private static FormSettings _formSettings;
		private HelpProvider _helpProvider;
		private Guid _id;
		/// <summary>
		/// Static, so the virtualization probe runs once per process rather than once per form.
		/// </summary>
		private static bool _parallelsChecked = false;
		/// <summary>
		/// Set on the first end-session query and never reset, so later queries fall through to
		/// base handling.
		/// </summary>
		private static bool _systemShutdown;
		/// <summary>
		/// Keeps ApplyScaling from setting the scaling values a second time.
		/// </summary>
		private bool _isScalingDone;
		/// <summary>
		/// Null until the first registration; GetToolbarCommands reads only the first entry.
		/// </summary>
		private List<ToolbarsManager> _toolbarsManagers;

		#endregion Fields

		#region Construction

		public FormBase()
			: this(null)
		{
		}

		/// <summary>
		/// At design time both probes are skipped, so the designer keeps its own font and the
		/// fading flag stays unchanged.
		/// </summary>
		public FormBase(Form dialogOwner)
		{
			if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
			{
				SetDefaultFont();
				CheckParallelsEnvironment();
			}
			_dialogOwner = dialogOwner;
			// The owner's ColorScheme getter returns Blue when the owner has none, so the field
			// gets a value here; it is assigned directly, so ChangeColorScheme is not called from
			// the constructor.
			if (dialogOwner is FormBase)
				_colorScheme = (dialogOwner as FormBase).ColorScheme;
		}

		/// <summary>
		/// Sets the default font for the form using Reflection to avoid dependency on ZenlaNia.dll.
		/// </summary>
		private void SetDefaultFont()
		{
			// If the type, the property or a Font value is missing, or anything throws, the form
			// keeps its current font.
			try
			{
				// Use Reflection to access ZenlaNia.Environment to avoid circular dependencies
				var environmentType = Type.GetType("ZenlaNia.Environment, ZenlaNia");
				if (environmentType != null)
				{
					var defaultFontProperty = environmentType.GetProperty("DefaultFont", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
					if (defaultFontProperty != null)
					{
						// GetValue(null) reads the static property; a value that is not a Font
						// becomes null through the as cast and is ignored.
						var defaultFont = defaultFontProperty.GetValue(null) as Font;
						if (defaultFont != null)
							this.Font = defaultFont;
					}
				}
			}
			catch
			{
				// Silently fail - keep default font
			}
		}

		/// <summary>
		/// Checks if running in Parallels environment or similar virtualized environments.
		/// </summary>
		private static void CheckParallelsEnvironment()
		{
			// The flag is set before the probe runs, so a probe that throws is not retried by
			// later forms.
			if (_parallelsChecked)
				return;
			_parallelsChecked = true;

			try
			{
				// Use Reflection to access ZenlaNia.Environment to avoid circular dependencies
				var environmentType = Type.GetType("ZenlaNia.Environment, ZenlaNia");
				if (environmentType != null)
				{
					var isRunningInParallelsProperty = environmentType.GetProperty("IsRunningInParallels", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
					if (isRunningInParallelsProperty != null)
					{
						// The nullable cast lets a null value through, and only an explicit true
						// disables fading; a value of another type throws and lands in the catch.
						var isParallelsEnvironment = (bool?)isRunningInParallelsProperty.GetValue(null);
						if (isParallelsEnvironment == true)
							FadingDisabled = true;
					}
				}
			}
			catch
			{
				// Silently fail - keep default behavior
			}
		}

		#endregion Construction

		#region Properties

		/// <summary>
		/// The getter hides a stored control that has since become hidden or disabled and returns
		/// null, but it does not clear the field. The setter notifies only on an actual change.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Control ActiveControlResolved
		{
			get
			{
				if (_activeControlResolved != null && _activeControlResolved.Visible && _activeControlResolved.Enabled)
					return _activeControlResolved;
				return null;
			}
			set
			{
				if (value == _activeControlResolved)
					return;
				_activeControlResolved = value;
				OnActiveControlChanged();
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ColorScheme ColorScheme
		{
			get
			{
				// A null field means no scheme was chosen; readers then get Blue while the field
				// itself stays null.
				if (_colorScheme == null)
					return ColorSchemes.Blue;
				return _colorScheme;
			}

			set
			{
				// Assigning a scheme at design time throws an InvalidOperationException.
				if (ZenlaNia.Environment.DesignTime)
				{
					throw new InvalidOperationException("Bug im Designtime-Code: ColorScheme wird zur Designzeit verändert.");
				}
				// The field is stored even when null, but only a non-null scheme is pushed to the
				// registered toolbar managers.
				_colorScheme = value;
				//Wird manchmal direkt im Konstruktor der Klasse gesetzt, dann steht commandManager aber evtl noch nicht zur Verfügung
				if (_colorScheme == null)
					return;
				ChangeColorScheme(value);
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected Form DialogOwner { get { return _dialogOwner; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FormSetting FormSetting
		{
			// Keyed by the runtime type's full name, so all instances of one form class share
			// stored bounds and window state. When the store has no entry, a new setting is
			// created but not added; OnClosing adds it later through AddOrUpdateFormSetting.
			get
			{
				if (_formSetting != null)
					return _formSetting;

				var key = GetType().FullName;
				_formSetting = FormSettings.GetFormSetting(key);
				if (_formSetting == null)
				{
					_formSetting = new FormSetting(key);
				}
				return _formSetting;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static FormSettings FormSettings
		{
			get
			{
				if (_formSettings != null)
					return _formSettings;

				// Default store created on first use; SaveSettingsAsync saves through whichever
				// instance is current at that moment.
				_formSettings = new FormSettings(
					new ZenlaNia.Garvetro.Settings.GarvetroSettingsProvider(
						new ZenlaNia.Garvetro.Settings.InMemorySettingsStore(ZenlaNia.Garvetro.Settings.IdentityType.User),
						ZenlaNia.Garvetro.Settings.GarvetroSettingsType.Preference
					)
				);
				return _formSettings;
			}
			// Entries gathered in the previous instance are copied into the new one, so settings
			// added before the swap are kept; the last assignment also covers the first set, when
			// there is no old instance.
			set
			{
				if (_formSettings != null)
				{
					var old = _formSettings;
					_formSettings = value;
					foreach (System.Collections.Generic.KeyValuePair<string, FormSetting> setting in old.Settings)
					{
						_formSettings.AddOrUpdateFormSetting(setting.Value);
					}
				}
				_formSettings = value;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string HelpNamespace { get { return "../Help/Garvetro.chm"; } }

		internal HelpProvider HelpProvider
		{
			get { return _helpProvider; }
			set { _helpProvider = value; }
		}

		/// <summary>
		/// Generated on the first read and then stable for the life of the form.
		/// </summary>
		public Guid Id
		{
			get
			{
				if (_id == Guid.Empty)
					_id = Guid.NewGuid();
				return _id;
			}
		}

		/// <summary>
		/// If set to true, LoadAsync is started by a timer after the form has been loaded.
		/// </summary>
		protected virtual bool IsLoadedAsynchronously
		{
			get => false;
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool KeepFocus { get; set; }

		/// <summary>
		/// Defines whether the current form size and position will be saved on closing
		/// </summary>
		protected virtual bool PersistFormSettings { get { return true; } }

		/// <summary>
		/// True once the first end-session query has been handled by any FormBase.
		/// </summary>
		public static bool SystemShutdown { get { return _systemShutdown; } }

		#endregion Properties

		#region Methods

		#region Protected

		/// <summary>
		/// Runs once per form. With font-based mode and 7 by 15 as the design dimensions, Windows
		/// Forms scales by the ratio of the current font's dimensions to these, so a font measuring
		/// 14 by 30 gives a factor of 2, which then reaches ScaleControl.
		/// </summary>
		protected void ApplyScaling()
		{
			if (_isScalingDone)
				return;

			_isScalingDone = true;

			AutoScaleDimensions = new System.Drawing.SizeF(7, 15);
			AutoScaleMode = AutoScaleMode.Font;
		}

		/// <summary>
		/// Null schemes are ignored; managers registered later receive the scheme in
		/// RegisterToolbarsManager instead.
		/// </summary>
		protected virtual void ChangeColorScheme(ColorScheme colorScheme)
		{
			if (colorScheme == null)
				return;
			if (_toolbarsManagers != null)
			{
				_toolbarsManagers.ForEach(item => item.ColorScheme = colorScheme);
			}
		}

		/// <summary>
		/// Collects all controls within the forms control tree
		/// </summary>
		/// <returns>Returns a collection of all controls within the control tree</returns>
		private List<Control> CollectControls(Control parentControl)
		{
			// Depth-first list with each parent before its children, starting with the given
			// control itself.
			var controls = new List<Control>(50);
			CollectControls(parentControl, controls);
			return controls;
		}

		private void CollectControls(Control control, List<Control> controls)
		{
			// A control implementing IObserveChildControls decides for itself whether its children
			// are included.
			controls.Add(control);
			if (control is IObserveChildControls)
			{
				var observable = control as IObserveChildControls;
				if (observable.ObserveChildControls && control.HasChildren)
				{
					foreach (Control containedControl in control.Controls)
					{
						CollectControls(containedControl, controls);
					}
				}
			}
			else
			{
				// Other controls are descended only if they are panels, container controls or tab
				// controls with children; an ExplorerBar instead contributes the controls of each
				// group's container, and groups without a container are skipped.
				if ((control is Panel || control is IContainerControl || control is TabControl) && control.HasChildren)
				{
					foreach (Control containedControl in control.Controls)
					{
						CollectControls(containedControl, controls);
					}
				}
				else if (control is ExplorerBar)
				{
					foreach (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup eb in ((ExplorerBar)control).Groups)
					{
						if (eb.Container == null) continue;
						foreach (Control subControl in eb.Container.Controls)
						{
							CollectControls(subControl, controls);
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs only on explicit disposal. Subscriptions are removed over the same tree OnLoad
		/// walked, and each registered manager is unhooked and then disposed, so the form owns
		/// every manager it registered.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_fadeTimer != null)
				{
					_fadeTimer.Stop();
					_fadeTimer.Dispose();
				}
				ObserveApplicationIdle(false);
				ObserveControls(this, false);
				if (_toolbarsManagers != null)
				{
					foreach (ToolbarsManager manager in _toolbarsManagers)
					{
						ObserveToolbarsManager(manager, false);
						manager.Dispose();
					}
				}

				_activeControlResolved = null;
				_colorScheme = null;
				_dialogOwner = null;
			}
			base.Dispose(disposing);
		}

		protected virtual List<string> GetToolbarCommands()
		{
			// Without managers an empty list is returned, never null.
			if (_toolbarsManagers == null || !_toolbarsManagers.Any())
				return new List<string>();
			// Only the first registered manager is read; the keys of button and state-button tools
			// are returned sorted, so keys Save and Open come back as Open, Save.
			var toolbarsManager = _toolbarsManagers[0];
			var commands = new List<string>();
			foreach (ToolBase tool in toolbarsManager.Tools)
			{
				if (tool is ButtonTool || tool is StateButtonTool)
					commands.Add(tool.Key);
			}
			commands.Sort();
			return commands;
		}

		public virtual ReadOnlyCollection<string> GetCommands()
		{
			return GetToolbarCommands().AsReadOnly();
		}

		protected virtual Task LoadAsync()
		{
			return Task.CompletedTask;
		}

		/// <summary>
		/// Application.Idle is static and holds the handler, which keeps the form reachable until
		/// Dispose removes it.
		/// </summary>
		private void ObserveApplicationIdle(bool start)
		{
			if (start)
				Application.Idle += Application_Idle;
			else
				Application.Idle -= Application_Idle;
		}

		protected virtual void ObserveControls(Control parentControl, bool start)
		{
			var controls = CollectControls(parentControl);
			// The exclusion compares exact types, so subclasses of ExplorerBar or of the dock area
			// stay in the list, while the controls inside ExplorerBar groups were already
			// collected and are kept.
			controls.RemoveAll((item) =>
			{
				var type = item.GetType();
				if (type == typeof(ExplorerBar) || type == typeof(UltraToolbarsDockArea))
					return true;
				return false;
			});
			// OnLoad attaches with start true, and ControlAdded repeats this for each new subtree;
			// ControlRemoved detaches the removed subtree, so handlers follow the live control
			// tree.
			if (start)
			{
				foreach (Control control in controls)
				{
					control.Enter += Control_Enter;
					control.ControlAdded += Control_ControlAdded;
					control.ControlRemoved += Control_ControlRemoved;
				}
			}
			else
			{
				foreach (Control control in controls)
				{
					control.Enter -= Control_Enter;
					control.ControlAdded -= Control_ControlAdded;
					control.ControlRemoved -= Control_ControlRemoved;
				}
			}
		}

		private void ObserveToolbarsManager(ToolbarsManager toolbarsManager, bool start)
		{
			if (toolbarsManager == null)
				return;
			// Managers docked inside a TextEditor are skipped in both directions, so their tool
			// events never reach this form's hooks.
			if (toolbarsManager.DockWithinContainer != null && toolbarsManager.DockWithinContainer.GetType() == typeof(TextEditor))
				return;
			if (start)
			{
				toolbarsManager.AfterToolActivate += ToolbarsManager_AfterToolActivate;
				toolbarsManager.ToolClick += ToolbarsManager_ToolClick;
				toolbarsManager.BeforeShortcutKeyProcessed += ToolbarsManager_BeforeShortcutKeyProcessed;
				toolbarsManager.BeforeToolDropdown += ToolbarsManager_BeforeToolDropdown;
				toolbarsManager.AfterToolCloseup += ToolbarsManager_AfterToolCloseup;
			}
			else
			{
				toolbarsManager.AfterToolActivate -= ToolbarsManager_AfterToolActivate;
				toolbarsManager.ToolClick -= ToolbarsManager_ToolClick;
				toolbarsManager.BeforeShortcutKeyProcessed -= ToolbarsManager_BeforeShortcutKeyProcessed;
				toolbarsManager.BeforeToolDropdown -= ToolbarsManager_BeforeToolDropdown;
				toolbarsManager.AfterToolCloseup -= ToolbarsManager_AfterToolCloseup;
			}
		}

		/// <summary>
		/// Called when the form is scaled with a factor other than 1.
		/// </summary>
		protected virtual void PolishScaling()
		{
		}

		/// <summary>
		/// Puts all textboxes in place while keeping previously set padding, margin
		/// </summary>
		protected void PolishScaling(List<TextEditor> textEditors)
		{
			// Stacks the editors vertically: the first keeps its Top, and each later one starts at
			// the previous Bottom minus 1, so borders overlap by one pixel; a Top of 10 with
			// height 24 gives Bottom 34, so the next editor gets Top 33. Labels sit 3 pixels below
			// their editor's top, and null entries are skipped without breaking the chain.
			int lastTop = int.MinValue;
			foreach (var textedit in textEditors)
			{
				if (textedit == null)
					continue;

				if (lastTop != int.MinValue)
					textedit.Top = lastTop;
				if (textedit.Label != null)
					textedit.Label.Top = textedit.Top + 3;
				lastTop = textedit.Bottom - 1;
			}
		}

		internal protected void RegisterToolbarsManager(ToolbarsManager toolbarsManager)
		{
			if (toolbarsManager == null)
				return;

			if (_toolbarsManagers == null)
				_toolbarsManagers = new List<ToolbarsManager>();

			// Registering the same manager twice is ignored.
			if (_toolbarsManagers.Contains(toolbarsManager))
				return;

			_toolbarsManagers.Add(toolbarsManager);

			//inherit Appearance
			toolbarsManager.Appearance.FontData.Name = Font.Name;
			// The manager takes this form's font name and size, then either the form's scheme or a
			// neutral appearance, and only then are its events hooked.
			toolbarsManager.Appearance.FontData.SizeInPoints = Font.SizeInPoints;
			if (toolbarsManager.InheritColorScheme)
			{
				toolbarsManager.ColorScheme = this.ColorScheme;
			}
			else
			{
				toolbarsManager.ApplyNeutralAppearance();
			}
			ObserveToolbarsManager(toolbarsManager, true);
		}

		/// <summary>
		/// Asynchronously saves the form settings.
		/// </summary>
		public static Task SaveSettingsAsync(CancellationToken cancellationToken) => FormSettings.SaveAsync(cancellationToken);

		/// <summary>
		/// Calls PolishScaling when the form is scaled.
		/// </summary>
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			// Base scaling runs first so PolishScaling sees scaled bounds; a factor of 1 on both
			// axes means nothing changed and is skipped.
			base.ScaleControl(factor, specified);
			if ((factor.Width != 1) || (factor.Height != 1))
			{
				PolishScaling();
			}
		}

		/// <summary>
		/// Makes a Screenshot of the Garvetro Form and saves it in the user's documents folder
		/// </summary>
		private string ScreenCaptureForm()
		{
			try
			{
				var currentUICulture = Thread.CurrentThread.CurrentUICulture;

				// The file name is the clipboard text reduced to letters, digits and dashes and
				// cut to 40 characters, or the form's Name when that leaves nothing.
				string clipboardTextRegExed = System.StringUtility.CleanExceptLetterDigitsDashes(Clipboard.GetText());
				if (!string.IsNullOrEmpty(clipboardTextRegExed))
					clipboardTextRegExed = System.StringUtility.Truncate(clipboardTextRegExed, 40, false);

				string fileName = string.IsNullOrEmpty(clipboardTextRegExed) ? Name : clipboardTextRegExed;
				string folder = "Garvetro 7 Screenshots";
				string cultureName = currentUICulture.TwoLetterISOLanguageName.ToUpper();
				string filePath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), folder, cultureName);

				System.IO.Directory.CreateDirectory(filePath);
				// The format uses arguments 0 and 2 only, so a form named Main is saved as
				// Main.png inside a subfolder named after the upper-cased UI language.
				fileName = System.StringUtility.FormatString("{0}.{2}", fileName, currentUICulture.TwoLetterISOLanguageName, "png");
				string fullFilePath = System.IO.Path.Combine(filePath, fileName);

				Rectangle form = Bounds;
				using (Bitmap image = new Bitmap(form.Width, form.Height))
				{
					using (Graphics graphic = Graphics.FromImage(image))
					{
						// Copies whatever is on screen inside the form's bounds, so windows lying
						// over the form are captured too.
						graphic.CopyFromScreen(new Point(form.Left, form.Top), Point.Empty, form.Size);
					}
					image.Save(fullFilePath, System.Drawing.Imaging.ImageFormat.Png);
				}

				return fullFilePath;
			}
			catch (Exception ex)
			{
				// Any failure is logged and reported to the caller as a null path.
				ApplicationInsights.Telemetry.TrackException(ex, ApplicationInsights.SeverityLevel.Warning, ApplicationInsights.ExceptionFlow.Resolve);
				return null;
			}
		}

		protected virtual void SetStartLocationAndSize(bool ignoreOriginalStartPosition = false)
		{
			// Unless forced, a form whose designed start position was Manual keeps its own
			// location; OnLoad records that position only for resizable forms.
			if (ignoreOriginalStartPosition == false && FormSetting.OriginalStartPosition == FormStartPosition.Manual)
				return;

			//restore previous form location
			var setting = FormSettings.GetFormSetting(FormSetting.FullName);
			// The stored entry only decides whether to restore; the bounds themselves are read
			// from the cached FormSetting.
			if (setting != null)
			{
				var bounds = FormSetting.DesktopBounds;

				// For a maximized window the saved bounds are pulled in by 100 scaled units on
				// each side to give a normal-state size inside the screen; otherwise the stored
				// values pass through Control2.ScaleX and ScaleY, matching the division by
				// Control2.AutoScaleSize in OnClosing.
				if (FormSetting.WindowState == FormWindowState.Maximized)
				{
					bounds.Location = new Point(bounds.Location.X + Control2.ScaleX(100), bounds.Location.Y + Control2.ScaleY(100));
					bounds.Width -= Control2.ScaleX(200);
					bounds.Height -= Control2.ScaleY(200);
				}
				else
				{
					bounds.Location = new Point(Control2.ScaleX(bounds.Location.X), Control2.ScaleY(bounds.Location.Y));
					bounds.Size = new Size(Control2.ScaleX(bounds.Size.Width), Control2.ScaleY(bounds.Size.Height));
				}
				// Fixed-border forms keep their designed size, and only the location is restored.
				switch (FormBorderStyle)
				{
					case FormBorderStyle.FixedDialog:
					case FormBorderStyle.FixedSingle:
					case FormBorderStyle.Fixed3D:
					case FormBorderStyle.FixedToolWindow:
						bounds.Size = Size;
						break;
				}

				Rectangle screen;
				// Centered forms measure against the screen of the parent or the dialog owner; in
				// every other case the screen holding the saved bounds is used.
				switch (FormSetting.OriginalStartPosition)
				{
					case FormStartPosition.CenterScreen:
					case FormStartPosition.CenterParent:
						if (Parent != null)
							screen = Screen.FromControl(Parent).WorkingArea;
						else if (DialogOwner != null)
							screen = Screen.FromControl(DialogOwner).WorkingArea;
						else
							screen = Screen.FromRectangle(bounds).WorkingArea;
						break;

					default:
						screen = Screen.FromRectangle(bounds).WorkingArea;
						break;
				}

				var applyBounds = false;

				// Saved bounds are used unchanged only for Windows-default start positions, and
				// only when the top-left corner and a point 5 pixels inside the bottom-right
				// corner both lie in the working area.
				if (FormSetting.OriginalStartPosition == FormStartPosition.WindowsDefaultBounds || FormSetting.OriginalStartPosition == FormStartPosition.WindowsDefaultLocation)
				{
					applyBounds = (screen.Contains(bounds.Location) && screen.Contains(bounds.X + bounds.Width - 5, bounds.Y + bounds.Height - 5));
				}

				if (!applyBounds)
				{
					// A window larger than the screen becomes the screen size minus 50, so a width
					// of 2000 on a 1920-wide working area becomes 1870.
					bounds.Width = bounds.Width > screen.Width ? screen.Width - 50 : bounds.Width;
					bounds.Height = bounds.Height > screen.Height ? screen.Height - 50 : bounds.Height;
					if (FormSetting.OriginalStartPosition == FormStartPosition.CenterParent && (Parent != null || DialogOwner != null))
					{
						var parent = Parent == null ? DialogOwner : Parent;
						if (parent == null)
						{
							bounds.Location = new Point(screen.Left + System.Convert.ToInt32((screen.Width - bounds.Width) / 2),
												screen.Top + System.Convert.ToInt32((screen.Height - bounds.Height) / 2));
						}
						else
						{

							// Centered over the parent, then clamped into the working area: a
							// parent at Left 100 with width 800 and a form 400 wide give x = 300.
							int x = parent.Left + System.Convert.ToInt32((parent.Width - bounds.Width) / 2);
							x = Math.Min(screen.Left + screen.Width - bounds.Width, Math.Max(screen.Left, x));

							int y = parent.Top + System.Convert.ToInt32((parent.Height - bounds.Height) / 2);
							y = Math.Min(screen.Top + screen.Height - bounds.Height, Math.Max(screen.Top, y));

							bounds.Location = new Point(x, y);

						}
					}
					else
					{
						bounds.Location = new Point(screen.Left + System.Convert.ToInt32((screen.Width - bounds.Width) / 2),
											screen.Top + System.Convert.ToInt32((screen.Height - bounds.Height) / 2));
					}
					applyBounds = true;
				}
				// Normal bounds are set first, with any maximized state undone, so that restoring
				// from maximized later returns to them.
				if (FormBorderStyle == FormBorderStyle.Sizable && MaximizeBox && FormSetting.WindowState == FormWindowState.Maximized)
				{
					if (applyBounds)
					{
						if (WindowState == FormWindowState.Maximized)
							WindowState = FormWindowState.Normal;
						DesktopBounds = bounds;
					}
					WindowState = FormWindowState.Maximized;
				}
				else
				{
					WindowState = FormWindowState.Normal;
					if (applyBounds)
						DesktopBounds = bounds;
				}
			}
			else
			{
				// Without a stored entry the form is centered on the primary screen's full bounds,
				// not its working area.
				DesktopLocation = new Point((Screen.PrimaryScreen.Bounds.Width - Width) / 2, (Screen.PrimaryScreen.Bounds.Height - Height) / 2);
			}
		}

		/// <summary>
		/// By the designer's ShouldSerialize convention, BackColor and Font are never written to
		/// generated code, so OnLoad's white and the default font apply at run time.
		/// </summary>
		public bool ShouldSerializeBackColor()
		{
			return false;
		}

		public bool ShouldSerializeFont()
		{
			return false;
		}

		/// <summary>
		/// Unhooks the manager's events but leaves its disposal to the caller.
		/// </summary>
		protected void UnregisterToolbarsManager(ToolbarsManager toolbarsManager)
		{
			if (toolbarsManager == null)
				return;
			if (_toolbarsManagers == null || !_toolbarsManagers.Contains(toolbarsManager))
				return;
			_toolbarsManagers.Remove(toolbarsManager);
			ObserveToolbarsManager(toolbarsManager, false);
		}

		protected virtual void UpdateGui()
		{
		}

		protected virtual void UpdateStatusBar()
		{
		}

		protected virtual void UpdateToolbars()
		{
		}

		public void PerformCommand(string key, object tag = null)
		{
			// The first manager that contains the key handles the command and ends the search.
			bool foundTool = false;
			// Simuliert einen ToolClick
			if (_toolbarsManagers != null && _toolbarsManagers.Any())
			{
				foreach (ToolbarsManager manager in _toolbarsManagers)
				{
					if (!manager.Tools.Exists(key))
						continue;
					foundTool = true;
					// Refreshes tool states first so that EnabledResolved reflects the current
					// situation.
					UpdateToolbars();
					if (manager.Tools[key].EnabledResolved)
					{
						ApplicationInsights.Telemetry.TrackTrace("Executing menu command (external call)", ApplicationInsights.SeverityLevel.Verbose, ("Form", Name), ("Key", key));
						var beforePerformingCommandEventArgs = new BeforePerformingCommandEventArgs(this, key, null, tag);
						OnBeforePerformingCommand(beforePerformingCommandEventArgs);
						if (beforePerformingCommandEventArgs.Handled)
							return;
						PerformCommand(key, null, null, tag);
					}
					else
					{
						MessageBox.Show(this, Strings.PerformCommandNotAvailable, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					// A disabled tool only shows a notice, and the break ends the search without a
					// fallback call.
					break;
				}
			}

			//in older forms eine Form ohne Ribbon
			if (!foundTool)
				PerformCommand(key, null, null, tag);
		}

		protected virtual void PerformCommand(string key, ToolBase tool, ListToolItem listToolItem, object tag)
		{
		}

		protected virtual void HandlePerformCommandException(Exception exception, string key, ToolBase tool, ListToolItem listToolItem)
		{
			// A null exception means the key was unknown: only a warning is shown and nothing is
			// logged.
			if (exception == null)
			{
				MessageBox.Show(this, string.Format(Strings.NoSuchCommand, key), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (tool == null)
			{
				ApplicationInsights.Telemetry.TrackException(exception, ApplicationInsights.SeverityLevel.Error, ApplicationInsights.ExceptionFlow.Resolve,
					("Description", "Error when executing menu command"),
					("Form", Name),
					("key", key));
			}
			else
			{
				var telemetry = new ApplicationInsights.SasExceptionTelemetry
				{
					Message = listToolItem == null ? "Executing when excecuting menu command" : "Error when Executing menu command",
					SeverityLevel = ApplicationInsights.SeverityLevel.Error
				};
				telemetry.Properties.Add("Form", Name);
				telemetry.Properties.Add("key", key);
				telemetry.Properties.Add("tool", tool.Key);
				if (listToolItem != null)
					telemetry.Properties.Add("listToolItem", listToolItem.Key);
				ApplicationInsights.Telemetry.TrackException(telemetry, ApplicationInsights.ExceptionFlow.Resolve);
			}

			// Without a tool (the external path) the user sees a message; with a tool the
			// exception is rethrown wrapped, so the caller of the tool click has to handle it.
			if (tool == null)
				MessageBox.Show(this, string.Format(Strings.PerformCommandNotAvailableOrException, key), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			else
				throw new ApplicationException(string.Format(Strings.PerformCommandException, key), exception);
		}

		protected internal virtual void OnActiveControlChanged()
		{
			// Only logs; an unnamed control produces no trace.
			if (_activeControlResolved == null)
				ApplicationInsights.Telemetry.TrackTrace("_activeControlResolved is null.", ApplicationInsights.SeverityLevel.Verbose);
			else if (!string.IsNullOrEmpty(_activeControlResolved.Name))
				ApplicationInsights.Telemetry.TrackTrace("FormBase.OnActiveControlChanged", ApplicationInsights.SeverityLevel.Verbose, ("_activeControlResolved", _activeControlResolved.Name));
		}

		protected virtual void OnAfterToolCloseup(ToolDropdownEventArgs e)
		{
		}

		protected virtual void OnApplicationIdle()
		{
			// Idle is raised for every form, and only the form that holds focus refreshes its
			// toolbars, GUI and status bar.
			if (CanFocus && ContainsFocus)
			{
				UpdateToolbars();
				UpdateGui();
				UpdateStatusBar();
			}
		}

		protected virtual void OnBeforePerformingCommand(BeforePerformingCommandEventArgs e)
		{
		}

		protected virtual void OnBeforeShortcutKeyProcessed(BeforeShortcutKeyProcessedEventArgs e)
		{
		}

		protected virtual void OnAfterToolActivate(ToolEventArgs e)
		{
		}

		protected virtual void OnBeforeToolDropDown(BeforeToolDropdownEventArgs e)
		{
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			ApplicationInsights.Telemetry.TrackTrace("Closing Form", ApplicationInsights.SeverityLevel.Verbose, ("Name", Name));
			try
			{
				// Only resizable forms are persisted, and nothing is saved when an earlier handler
				// already cancelled the close.
				bool persistForm = PersistFormSettings && (FormBorderStyle == FormBorderStyle.Sizable || FormBorderStyle == FormBorderStyle.SizableToolWindow);
				if (!e.Cancel && persistForm)
				{
					var bounds = DesktopBounds;
					if (WindowState == FormWindowState.Minimized)
					{
						// A minimized window reports minimized bounds, so its normal-state bounds
						// are saved instead.
						bounds = RestoreBounds;
					}
					// Division by the scale size stores bounds free of scaling, with the results
					// rounded; a Left of 300 at a factor of 1.5 is stored as 200.
					bounds.Location = new Point(System.Convert.ToInt32(bounds.Left / Control2.AutoScaleSize.Width), System.Convert.ToInt32(bounds.Top / Control2.AutoScaleSize.Height));
					bounds.Size = new Size(System.Convert.ToInt32(bounds.Width / Control2.AutoScaleSize.Width), System.Convert.ToInt32(bounds.Height / Control2.AutoScaleSize.Height));
					FormSetting.DesktopBounds = bounds;
					FormSetting.WindowState = WindowState;
					FormSettings.AddOrUpdateFormSetting(FormSetting);
				}
			}
			catch (Exception ex)
			{
				// Failures are logged, and the close continues anyway.
				ApplicationInsights.Telemetry.TrackException(ex, ApplicationInsights.SeverityLevel.Error, ApplicationInsights.ExceptionFlow.Resolve);
			}

			//stop fading on close
			if (_fadeTimer != null)
				_fadeTimer.Stop();

			base.OnClosing(e);
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (ZenlaNia.Environment.DesignTime == false)
			{
				// Positions the window only at run time and only after the base handling has run.
				SetStartLocationAndSize();
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.Handled)
			{
				base.OnKeyDown(e);
				return;
			}
			switch (e.KeyCode)
			{
				case Keys.F10:
					if (e.Modifiers == Keys.Shift)
					{
						// Shift+F10 simulates a right mouse button press, but only on forms that
						// have registered toolbar managers.
						if (_toolbarsManagers != null) // hasContextMenu, um bei Formen ohne Ribbon nicht zu früh anzuschlagen
							InputSimulator.SimulateKeyPress(VirtualKeyCode.RBUTTON);
					}
					break;
			}
			base.OnKeyDown(e);
		}

		protected override void OnLoad(EventArgs e)
		{
			// White is set at design time too.
			BackColor = Color.White;
			if (ZenlaNia.Environment.DesignTime)
			{
				AutoScaleMode = AutoScaleMode.None;
			}
			else
			{
				if (ApplicationInsights.Telemetry.IsInitialized)
					ApplicationInsights.Telemetry.TrackTrace("Loading Form", ApplicationInsights.SeverityLevel.Verbose, ("Name", Name));

				//in designer the icon reference is left blank
				this.Icon = Properties.Resources.GarvetroProgramIcon;

				if (FormBorderStyle == FormBorderStyle.Sizable || FormBorderStyle == FormBorderStyle.SizableToolWindow)
				{
					// The designed start position is kept for SetStartLocationAndSize, and Manual
					// stops Windows Forms from placing the window itself.
					FormSetting.OriginalStartPosition = StartPosition;
					StartPosition = FormStartPosition.Manual;
				}
				ObserveControls(this, true);
				ApplyScaling();
				DoubleBuffered = true;
				KeyPreview = true;
				if (HelpProvider != null)
					HelpProvider.HelpNamespace = HelpNamespace;
				Localize();
				ObserveApplicationIdle(true);

				//Launch operations for the specific form [asynchronously]
				if (IsLoadedAsynchronously)
				{
					// A one-shot timer delays LoadAsync until a tick is processed by the message
					// loop, which happens after this method returns; the returned task is not
					// awaited here.
					var timer = new System.Windows.Forms.Timer();

					timer.Tick += (_, o) =>
					{
						try
						{
							timer.Stop();
							this.LoadAsync();
						}
						finally
						{
							timer.Dispose();
						}
					};
					timer.Start();
				}
			}
			base.OnLoad(e);
		}

		protected virtual void OnMaximized() { }

		protected virtual void OnMinimized() { }

		protected virtual void OnRestored() { }

		protected override void OnSizeChanged(EventArgs e)
		{
			// When Control2.AutoScaleSize.Width is below 2 and a handle exists, the base size
			// handling is posted to run later through the message queue instead of now.
			if (IsHandleCreated && Control2.AutoScaleSize.Width < 2f)
				BeginInvoke(new MethodInvoker(() => base.OnSizeChanged(e)));
			else
				base.OnSizeChanged(e);
		}

		protected virtual void OnToolClick(ToolClickEventArgs e)
		{
			// The tool click passes the tool and list item, so HandlePerformCommandException takes
			// the rethrow branch.
			PerformCommand(e.Tool.Key, e.Tool, e.ListToolItem, null);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Returning true marks F12 as handled, so neither the form nor its controls see it.
			if (keyData == Keys.F12)
			{
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		[System.Diagnostics.DebuggerStepThrough]
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case 0x0011: //WM_QUERYENDSESSION = The WM_QUERYENDSESSION message is sent when the user chooses to end the session or when an application calls one of the system shutdown functions. If any application returns zero, the session is not ended. The system stops sending WM_QUERYENDSESSION messages as soon as one application returns zero. 
					// Only the first query is handled here: the flag is set, 1 is returned to
					// allow the session to end, and the form is closed without base processing.
					if (_systemShutdown == false)
					{
						ApplicationInsights.Telemetry.TrackTrace("Processing WM_QUERYENDSESSION", ApplicationInsights.SeverityLevel.Information, ("_systemShutdown", _systemShutdown));
						_systemShutdown = true;
						m.Result = new IntPtr(1);
						Close();
						return;
					}
					break;

				case 274: // WM_SYSCOMMAND
					// Base handling runs first, so the hooks fire after the minimize, maximize or
					// restore has been carried out.
					base.WndProc(ref m);
					// The low four bits of the command are masked off so the comparisons match
					// whatever those bits hold.
					int sc = m.WParam.ToInt32() & 0xFFF0;
					switch (sc)
					{
						case 0xF020:
							OnMinimized();
							break;

						case 0xF030:
							OnMaximized();
							break;

						case 0xF120:
							OnRestored();
							break;
					}
					return;

				case 134:
					// For message 134, when KeepFocus is set and WParam is zero, WParam is forced
					// to 1 before base processing.
					if (KeepFocus && m.WParam == IntPtr.Zero)
						m.WParam = new IntPtr(1);

					break;
			}
			base.WndProc(ref m);
		}

		#endregion Protected

		#endregion Methods

		#region EventHandlers

		private void Application_Idle(object sender, EventArgs e)
		{
			OnApplicationIdle();
		}

		private void Control_ControlAdded(object sender, ControlEventArgs e)
		{
			// Handlers attach to the whole added subtree, so nested controls are followed too.
			ObserveControls(e.Control, true);
		}

		private void Control_Enter(object sender, EventArgs e)
		{
			var control = (Control)sender;
			// Containers that cannot be selected also raise Enter; skipping them keeps the
			// innermost selectable control. The field is written directly, giving the same
			// notification as the setter.
			if (control.CanSelect && control != _activeControlResolved)
			{
				_activeControlResolved = control;
				OnActiveControlChanged();
			}
		}

		private void Control_ControlRemoved(object sender, ControlEventArgs e)
		{
			ObserveControls(e.Control, false);
		}

		private void ToolbarsManager_AfterToolCloseup(object sender, ToolDropdownEventArgs e)
		{
			OnAfterToolCloseup(e);
		}

		private void ToolbarsManager_AfterToolActivate(object sender, ToolEventArgs e)
		{
			OnAfterToolActivate(e);
		}

		private void ToolbarsManager_BeforeShortcutKeyProcessed(object sender, BeforeShortcutKeyProcessedEventArgs e)
		{
			// While the right Alt key is held, toolbar shortcut processing is cancelled and the
			// hook is not called.
			if (InputSimulator.IsKeyDown(VirtualKeyCode.RMENU))
			{
				e.Cancel = true;
				return;
			}

			OnBeforeShortcutKeyProcessed(e);
		}

		private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			if (e.ListToolItem == null)
				ApplicationInsights.Telemetry.TrackTrace("Executing menu command", ApplicationInsights.SeverityLevel.Verbose,
				("Form", Name),
				("tool", e.Tool.Key));
			else
				ApplicationInsights.Telemetry.TrackTrace("Executing menu command", ApplicationInsights.SeverityLevel.Verbose,
					("Form", Name),
					("tool", e.Tool.Key),
					("listToolItem", e.ListToolItem.Text));

			// Tool clicks pass the list item key, while the external PerformCommand passes null; a
			// handler that sets Handled stops OnToolClick.
			var beforePerformingCommandEventArgs = new BeforePerformingCommandEventArgs(this, e.Tool.Key, e.ListToolItem == null ? null : e.ListToolItem.Key, null);
			OnBeforePerformingCommand(beforePerformingCommandEventArgs);
			if (beforePerformingCommandEventArgs.Handled)
				return;

			OnToolClick(e);
		}

		private void ToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
		{
			OnBeforeToolDropDown(e);
		}

		#endregion EventHandlers

		#region Localization

		public virtual void Localize()
		{
			// Toolbars are localized before mnemonics are assigned, so captions are final when
			// ampersands are chosen.
			LocalizeToolbars();
			SetToolbarMnemonics();
			LocalizeFormText();
		}

		public virtual void Localize(System.Globalization.CultureInfo culture)
		{
			LocalizeToolbars(culture);
			SetToolbarMnemonics();
			LocalizeFormText(culture);
		}

		/// <summary>
		/// Lokalisiert den Titel dieses Fensters.
		/// </summary>
		public virtual void LocalizeFormText()
		{
			LocalizeFormText(Thread.CurrentThread.CurrentUICulture);
		}

		/// <summary>
		/// Lokalisiert den Titel dieses Fensters.
		/// </summary>
		public virtual void LocalizeFormText(System.Globalization.CultureInfo culture)
		{
			// The title becomes the resource text followed by " - " and the ProductName, or just
			// the ProductName when no text is found.
			string formText = ResourceHelper.GetFormText(Name, culture);
			if (string.IsNullOrEmpty(formText))
				ApplicationInsights.Telemetry.TrackTrace("No entry found in FormTexts resources for form. The form's text is set to the ProductName property.", ApplicationInsights.SeverityLevel.Information, ("Form name", Name));
			Text = string.IsNullOrEmpty(formText) ? this.ProductName : formText + " - " + this.ProductName;
		}

		/// <summary>
		/// Lokalisiert die Symbolleisten dieses Fensters. Die Symbolleisten werden in der Property ToolbarsManagers gesucht.
		/// </summary>
		protected virtual void LocalizeToolbars()
		{
			// The cast selects the culture overload; a null culture is handed on to
			// LocalizationSupport.
			LocalizeToolbars((System.Globalization.CultureInfo)null);
		}

		/// <summary>
		/// Lokalisiert die Symbolleisten dieses Fensters. Die Symbolleisten werden in der Property ToolbarsManagers gesucht.
		/// </summary>
		/// <param name="culture">Falls nicht <c>null</c>, wird eine Lokalisierung mit der angegebenen <see cref="System.Globalization.CultureInfo" /> durchgeführt</param>
		protected virtual void LocalizeToolbars(System.Globalization.CultureInfo culture)
		{
			if (_toolbarsManagers == null)
				return;

			foreach (ToolbarsManager toolbarsManager in _toolbarsManagers)
			{
				// An update batch is opened and closed only when none is already running, so an
				// outer caller's batch is not ended early.
				bool isUpdating = toolbarsManager.IsUpdating;
				try
				{
					if (!isUpdating)
						toolbarsManager.BeginUpdate();
					LocalizationSupport.LocalizeToolbar(this, toolbarsManager, culture);
				}
				finally
				{
					if (!isUpdating)
						toolbarsManager.EndUpdate();
				}
			}
		}

		protected virtual void SetToolbarMnemonics()
		{
			if (_toolbarsManagers == null)
				return;

			List<MnemonicHelper> lMnemonicHelper = new List<MnemonicHelper>();
			// Suche nach dem Main-Toolbar-Manager, sofern mehrere vorhanden sind
			ToolbarsManager mainToolbar = null;
			// With one manager it is the main one; with several, the first holding a main menu bar
			// wins, and none means no mnemonics are set.
			if (_toolbarsManagers.Count == 1)
			{
				mainToolbar = _toolbarsManagers[0];
			}
			else
			{
				foreach (ToolbarsManager toolbarsManager in _toolbarsManagers)
				{
					foreach (UltraToolbar toolbar in toolbarsManager.Toolbars)
					{
						if (toolbar.IsMainMenuBar)
						{
							mainToolbar = toolbarsManager;
							break;
						}
					}
					if (mainToolbar != null)
					{
						break;
					}
				}
				if (mainToolbar == null)
					return;
			}
			foreach (UltraToolbar toolbar in mainToolbar.Toolbars)
			{
				foreach (ToolBase tool in toolbar.Tools)
				{
					// Captions that already contain an ampersand keep their mnemonic and are
					// excluded from assignment.
					if (tool.CaptionResolved.Contains("&"))
						continue;
					// Outside the main menu bar, tools with default or image-only display styles
					// are left out.
					if (!toolbar.IsMainMenuBar && (tool.DisplayStyleResolved == ToolDisplayStyle.Default || tool.DisplayStyleResolved == ToolDisplayStyle.ImageOnlyOnToolbars || tool.DisplayStyleResolved == ToolDisplayStyle.DefaultForToolType))
						continue;
					lMnemonicHelper.Add(new MnemonicHelper(tool));
				}
			}
			ToolbarsManager.SetMnemonics(lMnemonicHelper);
		}

		#endregion Localization
	}
}
