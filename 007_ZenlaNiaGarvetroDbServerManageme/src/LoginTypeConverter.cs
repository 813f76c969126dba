/*
 * Maps a login type name to a LoginType value, ignoring case with ordinal comparison, and returns
 * LoginType.Undefined for null, empty or unrecognized names.
 */
using System;

namespace ZenlaNia.Garvetro.DbServer.Management
{
    internal static class LoginTypeConverter
    {
        public static LoginType Convert(string type)
        {
            // Null and empty are handled first, so the Equals calls below never run on a null
            // reference.
            if (String.IsNullOrEmpty(type)) return LoginType.Undefined;
            if (type.Equals("SQL_LOGIN", StringComparison.OrdinalIgnoreCase)) return LoginType.SqlLogin;
            if (type.Equals("WINDOWS_LOGIN", StringComparison.OrdinalIgnoreCase)) return LoginType.WindowsLogin;
            if (type.Equals("WINDOWS_GROUP", StringComparison.OrdinalIgnoreCase)) return LoginType.WindowsGroup;
            if (type.Equals("SERVER_ROLE", StringComparison.OrdinalIgnoreCase)) return LoginType.ServerRole;
            if (type.Equals("CERTIFICATE_MAPPED_LOGIN", StringComparison.OrdinalIgnoreCase)) return LoginType.CertificateMappedLogin;
            if (type.Equals("ASYMMETRIC_KEY_MAPPED_LOGIN", StringComparison.OrdinalIgnoreCase)) return LoginType.AsymmetricKeyMappedLogin;

            // Any other text falls through to Undefined rather than throwing.
            return LoginType.Undefined;
        }
    }
}
