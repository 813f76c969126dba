/*
 * Converts PDFTron corner rectangles to System.Drawing position and size: (10,20)-(50,80) becomes
 * width 40 and height 60.
 */
using System.Drawing;

using pdftron.PDF;

namespace ZenlaNia.Pdf
{
	public static class RectUtility
	{
		public static bool IntersectsWith(this Rect rect, Rect other) => 
			rect.ToRectangleF().IntersectsWith(other.ToRectangleF());
		
		public static RectangleF ToRectangleF(this Rect rect) => 
			new RectangleF((float)rect.x1, (float)rect.y1, (float)(rect.x2 - rect.x1), (float)(rect.y2 - rect.y1));
	}
}
