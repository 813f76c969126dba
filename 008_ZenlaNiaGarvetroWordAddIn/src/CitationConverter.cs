/*
 * Serves as the base for converters that turn citations in a Word document into Garvetro
 * placeholder fields. Subclasses implement Convert. While converting they build or look up
 * references, including from CSL-JSON through CreateReferenceFromCslItemData and the Find helpers,
 * then shelve each placeholder with its target Range and one entry per cited reference.
 * UnshelveItems then adds the distinct references to the publication, copies per-entry parameters
 * onto each placeholder, and inserts the fields through a Word macro in AddWordPlaceholders. It
 * forwards the macro's progress through the Progress event. The CslItemData, CslName and CslDate
 * classes are the JSON.NET targets that the CSL helpers read.
 */
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Document = Microsoft.Office.Interop.Word.Document;

namespace ZenlaNia.Garvetro.WordAddIn
{
  /// <summary>
  /// Owns the shelve collections for one conversion run. Dispose clears them and nulls Project,
  /// Publication and DocumentWrapper, so an instance cannot be reused after disposal.
  /// </summary>
  internal abstract class CitationConverter : IDisposable
  {
    #region Events

    /// <summary>
    /// UnshelveItems raises this once with percentage -1 and a resource text as user state. During
    /// field insertion it also relays the macro's progress events.
    /// </summary>
    internal event EventHandler<ProgressChangedEventArgs> Progress;

    #endregion Events

    #region Methods

    /// <summary>
    /// Löst das Progress-Event mit den übergebenen Argumenten aus.
    /// </summary>
    /// <param name="e"></param>
    protected void OnProgress(ProgressChangedEventArgs e)
    {
      // The null-conditional call lets conversion run without any subscriber.
      Progress?.Invoke(this, e);
    }

    /// <summary>
    /// Funktion zum Ausführen von Progress-Events.
    /// </summary>
    /// <param name="progress"></param>
    protected void OnProgress(int progress)
    {
      // The user state is null here, so subscribers that expect a status text must use the other
      // overload.
      Progress?.Invoke(this, new ProgressChangedEventArgs(progress, null));
    }

    #endregion Methods

    #region private members

    /// <summary>
    /// This is the match timeout for both regular expressions below. A slow match throws
    /// RegexMatchTimeoutException, and neither FindReferenceByTitle nor ParseCslYear catches it.
    /// </summary>
    protected const int RegexTimeoutMs = 100;

    // Behält alle "falschen" Querverweise: Referenzen ohne RecordNumber
    private Dictionary<string, Reference> _temporaryReferences = new Dictionary<string, Reference>();

    /// <summary>
    /// Holds one item per placeholder and reference pair, so several items may share one
    /// placeholder. UnshelveItems relies on the order they were shelved in.
    /// </summary>
    private List<PlaceholderEntryHelper> m_ShelveEntries = new List<PlaceholderEntryHelper>();

    /// <summary>
    /// AddWordPlaceholders pairs the macro's returned fields with these placeholders by their
    /// position in this dictionary's enumeration.
    /// </summary>
    internal Dictionary<Range, WordPlaceholder> _shelvePlaceholders = new Dictionary<Range, WordPlaceholder>();

    #endregion private members

    #region Construction

    /// <summary>
    /// Project and Publication are read once from the wrapper here and are not refreshed if the
    /// wrapper changes later.
    /// </summary>
    internal CitationConverter(DocumentWrapper documentWrapper)
    {
      Project = documentWrapper.Project;
      Publication = documentWrapper.Publication;
      DocumentWrapper = documentWrapper;
    }

    #endregion Construction

    #region Properties

    internal Project Project { get; private set; }
    internal WordPublication Publication { get; private set; }
    internal DocumentWrapper DocumentWrapper { get; private set; }

    #endregion Properties

    #region private Methods

    #region temporaryReferences

    /// <summary>
    /// Fügt eine "falsche" Querverweisreferenz zur Merkliste der temporären Referenzen hinzu.
    /// </summary>
    /// <param name="recordNumber"></param>
    /// <param name="reference"></param>
    protected void AddTemporaryReferences(string recordNumber, Reference reference)
    {
      // Dictionary.Add throws ArgumentException if the record number was already registered.
      _temporaryReferences.Add(recordNumber, reference);
    }

