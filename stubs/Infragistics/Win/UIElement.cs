// Stands in for the Infragistics library (Infragistics.Win), written from the callers in 006 and 008: UI elements,
// the parts of a control that draw filters are handed and that hit tests return. Here an element is a rectangle with
// its parent, children and the objects it stands for (its context).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Infragistics.Win
{
	public class UIElement
	{
		private readonly List<object> _contexts = new List<object>();

		public UIElement() => ChildElements = new UIElementsCollection();

		internal UIElement(UIElement parent, Rectangle rect, params object[] contexts) : this()
		{
			Parent = parent;
			Rect = rect;
			_contexts.AddRange(contexts);
			parent?.ChildElements.Add(this);
		}

		public Rectangle Rect { get; set; }

		public UIElement Parent { get; internal set; }

		public UIElementsCollection ChildElements { get; }

		/// <summary>The first object of <paramref name="type"/> that this element or one of its parents stands for, or null.</summary>
		public object GetContext(Type type)
		{
			for (var element = this; element is not null; element = element.Parent)
				foreach (var context in element._contexts)
					if (context is not null && type.IsInstanceOfType(context))
						return context;
			return null;
		}

		/// <summary>The innermost element that contains <paramref name="point"/>, or null when it is outside this one.</summary>
		public virtual UIElement ElementFromPoint(Point point)
		{
			if (!Rect.Contains(point))
				return null;
			foreach (var child in ChildElements)
			{
				var hit = child.ElementFromPoint(point);
				if (hit is not null)
					return hit;
			}
			return this;
		}
	}

	public class TextUIElement : UIElement
	{
		public string Text { get; set; }
	}

	public class UIElementsCollection : Collection<UIElement>
	{
	}
}
