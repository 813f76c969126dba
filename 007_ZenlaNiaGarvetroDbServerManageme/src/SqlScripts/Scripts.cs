using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using ZenlaNia.Logging;

namespace ZenlaNia.Garvetro.DbServer.Management.SqlScripts
{
    /// <summary>
    /// Holds schema administration steps that each run on a caller-supplied SqlCommand, changing
    /// its CommandText and parameters as they go.
    /// </summary>
    public class Scripts
    {
        /// <summary>
        /// Gets or sets the logger.
        /// </summary>
        /// <value>
        /// The logger.
        /// </value>
        public BatchLogger Logger { get; set; }

        /// <summary>
        /// Transfers the schema objects.
        /// </summary>
        /// <param name="command">The SQL command.</param>
        /// <param name="oldSchemaName">Old name of the schema.</param>
        /// <param name="newSchemaName">New name of the schema.</param>
        /// <returns></returns>
        public async Task TransferSchemaObjects(SqlCommand command, string oldSchemaName, string newSchemaName)
        {
            // The parameter size is the exact name length, so the filter compares the whole schema
            // name without truncation.
            var p1 = command.Parameters.Add("@OldSchemaName", SqlDbType.NVarChar, oldSchemaName.Length);
            p1.Value = oldSchemaName;
            command.CommandText = "select [name] from sys.tables where schema_name(schema_id) = @OldSchemaName";
            var tableNames = new List<string>();
            // All names are read and the reader is closed before any ALTER runs, since the same
            // command cannot execute again while its reader is open.
            using (var reader = await command.ExecuteReaderAsync())
            {
                while (await reader.ReadAsync())
                {
                    tableNames.Add(reader[0].ToString());
                }
            }
            // The parameter is removed so later statements on this shared command do not carry a
            // stray @OldSchemaName.
            command.Parameters.Remove(p1);

            foreach (var tableName in tableNames)
            {
                // Identifiers cannot be passed as parameters, so each name is quoted into the
                // statement text instead.
                command.CommandText = "alter schema " + newSchemaName.QuoteName() + " transfer " + oldSchemaName.QuoteName() + "." + tableName.QuoteName();
                await command.ExecuteNonQueryAndLogAsync(Logger);
            }
        }

        /// <summary>
        /// Transfers the schema procedures.
        /// </summary>
        /// <param name="oldSchemaName">Old name of the schema.</param>
        /// <param name="newSchemaName">New name of the schema.</param>
        /// <param name="command">The SQL command.</param>
        /// <returns></returns>
        public async Task TransferSchemaProcedures(SqlCommand command, string oldSchemaName, string newSchemaName)
        {
            // The lookup matches the whole old schema name because the parameter size equals its
            // length.
            var p1 = command.Parameters.Add("@OldSchemaName", SqlDbType.NVarChar, oldSchemaName.Length);
            p1.Value = oldSchemaName;
            command.CommandText = "select [name] from sys.procedures where schema_name(schema_id) = @OldSchemaName";
            var procedureNames = new List<string>();
            // Procedure names are collected first; the command is reused for each ALTER only after
            // the reader is disposed.
            using (var reader = await command.ExecuteReaderAsync())
            {
                while (await reader.ReadAsync())
                {
                    procedureNames.Add(reader[0].ToString());
                }
            }
            command.Parameters.Remove(p1);
            foreach (var procedureName in procedureNames)
            {
                command.CommandText = "alter schema " + newSchemaName.QuoteName() + " transfer " + oldSchemaName.QuoteName() + "." + procedureName.QuoteName();
                await command.ExecuteNonQueryAndLogAsync(Logger);
            }
        }

