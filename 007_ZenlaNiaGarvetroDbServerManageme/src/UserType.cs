/*
 * Lists named user kinds, with Undefined as the final value.
 */
namespace ZenlaNia.Garvetro.DbServer.Management
{
  public enum UserType
  {
    /// <summary>
    /// Values are implicit from zero, so reordering changes their numbers.
    /// </summary>
    WindowsUser,
    SqlUser,
    WindowsGroup,
    ApplicationRole,
    DatabaseRole,
    CertificateUser,
    AssymetricKeyUser,
    Undefined
  }
}
