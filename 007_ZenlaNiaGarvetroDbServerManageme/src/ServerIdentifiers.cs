/*
 * Defines string constants, each equal to its own member name.
 */
namespace ZenlaNia.Garvetro.DbServer.Management
{
	public static class ServerIdentifiers
	{
		public const string PrincipalId = "PrincipalId";
		public const string Sid = "Sid";
	}
}
