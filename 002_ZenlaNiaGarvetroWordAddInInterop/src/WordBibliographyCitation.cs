/*
 * Holds a Word field together with its bibliography heading text units and placeholder citations
 * for COM clients. Each array is exposed as a count plus an indexed getter, so a caller loops from
 * 0 to count - 1. The counts return 0 when an array is null, but the getters then throw.
 * OnRegister runs during COM registration and hands the type to ComRegisterHelpers.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("CA0C37B3-6265-4B32-9233-527F980DD402")]
	[ProgId("ZenlaNia.Garvetro.WordAddIn.Interop.WordBibliographyCitation")]
	public class WordBibliographyCitation
	{
	#region Properties

		public WordTextUnit[] BibliographyHeading { get; set; }

		public int BibliographyHeadingTextUnitsCount
		{
			get { return BibliographyHeading == null ? 0 : BibliographyHeading.Length; }
		}
		
		public Microsoft.Office.Interop.Word.Field Field { get; set; }

		public WordPlaceholderCitation[] PlaceholderCitations { get; set; }

		public int PlaceholderCitationsTextUnitsCount
		{
			get { return PlaceholderCitations == null ? 0 : PlaceholderCitations.Length; }
		}
		#endregion

#region Methods

		public WordTextUnit GetBibliographyHeadingTextUnit(int index)
		{
			return BibliographyHeading[index];
		}
		
		public WordPlaceholderCitation GetWordPlaceholderCitation(int index)
		{
			return PlaceholderCitations[index];
		}

	[ComRegisterFunction]
	public static void OnRegister(Type type)
	{
		ComRegisterHelpers.RegisterTypeMscoreeFix(type);
	}

	#endregion
}
}