    /// <summary>
    /// Holt den temporären Reference anhand der "falschen" RecordNumber
    /// </summary>
    /// <param name="recordNumber"></param>
    /// <returns></returns>
    protected Reference GetTemporaryReference(string recordNumber)
    {
      // An unknown record number yields null rather than an exception, so callers must check for
      // null.
      if (_temporaryReferences.ContainsKey(recordNumber))
        return _temporaryReferences[recordNumber];

      return null;
    }

    /// <summary>
    /// Prüft, ob der übergebene Verweis eine temporäre Referenz ist.
    /// </summary>
    /// <param name="reference"></param>
    /// <returns></returns>
    protected bool IsTemporaryReference(Reference reference)
    {
      // This is a linear scan over the values using Reference's default equality.
      return _temporaryReferences.ContainsValue(reference);
    }

    #endregion temporaryReferences

    #region Convert World Zitate in Garvetro-Zitate

    /// <summary>
    /// Fügt die gemerkten Word-Placeholder als Felder in das Dokument ein.
    /// </summary>
    /// <param name="placeholders"></param>
    /// <returns>Die Placeholder oder null, wenn bei einem der Integrationsschritte ein Fehler auftritt.</returns>
    private List<WordPlaceholder> AddWordPlaceholders(Dictionary<Range, WordPlaceholder> placeholders)
    {
      // Any failure in the macro or the field wiring is sent to telemetry and becomes a null
      // return. UnshelveItems turns that null into an InvalidOperationException.
      try
      {
        List<Range> fieldRanges = new List<Range>();
        List<String> fieldCodes = new List<String>();

        // Builds parallel arrays for the macro, one Range and one identical field code per shelved
        // placeholder.
        for (int i = 0; i < placeholders.Count; i++)
        {
          var placeholder = placeholders.ElementAt(i);
          fieldRanges.Add(placeholder.Key);
          fieldCodes.Add("ADDIN GARVETRO.PLACEHOLDER ");
        }
        WordFieldCollection fields = Interop.DocumentUtility.RunMacro<WordFieldCollection>(DocumentWrapper.Document,
                                              WordMacro.AddPlaceholderToField, fieldRanges.ToArray(), fieldCodes.ToArray());

        List<WordPlaceholder> addedPlaceholders = new List<WordPlaceholder>();

        // If the macro returns null, fields?.Count is null, the comparison is false and the loop
        // does not run.
        for (int i = 0; i < fields?.Count; i++)
        {
          WordField field = fields.GetFieldAtIndex(i);
          // The i-th returned field is matched with the i-th placeholder by position, so the macro
          // must return fields in the order the ranges were passed.
          WordPlaceholder placeholder = placeholders.ElementAt(i).Value;
          // A fresh GUID makes each tag unique. It is also written to the field result's parent
          // content control so the placeholder can be found from the document.
          placeholder.Tag = "GarvetroPlaceholder#" + Guid.NewGuid().ToString();
          placeholder.WordField = field;
          placeholder.WordField.Result.ParentContentControl.Tag = placeholder.Tag;
          addedPlaceholders.Add(placeholder);
        }

        // Sorts the new placeholders in ascending IndexForSorting before they go into the
        // publication.
        addedPlaceholders.Sort((WordPlaceholder a, WordPlaceholder b) => a.IndexForSorting.CompareTo(b.IndexForSorting));

        for (int i = 0; i < addedPlaceholders.Count; i++)
        {
          // Inserting at index i puts the sorted block at the front of the publication's
          // WordPlaceholders list, ahead of any existing ones.
          this.Publication.WordPlaceholders.Insert(i, addedPlaceholders[i]);
        }

        // Returns every shelved placeholder, not just those wired to a field in the loop above.
        return placeholders.Values.ToList();
      }
      catch (Exception ex)
      {
        Telemetry.TrackException(ex);
      }
      return null;
    }

    #endregion Convert World Zitate in Garvetro-Zitate

    #region CSL-JSON → Garvetro Conversion

    /// <summary>
    /// Finds a Reference by matching an identifier (DOI, ISBN, ISSN, URL) against a selector function.
    /// </summary>
    protected Reference FindReferenceByIdentifier(string value, Func<Reference, string> selector)
    {
      // A null or empty value returns null, so references whose identifier is also empty are never
      // matched.
      if (string.IsNullOrEmpty(value))
        return null;
      // Returns the first match in project order. String == is an ordinal, case-sensitive
      // comparison.
      return Project.References.FirstOrDefault(r => selector(r) == value);
    }

