// Stand-in for pdftron.Filters.Filter and pdftron.Filters.FilterReader (the pdftron PDF library is not served): the
// decoded bytes of a stream and a reader that hands them out in chunks.
namespace pdftron.Filters
{
  using System;

  public class Filter
  {
    internal Filter(byte[] data)
    {
      Data = data ?? new byte[0];
    }

    internal byte[] Data { get; }
  }

  public class FilterReader
  {
    private readonly Filter _filter;
    private int _position;

    public FilterReader(Filter filter)
    {
      _filter = filter;
    }

    /// <summary>Copies up to buffer.Length bytes and returns how many; 0 at the end.</summary>
    public int Read(byte[] buffer)
    {
      int count = Math.Min(buffer.Length, _filter.Data.Length - _position);
      Array.Copy(_filter.Data, _position, buffer, 0, count);
      _position += count;
      return count;
    }
  }
}
