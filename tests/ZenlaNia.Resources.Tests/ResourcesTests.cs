using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xunit;

namespace ZenlaNia.Resources.Tests
{
	// Named like the Enums keys "NumberingType_{Member}" that the program's own enum reads.
	public enum NumberingType { Page, Column, Margin, Paragraph, Other }

	public class ResourcesTests
	{
		[Fact]
		public void TextReadsThroughClassAndThroughLocalizationWithNeutralFallback()
		{
			Assert.Equal("(Click to start Garvetro.)", ControlTexts.SplashForm_startLabel);

			string control = "behind" + "LinkLabel";
			Assert.Equal("more information.", Localization.GetControlText("SplashScreen", control, new CultureInfo("de-DE")));
			Assert.Null(Localization.GetControlText("SplashScreen", "noSuchLabel", new CultureInfo("de-DE")));
		}

		[Fact]
		public void GetEnumNameReadsTheEnumsKeyOfTheValue()
		{
			Assert.Equal(Enums.NumberingType_Column, NumberingType.Column.GetEnumName());
			Assert.Equal("NumberingType_Column", ResourceHelper.GetEnumName(NumberingType.Column));
		}

		[Fact]
		public void EveryPropertyOfEveryResourceClassGivesAValue()
		{
			var classes = typeof(Localization).Assembly.GetTypes()
				.Where(t => t.GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic) != null).ToList();
			Assert.Equal(25, classes.Count);
			foreach (var type in classes)
				foreach (var property in type.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (property.Name != "ResourceManager" && property.Name != "Culture")
						Assert.True(property.GetValue(null) is string text ? text.Length > 0 : property.GetValue(null) != null, type.Name + "." + property.Name);
		}
	}
}
