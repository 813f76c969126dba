using System.Collections.Generic;

namespace ZenlaNia.Garvetro.DbServer.Management
{
    /// <summary>
    /// A database user as read from the server's catalog.
    /// </summary>
    public class User
    {
        /// <summary>
        /// Gets the server identifiers of the user, keyed by <see cref="ServerIdentifiers"/> names.
        /// </summary>
        public IDictionary<string, string> Ids { get; } = new Dictionary<string, string>();

        public string Database { get; set; }

        public string Name { get; set; }

        public bool CanUsePerSeatLicence { get; set; }

        public List<DatabaseRole> DatabaseRoles { get; set; } = new List<DatabaseRole>();

        public UserType Type { get; set; } = UserType.Undefined;
    }
}