        /// <summary>
        /// Transfers the schema table types.
        /// </summary>
        /// <param name="oldSchemaName">Old name of the schema.</param>
        /// <param name="newSchemaName">New name of the schema.</param>
        /// <param name="command">The SQL command.</param>
        /// <returns></returns>
        public async Task TransferSchemaTableTypes(SqlCommand command, string oldSchemaName, string newSchemaName)
        {
            // The lookup matches the whole old schema name because the parameter size equals its
            // length.
            var p1 = command.Parameters.Add("@OldSchemaName", SqlDbType.NVarChar, oldSchemaName.Length);
            p1.Value = oldSchemaName;
            command.CommandText = "select [name] from sys.table_types where schema_name(schema_id) = @OldSchemaName";
            var tableTypeNames = new List<string>();
            // Table type names are collected first; the command is reused for each ALTER only
            // after the reader is disposed.
            using (var reader = await command.ExecuteReaderAsync())
            {
                while (await reader.ReadAsync())
                {
                    tableTypeNames.Add(reader[0].ToString());
                }
            }
            command.Parameters.Remove(p1);
            foreach (var tableTypeName in tableTypeNames)
            {
                command.CommandText = "alter schema " + newSchemaName.QuoteName() + " transfer " + oldSchemaName.QuoteName() + "." + tableTypeName.QuoteName();
                await command.ExecuteNonQueryAndLogAsync(Logger);
            }
        }

        /// <summary>
        /// Rename project schema role.
        /// </summary>
        /// <param name="oldSchema">The old schema.</param>
        /// <param name="newSchema">The new schema.</param>
        /// <param name="command">The SQL command.</param>
        /// <returns></returns>
        public async Task RenameGarvetroSchemaRoles(SqlCommand command, string oldSchema, string newSchema)
        {
            // Each schema has one role per level, named "<schema> <level>", e.g. "Lit Manager";
            // all three are renamed to follow the schema name.
            var roles = new[] {"Manager", "Author", "Reader"};
            foreach (var role in roles)
            {
                var oldRole = (oldSchema + " " + role).QuoteName();
                var newRole = (newSchema + " " + role).QuoteName();
                command.CommandText = "alter role " + oldRole + " with name = " + newRole;
                await command.ExecuteNonQueryAndLogAsync(Logger);
            }
        }

        /// <summary>
        /// Changes the schema authorization.
        /// </summary>
        /// <param name="schemaName">Name of the schema.</param>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        public async Task ChangeSchemaAuthorization(SqlCommand command, string schemaName)
        {
            // The schema is given to its own "<schema> Manager" role, so that role must already
            // exist under the current name.
            var auth = (schemaName + " Manager").QuoteName();
            command.CommandText = "alter authorization on schema::" + schemaName.QuoteName() + " to " + auth;
            await command.ExecuteNonQueryAndLogAsync(Logger);
        }

        /// <summary>
        /// Grant the schema for the Manager, Author and Reader.
        /// </summary>
        /// <param name="command">The SQL command.</param>
        /// <param name="schemaName">Name of the schema.</param>
        /// <returns></returns>
        public async Task GrantRenamedSchema(SqlCommand command, string schemaName)
        {
            // Manager and Author both get read and write access; Reader below gets select only.
            var roles = new[] { "Manager", "Author" };
            foreach (var role in roles)
            {
                var r = (schemaName + " " + role).QuoteName();
                command.CommandText = "grant select, insert, update, delete on schema::" + schemaName.QuoteName() + " to " + r + ";";
                await command.ExecuteNonQueryAndLogAsync(Logger);
            }
            var reader = (schemaName + " Reader").QuoteName();
            command.CommandText = "grant select on schema::" + schemaName.QuoteName() + " TO " + reader + ";";
            await command.ExecuteNonQueryAndLogAsync(Logger);
        }

        /// <summary>
        /// Drops a SQL user in the database.
        /// </summary>
        /// <param name="command">The SQL command.</param>
        /// <param name="name">Name of user.</param>
        /// <returns></returns>
        public async Task DropUser(SqlCommand command, string name)
        {
            var p = command.Parameters.Add("@Name", SqlDbType.NVarChar, name.Length);
            p.Value = name;
            // The existence check uses the parameter, but the drop needs the quoted name, so a
            // missing user leaves nothing to do and raises no error.
            command.CommandText = "if exists (select 1 from sys.database_principals WHERE [Name] = @Name) drop user " + name.QuoteName();
            await command.ExecuteNonQueryAndLogAsync(Logger);
            // The parameter is removed only after a successful execute; if it throws, @Name stays
            // on the command.
            command.Parameters.Remove(p);
        }