    /// <summary>
    /// Finds a Reference by title, stripping subtitles after : ? ! as a fallback.
    /// </summary>
    protected Reference FindReferenceByTitle(string title)
    {
      if (string.IsNullOrEmpty(title))
        return null;

      // The lazy .+? stops at the first ?, ! or : that still leaves at least one character after
      // it. For example, "Deep Learning: A Primer" gives TITLE "Deep Learning:", which TrimEnd
      // reduces to "Deep Learning". "Why? Because" keeps "Why?", since only '.' and ':' are
      // trimmed.
      var match = Regex.Match(title, @"(?<TITLE>.+?(\?|!|:))(?<SUBTITLE>.+)", RegexOptions.None, TimeSpan.FromMilliseconds(RegexTimeoutMs));
      if (match.Success)
      {
        string mainTitle = match.Groups["TITLE"].Value.TrimEnd('.', ':');
        var found = Project.References.FirstOrDefault(r => r.Title == mainTitle);
        if (found != null) return found;
      }

      // Falls back to an exact match on the full title, which also covers titles with no
      // separator.
      return Project.References.FirstOrDefault(r => r.Title == title);
    }

    /// <summary>
    /// Creates a new Garvetro Reference from CSL-JSON item data.
    /// </summary>
    protected Reference CreateReferenceFromCslItemData(CslItemData itemData)
    {
      // Null item data yields a bare reference of the default type and no fields.
      if (itemData == null)
        return new Reference(Project);

      // The type is resolved first because the Reference constructor needs it.
      // SetTypeSpecificFields then branches on its id.
      ReferenceType refType = MapCslTypeToReferenceType(itemData.Type);
      Reference reference = new Reference(Project, refType);

      SetBasicFields(reference, itemData);
      SetTypeSpecificFields(reference, itemData, refType.ReferenceTypeId);
      AddPersonsToReference(reference, itemData);

      return reference;
    }

    /// <summary>
    /// Sets the universal fields shared across all reference types.
    /// </summary>
    protected void SetBasicFields(Reference reference, CslItemData itemData)
    {
      reference.Title = itemData.Title;
      reference.Doi = itemData.DOI;
      reference.Isbn = (Isbn)itemData.ISBN;
      reference.OnlineAddress = itemData.URL;
      reference.Edition = itemData.Edition;
      reference.Notes = itemData.Note;
      reference.Language = itemData.Language;
      reference.Volume = itemData.Volume;
      // The CSL issue takes precedence over number, and publisher-place over event-place.
      reference.Number = itemData.Issue ?? itemData.Number;
      reference.PlaceOfPublication = itemData.PublisherPlace ?? itemData.EventPlace;

      if (!string.IsNullOrEmpty(itemData.Abstract))
      {
        reference.Abstract.Text = itemData.Abstract;
      }

      // Year is assigned only when parsing yields text, so the reference's default year stays in
      // place otherwise.
      string year = ParseCslYear(itemData.Issued);
      if (!string.IsNullOrEmpty(year))
      {
        reference.Year = year;
      }

      if (!string.IsNullOrEmpty(itemData.Page))
      {
        // Update returns a value that must be assigned back to take effect.
        reference.PageRange = reference.PageRange.Update(itemData.Page);
      }

      if (!string.IsNullOrEmpty(itemData.Publisher))
      {
        reference.Publishers.Add(new Publisher(Project, itemData.Publisher));
      }
    }

    /// <summary>
    /// Sets type-specific fields based on which bucket the reference type falls into.
    /// </summary>
    protected void SetTypeSpecificFields(Reference reference, CslItemData itemData, ReferenceTypeId typeId)
    {
      // Only these three ids get extra fields. BookSection also covers CSL chapter,
      // paper-conference and the encyclopedia or dictionary entry types.
      switch (typeId)
      {
        case ReferenceTypeId.JournalArticle:
        case ReferenceTypeId.NewspaperArticle:
          SetPeriodicalFields(reference, itemData);
          break;
        case ReferenceTypeId.BookSection:
          SetContributionFields(reference, itemData);
          break;
      }
    }

