/*
 * A Word range is checked before a citation is inserted, and the checks run in order, returning
 * false at the first one that refuses. A null range passes. A locked range, or one in an older
 * file format, an end-of-row mark, comments or a forbidden story, is refused. Probes of COM
 * properties in their own try blocks only log their errors and let the checks go on. Forbidden
 * story types and bibliography ranges also shake the window. Any other exception is tracked and
 * refuses the range.
 */
using System;
using System.Linq;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.Settings;
using Microsoft.Office.Interop.Word;
using ZenlaNia.Garvetro.WordAddIn.Controls;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using WdUnits = Microsoft.Office.Interop.Word.WdUnits;

namespace ZenlaNia.Garvetro.WordAddIn
{
	partial class DocumentWrapper
	{
		#region Methods

		private bool ValidateInsertLocation(Range range, bool asFootnote = false, params WdStoryType[] forbiddenStoryTypes)
		{
			try
			{
				if (range == null) return true;

				if (RangeUtility.IsLocked(range))
				{
					Telemetry.TrackTrace("ValidateInsertLocation: false", SeverityLevel.Verbose, ("Description", "Range.IsLocked == true"));
					return false;
				}

				// A positive save format below wdFormatXMLDocument is refused; zero or a negative
				// value passes.
				if (Document.SaveFormat < (int)WdSaveFormat.wdFormatXMLDocument && Document.SaveFormat > 0)
					return false;

				// A master document with collapsed subdocuments gets them expanded and saved, but
				// this attempt is still refused, so the caller has to try again.
				if (Document.IsMasterDocument && !Document.Subdocuments.Expanded)
				{
					DocumentUtility.ExpandSubdocumentsSave(Document);
					return false;
				}

				try
				{
					if (range.InlineShapes.Count > 0)
					{
						Telemetry.TrackTrace("ValidateInsertLocation: false", SeverityLevel.Verbose, ("Description", "Range.InlineShapes.Count > 0"));
						return false;
					}
				}
				catch (Exception ex)
				{
					Telemetry.TrackTrace(ex.Message);
				}

				try
				{
					if (range.Tables.Count > 0 && range.Cells != null && range.Cells.Count > 1)
					{
						Telemetry.TrackTrace("ValidateInsertLocation: false", SeverityLevel.Verbose, ("Description", "Range.Cells.Count > 1"));
						return false;
					}
				}
				catch (Exception ex)
				{
					Telemetry.TrackTrace(ex.Message);
				}

				try
				{
					// For a footnote in a table, reading FootnoteOptions.Location serves as a
					// probe; if the read throws, the location is refused.
					if (asFootnote && range.Tables.Count > 0 && range.Cells != null)
					{
						try
						{
							var x = range.FootnoteOptions.Location;
						}
						catch
						{
							Telemetry.TrackTrace("ValidateInsertLocation: false", SeverityLevel.Verbose, ("Description", "Diese Methode oder Eigenschaft ist nicht verfügbar, weil das Objekt auf das Ende einer Tabellenzeile verweist"));
							return false;
						}
					}
				}
				catch (Exception ex)
				{
					Telemetry.TrackTrace(ex.Message);
				}

				if (range.IsEndOfRowMark)
				{
					Telemetry.TrackTrace("ValidateInsertLocation: false", SeverityLevel.Verbose, ("Description", "Range.IsEndOfRowMark"));
					return false;
				}

				if (asFootnote)
				{
					try
					{
						// Reading Footnotes is only a probe; a throw means footnotes cannot go
						// here.
						var x = range.Footnotes;
					}
					catch (Exception ex)
					{
						Telemetry.TrackTrace(ex.Message);
						return false;
					}
				}

				if (range.StoryType == WdStoryType.wdCommentsStory)
					return false;

				// A footnote is also refused in the primary footer.
				if (asFootnote && range.StoryType == WdStoryType.wdPrimaryFooterStory)
					return false;


				if (forbiddenStoryTypes != null)
				{
					foreach (var forbiddenStoryType in forbiddenStoryTypes)
					{
						if (range.StoryType == forbiddenStoryType)
						{
							ShakeWindow();
							return false;
						}
					}
				}

				var fields = range.Fields;
				if (fields == null)
				{
				}
				else
				{
					var x = fields.Count;
				}

				// Citations are refused inside the bibliography or any section bibliography, and
				// the window is shaken to show the refusal.
				if (Publication.Bibliography != null && Publication.Bibliography.InRange(range))
				{
					ShakeWindow();
					return false;
				}

				if (Publication.SectionBibliographies.Any(sb => sb.InRange(range)))
				{
					ShakeWindow();
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex);
			}
			return false;
		}

		#endregion
	}
}
