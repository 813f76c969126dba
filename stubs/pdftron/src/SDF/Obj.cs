// Stand-in for pdftron.SDF.Obj and pdftron.SDF.DictIterator (the pdftron PDF library is not served): a PDF object (null, bool, number, name,
// string, array, dictionary, stream) held in memory. Objects read from a file are converted from PdfPig tokens on
// first use; indirect references resolve through the owning document, so one file object is one Obj. Changes
// (Put, Erase, ...) stay in this in-memory model; nothing is written back to the file.
namespace pdftron.SDF
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using UglyToad.PdfPig.Tokens;

  public class Obj
  {
    internal enum Kind { Null, Bool, Number, Name, String, Array, Dict, Stream }

    private readonly Kind _kind;
    private double _number;
    private bool _bool;
    private string _text;
    private List<Obj> _array;
    private Dictionary<string, Obj> _dict;
    private Func<byte[]> _streamSource;
    private byte[] _streamData;
    private IToken _source;
    private byte[] _raw;
    private pdftron.PDF.PDFDoc _doc;

    internal Obj(Kind kind)
    {
      _kind = kind;
      if (kind == Kind.Array)
        _array = new List<Obj>();
      if (kind == Kind.Dict || kind == Kind.Stream)
        _dict = new Dictionary<string, Obj>();
    }

    internal Kind ObjKind => _kind;

    internal static Obj CreateNumber(double value) => new Obj(Kind.Number) { _number = value };
    internal static Obj CreateName(string value) => new Obj(Kind.Name) { _text = value };
    internal static Obj CreateString(string value) => new Obj(Kind.String) { _text = value };
    internal static Obj CreateDict() => new Obj(Kind.Dict);
    internal static Obj CreateStream(byte[] data) => new Obj(Kind.Stream) { _streamData = data };

    /// <summary>Wraps a PdfPig token; arrays and dictionaries are filled on first use.</summary>
    internal static Obj FromToken(IToken token, pdftron.PDF.PDFDoc doc)
    {
      switch (token)
      {
        case null:
        case NullToken _:
          return new Obj(Kind.Null);
        case IndirectReferenceToken reference:
          return doc.Resolve(reference.Data);
        case ObjectToken obj:
          return FromToken(obj.Data, doc);
        case BooleanToken b:
          return new Obj(Kind.Bool) { _bool = b.Data };
        case NumericToken n:
          return CreateNumber(n.Data);
        case NameToken name:
          return CreateName(name.Data);
        case StringToken s:
          return new Obj(Kind.String) { _text = s.Data, _raw = s.GetBytes() };
        case HexToken h:
          return new Obj(Kind.String) { _text = h.Data, _raw = h.Bytes.ToArray() };
        case ArrayToken a:
          return new Obj(Kind.Array) { _array = null, _source = a, _doc = doc };
        case DictionaryToken d:
          return new Obj(Kind.Dict) { _dict = null, _source = d, _doc = doc };
        case StreamToken st:
          return new Obj(Kind.Stream) { _dict = null, _source = st.StreamDictionary, _doc = doc, _streamSource = () => doc.DecodeStream(st) };
        default:
          return new Obj(Kind.Null);
      }
    }

    private Dictionary<string, Obj> Dict
    {
      get
      {
        if (_dict == null)
        {
          _dict = new Dictionary<string, Obj>();
          if (_source is DictionaryToken d)
            foreach (var pair in d.Data)
              _dict[pair.Key] = null; // converted on first read, so cycles (Parent/Popup) do not recurse
        }
        return _dict;
      }
    }

    private List<Obj> Array
    {
      get
      {
        if (_array == null)
          _array = ((ArrayToken)_source).Data.Select(t => FromToken(t, _doc)).ToList();
        return _array;
      }
    }

    private Obj Lookup(string key)
    {
      if ((_kind != Kind.Dict && _kind != Kind.Stream) || !Dict.TryGetValue(key, out var value))
        return null;
      if (value == null && _source is DictionaryToken d && d.Data.TryGetValue(key, out var token))
      {
        value = FromToken(token, _doc);
        _dict[key] = value;
      }
      return value;
    }

    internal Obj this[string key] => Lookup(key);

    internal Obj this[int index] => Array[index];

    internal int Count => _kind == Kind.Array ? Array.Count : (_kind == Kind.Dict || _kind == Kind.Stream) ? Dict.Count : 0;

    internal bool IsNull => _kind == Kind.Null;

    /// <summary>The bytes of a string as they stand in the file (e.g. /O and /U of the encryption dictionary).</summary>
    internal byte[] RawBytes => _raw ?? System.Text.Encoding.GetEncoding(28591).GetBytes(_text ?? string.Empty);

    internal double Number => _kind == Kind.Number ? _number : 0;

    internal bool Bool => _bool;

    internal IList<Obj> Items => Array;

    internal IEnumerable<string> Keys => Dict.Keys;

    internal byte[] StreamBytes
    {
      get
      {
        if (_streamData == null && _streamSource != null)
          _streamData = _streamSource();
        return _streamData ?? new byte[0];
      }
    }

    /// <summary>The number of elements of an array or entries of a dictionary.</summary>
    public int Size()
    {
      // Gives 0 for strings, numbers, names and other non-containers in this stub, unlike pdftron,
      // whose Size gives a string's byte count and 1 for other non-container kinds.
      return Count;
    }

    public Obj GetAt(int index)
    {
      if (_kind != Kind.Array || index < 0 || index >= Array.Count)
        throw new pdftron.Common.PDFNetException("Index out of range.");
      return Array[index];
    }

    public double GetNumber()
    {
      if (_kind != Kind.Number)
        throw new pdftron.Common.PDFNetException("The object is not a number.");
      return _number;
    }

    public DictIterator Get(string key)
    {
      return new DictIterator(key, Lookup(key));
    }

    public Obj FindObj(string key)
    {
      return Lookup(key);
    }

    public string GetName()
    {
      if (_kind != Kind.Name)
        throw new pdftron.Common.PDFNetException("The object is not a name.");
      return _text;
    }

    public string GetAsPDFText()
    {
      switch (_kind)
      {
        case Kind.String:
        case Kind.Name:
          return _text;
        case Kind.Number:
          return _number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        default:
          throw new pdftron.Common.PDFNetException("The object is not a string.");
      }
    }

    public pdftron.Filters.Filter GetDecodedStream()
    {
      if (_kind != Kind.Stream)
        throw new pdftron.Common.PDFNetException("The object is not a stream.");
      return new pdftron.Filters.Filter(StreamBytes);
    }

    public void Erase(string key)
    {
      Dict.Remove(key);
      if (_source is DictionaryToken d && d.Data.ContainsKey(key))
        _source = d.Without(key);
    }

    public Obj Put(string key, Obj value)
    {
      Dict[key] = value;
      return value;
    }

    public Obj PutName(string key, string name)
    {
      return Put(key, CreateName(name));
    }

    public Obj PutString(string key, string text)
    {
      return Put(key, CreateString(text));
    }

    internal Obj PutNumber(string key, double value)
    {
      return Put(key, CreateNumber(value));
    }

    public Obj PutRect(string key, double x1, double y1, double x2, double y2)
    {
      var rect = PutArray(key);
      rect.PushBackNumber(x1);
      rect.PushBackNumber(y1);
      rect.PushBackNumber(x2);
      rect.PushBackNumber(y2);
      return rect;
    }

    public Obj PutArray(string key)
    {
      return Put(key, new Obj(Kind.Array));
    }

    public Obj PushBackNumber(double value)
    {
      var number = CreateNumber(value);
      Array.Add(number);
      return number;
    }

    internal void PushBack(Obj value) => Array.Add(value);

    internal void RemoveAt(int index) => Array.RemoveAt(index);

    /// <summary>Reads an array of numbers (as /Rect or /QuadPoints hold them).</summary>
    internal double[] ToNumbers()
    {
      return _kind == Kind.Array ? Array.Select(o => o.Number).ToArray() : new double[0];
    }
  }

  /// <summary>Stand-in for pdftron.SDF.DictIterator: the entry found by Obj.Get.</summary>
  public class DictIterator
  {
    private readonly Obj _value;

    internal DictIterator(string key, Obj value)
    {
      Key = key;
      _value = value;
    }

    internal string Key { get; }

    public Obj Value()
    {
      return _value;
    }
  }
}