    /// <summary>
    /// Creates a Periodical parent for Journal/Newspaper article types.
    /// </summary>
    protected void SetPeriodicalFields(Reference reference, CslItemData itemData)
    {
      // Without a container title no periodical is created, and the ISSN is dropped too.
      if (string.IsNullOrEmpty(itemData.ContainerTitle))
        return;
      reference.Periodical = new Periodical(Project, itemData.ContainerTitle);
      if (!string.IsNullOrEmpty(itemData.ISSN))
      {
        reference.Periodical.Issn = itemData.ISSN;
      }
    }

    /// <summary>
    /// Creates a ParentReference for Book Section types.
    /// </summary>
    protected void SetContributionFields(Reference reference, CslItemData itemData)
    {
      // Returns only when both container title and event are empty.
      if (string.IsNullOrEmpty(itemData.ContainerTitle) && string.IsNullOrEmpty(itemData.Event))
        return;

      string cslType = itemData.Type?.ToLowerInvariant() ?? string.Empty;
      // The type is lower-cased, so "Paper-Conference" also counts as a conference paper.
      bool isConferencePaper = cslType == "paper-conference";

      reference.ParentReference = isConferencePaper
        ? new Reference(Project, ReferenceType.ConferenceProceedings)
        : new Reference(Project, ReferenceType.BookEdited);
      // Only conference papers fall back to the event name. A chapter with only an event set gets
      // a BookEdited parent with a null title.
      reference.ParentReference.Title = isConferencePaper
        ? itemData.ContainerTitle ?? itemData.Event
        : itemData.ContainerTitle;
    }

    /// <summary>
    /// Adds authors and editors to the reference.
    /// </summary>
    protected void AddPersonsToReference(Reference reference, CslItemData itemData)
    {
      // Authors are added before editors, each in CSL list order. Translators are not added here.
      AddPersons(itemData.Author, person => reference.Authors.Add(person));
      AddPersons(itemData.Editor, person => reference.Editors.Add(person));
    }

    /// <summary>
    /// Converts CSL name objects to Garvetro Person objects and applies the given action.
    /// </summary>
    protected void AddPersons(IEnumerable<CslName> names, Action<Person> addAction)
    {
      // A null list is skipped. Names that CreatePerson rejects are dropped without notice.
      if (names == null)
        return;

      foreach (CslName cslName in names)
      {
        Person person = CreatePerson(cslName);
        if (person != null)
          addAction(person);
      }
    }

    /// <summary>
    /// Maps a CSL type string to a Garvetro ReferenceType.
    /// </summary>
    protected static ReferenceType MapCslTypeToReferenceType(string cslType)
    {
      // Null or empty types and any unlisted type all map to Misc. Lower-casing lets "Book" match
      // "book".
      if (string.IsNullOrEmpty(cslType))
        return ReferenceType.GetReferenceType(ReferenceTypeId.Misc);

      switch (cslType.ToLowerInvariant())
      {
        case "article-journal":
        case "article":
          return ReferenceType.GetReferenceType(ReferenceTypeId.JournalArticle);
        case "book":
          return ReferenceType.GetReferenceType(ReferenceTypeId.Book);
        case "chapter":
        case "paper-conference":
          return ReferenceType.GetReferenceType(ReferenceTypeId.BookSection);
        case "thesis":
          return ReferenceType.GetReferenceType(ReferenceTypeId.ThesisResearchReport);
        case "report":
          return ReferenceType.GetReferenceType(ReferenceTypeId.Report);
        case "webpage":
        case "post-weblog":
          return ReferenceType.GetReferenceType(ReferenceTypeId.WebPage);
        case "article-newspaper":
          return ReferenceType.GetReferenceType(ReferenceTypeId.NewspaperArticle);
        case "article-magazine":
          return ReferenceType.GetReferenceType(ReferenceTypeId.JournalArticle);
        case "patent":
          return ReferenceType.GetReferenceType(ReferenceTypeId.Patent);
        case "legislation":
        case "bill":
          return ReferenceType.GetReferenceType(ReferenceTypeId.Statute);
        case "legal_case":
          return ReferenceType.GetReferenceType(ReferenceTypeId.CourtDecision);
        case "motion_picture":
        case "broadcast":
          return ReferenceType.GetReferenceType(ReferenceTypeId.FilmOrBroadcast);
        case "software":
          return ReferenceType.GetReferenceType(ReferenceTypeId.ComputerProgram);
        case "manuscript":
          return ReferenceType.GetReferenceType(ReferenceTypeId.Manuscript);
        case "map":
          return ReferenceType.GetReferenceType(ReferenceTypeId.Map);
        case "speech":
          return ReferenceType.GetReferenceType(ReferenceTypeId.Speech);
        case "interview":
        case "personal_communication":
          return ReferenceType.GetReferenceType(ReferenceTypeId.PersonalCommunication);
        case "entry-encyclopedia":
        case "entry-dictionary":
          return ReferenceType.GetReferenceType(ReferenceTypeId.BookSection);
        default:
          return ReferenceType.GetReferenceType(ReferenceTypeId.Misc);
      }
    }

