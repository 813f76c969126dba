/*
 * Wraps a PDFNet PDFDoc opened from a path or a stream and adds reading and editing helpers on top
 * of it. Enable authorizes the file, with or without a password, and is the only path that fills
 * the permission bits the Permission properties read. Analyze walks the annotations of every page
 * into the Markups and Hyperlinks lists. The Bookmarks property lazily builds and caches an
 * outline tree, which the table-of-content methods render through Aspose.Words. GetMetadata and
 * SetMetadata merge or write XMP and the Info dictionary, static helpers open a throwaway instance
 * to test passwords, security or validity, and two settings classes turn image options into PDFNet
 * optimizer settings.
 */
namespace ZenlaNia.Pdf
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using pdftron.PDF;
  using pdftron.PDF.Annots;
  using pdftron.SDF;
  using pdftron.Filters;

  /// <summary>
  /// Both constructors call Initialize, so Markups and Hyperlinks are empty lists rather than null
  /// from construction on; Dispose clears them but never sets them to null.
  /// </summary>
  public class Document : PDFDoc
  {
    /// <summary>
    /// Bit set filled by AnalyzeDocumentPermissions; it holds the enum's default zero value until
    /// Enable succeeds, and for an encrypted file a second Enable ORs new bits onto the old ones
    /// rather than replacing them.
    /// </summary>
    private DocumentPermissions _documentPermissions;
	/// <summary>
	/// Built on the first read of Bookmarks and reused afterwards, so outline changes made to the
	/// document later are not seen.
	/// </summary>
	private List<Bookmark> _bookmarks;

    public Document(string path) : base(path)
    {
      this.Initialize();
    }

    public Document(Stream stream) : base(stream)
    {
      this.Initialize();
    }

	private void Initialize()
	{
	  this.Markups = new List<Markup>();
	  this.Hyperlinks = new List<ZenlaNia.Pdf.Analysis.Hyperlink>();
	}

    /// <summary>
    /// Builds the top-level list by starting at the first bookmark and following GetNext through
    /// its siblings; GetBookmark adds each entry's children recursively, and entries it cannot read
    /// come back null and are dropped. Any exception is logged and an empty sequence is returned.
    /// </summary>
    public IEnumerable<Bookmark> Bookmarks
    {
      get
      {
        try
        {
          if(_bookmarks == null)
          {
            this._bookmarks = new List<Bookmark>();
            pdftron.PDF.Bookmark firstBookmark = this.GetFirstBookmark();
            if(firstBookmark != null)
            {
              int i = 0;
              while(firstBookmark.IsValid())
              {
                Bookmark value = this.GetBookmark(firstBookmark);
                if(value != null)
                  _bookmarks.Add(value);

                firstBookmark = firstBookmark.GetNext();
                ++i;
              }
            }
          }

          return _bookmarks;
        }
        catch (Exception exception)
        {
          ApplicationInsights.Telemetry.TrackException(exception);
        }

        return Enumerable.Empty<Bookmark>();
      }
    }

    public DocumentPermissions DocumentPermissions
    {
      get { return this._documentPermissions; }
    }

    public List<Analysis.Hyperlink> Hyperlinks { get; private set; }

    /// <summary>
    /// True as soon as one of the six permission bits is missing; for example, a file that allows
    /// everything except printing gives true.
    /// </summary>
    public bool IsAnyPermissionDenied
    {
      get
      {
        if (!this.PermissionAssembleDocument)
          return true;
        if (!this.PermissionExtractContent)
          return true;
        if (!this.PermissionFillForms)
          return true;
        if (!this.PermissionModifyAnnotations)
          return true;
        if (!this.PermissionModifyDocument)
          return true;
        if (!this.PermissionPrint)
          return true;
        return false;
      }
    }
    
    public bool IsRightToLeft
    {
      // PDFNet's direction flag is true for left-to-right reading, so it is negated here.
      get { return !base.GetViewPrefs().GetDirection(); }
    }
    
    public List<Markup> Markups { get; private set; }

    /// <summary>
    /// Each Permission property tests a single bit of the set filled by Enable; with Print and
    /// FillForms set, only PermissionPrint and PermissionFillForms return true.
    /// </summary>
    public bool PermissionAssembleDocument
    {
      get { return (this._documentPermissions & DocumentPermissions.AssembleDocument) == DocumentPermissions.AssembleDocument; }
    }

    public bool PermissionExtractContent
    {
      get { return (this._documentPermissions & DocumentPermissions.ExtractContent) == DocumentPermissions.ExtractContent; }
    }

    public bool PermissionFillForms
    {
      get { return (this._documentPermissions & DocumentPermissions.FillForms) == DocumentPermissions.FillForms; }
    }

    public bool PermissionModifyAnnotations
    {
      get { return (this._documentPermissions & DocumentPermissions.ModifyAnnotations) == DocumentPermissions.ModifyAnnotations; }
    }

    public bool PermissionModifyDocument
    {
      get { return (this._documentPermissions & DocumentPermissions.ModifyDocument) == DocumentPermissions.ModifyDocument; }
    }

    public bool PermissionPrint
    {
      get { return (this._documentPermissions & DocumentPermissions.Print) == DocumentPermissions.Print; }
    }

    /// <summary>
    /// Rebuilds Markups and Hyperlinks from scratch; both lists are cleared first, so repeated
    /// calls do not duplicate entries. A failure on one annotation or on one page is logged as a
    /// warning and the scan moves on. The method also changes the document, because each highlight
    /// it collects gets the no-view flag.
    /// </summary>
    public void Analyze()
    {
      this.Markups.Clear();
      this.Hyperlinks.Clear();

      // PDFNet page numbers are 1-based, so the loop runs from 1 to the page count inclusive, and
      // pageNumber is stored with every hyperlink and markup.
      int numberOfPages = base.GetPageCount();

      for (int pageNumber = 1; pageNumber <= numberOfPages; pageNumber++)
      {
        try
        {
          Page page = base.GetPage(pageNumber);
          if (page.IsValid())
          {
            int numberOfAnnotations = page.GetNumAnnots();

            // Annotation indices on a page start at 0.
            for (int annotationIndex = 0; annotationIndex < numberOfAnnotations; annotationIndex++)
            {
              try
              {
                // The annotation is disposed at the end of every iteration, including the paths
                // that leave through continue.
                using (Annot annot = page.GetAnnot(annotationIndex))
                {
                  if (annot.IsValid())
                  {
                    switch (annot.GetType())
                    {
                      case pdftron.PDF.Annot.Type.e_Link:
                        Link link = new Link(annot);
                        pdftron.PDF.Action hyperlinkAction = link.GetAction();

                        // A link with no usable action is skipped; continue inside the switch
                        // moves the loop on to the next annotation instead of leaving the switch.
                        if(hyperlinkAction == null || !hyperlinkAction.IsValid())                        
                          continue;

                        // Only GoTo and URI actions become hyperlinks; any other action type is
                        // skipped.
                        switch (hyperlinkAction.GetType())
                        {
                          case pdftron.PDF.Action.Type.e_GoTo:
                            {
                              var hyperlink = new Analysis.Hyperlink(hyperlinkAction, annot.GetRect(), pageNumber);
                              Hyperlinks.Add(hyperlink);
                            }
                            break;
                          case pdftron.PDF.Action.Type.e_URI:
                            {
                              // The address is read directly from the URI entry of the action
                              // dictionary.
                              String hyperlinkUri = hyperlinkAction.GetSDFObj().Get("URI").Value().GetAsPDFText();
                              var hyperlink = new Analysis.WebHyperlink(hyperlinkAction, hyperlinkUri, annot.GetRect(), pageNumber);
                              Hyperlinks.Add(hyperlink);
                            }
                            break;
                          default:
                            continue;
                        }
                        // Reached only after a GoTo or URI link; every other link path has already
                        // left through continue.
                        break;
                      case pdftron.PDF.Annot.Type.e_Highlight:
                        {
                          // Only visible highlight markups are collected; hidden highlights are
                          // left untouched.
                          if (annot.IsMarkup() && !annot.GetFlag(pdftron.PDF.Annot.Flag.e_hidden))
                          {
                            Markup markup = Convert.ToMarkup(annot, page, pageNumber);
                            if (markup != null)
                              this.Markups.Add(markup);

                            // Set even when ToMarkup returns null, so every collected highlight
                            // stops being displayed in views of this document.
                            annot.SetFlag(pdftron.PDF.Annot.Flag.e_no_view, true);
                          }
                        }
                        break;
                    }
                  }
                }
              }
              catch(Exception exception)
              {
                ApplicationInsights.Telemetry.TrackException(exception, ApplicationInsights.SeverityLevel.Warning, ApplicationInsights.ExceptionFlow.Eat,
                  ("Description", "Corrupt annotation found in PDF file"));
              }
            }
          }
        }
        catch (Exception exception)
        {
          ApplicationInsights.Telemetry.TrackException(exception, ApplicationInsights.SeverityLevel.Warning, ApplicationInsights.ExceptionFlow.Eat,
            ("Description", "Corrupt annotation found in PDF file"));
        }

      }
    }

    /// <summary>
    /// For an encrypted file, one bit is ORed in for each operation the security handler
    /// authorizes. An unencrypted file gets All, and an exception is logged and resets the set to
    /// None.
    /// </summary>
    private void AnalyzeDocumentPermissions()
    {

      if(base.IsEncrypted())
      {
        try
        {
          SecurityHandler stdSecurityHandler = base.GetSecurityHandler();

          if (stdSecurityHandler.Authorize(pdftron.SDF.SecurityHandler.Permission.e_assemble_doc))
            this._documentPermissions |= DocumentPermissions.AssembleDocument;

          if (stdSecurityHandler.Authorize(pdftron.SDF.SecurityHandler.Permission.e_extract_content))
            this._documentPermissions |= DocumentPermissions.ExtractContent;

          if (stdSecurityHandler.Authorize(pdftron.SDF.SecurityHandler.Permission.e_fill_forms))
            this._documentPermissions |= DocumentPermissions.FillForms;

          if (stdSecurityHandler.Authorize(pdftron.SDF.SecurityHandler.Permission.e_mod_annot))
            this._documentPermissions |= DocumentPermissions.ModifyAnnotations;

          if (stdSecurityHandler.Authorize(pdftron.SDF.SecurityHandler.Permission.e_doc_modify))
            this._documentPermissions |= DocumentPermissions.ModifyDocument;

          if (stdSecurityHandler.Authorize(pdftron.SDF.SecurityHandler.Permission.e_print))
            this._documentPermissions |= DocumentPermissions.Print;
        }
        catch(Exception exception)
        {
          ApplicationInsights.Telemetry.TrackException(exception);
          this._documentPermissions = DocumentPermissions.None;
        }
      }
      else
      {
        this._documentPermissions = DocumentPermissions.All;
      }
    }

    /// <summary>
    /// Returns an empty string when there are no bookmarks. Otherwise it writes every top-level
    /// bookmark and its descendants into a new Aspose.Words document and serializes that document
    /// as RTF through RtfUtility.
    /// </summary>
    private string ConvertBookmarksToRtf()
    {
      if (!Bookmarks.Any())
        return string.Empty;

      var rtfDoc = RtfUtility.CreateDocument(false);
      var rtfBuilder = new Aspose.Words.DocumentBuilder(rtfDoc);

      foreach (Bookmark item in Bookmarks)
      {
        this.ConvertBookmarkToRtf(item, rtfBuilder, 0);
      }

      RtfUtility.TrimBlankParagraphs(rtfDoc);
      return RtfUtility.DocumentToRtf(rtfDoc);
    }

    /// <summary>
    /// Writes the title after a run of spaces, then recurses into the children with 10 more spaces
    /// per level: a top entry gets 0 spaces, its child 10 and a grandchild 20.
    /// </summary>
    private void ConvertBookmarkToRtf(Bookmark current, Aspose.Words.DocumentBuilder rtfBuilder, int indentLevel)
    {
      rtfBuilder.Write(this.Indent("", indentLevel));
      rtfBuilder.Write(current.Title + "\n");

      foreach (Bookmark item in current.Items)
      {
        this.ConvertBookmarkToRtf(item, rtfBuilder, indentLevel + 10);
      }
    }

    /// <summary>
    /// Disposes the hyperlink and bookmark objects and empties all three lists before the PDFDoc
    /// itself is released; markups are only cleared, not disposed.
    /// </summary>
    protected override void Dispose(bool value)
    {
      if (Hyperlinks != null)
      {
        Hyperlinks.ForEach(h => h.Dispose());
        Hyperlinks.Clear();
      }

      if (Markups != null)
        Markups.Clear();

      if (_bookmarks != null)
      {
        _bookmarks.ForEach(b => b.Dispose());
        _bookmarks.Clear();
      }

      base.Dispose(value);
    }

    /// <summary>
    /// A null or empty password goes through InitSecurityHandler with the default handler; any
    /// other value is tried as a standard-handler password. Permission bits are computed only when
    /// access is granted, and the return value reports whether it was.
    /// </summary>
    public bool Enable(string password = null)
    {
      var result = string.IsNullOrEmpty(password) ? this.InitSecurityHandler() : this.InitStdSecurityHandler(password);

      if (result)
        this.AnalyzeDocumentPermissions();

      return result;
    }

    /// <summary>
    /// Returns null for an invalid entry or one whose constructor throws. Children are read by
    /// walking from the first child with GetNext and recursing, so a nested outline becomes nested
    /// Items lists.
    /// </summary>
    private Bookmark GetBookmark(pdftron.PDF.Bookmark bm)
    {
      if (!bm.IsValid())
        return null;

      Bookmark bookmark;

      try
      {
        bookmark = new Bookmark(bm);
      }
      catch(Exception exception)
      {
        ApplicationInsights.Telemetry.TrackException(exception);
        return null;
      }

      if (!bm.HasChildren())
        return bookmark;

      pdftron.PDF.Bookmark childIter = bm.GetFirstChild();
      int i = 0;
      while (childIter.IsValid())
      {
        Bookmark value = this.GetBookmark(childIter);
        if (value != null)
          bookmark.Items.Add(value);

        childIter = childIter.GetNext();
        ++i;
      }

      return bookmark;
    }

    /// <summary>
    /// An empty outline gives an empty string without calling the RTF converter.
    /// </summary>
    public string GetTableOfContentAsPlainText()
    {
      var rtfText = ConvertBookmarksToRtf();
      if(string.IsNullOrEmpty(rtfText) == false)
        return RtfUtility.RtfToPlainText(rtfText);

      return string.Empty;
    }

    public string GetTableOfContentAsRtf()
    {
      return this.ConvertBookmarksToRtf();
    }

    /// <summary>
    /// Renders one page, numbered from 1, to a bitmap with a PDFDraw that is disposed on return.
    /// GetBitmap(Page) is looked up and invoked by reflection, and a result that is not a
    /// System.Drawing.Bitmap comes back as null.
    /// </summary>
    public System.Drawing.Bitmap GetImage(int pageNumber)
    {
      using (var pdfDraw = new PDFDraw())
      {
        var method = pdfDraw.GetType().GetMethod("GetBitmap", new Type[] { typeof(Page) });
        return method.Invoke(pdfDraw, new object[] { GetPage(pageNumber) }) as System.Drawing.Bitmap;
      }
      
    }

    /// <summary>
    /// Starts from the XMP packet and fills only the fields it leaves empty from the Info
    /// dictionary; when the document has no Info dictionary, the XMP values are returned unchanged.
    /// </summary>
    public ZenlaNia.Pdf.Metadata GetMetadata()
    {
      Metadata metadata = XmpDataConverter.ToMetaData(this.GetXmpStreamAsString()); 

      PDFDocInfo docinfo = this.GetDocInfo();

      if(docinfo == null)
        return metadata;

      // Title and subject count as empty when they are blank after trimming.
      if (string.IsNullOrEmpty(metadata.Title.Trim()))
        metadata.Title = docinfo.GetTitle();


      if (metadata.Authors.Count() == 0)
      {
        // The Info author text is trimmed of spaces and quotes, split on semicolons, commas or
        // bars, and each part is trimmed: "Ann; Bob, Cy" becomes Ann, Bob and Cy.
        metadata.Authors = docinfo.GetAuthor().Trim(' ', '"')
                            .Split(new char[] { ';', ',', '|' }, StringSplitOptions.RemoveEmptyEntries).ToList()
                            .Select(x => x.Trim()).ToList();
      }

      if (metadata.Keywords.Count() == 0)
      {
        metadata.Keywords = docinfo.GetKeywords().Trim(' ', '"')
                        .Split(new char[] { ';', ',', '|' }, StringSplitOptions.RemoveEmptyEntries).ToList()
                        .Select(x => x.Trim()).ToList();
      }

      if (string.IsNullOrEmpty(metadata.Subject.Trim()))
        metadata.Subject = docinfo.GetSubject();

      return metadata;
    }

    /// <summary>
    /// Opens a separate instance and tries the password, where an empty one uses the default
    /// handler. It returns that instance's permission bits, or None when access is refused.
    /// </summary>
    public static DocumentPermissions GetDocumentPermissions(string path, string password = "")
    {
      DocumentPermissions result;
      using (var pdf = new ZenlaNia.Pdf.Document(path))
      {
        if(pdf.Enable(password))
          result = pdf.DocumentPermissions;
        else
          result = DocumentPermissions.None;

        pdf.Close();
      }

      return result;
    }

    /// <summary>
    /// Stream form of the overload above; unlike IsPasswordValid, it does not rewind the stream
    /// first.
    /// </summary>
    public static DocumentPermissions GetDocumentPermissions(Stream stream, string password = "")
    {
      DocumentPermissions result;
      using (var pdf = new ZenlaNia.Pdf.Document(stream))
      {
        if (pdf.Enable(password))
          result = pdf.DocumentPermissions;
        else
          result = DocumentPermissions.None;

        pdf.Close();
      }

      return result;
    }

    /// <summary>
    /// Gets the type of the document security handler.
    /// </summary>
    public DocumentSecurityHandlerType GetDocumentSecurityHandlerType()
    {
      try
      {
        Obj trailer = this.GetTrailer();
        if (trailer.FindObj("Encrypt") == null)
          return DocumentSecurityHandlerType.None;

        Obj encrypt = trailer.Get("Encrypt").Value();

        if (encrypt.FindObj("Filter") == null)
          return DocumentSecurityHandlerType.None;

        // The Filter name in the trailer's Encrypt dictionary selects the handler type; a missing
        // Encrypt or Filter entry, an unknown name or any exception gives None.
        switch (encrypt.Get("Filter").Value().GetName())
        {
          case "FOPN_foweb":
            return DocumentSecurityHandlerType.FileOpen;
          case "Standard":
            return DocumentSecurityHandlerType.Standard;
          case "Adobe.PubSec":
            return DocumentSecurityHandlerType.AdobePubSec;
          default:
            return DocumentSecurityHandlerType.None;
        }
      }
      catch(Exception)
      {
        return DocumentSecurityHandlerType.None;
      }
    }

    public string GetLogicalPageStart()
    {
      // Label of physical page 1, or null when no page label applies there.
      var pageLabel = this.GetPageLabel(1);
      if (pageLabel != null)
        return pageLabel.GetLabelTitle(1);
      else
        return null;
    }

    /// <summary>
    /// Returns the label of the given physical page, or null when the file defines no page labels.
    /// </summary>
    public string GetLogicalPageNumber(int pageNumber)
    {
      var pageLabel = this.GetPageLabel(pageNumber);
      if (pageLabel != null && pageLabel.IsValid())
        return pageLabel.GetLabelTitle(pageNumber);
      else
        return null;
    }

    /// <summary>
    /// Returns an empty string when the catalog has no Metadata entry, and GetMetadata passes that
    /// string on to the XMP converter.
    /// </summary>
    private string GetXmpStreamAsString()
    {
      int bufSize = 256;
      string xmp = string.Empty;
      Obj Root = this.GetRoot();
      Obj xmp_data = Root.FindObj("Metadata");

      if (xmp_data != null)
      {
        // The decoded XMP stream is read in chunks of at most 256 bytes and decoded as UTF-8 once
        // all chunks are read, so a character split between two chunks stays whole.
        FilterReader metadata_reader = new FilterReader(xmp_data.GetDecodedStream());
        byte[] buf = new byte[bufSize + 1];
        var xmpBytes = new MemoryStream();

        int size;
        while ((size = metadata_reader.Read(buf)) != 0)
        {          
          // !!! This is important. There is a limit of 256 Bytes per xmp stream string buffer.
          // Therefor after 256 items, we have to get the next part of the xmp stream and add it.
          xmpBytes.Write(buf, 0, size);
          buf = new byte[bufSize + 1];
        }

        xmp = System.Text.Encoding.UTF8.GetString(xmpBytes.ToArray());
      }
      return xmp;
    }

    /// <summary>
    /// Prepends count spaces to value; with an empty value, the result is exactly count spaces.
    /// </summary>
    private string Indent(string value, int count)
    {
      return value.PadLeft(count);
    }

    /// <summary>
    /// Reports whether Enable accepts the password on a separate instance, which the using block
    /// disposes either way.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static bool IsPasswordValid(string path, string password)
    {
      bool result = false;
      using (var pdf = new ZenlaNia.Pdf.Document(path))
      {
        result = pdf.Enable(password);
        pdf.Close();
      }
      return result;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static bool IsPasswordValid(Stream stream, string password)
    {
      bool result = false;
      // Rewinds first, so a stream that has already been read can be checked; the stream must
      // therefore be seekable.
      stream.Position = 0;
      using (var pdf = new ZenlaNia.Pdf.Document(stream))
      {
        result = pdf.Enable(password);
        pdf.Close();
      }
      return result;
    }

    /// <summary>
    /// True when Enable(null) fails, that is, when the file cannot be opened with the default
    /// handler and no password.
    /// </summary>
    public static bool IsSecuried(string path)
    {
      bool result = true;

      using (var pdf = new ZenlaNia.Pdf.Document(path))
      {
        result = pdf.Enable(null);
        pdf.Close();
      }

      return !result;
    }

    /// <summary>
    /// True when the constructor can open the file; no password or permission check is made, and
    /// any exception counts as invalid.
    /// </summary>
    public static bool IsValid(string path)
    {
      try
      {
        using (var pdf = new ZenlaNia.Pdf.Document(path)) { }

        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// A null argument falls back to DocumentOptimizationSettings.Default, and the settings are
    /// converted to PDFNet optimizer settings before the optimizer rewrites this document.
    /// </summary>
    public void Optimize(DocumentOptimizationSettings optimizationSettings = null)
    {
      var settings = (optimizationSettings ?? DocumentOptimizationSettings.Default).Unwrap();
      pdftron.PDF.Optimizer.Optimize(this, settings);
    }

    /// <summary>
    /// Removes all annotations at once by erasing the Annots entry from each valid page dictionary
    /// while the document lock is held; Unlock runs in finally.
    /// </summary>
    public void RemoveAllAnnots()
    {
      try
      {
        this.Lock();
        int pagesCount = this.GetPageCount();

        for (int i = 1; i <= pagesCount; i++)
        {
          pdftron.PDF.Page page = this.GetPage(i);
          if (page.IsValid())
          {
            page.GetSDFObj().Erase("Annots");
          }
        }
      }
      finally
      {
        this.Unlock();
      }
    }

    public void RemoveAnnots(IEnumerable<AnnotType> annotTypes)
    {
      // Types are compared by name: each AnnotType flag, also each flag of a combined value, gives the PDFNet
      // Annot.Type name, which is the same name with the "e_" prefix.
      var types = (from value in annotTypes
                   from flag in Enum.GetValues(typeof(AnnotType)).Cast<AnnotType>()
                   where flag != AnnotType.Unknown && value.HasFlag(flag)
                   select "e_" + flag).ToList();

      try
      {
        this.Lock();
        int pagesCount = this.GetPageCount();

        for (int i = 1; i <= pagesCount; i++)
        {
          pdftron.PDF.Page page = this.GetPage(i);
          if (page.IsValid())
          {
            int annotationsCount = page.GetNumAnnots();

            // We have the iterate backwards to not break the loop when removing the annots
            for (int j = annotationsCount - 1; j >= 0; j--)
            {
              Annot annot = page.GetAnnot(j);
              if (annot.IsValid())
              {
                string annotType = annot.GetType().ToString();
                // The names are compared with the ToString form of the PDFNet type; a highlight,
                // for example, gives e_Highlight.
                if(types.Contains(annotType))
                {
                  page.AnnotRemove(j);
                }
                else if(annotType == pdftron.PDF.Annot.Type.e_Popup.ToString())
                {                  
                  // A popup is removed together with its parent type: when the parent's type is in
                  // the list, the popup goes too, even though popups were not requested.
                  using(var popup = new Popup(annot))
                  {
                    if(popup != null && popup.IsValid())
                    {
                      using(Annot parent = popup.GetParent())
                      {
                        if(parent != null && parent.IsValid())
                        {
                          annotType = parent.GetType().ToString();
                          if(types.Contains(annotType))
                          {
                            page.AnnotRemove(j);
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
      finally
      {
        this.Unlock();
      }
    }

    /// <summary>
    /// Removes annotations whose unique ID starts with "garvetro", ignoring case. Annotations with no
    /// ID, or an unreadable ID, are logged and kept.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void RemoveGarvetroAnnots()
    {
      try
      {
        this.Lock();

        int pagesCount = this.GetPageCount();
        for (int i = 1; i <= pagesCount; i++)
        {
          pdftron.PDF.Page page = this.GetPage(i);

          if (page.IsValid())
          {
            int annotationsCount = page.GetNumAnnots();

            for (int j = annotationsCount - 1; j >= 0; j--)
            {
              Annot annot = page.GetAnnot(j);
              try
              {
                if (annot.IsValid())
                {
                  // Checks run in order: a missing ID, then an ID without text, then the prefix
                  // test; in the first two cases a trace is written and the annotation is kept.
                  var uniqueId = annot.GetUniqueID();
                  if (uniqueId == null)
                  {
                    ApplicationInsights.Telemetry.TrackTrace("Found an annotation with uniqueId == null");
                    continue;
                  }

                  string value = uniqueId.GetAsPDFText();
                  if (value == null)
                  {
                    ApplicationInsights.Telemetry.TrackTrace("Found an annotation uniqueId with GetAsPDFText == null");
                    continue;
                  }

                  else if (value.StartsWith("garvetro", StringComparison.OrdinalIgnoreCase))
                  {
                    page.AnnotRemove(j);
                  }
                }
                else
                {
                  ApplicationInsights.Telemetry.TrackTrace("Found an annotation with IsValid() == false");
                }
              }
              catch(Exception exception)
              {
                // An error on one annotation is logged, and the loop carries on with the next
                // lower index.
                ApplicationInsights.Telemetry.TrackException(exception, ApplicationInsights.SeverityLevel.Warning, ApplicationInsights.ExceptionFlow.Eat,
                  ("Description", "Found invalid annot"));
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
      finally
      {
        this.Unlock();
      }
    }

    /// <summary>
    /// Each markup becomes an annotation of this document through Convert.ToAnnot and is appended
    /// to the end of the annotation list of the page that the annotation reports.
    /// </summary>
    public void SetMarkups(IEnumerable<Markup> markups)
    {
      foreach (var markup in markups)
      {
        var annot = Convert.ToAnnot(markup, this);
        var page = annot.GetPage();
        page.AnnotPushBack(annot);
      }
    }

    /// <summary>
    /// Replaces the catalog's Metadata entry with a new indirect XMP stream built from metadata,
    /// then copies the same fields into the Info dictionary and sets a fixed Producer. Authors and
    /// keywords are joined with "; ", which GetMetadata splits back: Ann and Bob become "Ann; Bob".
    /// </summary>
    public void SetMetadata(Metadata metadata)
    {
      base.GetRoot().Erase("Metadata");

      byte[] xmlString = XmpDataConverter.ToXmlArray(metadata);
      Obj metadataObj = base.CreateIndirectStream(xmlString);
      metadataObj.PutName("Subtype", "XML");
      metadataObj.PutName("Type", "Metadata");

      base.GetRoot().Put("Metadata", metadataObj);
      PDFDocInfo docinfo = this.GetDocInfo();
      docinfo.SetTitle(metadata.Title);
      docinfo.SetProducer("Garvetro");
      docinfo.SetAuthor(string.Join("; ", metadata.Authors));
      docinfo.SetKeywords(string.Join("; ", metadata.Keywords));
      docinfo.SetSubject(metadata.Subject);
    }
  }

  /// <summary>
  /// JPEG image settings in which Dpi sets both DPI limits and Quality sets the JPEG quality.
  /// Unwrap hides the base method rather than overriding it, so which version runs depends on the
  /// static type of the reference.
  /// </summary>
  public class ImageOptimizationSettings : MonoImageOptimizationSettings
  {
    public new int Quality { get; set; }

    public new pdftron.PDF.Optimizer.ImageSettings Unwrap()
    {
      var result = new pdftron.PDF.Optimizer.ImageSettings();

      result.SetImageDPI(this.Dpi, this.Dpi);
      result.SetQuality(this.Quality);
      result.SetCompressionMode(pdftron.PDF.Optimizer.ImageSettings.CompressionMode.e_jpeg);
      result.ForceChanges(ForceChanges);
      result.ForceRecompression(ForceRecompression);

      return result;
    }
  }

  /// <summary>
  /// Settings for one-bit images, converted to JBIG2 with Dpi used for both DPI limits; both force
  /// options start as true.
  /// </summary>
  public class MonoImageOptimizationSettings
  {
    public bool ForceChanges { get; set; } = true;
    public bool ForceRecompression { get; set; } = true;
    public int Dpi { get; set; }

    public pdftron.PDF.Optimizer.MonoImageSettings Unwrap()
    {
      var result = new pdftron.PDF.Optimizer.MonoImageSettings();

      result.SetImageDPI(this.Dpi, this.Dpi);
      result.SetCompressionMode(pdftron.PDF.Optimizer.MonoImageSettings.CompressionMode.e_jbig2);
      result.ForceChanges(ForceChanges);
      result.ForceRecompression(ForceRecompression);

      return result;
    }
  }
}
