/*
 * Acts as a Windows Forms drag-and-drop data object for GarvetroEntity items dropped into Word.
 * Items are collected through SetData(GarvetroEntity), and the object offers only the "Office
 * Drawing Shape Format" format. When that format is requested through GetData(string, bool), the
 * drop is carried out as a side effect at the position under the mouse, and null is returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Interop.Word;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro;

namespace ZenlaNia.Garvetro.WordAddIn
{
	public class GarvetroEntityDataObject : System.Windows.Forms.IDataObject
	{
		/// <summary>
		/// Entities are kept in the order they were added. No duplicate check is made, and IsValid
		/// becomes true once one is added.
		/// </summary>
		private List<GarvetroEntity> _items = new List<GarvetroEntity>();

		internal GarvetroEntityDataObject(DocumentWrapper wrapper)
		{
			DocumentWrapper = wrapper;
		}

		#region Properties

		private DocumentWrapper DocumentWrapper { get; set; }

		internal bool IsValid => _items.Count > 0;

		#endregion
		#region Methods

		/// <summary>
		/// The drop is skipped unless at least one item is a Reference, Category, KnowledgeItem or
		/// Keyword. If one is, the whole list, including items of other types, is inserted.
		/// </summary>
		private void DoDrop()
		{
			try
			{
				// GetMessagePos packs the screen position into one int, which this Point
				// constructor splits into X (low word) and Y (high word).
				var p = new System.Drawing.Point(NativeMethods.GetMessagePos());
				var cur = ((Document)DocumentWrapper.Document).ActiveWindow.RangeFromPoint(p.X, p.Y) as Range;
				if (cur is null)
					return;

				var b = false;
				foreach (var item in _items)
				{
					if (item is Reference ||
						item is Category ||
						item is KnowledgeItem ||
						item is Keyword)
					{
						b = true; break;
					}
				}
				if (!b)
				{
					return;
				}

				// A new InsertParameters is created and reset for this wrapper on every drop.
				DocumentWrapper.InsertPlaceholderParameters = new InsertParameters();
				DocumentWrapper.InsertPlaceholderParameters.Reset(DocumentWrapper);
				cur.Select();
				DocumentWrapper.InsertGarvetroEntities(_items, cur);
			}
			catch (Exception exc)
			{
				Telemetry.TrackException(exc);
			}
		}

		public object GetData(Type format) => null;

		public object GetData(string format) => null;

		public object GetData(string format, bool autoConvert)
		{
			if (format == "Office Drawing Shape Format")
			{
				// Each call with this format runs DoDrop again.
				DoDrop();
				return null;
			}
			return null;
		}

		/// <summary>
		/// This Type overload reports every format as present, while the string overloads accept
		/// only the one Office format.
		/// </summary>
		public bool GetDataPresent(Type format) => true;

		public bool GetDataPresent(string format)
		{
			if (format == "Office Drawing Shape Format") return true;
			else return false;
		}

		public bool GetDataPresent(string format, bool autoConvert)
		{
			if (format == "Office Drawing Shape Format") return true;
			else return false;
		}

		public string[] GetFormats() => new[] { "Office Drawing Shape Format" };

		public string[] GetFormats(bool autoConvert) => new[] { "Office Drawing Shape Format" };

		public void SetData(GarvetroEntity item)
		{
			_items.Add(item);
		}

		/// <summary>
		/// All the IDataObject setters throw, so SetData(GarvetroEntity) is the only way to add
		/// items.
		/// </summary>
		public void SetData(object data) => throw new NotSupportedException();

		public void SetData(Type format, object data) => throw new NotSupportedException();

		public void SetData(string format, object data) => throw new NotSupportedException();

		public void SetData(string format, bool autoConvert, object data) => throw new NotSupportedException();

		#endregion		
	}
}
