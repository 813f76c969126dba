/*
 * Holds six non-negative page layout distances: four margins plus the header and footer distances.
 * Its private fields are set only in the constructor and are exposed through getters with no
 * setters. Two preset instances are built once when the type initializes.
 */
using System.ComponentModel;
using ZenlaNia;

namespace System
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct DocumentMargins
	{
		/// <summary>
		/// Each preset distance is given in centimetres and converted to points by MeasurementUnit,
		/// so this instance holds point values like every other caller is expected to pass.
		/// </summary>
		public static readonly DocumentMargins Default =
			new DocumentMargins
			(
				left: MeasurementUnit.Centimeters.ConvertValue(2f,MeasurementUnitType.Point),
				top: MeasurementUnit.Centimeters.ConvertValue(1f,MeasurementUnitType.Point),
				right: MeasurementUnit.Centimeters.ConvertValue(1f,MeasurementUnitType.Point),
				bottom: MeasurementUnit.Centimeters.ConvertValue(1f,MeasurementUnitType.Point),
				footerDistance: MeasurementUnit.Centimeters.ConvertValue(1.5f,MeasurementUnitType.Point),
				headerDistance: MeasurementUnit.Centimeters.ConvertValue(1.5f,MeasurementUnitType.Point)
			);

		/// <summary>
		/// These literal floats are stored as passed, with no unit conversion, in the constructor
		/// order left, top, right, bottom, footer distance, header distance.
		/// </summary>
		public static readonly DocumentMargins Output =
			new DocumentMargins(70.85f, 70.85f, 70.95f, 56.7f, 35.4f, 35.4f);

		private float _bottom;
		private float _footerDistance;
		private float _headerDistance;
		private float _left;
		private float _right;
		private float _top;

		public DocumentMargins(float left, float top, float right, float bottom, float footerDistance, float headerDistance)
		{
			// The checks run in parameter order and the first negative value throws, naming its
			// parameter; for example, a top of -1 throws for "top" even if later values are also
			// negative. Zero is accepted, and default(DocumentMargins) also yields all zeros
			// without calling this constructor.
			if(left < 0f)
				throw new ArgumentException($"Illegal value: {left}", nameof(left));

			if(top < 0f)
				throw new ArgumentException($"Illegal value: {top}", nameof(top));

			if(right < 0f)
				throw new ArgumentException($"Illegal value: {right}", nameof(right));

			if(bottom < 0f)
				throw new ArgumentException($"Illegal value: {bottom}", nameof(bottom));

			if(footerDistance < 0f)
				throw new ArgumentException($"Illegal value: {footerDistance}", nameof(footerDistance));

			if(headerDistance < 0f)
				throw new ArgumentException($"Illegal value: {headerDistance}", nameof(headerDistance));

			_bottom = bottom;
			_footerDistance = footerDistance;
			_headerDistance = headerDistance;
			_left = left;
			_right = right;
			_top = top;
		}

		public float Bottom
		{
			get { return _bottom; }
		}

		public float FooterDistance
		{
			get { return _footerDistance; }
		}

		public float HeaderDistance
		{
			get { return _headerDistance; }
		}

		public float Left
		{
			get { return _left; }
		}

		public float Right
		{
			get { return _right; }
		}

		public float Top
		{
			get { return _top; }
		}
	}
}
