using ZenlaNia.Drawing;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZenlaNia.Garvetro;
using ZenlaNia.Garvetro.Settings;
using ZenlaNia.Garvetro.WordAddIn;
using ZenlaNia.Controls;
using ZenlaNia.Resources;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    /// <summary>
    /// Draws one entry of a project list onto a Graphics supplied by the owner, so the entry's Size
    /// and text rectangles are only recomputed when Draw is called.
    /// </summary>
    internal class ProjectControl : Control
    {
        #region Properties

        #region ToolTipRectangle

        /// <summary>
        /// Gets or sets the tool tip rectangle.
        /// </summary>
        /// <value>
        /// The tool tip rectangle.
        /// </value>
        private Rectangle ToolTipRectangle { get; set; }

        #endregion
        #region ToolTip

        /// <summary>
        /// Gets the tool tip.
        /// </summary>
        /// <value>
        /// The tool tip.
        /// </value>
        private ToolTip _toolTip;

        /// <summary>
        /// Created on first access; after DisposeToolTip the next access builds a new instance, so
        /// disposal never leaves the property returning a disposed object.
        /// </summary>
        private ToolTip ToolTip
        {
            get
            {
                if (_toolTip == null)
                {
                    _toolTip = new ToolTip();
                    _toolTip.UseFading = true;
                }
                return _toolTip;
            }
        }

        /// <summary>
        /// Disposes the tool tip.
        /// </summary>
        internal void DisposeToolTip()
        {
            // Reading the property here creates a tool tip if none existed yet, only to dispose it
            // again at once.
            ToolTip.Dispose();
            _toolTip = null;
        }
        #endregion
        #region Rectangle

        /// <summary>
        /// Gets the rectangle.
        /// </summary>
        /// <value>
        /// The rectangle.
        /// </value>
        private Rectangle Rectangle { get; set; }

        #endregion
        #region FontBrush
        /// <summary>
        /// Gets or sets the font brush.
        /// </summary>
        /// <value>
        /// The font brush.
        /// </value>
        internal Brush FontBrush { get; set; }
        #endregion
        #region Index

        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        /// <value>
        /// The index.
        /// </value>
        internal int Index { get; set; }

        #endregion
        #region Image

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        /// <value>
        /// The image.
        /// </value>
        internal Image Image { get; set; }

        #endregion
        #region IsSampleProject

        /// <summary>
        /// Gets or sets a value indicating whether this instance is sample project.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance is sample project; otherwise, <c>false</c>.
        /// </value>
        internal bool IsSampleProject { get; set; }

        #endregion
        #region IsVisible
        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance is visible; otherwise, <c>false</c>.
        /// </value>
        internal bool IsVisible { get; set; }
        #endregion
        #region IsSelected

        /// <summary>
        /// Gets or sets a value indicating whether [is selected].
        /// </summary>
        /// <value>
        ///   <c>True</c> if [is selected]; otherwise, <c>false</c>.
        /// </value>
        internal bool IsSelected { get; set; }

        #endregion
        #region ProjectPath

        /// <summary>
        /// Gets or sets the project path.
        /// </summary>
        /// <value>
        /// The project path.
        /// </value>
        internal string ProjectPath { get; set; }

        #endregion
        #region KnownProject

        /// <summary>
        /// Gets or sets the known project.
        /// </summary>
        /// <value>
        /// The known project.
        /// </value>
        internal KnownProject KnownProject { get; set; }

        #endregion
        #region ProjectName

        /// <summary>
        /// Gets or sets the name of the project.
        /// </summary>
        /// <value>
        /// The name of the project.
        /// </value>
        internal string ProjectName
        {
            get
            {
                if (String.IsNullOrEmpty(_projectName))
                    return String.Empty;

                // A single ampersand would be drawn as a mnemonic underline, so it is doubled;
                // "R&D" is returned as "R&&D". The setter keeps the raw name, so AccessibleName
                // holds one ampersand.
                if (_projectName.IndexOf("&") != -1)
                    return _projectName.Replace("&", "&&");

                return _projectName;
            }
            set
            {
                _projectName = value;
                this.AccessibleName = value;
            }
        }

        private string _projectName;

        #endregion
        #region Paint

        #region  _defaultPen

        private Pen _defaultPen = new Pen(Color.White);
        private Pen _selectedPen = new Pen(Color.WhiteSmoke);
        #endregion

        private int _textIndent = Control2.ScaleX(20);

        #endregion

        #endregion
        #region Constructor
        internal ProjectControl()
        {
        }
        #endregion
        #region Draw

        internal void Draw(Graphics g)
        {
            // The paths "AssignOtherProject" and "OpenProject" mark command entries rather than
            // real projects, and they draw fixed resource labels instead of ProjectName.
            if (ProjectPath == "AssignOtherProject")
            {
                Size size = TextRenderer.MeasureText(ZenlaNia.Resources.WordAddIn.ProjectListControl_AssignOtherProjectLabel, WordEngine.Settings.FontDefault);
                Rectangle = new Rectangle(_textIndent + Control2.ScaleX(4), Location.Y, size.Width, size.Height);
                this.Size = new Size(size.Width + _textIndent, size.Height);

                TextRenderer.DrawText(g, ZenlaNia.Resources.WordAddIn.ProjectListControl_AssignOtherProjectLabel, WordEngine.Settings.FontDefault, Rectangle, ForeColor, IsSelected ? ZenlaNia.Drawing.KnownColors.LightBlue : Color.Transparent, TextFormatFlags.EndEllipsis);
            }
            else if (ProjectPath == "OpenProject")
            {
                Size size = TextRenderer.MeasureText(ZenlaNia.Resources.WordAddIn.ProjectListControl_OpenOtherProjectLabel, WordEngine.Settings.FontDefault);
                Rectangle = new Rectangle(_textIndent + Control2.ScaleX(5), this.Location.Y, size.Width, size.Height);
                // Image is not null-checked in this branch, unlike the project branch below, so an
                // "OpenProject" entry must have an Image assigned before Draw is called.
                g.DrawImage(Image, Location.X + Control2.ScaleX(6), Location.Y, Image.Width, Image.Height);
                this.Size = new Size(size.Width + _textIndent, size.Height);

                TextRenderer.DrawText(g, ZenlaNia.Resources.WordAddIn.ProjectListControl_OpenOtherProjectLabel, WordEngine.Settings.FontDefault, Rectangle, ForeColor, IsSelected ? KnownColors.LightBlue : Color.Transparent, TextFormatFlags.EndEllipsis);
            }
            else
            {
                Size size = TextRenderer.MeasureText(g, ProjectName, WordEngine.Settings.FontDefault);
                // The text width is capped at the control's current width, so a long name is cut
                // by EndEllipsis instead of overflowing.
                if (size.Width > Width)
                {
                    size = new Size(Width, size.Height);
                }

                Rectangle = new Rectangle(Location.X + _textIndent + Control2.ScaleX(4), Location.Y, size.Width, size.Height);
                // The tool tip area sits one text height plus 4 scaled pixels above the text; the
                // context menu is also opened at this point, so Draw must run before
                // ShowContextMenu.
                ToolTipRectangle = new Rectangle(Rectangle.X, Rectangle.Y - Rectangle.Height - Control2.ScaleY(4), size.Width, size.Height);
                if (Image != null)
                {
                    // The icon is drawn at a fixed 22 by 22 scaled size and 4 scaled pixels above
                    // the text row, whatever the image's own size.
                    g.DrawImage(Image, Location.X + Control2.ScaleX(2), Location.Y - Control2.ScaleY(4), Control2.ScaleX(22), Control2.ScaleY(22));
                }
                // Setting Size inside Draw changes Width, which the next Draw uses as its cap on
                // the text width.
                this.Size = new Size(size.Width + _textIndent, size.Height);

                TextRenderer.DrawText(g, ProjectName, WordEngine.Settings.FontDefault, Rectangle, ForeColor, IsSelected ? KnownColors.LightBlue : Color.Transparent, TextFormatFlags.EndEllipsis);
            }
        }
        #endregion
        #region Select

        public void Select()
        {
            IsSelected = true;
            this.Invalidate();
        }
        #endregion
        #region Unselect

        public void Deselect()
        {
            IsSelected = false;
            this.Invalidate();
        }
        #endregion
        #region ShowContextMenu

        internal void ShowContextMenu(Control parent, EventHandler clickEventhandler = null)
        {
            // Empty paths and the open, new and sample entries get no delete menu.
            if (String.IsNullOrEmpty(ProjectPath) || ProjectPath == "OpenProject" || ProjectPath == "NewProject" || ProjectPath == "SampleProject")
                return;

            DisposeToolTip();
            // The menu is built only once, so the handler passed on the first call stays in use
            // and any later handler is ignored.
            if (_contextMenu == null)
            {
                _contextMenu = new ContextMenu();

                MenuItem deleteProjectItem = new MenuItem();
                deleteProjectItem.Name = "DeleteProject";
                deleteProjectItem.Text = "Projekt löschen (NUR DEBUG)";
                deleteProjectItem.Click += clickEventhandler;

                _contextMenu.MenuItems.Add(deleteProjectItem);
            }
            _contextMenu.Show(parent, ToolTipRectangle.Location);
        }
        private ContextMenu _contextMenu;
        #endregion
        #region Dispose
        /// <summary>
        /// Removes all resources.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> disposes all unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The context menu and the brush are not disposed here.
            if(disposing)
            {
                if (_defaultPen != null) _defaultPen.Dispose();
                if (_selectedPen != null) _selectedPen.Dispose();
                if (_toolTip != null) _toolTip.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
