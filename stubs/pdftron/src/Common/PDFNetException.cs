// Stand-in for pdftron.Common.PDFNetException (the pdftron PDF library is not served): the error the stand-in
// raises when a file cannot be read or an operation fails.
namespace pdftron.Common
{
  using System;

  public class PDFNetException : Exception
  {
    public PDFNetException(string message) : base(message) { }

    public PDFNetException(string message, Exception innerException) : base(message, innerException) { }
  }
}