    /// <summary>
    /// Creates a Person from a CSL name object, handling literal names and compound names.
    /// </summary>
    protected Person CreatePerson(CslName name)
    {
      if (name == null)
        return null;

      // A literal name wins over all other parts and becomes a single-string Person.
      if (!string.IsNullOrEmpty(name.Literal))
      {
        return new Person(Project, name.Literal);
      }

      if (string.IsNullOrEmpty(name.Family))
        return null;

      string lastName = name.Family;
      // The particle is kept in the last name, so family "Gogh" with particle "van" gives "van
      // Gogh". A missing given name becomes an empty string.
      if (!string.IsNullOrEmpty(name.NonDroppingParticle))
      {
        lastName = name.NonDroppingParticle + " " + lastName;
      }

      Person person = new Person(Project, lastName, name.Given ?? string.Empty);

      if (!string.IsNullOrEmpty(name.Suffix))
      {
        person.Suffix = name.Suffix;
      }

      return person;
    }

    /// <summary>
    /// Parses a year string from a CSL date object's date-parts or raw field.
    /// </summary>
    protected static string ParseCslYear(CslDate date)
    {
      if (date == null)
        return null;

      // Takes the first value of the first date-parts array, so [[2019, 5, 3]] gives "2019".
      // ToString handles both numeric and string JSON values, and a null element returns null.
      if (date.DateParts != null && date.DateParts.Count > 0 && date.DateParts[0].Count > 0)
      {
        return date.DateParts[0][0]?.ToString();
      }

      if (!string.IsNullOrEmpty(date.Raw))
      {
        // The raw text is used only when date-parts are missing or empty. It takes the first
        // standalone 19xx or 20xx year, so "Spring 2021" gives "2021" while "1850" is not matched.
        // The literal field is not consulted.
        var yearMatch = Regex.Match(date.Raw, @"\b(19|20)\d{2}\b", RegexOptions.None, TimeSpan.FromMilliseconds(RegexTimeoutMs));
        if (yearMatch.Success)
          return yearMatch.Value;
      }

      return null;
    }

    /// <summary>
    /// Creates WordPlaceholders with AuthorOnly/YearOnly parameters for narrative citations.
    /// </summary>
    protected void CreateAuthorYearPlaceholders(Reference garvetroReference, string pages, string prefix, string suffix,
      Range garvetroRng, Document document, WdStoryType storyType)
    {
      // Author part
      WordPlaceholder placeholder = new WordPlaceholder(Publication);
      // The author placeholder is shelved on a duplicate because garvetroRng is collapsed and reused
      // below for the year part. Shelving the same Range object would move the stored key along
      // with it.
      ShelvePlaceholders(placeholder, garvetroRng.Duplicate);
      // Both placeholders get the same prefix, suffix and pages. The first prints only the person
      // and the second only the year.
      PlaceholderParameters parameters = new PlaceholderParameters()
      {
        NoPar = true,
        Prefix = prefix,
        Suffix = suffix,
        PersonOnly = true
      };
      parameters.PageRange = parameters.PageRange.Update(pages);
      ShelveEntries(placeholder, new List<Reference>() { garvetroReference }, new List<PlaceholderParameters>() { parameters });

      // Year part
      garvetroRng.Collapse(WdCollapseDirection.wdCollapseEnd);
      // StoryRanges returns the whole story of the given type. It is used to position the
      // separating space.
      Range range = document.StoryRanges[storyType];
      int placeholderEnd = garvetroRng.End;
      // The space goes one character past the citation range's end unless that would pass the
      // story length. For example, End 120 with story length 500 inserts at 121.
      if (placeholderEnd < range.StoryLength)
        placeholderEnd++;
      range.SetRange(placeholderEnd, placeholderEnd);
      // Setting Text on the empty range inserts the space at that point.
      range.Text = " ";

      range.Collapse(WdCollapseDirection.wdCollapseEnd);
      // The year placeholder's range is a new empty range just after the inserted space.
      garvetroRng = document.Range(range.End, range.End);
      placeholder = new WordPlaceholder(Publication);
      ShelvePlaceholders(placeholder, garvetroRng.Duplicate);
      parameters = new PlaceholderParameters()
      {
        NoPar = true,
        Prefix = prefix,
        Suffix = suffix,
        YearOnly = true
      };
      parameters.PageRange = parameters.PageRange.Update(pages);
      ShelveEntries(placeholder, new List<Reference>() { garvetroReference }, new List<PlaceholderParameters>() { parameters });
    }

