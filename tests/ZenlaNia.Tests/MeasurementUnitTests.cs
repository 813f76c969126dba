/*
 * Checks MeasurementUnit conversions between centimeters, inches, points and twips, including
 * alternative enum names for the same unit, and that a plain number is rejected as a target.
 */
using System;
using Xunit;

namespace ZenlaNia.Tests
{
	public class MeasurementUnitTests
	{
		/// <summary>
		/// Expected values follow 2.54 cm per inch, 72 points per inch and 20 twips per point, so
		/// 2.54 cm is one inch, or 72 points. Results are compared to three decimal places.
		/// </summary>
		[Theory]
		[InlineData(2.54f, MeasurementUnitType.Point, 72f)]
		[InlineData(1f, MeasurementUnitType.Inches, 1f / 2.54f)]
		[InlineData(1.5f, MeasurementUnitType.Twips, 1.5f * 72f / 2.54f * 20f)]
		public void CentimetersConvert(float centimeters, MeasurementUnitType target, float expected)
			=> Assert.Equal(expected, MeasurementUnit.Centimeters.ConvertValue(centimeters, target), 3);

		[Fact]
		public void PointsAndTwipsConvertBothWaysUnderEachName()
		{
			// Twip and TwentiethOfPoint must give the same result: 12 points times 20 is 240.
			Assert.Equal(240f, MeasurementUnit.Points.ConvertValue(12f, MeasurementUnitType.Twip));
			Assert.Equal(240f, MeasurementUnit.Points.ConvertValue(12f, MeasurementUnitType.TwentiethOfPoint));
			Assert.Equal(12f, MeasurementUnit.Twips.ConvertValue(240f, MeasurementUnitType.Points));
			Assert.Equal(12f, MeasurementUnit.Points.ConvertValue(12f, MeasurementUnitType.Point));
			// 18 points giving 1.5 lines means one line counts as 12 points.
			Assert.Equal(1.5f, MeasurementUnit.Points.ConvertValue(18f, MeasurementUnitType.Lines));
		}

		[Fact]
		public void APlainNumberIsNoLength()
			=> Assert.Throws<ArgumentException>(() => MeasurementUnit.Points.ConvertValue(3f, MeasurementUnitType.Number));
	}
}
