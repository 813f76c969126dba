/*
 * Maps a one-letter user type code to a UserType value, ignoring case so that "s" and "S" both
 * give SqlUser, and returns UserType.Undefined for codes that are not listed.
 */
using System;

namespace ZenlaNia.Garvetro.DbServer.Management
{
    internal static class UserTypeConverter
    {
        public static UserType Convert(string type)
        {
            // The codes are tested in turn and the first match returns.
            if (type.Equals("S", StringComparison.OrdinalIgnoreCase)) return UserType.SqlUser;
            if (type.Equals("U", StringComparison.OrdinalIgnoreCase)) return UserType.WindowsUser;
            if (type.Equals("G", StringComparison.OrdinalIgnoreCase)) return UserType.WindowsGroup;
            if (type.Equals("A", StringComparison.OrdinalIgnoreCase)) return UserType.ApplicationRole;
            if (type.Equals("R", StringComparison.OrdinalIgnoreCase)) return UserType.DatabaseRole;
            if (type.Equals("C", StringComparison.OrdinalIgnoreCase)) return UserType.CertificateUser;
            if (type.Equals("K", StringComparison.OrdinalIgnoreCase)) return UserType.AssymetricKeyUser;

            // An empty string or any other letter reaches this line and gives Undefined.
            return UserType.Undefined;
        }
    }
}
