/*
 * Exception for document security failures, with a message and an optional inner exception.
 */
namespace ZenlaNia.Pdf
{
  using System;

  public class DocumentSecurityException : Exception
  {
    public DocumentSecurityException(string message) : base(message) { }
    public DocumentSecurityException(string message, Exception innerException) : base(message, innerException) { }
  }
}
