using System;

namespace ZenlaNia
{
	/// <summary>
	/// A unit of length that converts values into the other units: <c>MeasurementUnit.Centimeters.ConvertValue(2f, MeasurementUnitType.Point)</c>
	/// gives 2 cm in points. A plain number (<see cref="MeasurementUnitType.Number"/>) converts only to itself.
	/// </summary>
	public sealed class MeasurementUnit
	{
		#region Constructors

		MeasurementUnit(MeasurementUnitType type)
		{
			Type = type;
		}

		#endregion

		#region Properties

		public static MeasurementUnit Points { get; } = new MeasurementUnit(MeasurementUnitType.Points);

		public static MeasurementUnit Twips { get; } = new MeasurementUnit(MeasurementUnitType.Twips);

		public static MeasurementUnit Centimeters { get; } = new MeasurementUnit(MeasurementUnitType.Centimeters);

		public MeasurementUnitType Type { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Converts a value given in this unit into the target unit.
		/// </summary>
		/// <exception cref="ArgumentException">One of the units is a plain number and the other is not.</exception>
		public float ConvertValue(float value, MeasurementUnitType targetType)
		{
			if (targetType == Type)
				return value;
			return (float)(value * PointsPerUnit(Type) / PointsPerUnit(targetType));
		}

		static double PointsPerUnit(MeasurementUnitType type)
		{
			switch (type)
			{
				case MeasurementUnitType.Points:
					return 1d;
				case MeasurementUnitType.Twips:
					return 1d / 20d;
				case MeasurementUnitType.Inches:
					return 72d;
				case MeasurementUnitType.Centimeters:
					return 72d / 2.54d;
				case MeasurementUnitType.Lines:
					return 12d;
				default:
					throw new ArgumentException($"{type} is no unit of length and converts only to itself.", nameof(type));
			}
		}

		#endregion
	}
}
