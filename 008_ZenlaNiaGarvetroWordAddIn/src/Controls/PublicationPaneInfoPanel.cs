using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Controls;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	/// <summary>
	/// The start page of the pane while the document has no project: a note on the state of the
	/// desktop program and the document's project, and the projects the document can be assigned
	/// to, with an entry that opens another project. A click assigns the project.
	/// </summary>
	public class PublicationPaneInfoPanel : Panel
	{
		#region Fields

		const string OpenProjectPath = "OpenProject";

		readonly System.Windows.Forms.Label _infoLabel;
		readonly List<ProjectControl> _projectControls = new List<ProjectControl>();
		ProjectControl _hoverControl;

		#endregion

		#region Constructors

		public PublicationPaneInfoPanel()
		{
			DoubleBuffered = true;
			BackColor = Color.White;
			_infoLabel = new System.Windows.Forms.Label
			{
				Dock = DockStyle.Top,
				AutoSize = false,
				Height = Control2.ScaleY(80),
				Padding = new Padding(Control2.ScaleX(10)),
				ForeColor = ZenlaNia.Drawing.KnownColors.FontBlack
			};
			Controls.Add(_infoLabel);
		}

		#endregion

		#region Events

		internal event EventHandler<KnownProjectMouseHoverEventArgs> KnownProjectMouseHover;

		#endregion

		#region Methods

		/// <summary>
		/// Shows the note that fits the state of the desktop program and the document, and the
		/// projects to choose from.
		/// </summary>
		internal void ShowInfoPanel(bool visible)
		{
			Visible = visible;
			if (!visible) return;

			var documentWrapper = WordEngine.ActiveDocumentWrapper;
			var projectName = documentWrapper?.DocumentProperties.ProjectName;
			var openProjects = GarvetroBridge.OpenProjects.ToList();
			string text;
			if (!GarvetroBridge.GarvetroIsRunning)
				text = ZenlaNia.Resources.WordAddIn.PublicationPane_InfoControl_GarvetroNotRunningNoPublicationProject;
			else if (openProjects.Count == 0)
				text = ZenlaNia.Resources.WordAddIn.PublicationPane_InfoControl_GarvetroIsRunningNoProjectsOpen;
			else if (!string.IsNullOrEmpty(projectName) && openProjects.All(project => project.Name != projectName))
				text = string.Format(ZenlaNia.Resources.WordAddIn.PublicationPane_InfoControl_GarvetroIsRunningPublicationProjectNotOpen, projectName);
			else if (documentWrapper?.Project != null && !documentWrapper.Project.References.Any())
				text = ZenlaNia.Resources.WordAddIn.PublicationPane_InfoControl_GarvetroIsRunningWorkingProjectNoReferences;
			else
				text = string.Empty;
			_infoLabel.Text = text;

			LoadProjects(openProjects);
			Invalidate();
		}

		/// <summary>
		/// Shows a note alone, e.g. while a project opens.
		/// </summary>
		internal void ShowInfoText(string text)
		{
			Visible = true;
			_infoLabel.Text = text;
			ClearProjects();
			Invalidate();
		}

		void ClearProjects()
		{
			foreach (var control in _projectControls)
			{
				control.DisposeToolTip();
				control.Dispose();
			}
			_projectControls.Clear();
			_hoverControl = null;
		}

		/// <summary>
		/// One row per project the desktop program has open or the add-in knows, then the entry
		/// that opens another project.
		/// </summary>
		void LoadProjects(List<KnownProject> openProjects)
		{
			ClearProjects();
			var projects = openProjects.Concat(WordEngine.KnownProjects.Where(known => openProjects.All(open => open.ConnectionString != known.ConnectionString))).ToList();
			var y = _infoLabel.Bottom + Control2.ScaleY(10);
			foreach (var knownProject in projects)
			{
				_projectControls.Add(new ProjectControl
				{
					KnownProject = knownProject,
					ProjectName = knownProject.Name,
					ProjectPath = knownProject.ConnectionString,
					Image = knownProject.GetIcon(),
					Location = new Point(Control2.ScaleX(10), y),
					Width = Math.Max(Control2.ScaleX(50), Width - Control2.ScaleX(20)),
					ForeColor = ZenlaNia.Drawing.KnownColors.LinkBlue
				});
				y += Control2.ScaleY(28);
			}
			_projectControls.Add(new ProjectControl
			{
				ProjectPath = OpenProjectPath,
				Image = Properties.Resources.Open,
				Location = new Point(Control2.ScaleX(10), y),
				Width = Math.Max(Control2.ScaleX(50), Width - Control2.ScaleX(20)),
				ForeColor = ZenlaNia.Drawing.KnownColors.LinkBlue
			});
		}

		ProjectControl HitTest(Point point) => _projectControls.FirstOrDefault(control => control.Bounds.Contains(point));

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			foreach (var control in _projectControls)
			{
				control.Draw(e.Graphics);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			var control = HitTest(e.Location);
			if (control == _hoverControl) return;

			_hoverControl?.Deselect();
			_hoverControl = control;
			_hoverControl?.Select();
			Cursor = control == null ? Cursors.Default : Cursors.Hand;
			KnownProjectMouseHover?.Invoke(this, new KnownProjectMouseHoverEventArgs(control?.ProjectPath));
			Invalidate();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			var control = HitTest(e.Location);
			if (control == null) return;
			try
			{
				if (control.ProjectPath == OpenProjectPath)
					WordEngine.PerformCommand(PerformCommandType.OpenAndChangeProject);
				else
					WordEngine.ActiveDocumentWrapper?.ChangeProject(control.KnownProject);
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
				WordEngine.ShowExceptionDialog(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				ClearProjects();
			base.Dispose(disposing);
		}

		#endregion
	}
}
