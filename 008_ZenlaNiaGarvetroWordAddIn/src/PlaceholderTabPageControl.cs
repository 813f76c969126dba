/*
 * Hosts the placeholder workspace as a horizontal split, with the placeholder list view on top
 * and, below it, an info text over the placeholder editor. Setting DocumentWrapper passes the same
 * wrapper to the list view and the placeholder control, and OnCreateControl links that control to
 * the list view at run time. When the list selection changes, the info text is shown only while
 * nothing is selected, and SelectedIndexChanged is raised again for the host. Splitter moves are
 * written to the settings, and the selection, move and expand methods forward to the list view.
 */
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn.Controls;
using ZenlaNia.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn
{
	public class PlaceholderTabPageControl : Controls.ControlBase
	{
		#region Fields

		DocumentWrapper _documentWrapper;
		private SplitContainer mainSplitContainer;
		private PlaceholderListView placeholderListView;
		private PlaceholderControl placeholderControl;
		private ImageList imageList;
		TextBoxEx infoTextEditor;

		#endregion

		#region Constructor

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// Skipped at design time, so the designer never touches the list-view link or the
			// WordEngine settings.
			if (!Environment.DesignTime)
			{
				placeholderControl.PlaceholderListView = placeholderListView;
				// Because InitializeComponent already ran in the constructor, this settings font
				// replaces the Segoe UI 9 set there.
				Font                                   = WordEngine.Settings.FontDefault;
			}
		}

		/// <summary>
		/// Gets fired when the Selection in the <see cref="PlaceholderListView"/> changed.
		/// </summary>
		public event EventHandler SelectedIndexChanged;
		void OnSelectedIndexChanged()
		{
			// The event is null when no handler is subscribed, and raising it then would throw.
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(this, EventArgs.Empty);
		}

		public PlaceholderTabPageControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		#region Public

		#region Overrides

		public override void Localize()
		{
			// A text starting with "{" is taken as RTF and anything else as plain text; the
			// settings font is applied afterwards in both cases.
			if (Resources.WordAddIn.PublicationPane_NoSelection_Placeholder.StartsWith("{"))
			{
				infoTextEditor.Rtf = Resources.WordAddIn.PublicationPane_NoSelection_Placeholder;
			}
			else
			{
				infoTextEditor.Text = Resources.WordAddIn.PublicationPane_NoSelection_Placeholder;
			}
			infoTextEditor.ChangeFont(WordEngine.Settings.FontDefault);

			placeholderListView.Localize();
			base.Localize();
		}

		#endregion

		/// <summary>
		/// Selects or focus the specified <paramref name="entry"/> on <see cref="PlaceholderListView"/>.
		/// </summary>
		/// <param name="entry">The entry to select/focus on the <see cref="ListView"/>.</param>
		internal void SelectPlaceholderEntry(PlaceholderEntry entry)
		{
			placeholderListView.SelectPlaceholderEntry(entry);
		}

		/// <summary>
		/// Selects the next enabled <see cref="PlaceholderEntry"/> of the provided <paramref name="reference"/> in the <see cref="PlaceholderListView"></see>
		/// </summary>
		internal void SelectNextPlaceholderEntry(Reference reference)
		{
			placeholderListView.SelectNextPlaceholderEntry(reference);
		}

		internal void SetFocusInPageRangeEditor(string page)
		{
			// Does nothing unless an item is selected and the list view has focus.
			if (SelectedItem == null || !ListView.Focused)
				return;

			placeholderControl.SetFocusInPageRangeEditor(page);
		}

		#endregion

		#region Private

		bool SupendEvents { get; set; }

		void placeholderListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Drawing stays suspended while visibility changes and subscribers run, and the
				// finally block resumes it even if a handler throws.
				NativeMethods.SuspendDrawing(this);
				infoTextEditor.Visible = (placeholderListView.SelectedItem == null);
				OnSelectedIndexChanged();
			}
			finally
			{
				NativeMethods.ResumeDrawing(this);
			}
		}
		void mainSlitContainerEx_SplitterMoved(object sender, SplitterEventArgs e)
		{
			// Moves reported before the control is created are not saved.
			if (!Created || SupendEvents)
				return;

			WordEngine.Settings.PlaceholderTabPageSplitterDistance = mainSplitContainer.SplitterDistance;
		}
		#endregion

		#endregion

		#region Properties

		#region Internal

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal DocumentWrapper DocumentWrapper
		{
			get { return _documentWrapper; }
			set
			{
				// The same wrapper goes to both children, so the list and the editor share one
				// wrapper.
				_documentWrapper                   = value;
				placeholderListView.DocumentWrapper = _documentWrapper;
				placeholderControl.DocumentWrapper = _documentWrapper;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasSelection => placeholderListView.HasSelection;
		internal PlaceholderListView ListView
		{
			get { return placeholderListView; }
		}
		internal PlaceholderListViewItem SelectedItem => placeholderListView.SelectedItem;
		#endregion

		#region Private
		void ApplySettings()
		{
			// A stored distance of zero or less keeps the designer's 312.
			if (WordEngine.Settings.PlaceholderTabPageSplitterDistance > 0)
				mainSplitContainer.SplitterDistance = WordEngine.Settings.PlaceholderTabPageSplitterDistance;
		}

		internal void CollapseListView()
		{
			placeholderListView.CollapseAll();
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the container that owns imageList before the base cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		internal void ExpandListView()
		{
			placeholderListView.ExpandAll();
		}

		internal void MoveUp()
		{
			placeholderListView.MoveUp();
		}

		internal void MoveDown()
		{
			placeholderListView.MoveDown();
		}

		#endregion

		#endregion

		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components                      = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaceholderTabPageControl));
			mainSplitContainer = new System.Windows.Forms.SplitContainer();
			placeholderListView = new ZenlaNia.Garvetro.WordAddIn.Controls.PlaceholderListView();
			infoTextEditor = new ZenlaNia.Garvetro.WordAddIn.Controls.TextBoxEx();
			placeholderControl = new ZenlaNia.Garvetro.WordAddIn.Controls.PlaceholderControl();
			imageList = new System.Windows.Forms.ImageList(components);
			((System.ComponentModel.ISupportInitialize)(mainSplitContainer)).BeginInit();
			mainSplitContainer.Panel1.SuspendLayout();
			mainSplitContainer.Panel2.SuspendLayout();
			mainSplitContainer.SuspendLayout();
			SuspendLayout();
			// 
			// mainSplitContainer
			// 
			mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			mainSplitContainer.Location = new System.Drawing.Point(0, 0);
			mainSplitContainer.Margin = new System.Windows.Forms.Padding(0);
			mainSplitContainer.Name = "mainSplitContainer";
			mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// mainSplitContainer.Panel1
			// 
			mainSplitContainer.Panel1.Controls.Add(placeholderListView);
			// 
			// mainSplitContainer.Panel2
			// 
			mainSplitContainer.Panel2.BackColor = System.Drawing.Color.Transparent;
			mainSplitContainer.Panel2.Controls.Add(infoTextEditor);
			mainSplitContainer.Panel2.Controls.Add(placeholderControl);
			mainSplitContainer.Panel2.Padding = new Padding(1, 1, 1, 0);
			mainSplitContainer.Size = new System.Drawing.Size(402, 595);
			mainSplitContainer.SplitterDistance = 312;
			mainSplitContainer.SplitterWidth = 5;
			mainSplitContainer.TabIndex = 0;
			mainSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(mainSlitContainerEx_SplitterMoved);
			//
			// placeholderListView
			//
			placeholderListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			placeholderListView.CheckBoxes = true;
			placeholderListView.Dock = System.Windows.Forms.DockStyle.Fill;
			placeholderListView.FullRowSelect = true;
			placeholderListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			placeholderListView.Location = new System.Drawing.Point(0, 0);
			placeholderListView.MultiSelect = false;
			placeholderListView.Name = "placeholderListView";
			placeholderListView.ShowItemToolTips = true;
			placeholderListView.Size = new System.Drawing.Size(402, 312);
			placeholderListView.TabIndex = 0;
			placeholderListView.UseCompatibleStateImageBehavior = false;
			placeholderListView.View = System.Windows.Forms.View.Details;
			placeholderListView.VirtualMode = true;
			placeholderListView.Workspace = PublicationPaneWorkspace.Placeholder;
			placeholderListView.SelectedIndexChanged += new EventHandler(placeholderListView_SelectedIndexChanged);
			// 
			// infoTextEditor
			// 
			infoTextEditor.AllowContextMenu = false;
			infoTextEditor.AllowCopy = false;
			infoTextEditor.AllowCut = false;
			infoTextEditor.AllowPaste = false;
			infoTextEditor.AllowUndo = false;
			infoTextEditor.AllowZoom = false;
			infoTextEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			infoTextEditor.BorderStyle = ZenlaNia.Controls.BorderStyle.None;
			infoTextEditor.Location = new System.Drawing.Point(11, 11);
			infoTextEditor.Margin = new System.Windows.Forms.Padding(10, 10, 10, 0);
			infoTextEditor.Multiline = true;
			infoTextEditor.Name = "infoTextEditor";
			infoTextEditor.ReadOnly = true;
			infoTextEditor.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			infoTextEditor.Size = new System.Drawing.Size(380, 265);
			infoTextEditor.TabIndex = 1;
			// 
			// placeholderControl
			//
			placeholderControl.BackColor = System.Drawing.Color.Transparent;
			placeholderControl.Dock = System.Windows.Forms.DockStyle.Fill;
			placeholderControl.Location = new System.Drawing.Point(1, 1);
			placeholderControl.Margin = new System.Windows.Forms.Padding(2);
			placeholderControl.Name = "placeholderControl";
			placeholderControl.Padding = new System.Windows.Forms.Padding(1);
			placeholderControl.Size = new System.Drawing.Size(400, 277);
			placeholderControl.TabIndex = 0;
			// 
			// imageList
			// 
			imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			imageList.TransparentColor = System.Drawing.Color.Transparent;
			imageList.Images.SetKeyName(0, "Apply.png");
			// 
			// PlaceholderTabPageControl
			// 
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			BackColor = System.Drawing.Color.Transparent;
			Controls.Add(mainSplitContainer);
			Font = new System.Drawing.Font("Segoe UI", 9F);
			Name = "PlaceholderTabPageControl";
			Size = new System.Drawing.Size(402, 595);
			mainSplitContainer.Panel1.ResumeLayout(false);
			mainSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(mainSplitContainer)).EndInit();
			mainSplitContainer.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion

	}
}
