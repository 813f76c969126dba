/*
 * Tests the resource assembly. Texts are read through the generated classes and through
 * Localization, with a neutral fallback. Enum keys are named "Type_Member". Every formatted text
 * must show each argument its callers pass. Reflection finds every class that exposes a static
 * ResourceManager and checks that each of its properties gives a value.
 */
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
			// No German text exists, so the neutral text is returned. An unknown control name
			// gives null rather than an exception.
			Assert.Equal("more information.", Localization.GetControlText("SplashScreen", control, new CultureInfo("de-DE")));
			Assert.Null(Localization.GetControlText("SplashScreen", "noSuchLabel", new CultureInfo("de-DE")));
		}

		[Fact]
		public void GetEnumNameReadsTheEnumsKeyOfTheValue()
		{
			// The extension returns the text stored under the key, while ResourceHelper returns
			// the key name itself.
			Assert.Equal(Enums.NumberingType_Column, NumberingType.Column.GetEnumName());
			Assert.Equal("NumberingType_Column", ResourceHelper.GetEnumName(NumberingType.Column));
		}

		// The keys the parts fill with arguments (string.Format and the like), by the number of arguments each caller passes.
		[Theory]
		[InlineData(typeof(Strings), 1, new[] { "AvailableOnlineLibraries", "BackupFailed", "CitationFormatOption1", "CitationFormatOption2", "CitationFormatOption3",
			"ConvertTextToUnicode_CannotConvertText", "DirectoryNotFound", "FileNotFound", "PerformCommandException", "PerformCommandNotAvailableOrException" })]
		[InlineData(typeof(Strings), 3, new[] { "CitationStyleNewerThanGarvetroVersionExceptionMessage" })]
		[InlineData(typeof(WordAddIn), 1, new[] { "ConvertGarvetroPlaceholder_QuestionBeforeConvertStart", "CopyReferencesToGarvetroProjectMsg_Add_Plural",
			"CopyReferencesToGarvetroProjectMsg_Add_Singular", "CopyReferencesToGarvetroProjectMsg_Exist_Plural", "CopyReferencesToGarvetroProjectMsg_Exist_Singular",
			"DocumentOptionsDialog_Text", "PlaceholderLockedBy", "PublicationPanePreview_knowledgeItemFileIsNotAnUri", "PublicationPanePreview_knowledgeItemHasNoFile",
			"PublicationPanePreview_noValidBitmap", "PublicationPanePreview_remoteUri", "PublicationPane_InTextCitationSortOrderInfo",
			"PublicationPane_InfoControl_GarvetroIsRunningPublicationProjectNotOpen", "PublicationPane_InfoControl_OpenProject_Progress", "PublicationPane_NoResults",
			"PublicationPane_Statusbar_NumberOfCitations_Plural", "PublicationPane_Statusbar_NumberOfCitations_Singular", "PublicationPane_ToolStrip_AddTask" })]
		[InlineData(typeof(WordAddIn), 2, new[] { "PlaceholderPageCountPlausibility", "PlaceholderPageRangePlausibility" })]
		[InlineData(typeof(Enums), 1, new[] { "GdPictureStatus_AllOther" })]
		public void EveryTextThatCallersFormatShowsEachArgument(Type type, int argumentCount, string[] keys)
		{
			// The placeholders are all different, so a text without {1} fails even if it shows {0}
			// twice.
			var arguments = Enumerable.Range(0, argumentCount).Select(i => (object)("<argument " + i + ">")).ToArray();
			foreach (var key in keys)
			{
				// A key missing from the class leaves GetProperty null, and the test then fails
				// with an exception.
				var text = string.Format((string)type.GetProperty(key).GetValue(null), arguments);
				Assert.All(arguments, argument => Assert.Contains((string)argument, text));
			}
		}

		[Fact]
		public void EveryPropertyOfEveryResourceClassGivesAValue()
		{
			var classes = typeof(Localization).Assembly.GetTypes()
				.Where(t => t.GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic) != null).ToList();
			// The count is fixed, so adding or removing a resource class means updating it here.
			Assert.Equal(25, classes.Count);
			foreach (var type in classes)
				foreach (var property in type.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (property.Name != "ResourceManager" && property.Name != "Culture")
						Assert.True(property.GetValue(null) is string text ? text.Length > 0 : property.GetValue(null) != null, type.Name + "." + property.Name);
		}
	}
}
