/*
 * Extension helpers for WPF canvases and points: adding a child whose Width and Height follow the
 * canvas's rendered size through one-way bindings, building a binding from any source object,
 * measuring Euclidean distance, and clamping a rectangle into canvas bounds. AddControlWithBinding
 * builds on CreateDataBinding, and the rectangle conversion builds on the private point clamp.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ZenlaNia.Garvetro.Controls.Wpf;

public static class UIExtensions
{
	public static void AddControlWithBinding(this Canvas canvas, FrameworkElement control)
	{
		// Width and Height track ActualWidth and ActualHeight, so the child resizes whenever the
		// canvas does.
		canvas.CreateDataBinding(control, FrameworkElement.WidthProperty, "ActualWidth", BindingMode.OneWay);
		canvas.CreateDataBinding(control, FrameworkElement.HeightProperty, "ActualHeight", BindingMode.OneWay);
		canvas.Children.Add(control);
	}

	public static BindingExpressionBase CreateDataBinding(this object source, DependencyObject target, DependencyProperty property, string path, BindingMode mode = BindingMode.OneWay)
	{
		var binding = new Binding(path)
		{
			Source = source,
			UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			Mode = mode
		};

		return BindingOperations.SetBinding(target, property, binding);
	}

	public static double GetDistanceTo(this Point p1, Point p2)
	{
		// Example: from (0,0) to (3,4) gives sqrt(9+16) = 5.
		return Math.Sqrt((p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y));
	}

	public static Rect MoveScreenBoxToCanvasCoordinates(this Canvas canvas, Rect screenBox)
	{
		var topLeftPoint     = canvas.MoveScreenPointToCanvasPoint(screenBox.TopLeft);
		var bottomRightPoint = canvas.MoveScreenPointToCanvasPoint(screenBox.BottomRight);

		// A box lying wholly outside the canvas collapses to zero width or height here.
		return new Rect(topLeftPoint, bottomRightPoint);
	}

	private static Point MoveScreenPointToCanvasPoint(this Canvas canvas, Point screenPoint)
	{
		double x = screenPoint.X;
		double y = screenPoint.Y;

		// Only clamping happens, with no offset or transform, so (-5, 300) on a 200x100 canvas
		// becomes (0, 100).
		if (x < 0) x = 0;
		if (x > canvas.ActualWidth) x = canvas.ActualWidth;
		if (y < 0) y = 0;
		if (y > canvas.ActualHeight) y = canvas.ActualHeight;

		return new Point(x, y);
	}
}
