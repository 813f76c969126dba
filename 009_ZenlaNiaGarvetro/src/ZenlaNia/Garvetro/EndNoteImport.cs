/*
 * Turns EndNote XML into Reference objects, all tied to one Project taken from the import property
 * or newly created. ImportEndNoteXmlWithRecNumberInfo finds every record element and hands it to
 * ReadRecord. ReadRecord maps the type name, the titles, the contributors and the plain fields
 * onto a new Reference. Text flattens each element to its trimmed value or null, so a missing
 * element and an empty element look the same. Dispose does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Reads references from EndNote XML (the records of &lt;EndNote&gt;&lt;Cite&gt;&lt;record&gt;... or
	/// &lt;xml&gt;&lt;records&gt;&lt;record&gt;...), each with its record number.
	/// </summary>
	public sealed class EndNoteImport : IDisposable
	{
		#region Fields

		readonly Project _project;

		#endregion Fields

		#region Constructors

		public EndNoteImport(FileImportDataExchangeProperty property)
		{
			// With no property, or a property without a project, the references belong to a fresh
			// Project that nothing else holds.
			_project = property?.Project ?? new Project();
		}

		#endregion Constructors

		#region Methods

		public void Dispose()
		{
		}

		/// <summary>
		/// The references of the records, in the order they stand, with their record numbers.
		/// </summary>
		public List<(string RecNumber, Reference Reference)> ImportEndNoteXmlWithRecNumberInfo(string xml)
		{
			var result = new List<(string, Reference)>();
			if (string.IsNullOrWhiteSpace(xml))
				return result;

			// Descendants finds record elements at any depth, so both record layouts are read.
			// XDocument.Parse throws on malformed XML.
			foreach (var record in XDocument.Parse(xml).Descendants("record"))
			{
				// A record without a rec-number element is returned with a null number.
				var recNumber = Text(record.Element("rec-number"));
				result.Add((recNumber, ReadRecord(record)));
			}
			return result;
		}

		Reference ReadRecord(XElement record)
		{
			// A missing or unknown ref-type name falls back to Misc through GetReferenceTypeId.
			var reference = new Reference(_project, ReferenceType.GetReferenceType(GetReferenceTypeId(record.Element("ref-type")?.Attribute("name")?.Value)));
			var titles = record.Element("titles");
			reference.Title = Text(titles?.Element("title"));
			reference.ShortTitle = Text(titles?.Element("short-title"));
			var secondaryTitle = Text(titles?.Element("secondary-title"));
			// For journal and newspaper articles, the secondary title becomes the periodical. For
			// every other type it becomes the title of a new edited-book parent reference.
			if (!string.IsNullOrEmpty(secondaryTitle))
			{
				if (reference.ReferenceType.ReferenceTypeId == ReferenceTypeId.JournalArticle || reference.ReferenceType.ReferenceTypeId == ReferenceTypeId.NewspaperArticle)
					reference.Periodical = new Periodical(_project, secondaryTitle);
				else
					reference.ParentReference = new Reference(_project, ReferenceType.BookEdited) { Title = secondaryTitle };
			}

			var contributors = record.Element("contributors");
			// Authors go to Authors, secondary authors go to Editors, and translated authors go to
			// Translators. A missing list adds nobody.
			AddPersons(reference.Authors, contributors?.Element("authors"));
			AddPersons(reference.Editors, contributors?.Element("secondary-authors"));
			AddPersons(reference.Translators, contributors?.Element("translated-authors"));

			reference.Year = Text(record.Element("dates")?.Element("year"));
			reference.Volume = Text(record.Element("volume"));
			reference.Number = Text(record.Element("number"));
			reference.Edition = Text(record.Element("edition"));
			reference.PlaceOfPublication = Text(record.Element("pub-location"));
			reference.Language = Text(record.Element("language"));
			reference.Notes = Text(record.Element("notes"));
			reference.Abstract.Text = Text(record.Element("abstract"));
			reference.Doi = Text(record.Element("electronic-resource-num"));
			// Only the first url under urls is kept.
			reference.OnlineAddress = Text(record.Element("urls")?.Descendants("url").FirstOrDefault());
			var isbn = Text(record.Element("isbn"));
			// ISBN, pages and publisher are set only when present, so a Reference's own defaults
			// stay otherwise.
			if (!string.IsNullOrEmpty(isbn))
				reference.Isbn = new Isbn(isbn);
			var pages = Text(record.Element("pages"));
			if (!string.IsNullOrEmpty(pages))
				reference.PageRange = PageRange.Empty.Update(pages);
			var publisher = Text(record.Element("publisher"));
			if (!string.IsNullOrEmpty(publisher))
				reference.Publishers.Add(new Publisher(_project, publisher));
			return reference;
		}

		void AddPersons(List<Person> persons, XElement element)
		{
			if (element == null)
				return;

			// Each child element is one name. Blank names are skipped.
			foreach (var name in element.Elements().Select(Text).Where(name => !string.IsNullOrWhiteSpace(name)))
			{
				// "Last, First" as EndNote writes names; else the whole name is the last name.
				var comma = name.IndexOf(',');
				// The split is at the first comma: "Smith, John A." gives last name "Smith" and
				// first name "John A.".
				persons.Add(comma < 0 ? new Person(_project, name.Trim()) : new Person(_project, name.Substring(0, comma).Trim(), name.Substring(comma + 1).Trim()));
			}
		}

		static ReferenceTypeId GetReferenceTypeId(string name)
		{
			// The match is exact and case-sensitive. A null name, or any other spelling, gives
			// Misc.
			switch (name)
			{
				case "Book": return ReferenceTypeId.Book;
				case "Book Section": return ReferenceTypeId.BookSection;
				case "Edited Book": return ReferenceTypeId.BookEdited;
				case "Conference Proceedings": return ReferenceTypeId.ConferenceProceedings;
				case "Journal Article": return ReferenceTypeId.JournalArticle;
				case "Newspaper Article": return ReferenceTypeId.NewspaperArticle;
				case "Thesis": return ReferenceTypeId.ThesisResearchReport;
				case "Report": return ReferenceTypeId.Report;
				case "Web Page": return ReferenceTypeId.WebPage;
				case "Patent": return ReferenceTypeId.Patent;
				case "Map": return ReferenceTypeId.Map;
				case "Manuscript": return ReferenceTypeId.Manuscript;
				case "Computer Program": return ReferenceTypeId.ComputerProgram;
				case "Case": return ReferenceTypeId.CourtDecision;
				case "Statute": return ReferenceTypeId.Statute;
				case "Film or Broadcast": return ReferenceTypeId.FilmOrBroadcast;
				case "Personal Communication": return ReferenceTypeId.PersonalCommunication;
				case "Speech": return ReferenceTypeId.Speech;
				default: return ReferenceTypeId.Misc;
			}
		}

		/// <summary>
		/// The element's text (EndNote wraps it in &lt;style&gt; elements), or null.
		/// </summary>
		static string Text(XElement element)
		{
			// Value joins the text of all descendants, so style wrappers drop out. Text that is
			// only whitespace becomes null.
			var value = element?.Value.Trim();
			return string.IsNullOrEmpty(value) ? null : value;
		}

		#endregion Methods
	}
}
