// Stand-in for pdftron.PDF.PDFDoc (the pdftron PDF library is not served): a PDF document read through PdfPig.
// Opens from a path or a stream, unlocks encrypted files with a password, gives pages, the trailer and catalog as
// in-memory SDF objects (see Obj), document info, viewer preferences, outline and page labels. Changes to
// annotations and metadata stay in this in-memory model; the file is never rewritten.
namespace pdftron.PDF
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Threading;
  using pdftron.Common;
  using pdftron.SDF;
  using UglyToad.PdfPig;
  using UglyToad.PdfPig.Core;
  using UglyToad.PdfPig.Exceptions;
  using UglyToad.PdfPig.Tokens;

  public class PDFDoc : IDisposable
  {
    private readonly object _lock = new object();
    private readonly byte[] _bytes;
    private UglyToad.PdfPig.PdfDocument _pdf;
    private bool _needsPassword;
    private bool _ownerPassword;
    private Obj _trailer;
    private Obj _root;
    private readonly Dictionary<IndirectReference, Obj> _objects = new Dictionary<IndirectReference, Obj>();
    private readonly Dictionary<int, Page> _pages = new Dictionary<int, Page>();
    private bool _disposed;

    /// <summary>A new empty document: a catalog and no pages.</summary>
    public PDFDoc()
    {
      _root = Obj.CreateDict();
      _root.PutName("Type", "Catalog");
      _trailer = Obj.CreateDict();
      _trailer.Put("Root", _root);
    }

    public PDFDoc(string path) : this(ReadFile(path))
    {
    }

    public PDFDoc(Stream stream) : this(ReadStream(stream))
    {
    }

    private PDFDoc(byte[] bytes)
    {
      _bytes = bytes;
      try
      {
        _pdf = UglyToad.PdfPig.PdfDocument.Open(bytes, new ParsingOptions { UseLenientParsing = false });
      }
      catch (PdfDocumentEncryptedException)
      {
        // The file needs a password before anything in it can be read.
        _needsPassword = true;
      }
      catch (Exception exception)
      {
        throw new PDFNetException("The file is not a valid PDF document: " + exception.Message, exception);
      }
    }

    private static byte[] ReadFile(string path)
    {
      try
      {
        return File.ReadAllBytes(path);
      }
      catch (Exception exception)
      {
        throw new PDFNetException("Cannot open file '" + path + "': " + exception.Message, exception);
      }
    }

    private static byte[] ReadStream(Stream stream)
    {
      if (stream == null)
        throw new PDFNetException("No stream given.");
      using (var memory = new MemoryStream())
      {
        stream.CopyTo(memory);
        return memory.ToArray();
      }
    }

    private UglyToad.PdfPig.PdfDocument Pdf
    {
      get
      {
        if (_disposed)
          throw new PDFNetException("The document is closed.");
        if (_needsPassword)
          throw new PDFNetException("The document is encrypted and has not been unlocked.");
        return _pdf;
      }
    }

    private bool IsEmptyDocument => _bytes == null;

    // --- SDF objects -------------------------------------------------------------------------------------------

    internal Obj Resolve(IndirectReference reference)
    {
      if (!_objects.TryGetValue(reference, out var obj))
      {
        var token = Pdf.Structure.GetObject(reference);
        obj = Obj.FromToken(token?.Data, this);
        _objects[reference] = obj;
      }
      return obj;
    }

    internal byte[] DecodeStream(StreamToken stream)
    {
      return stream.Decode(Pdf.Structure.FilterProvider, Pdf.Structure.TokenScanner).ToArray();
    }

    public Obj GetTrailer()
    {
      if (_trailer == null)
      {
        var trailer = Pdf.Structure.Trailer;
        _trailer = Obj.CreateDict();
        _trailer.Put("Root", Resolve(trailer.Root));
        _trailer.PutNumber("Size", trailer.Size);
        if (trailer.Info != null)
          _trailer.Put("Info", Obj.FromToken(trailer.Info, this));
        if (trailer.EncryptionToken != null)
          _trailer.Put("Encrypt", Obj.FromToken(trailer.EncryptionToken, this));
        if (trailer.Identifier != null && trailer.Identifier.Count > 0)
        {
          var id = _trailer.PutArray("ID");
          foreach (var part in trailer.Identifier)
            id.PushBack(Obj.FromToken((IToken)part, this));
        }
      }
      return _trailer;
    }

    public Obj GetRoot()
    {
      if (_root == null)
        _root = GetTrailer().FindObj("Root");
      return _root;
    }

    public Obj CreateIndirectStream(byte[] data)
    {
      return Obj.CreateStream(data);
    }

    // --- Security ----------------------------------------------------------------------------------------------

    public bool IsEncrypted()
    {
      return _needsPassword || (_pdf != null && _pdf.IsEncrypted);
    }

    /// <summary>Tries the document without a password (an empty user password opens it).</summary>
    public bool InitSecurityHandler()
    {
      return !_needsPassword;
    }

    /// <summary>Tries the password as user or owner password; true when the document opens with it.</summary>
    public bool InitStdSecurityHandler(string password)
    {
      if (IsEmptyDocument || !IsEncrypted())
        return !_needsPassword;

      try
      {
        var opened = UglyToad.PdfPig.PdfDocument.Open(_bytes, new ParsingOptions { Password = password ?? string.Empty, UseLenientParsing = false });
        // A page is read so a wrong password fails here and not later.
        if (opened.NumberOfPages > 0)
          opened.GetPage(1);
        _pdf?.Dispose();
        _pdf = opened;
        _needsPassword = false;
        _objects.Clear();
        _pages.Clear();
        _trailer = null;
        _root = null;
        var encrypt = GetTrailer().FindObj("Encrypt");
        _ownerPassword = encrypt != null && StandardSecurity.IsOwnerPassword(encrypt, GetTrailer(), password);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    /// <summary>The standard security handler of an encrypted document, or null for an unencrypted one.</summary>
    public SecurityHandler GetSecurityHandler()
    {
      if (!IsEncrypted())
        return null;
      var encrypt = GetTrailer().FindObj("Encrypt");
      if (encrypt == null)
        return null;
      long p = (long)(encrypt.FindObj("P")?.Number ?? 0);
      int revision = (int)(encrypt.FindObj("R")?.Number ?? 2);
      return new SecurityHandler(p, revision, _ownerPassword);
    }

    // --- Pages -------------------------------------------------------------------------------------------------

    public int GetPageCount()
    {
      return IsEmptyDocument ? 0 : Pdf.NumberOfPages;
    }

    /// <summary>The page with the 1-based number; a page outside the document is returned not valid.</summary>
    public Page GetPage(int pageNumber)
    {
      if (!_pages.TryGetValue(pageNumber, out var page))
      {
        bool valid = pageNumber >= 1 && pageNumber <= GetPageCount();
        page = new Page(this, pageNumber, valid ? Pdf.GetPage(pageNumber) : null);
        if (valid)
          _pages[pageNumber] = page;
      }
      return page;
    }

    internal IEnumerable<Page> LoadedPages => _pages.Values;

    public PageIterator GetPageIterator()
    {
      return new PageIterator(this, 1);
    }

    // --- Document-level dictionaries ---------------------------------------------------------------------------

    public PDFDocInfo GetDocInfo()
    {
      return new PDFDocInfo(this);
    }

    public PDFDocViewPrefs GetViewPrefs()
    {
      return new PDFDocViewPrefs(GetRoot().FindObj("ViewerPreferences"));
    }

    /// <summary>The first top-level outline item; not valid when the document has no outline.</summary>
    public Bookmark GetFirstBookmark()
    {
      return new Bookmark(GetRoot().FindObj("Outlines")?.FindObj("First"));
    }

    /// <summary>The page-label range that covers the page, or null when the document defines no page labels.</summary>
    public PageLabel GetPageLabel(int pageNumber)
    {
      var labels = GetRoot().FindObj("PageLabels");
      if (labels == null)
        return null;
      return PageLabel.Find(labels, pageNumber);
    }

    // --- Locking and lifetime ----------------------------------------------------------------------------------

    public void Lock()
    {
      Monitor.Enter(_lock);
    }

    public bool TryLock()
    {
      return Monitor.TryEnter(_lock);
    }

    public void Unlock()
    {
      try
      {
        Monitor.Exit(_lock);
      }
      catch (SynchronizationLockException exception)
      {
        throw new PDFNetException("The document is not locked by this thread.", exception);
      }
    }

    public void Close()
    {
      _pdf?.Dispose();
      _pdf = null;
      _disposed = true;
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
        Close();
    }
  }
}