    #endregion CSL-JSON → Garvetro Conversion

    #region Dispose

    /// <summary>
    /// Follows the standard dispose pattern. The finalizer is suppressed because nothing remains to
    /// clean up.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only managed references are dropped. The temporary reference map is left untouched.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        Project = null;
        Publication = null;
        DocumentWrapper = null;
        m_ShelveEntries.Clear();
        _shelvePlaceholders.Clear();
      }
    }

    #endregion Dispose

    #region Shelved Items

    /// <summary>
    /// Löscht die gemerkten Zitationseinträge
    /// </summary>
    protected void ClearShelveItems()
    {
      // Temporary references survive this call and remain registered for later shelving.
      m_ShelveEntries.Clear();
      _shelvePlaceholders.Clear();
    }

    protected void ShelvePlaceholders(WordPlaceholder placeholder, Range range)
    {
      // Dictionary.Add throws if the same Range key is shelved twice.
      _shelvePlaceholders.Add(range, placeholder);
    }

    protected void ShelveEntries(WordPlaceholder placeholder, List<Reference> references, List<PlaceholderParameters> parameters)
    {
      for (int i = 0; i < references.Count; i++)
      {
        PlaceholderEntryHelper shelveItem = new PlaceholderEntryHelper();
        shelveItem.Placeholder = placeholder;
        shelveItem.Reference = references[i];
        // Es wird nur ein parameter übergeben, dann wird der erste Eintrag genommen
        shelveItem.Parameters = parameters.Count > i ? parameters[i] : parameters[0];
        // The temporary flag is captured at shelve time, so a temporary reference must be
        // registered before it is shelved.
        shelveItem.IsTemporaryReference = IsTemporaryReference(references[i]);
        m_ShelveEntries.Add(shelveItem);
      }
    }

    protected void UnshelveItems()
    {
      // The lambda is kept in a variable so the same delegate instance can be removed in the
      // finally block.
      EventHandler<ProgressChangedEventArgs> addPlaceholderProgressChangedHandler = (s, e) => OnProgress(e);
      try
      {
        OnProgress(new ProgressChangedEventArgs(-1, Resources.WordAddIn.ConvertCitationsProgress_SavePlaceholderFields));

        // Distinct ensures a reference cited several times is added to the publication only once.
        IEnumerable<Reference> references = m_ShelveEntries.Select(t => t.Reference).Distinct();

        // Add references to publication
        Publication.AddReferences(references.ToList());

        // With no entries, no fields are inserted, though AddReferences has already received the
        // empty list.
        if (m_ShelveEntries.Count > 0)
        {
          foreach (WordPlaceholder placeholder in _shelvePlaceholders.Values)
          {
            var entries = m_ShelveEntries.Where(helper => helper.Placeholder == placeholder);
            var refs = entries.Select(helper => helper.Reference);
            // pages etc. should not be applied to all entries but only to the entry with the respective reference
            placeholder.Entries.AddRange(refs.ToList(), null, true);
            // Each entry is paired with the shelved item at the same position, so the parameters
            // and temporary flag follow shelve order.
            for (var i = 0; i < placeholder.Entries.Count; i++)
            {
              placeholder.Entries[i].ApplyPlaceholderParameters(entries.ElementAt(i).Parameters);
              placeholder.Entries[i].HasTemporaryReference = entries.ElementAt(i).IsTemporaryReference;
            }
          }
          // Add placeholders to document
          VBABridge.AddPlaceholderProgressChanged += addPlaceholderProgressChangedHandler;
          // The relay handler is subscribed only for the field insertion, so only the macro's
          // progress reaches Progress.
          if (AddWordPlaceholders(_shelvePlaceholders) == null)
            throw new InvalidOperationException("The placeholders could not be added to the document.");
        }
      }
      finally
      {
        // Runs even if insertion throws. Removing a handler that was never added does nothing.
        VBABridge.AddPlaceholderProgressChanged -= addPlaceholderProgressChangedHandler;
      }
    }

    /// <summary>
    /// A value type, so each item is copied into the list and is never changed after being added.
    /// </summary>
    private struct PlaceholderEntryHelper
    {
      internal WordPlaceholder Placeholder;
      internal Reference Reference;
      internal bool IsTemporaryReference;
      internal PlaceholderParameters Parameters;
    }

    #endregion Shelved Items

    /// <summary>
    /// Subclasses perform the whole conversion of the given document here.
    /// </summary>
    internal abstract void Convert(Document document);

    /// <summary>
    /// Subclasses decide here whether to show the conversion confirmation and report the result as
    /// a bool.
    /// </summary>
    internal abstract bool ShowConvertConfirmMessage();

    #endregion private Methods

  }

  /// <summary>
  /// Shared helper classes for CSL-JSON deserialization.
  /// </summary>
  internal class CslItemData
  {
    /// <summary>
    /// Declared as object because a CSL id may arrive as either a JSON string or a number.
    /// </summary>
    [JsonProperty("id")]
    public object Id { get; set; }

    [JsonProperty("type")]
    public string Type { get; set; }

    [JsonProperty("title")]
    public string Title { get; set; }

    [JsonProperty("author")]
    public List<CslName> Author { get; set; }

    [JsonProperty("editor")]
    public List<CslName> Editor { get; set; }

    [JsonProperty("translator")]
    public List<CslName> Translator { get; set; }

    [JsonProperty("issued")]
    public CslDate Issued { get; set; }

    [JsonProperty("accessed")]
    public CslDate Accessed { get; set; }

    [JsonProperty("container-title")]
    public string ContainerTitle { get; set; }

    [JsonProperty("volume")]
    public string Volume { get; set; }

    [JsonProperty("issue")]
    public string Issue { get; set; }

    [JsonProperty("page")]
    public string Page { get; set; }

    [JsonProperty("DOI")]
    public string DOI { get; set; }

    [JsonProperty("ISBN")]
    public string ISBN { get; set; }

    [JsonProperty("ISSN")]
    public string ISSN { get; set; }

    [JsonProperty("URL")]
    public string URL { get; set; }

    [JsonProperty("abstract")]
    public string Abstract { get; set; }

    [JsonProperty("publisher")]
    public string Publisher { get; set; }

    [JsonProperty("publisher-place")]
    public string PublisherPlace { get; set; }

    [JsonProperty("edition")]
    public string Edition { get; set; }

    [JsonProperty("note")]
    public string Note { get; set; }

    [JsonProperty("language")]
    public string Language { get; set; }

    [JsonProperty("event")]
    public string Event { get; set; }

    [JsonProperty("event-place")]
    public string EventPlace { get; set; }

    [JsonProperty("number")]
    public string Number { get; set; }

    [JsonProperty("groupId")]
    public string GroupId { get; set; }
  }

  /// <summary>
  /// Maps a CSL name object. CreatePerson uses the literal form alone, or family plus the particle,
  /// given name and suffix.
  /// </summary>
  internal class CslName
  {
    [JsonProperty("family")]
    public string Family { get; set; }

    [JsonProperty("given")]
    public string Given { get; set; }

    [JsonProperty("literal")]
    public string Literal { get; set; }

    [JsonProperty("non-dropping-particle")]
    public string NonDroppingParticle { get; set; }

    [JsonProperty("suffix")]
    public string Suffix { get; set; }
  }

  /// <summary>
  /// Maps a CSL date object. DateParts is a list of lists of objects because JSON values may be
  /// numbers or strings.
  /// </summary>
  internal class CslDate
  {
    [JsonProperty("date-parts")]
    public List<List<object>> DateParts { get; set; }

    [JsonProperty("raw")]
    public string Raw { get; set; }

    [JsonProperty("literal")]
    public string Literal { get; set; }
  }
}