        /// <summary>
        /// Gets and recreates the Table triggers with the appropriate schema name.
        /// </summary>
        /// <param name="command">The SQL command.</param>
        /// <param name="oldSchemaName">Old name of the schema.</param>
        /// <param name="newSchemaName">New name of the schema.</param>
        /// <returns></returns>
        public async Task RecreateSchemaTriggers(SqlCommand command, string oldSchemaName, string newSchemaName)
        {
            // Matches the old schema bare, bracketed or as returned by QuoteName where it stands
            // alone as a name qualifier, so each such form in trigger text is rewritten to the new
            // quoted name.
            var regex = new Regex(@"(?<![\w@#$\[])(" + Regex.Escape(oldSchemaName) + @"|\[" + Regex.Escape(oldSchemaName) + @"\]|" + Regex.Escape(oldSchemaName.QuoteName()) + @")(?=\s*\.)");
            var p1 = command.Parameters.Add("@NewSchemaName", SqlDbType.NVarChar, newSchemaName.Length);
            p1.Value = newSchemaName;
            // Triggers are looked up on tables already under the new schema, so this runs after
            // the tables have been transferred.
            command.CommandText = @"
                select
		            o.[Name],
		            c.[Text]
            	from 
		            sysobjects AS o 
	            inner join syscomments AS c on c.id = o.id
	            inner join sys.tables t on schema_name(schema_id) = @NewSchemaName and o.parent_obj = t.object_id
	            where o.type = 'TR'
	            order by o.id, c.colid;";
            var triggers = new List<(string Name, string Text)>();
            // All trigger definitions are read before any DDL runs on the same command.
            using (var reader = await command.ExecuteReaderAsync())
            {
                while (await reader.ReadAsync())
                {
                    // syscomments can split a long definition over several rows, which are joined
                    // in order into one entry here.
                    var name = reader[0].ToString();
                    var text = reader[1].ToString();
                    if (triggers.Count > 0 && triggers[triggers.Count - 1].Name == name)
                        triggers[triggers.Count - 1] = (Name: name, Text: triggers[triggers.Count - 1].Text + text);
                    else
                        triggers.Add((Name: name, Text: text));
                }
            }
            command.Parameters.Remove(p1);
            foreach (var trigger in triggers)
            {
                // The trigger is dropped before its rewritten definition runs, since a create with
                // the same name would fail while it exists.
                command.CommandText = "IF OBJECT_ID ('" + newSchemaName.QuoteName() + "." + trigger.Name.QuoteName() + "', 'TR') IS NOT NULL DROP TRIGGER " + newSchemaName.QuoteName() + "." + trigger.Name.QuoteName() + ";";
                await command.ExecuteNonQueryAndLogAsync(Logger);
                // Only standalone occurrences of the old schema name that qualify a name are
                // replaced.
                command.CommandText = regex.Replace(trigger.Text, newSchemaName.QuoteName());
                await command.ExecuteNonQueryAndLogAsync(Logger);
            }
        }

        /// <summary>
        /// Grants the Garvetro schema authorization.
        /// </summary>
        /// <param name="command">The SQL command.</param>
        /// <param name="schemaName">Name of the schema.</param>
        /// <returns></returns>
        public async Task GrantGarvetroSchemaAuthorization(SqlCommand command, string schemaName)
        {
            var schemaNameQuoted = schemaName.QuoteName();
            // Everyone may read the schema and delete from ProjectUser; only the creator and user
            // manager roles may change GarvetroUser.
            command.CommandText = @"
                grant select on Schema::" + schemaNameQuoted + @" to [public];
                grant delete on " + schemaNameQuoted + @".[ProjectUser] TO [public];
                grant insert on " + schemaNameQuoted + @".[GarvetroUser] TO [Garvetro Project Creator] with grant option;
                grant update on " + schemaNameQuoted + @".[GarvetroUser] TO [Garvetro Project Creator] with grant option;
                grant delete on " + schemaNameQuoted + @".[GarvetroUser] TO [Garvetro Project Creator] with grant option;
                grant insert on " + schemaNameQuoted + @".[GarvetroUser] TO [Garvetro User Manager];
                grant update on " + schemaNameQuoted + @".[GarvetroUser] TO [Garvetro User Manager] with grant option;
                grant delete on " + schemaNameQuoted + @".[GarvetroUser] TO [Garvetro User Manager] with grant option;";
            await command.ExecuteNonQueryAndLogAsync(Logger);
        }
    }
}
