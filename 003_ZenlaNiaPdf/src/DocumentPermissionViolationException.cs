/*
 * Exception that carries the permission bits involved in a violation, alongside the usual message
 * and an optional inner exception.
 */
namespace ZenlaNia.Pdf
{
  using System;

  public class DocumentPermissionViolationException : Exception
  {
    public DocumentPermissionViolationException(DocumentPermissions violationPermissions, string message) : base(message)
    {
      this.ViolationPermissions = violationPermissions;
    }

    public DocumentPermissionViolationException(DocumentPermissions violationPermissions, string message, Exception innerException) : base(message, innerException)
    {
      this.ViolationPermissions = violationPermissions;
    }

    /// <summary>
    /// Set only by the constructors.
    /// </summary>
    public DocumentPermissions ViolationPermissions { get; private set; }
  }
}
