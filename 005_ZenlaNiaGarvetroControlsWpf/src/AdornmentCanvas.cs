using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ZenlaNia.Pdf.Analysis;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// One mark on the document (an annotation with the entity it belongs to) or one of a tool's layers: its boxes as
	/// shapes, coloured by the entity (ResourceUtility), in the active colours while it is selected.
	/// </summary>
	public class AdornmentCanvas : System.Windows.Controls.Canvas
	{
		/// <summary>
		/// The entities hold no relevance of their own, so marks are coloured as of relevance 0.
		/// </summary>
		private const short ColorRelevance = 0;

		private readonly PdfViewControl _pdfViewControl;
		private readonly Brush _brush;
		private bool _isSelected;

		/// <summary>
		/// The boxes of the annotation become the items, except the container boxes that only enclose its blocks.
		/// </summary>
		public AdornmentCanvas(PdfViewControl pdfViewControl, Annotation annotation, IGarvetroEntity garvetroEntity, AdornmentCanvasStyleType pdfElementType, short index, Brush brush)
		{
			_pdfViewControl = pdfViewControl;
			_brush = brush;
			Annotation = annotation;
			GarvetroEntity = garvetroEntity;
			PdfElementType = pdfElementType;
			Index = index;
			IsHitTestVisible = false;
			Items = new List<AdornmentShape>();
			if (annotation != null)
			{
				Items.AddRange(annotation.Quads.Where(quad => !quad.IsContainer).Select(quad => new AdornmentShape(pdfViewControl, quad)));
			}
		}

		public Annotation Annotation { get; }

		public IGarvetroEntity GarvetroEntity { get; }

		public AdornmentCanvasStyleType PdfElementType { get; }

		/// <summary>
		/// The order of creation: of overlapping marks the one with the highest index is the latest.
		/// </summary>
		public short Index { get; }

		/// <summary>
		/// A tool's own layer rather than a mark of the document; drawn without borders.
		/// </summary>
		public bool IsTemp { get; set; }

		public List<AdornmentShape> Items { get; }

		public bool IsSelected => _isSelected;

		public void Select()
		{
			_isSelected = true;
			Refresh();
		}

		public void Unselect()
		{
			_isSelected = false;
			Refresh();
		}

		/// <summary>
		/// Draws the items anew at the places the viewer shows their quads now.
		/// </summary>
		public void Refresh()
		{
			Children.Clear();
			if (_pdfViewControl?.Viewer?.GetDoc() == null)
			{
				return;
			}

			var fill = _isSelected ? ResourceUtility.GetActiveColorFrom(GarvetroEntity, _brush, ColorRelevance) : ResourceUtility.GetPassiveColorFrom(GarvetroEntity, _brush, ColorRelevance);
			var border = _isSelected ? ResourceUtility.GetActiveColorFrom(GarvetroEntity, _brush, ColorRelevance, true) : ResourceUtility.GetPassiveColorFrom(GarvetroEntity, _brush, ColorRelevance, true);
			foreach (var item in Items)
			{
				item.Fill = fill;
				item.Stroke = IsTemp ? null : border;
				item.UpdatePosition();
				Children.Add(item);
			}
		}

		/// <summary>
		/// Whether a box of this mark lies under the screen point (relative to the viewer).
		/// </summary>
		public bool Contains(Point point)
		{
			return Items.Any(item => item.GetScreenRect().Contains(point));
		}

		/// <summary>
		/// Whether a box of this mark overlaps or touches a box of the other on the same page.
		/// </summary>
		public bool Overlap(AdornmentCanvas adornmentCanvas)
		{
			return Items.Any(item => adornmentCanvas.Items.Any(other => item.Quad.IntersectWith(other.Quad)));
		}

		/// <summary>
		/// Adds the boxes; a box that overlaps boxes of the same line is joined with them into one.
		/// </summary>
		public void UnionAdornments(IEnumerable<AdornmentShape> adornments)
		{
			foreach (var adornment in adornments.ToList())
			{
				var quad = adornment.Quad;
				var overlapped = Items.Where(item => IsOnSameLine(item.Quad, quad)).ToList();
				foreach (var item in overlapped)
				{
					quad = item.Quad.Union(quad);
					Items.Remove(item);
				}
				Items.Add(overlapped.Any() ? new AdornmentShape(_pdfViewControl, quad) : adornment);
			}
			UpdateAnnotation();
			Refresh();
		}

		/// <summary>
		/// Cuts the boxes out of the boxes of the same line that they overlap.
		/// </summary>
		public void SubtractAdornments(IEnumerable<AdornmentShape> adornments)
		{
			foreach (var adornment in adornments.ToList())
			{
				foreach (var item in Items.Where(item => IsOnSameLine(item.Quad, adornment.Quad)).ToList())
				{
					Items.Remove(item);
					Items.AddRange(item.Quad.Subtract(adornment.Quad).Select(quad => new AdornmentShape(_pdfViewControl, quad)));
				}
			}
			UpdateAnnotation();
			Refresh();
		}

		/// <summary>
		/// Same page, overlapping across, and overlapping in height by more than half the lower box.
		/// </summary>
		internal static bool IsOnSameLine(Quad quad1, Quad quad2)
		{
			if (quad1.PageIndex != quad2.PageIndex || quad1.MinX > quad2.MaxX || quad2.MinX > quad1.MaxX)
			{
				return false;
			}
			var overlapHeight = Math.Min(quad1.MaxY, quad2.MaxY) - Math.Max(quad1.MinY, quad2.MinY);
			return overlapHeight > Math.Min(quad1.MaxY - quad1.MinY, quad2.MaxY - quad2.MinY) / 2;
		}

		/// <summary>
		/// The annotation keeps the items' boxes and its own container boxes.
		/// </summary>
		private void UpdateAnnotation()
		{
			if (Annotation != null)
			{
				Annotation.Quads = Items.Select(item => item.Quad).Concat(Annotation.Quads.Where(quad => quad.IsContainer)).ToList();
			}
		}
	}
}
