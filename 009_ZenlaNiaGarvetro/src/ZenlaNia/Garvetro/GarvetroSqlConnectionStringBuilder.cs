/*
 * Parses a connection string once. It writes the string back either whole or without its Password
 * and Pwd keys. The parameterless ToString leaves the password out.
 */
using System.Data.Common;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// The connection string of a server project, written with or without its password.
	/// </summary>
	public class GarvetroSqlConnectionStringBuilder
	{
		#region Fields

		readonly DbConnectionStringBuilder _builder;

		#endregion Fields

		#region Constructors

		public GarvetroSqlConnectionStringBuilder(string connectionString)
		{
			// A null string is stored as empty, so ToString returns an empty string.
			_builder = new DbConnectionStringBuilder { ConnectionString = connectionString ?? string.Empty };
		}

		#endregion Constructors

		#region Methods

		public override string ToString() => ToString(persistPassword: false);

		public string ToString(bool persistPassword)
		{
			if (persistPassword)
				return _builder.ConnectionString;

			// Works on a copy, so removing the password here leaves _builder intact for a later
			// call with persistPassword true.
			var builder = new DbConnectionStringBuilder { ConnectionString = _builder.ConnectionString };
			builder.Remove("Password");
			builder.Remove("Pwd");
			return builder.ConnectionString;
		}

		#endregion Methods
	}
}
