/*
 * Runs a console demonstration of the database-server management library that needs no live
 * server. It round-trips settings through an XML file in the temp folder and compares a user with
 * its current-user form. It then checks a permission change, prints the SQL syntax for each server
 * version, writes two event-log entries and reads them back. Finally it runs a schema grant script
 * and prints the single statement the logger recorded, whether or not the script reached a server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Data.SqlClient;
using ZenlaNia.Garvetro.DbServer.Management;
using ZenlaNia.Garvetro.DbServer.Management.SqlScripts;
using ZenlaNia.Logging;

namespace DbServerManagementExample
{
    /// <summary>
    /// Calls the jobs of the database-server management library on data it makes.
    /// </summary>
    public class Program
    {
        public class ServerSettings
        {
            public string Instance { get; set; }
            public LoginMode LoginMode { get; set; }
        }

        public static int Main()
        {
            var folder = Path.Combine(Path.GetTempPath(), "DbServerManagementExample");
            Directory.CreateDirectory(folder);

            var file = Path.Combine(folder, "settings.xml");
            StorageProvider.SaveToXml(file, new ServerSettings { Instance = @"localhost\TEAM", LoginMode = LoginMode.Mixed });
            var settings = StorageProvider.LoadFromXml<ServerSettings>(file);
            Console.WriteLine($"Settings saved to {file} and loaded: {settings.Instance}, {settings.LoginMode}");

            var user = new User { Database = "Team", Name = "anna", Type = UserType.SqlUser };
            user.Ids[ServerIdentifiers.PrincipalId] = "5";
            var current = user.ToCurrentUser();
            Console.WriteLine($"Current user {current.Name}@{current.Database}, same user: {UserExtensions.IsSameUser(user, current)}");

            var before = new ManagedUser { Name = "bob" };
            // The two users differ only in CanCreateProjects.
            var after = new ManagedUser { Name = "bob", CanCreateProjects = true };
            Console.WriteLine($"Permission changed: {before.PermissionChanged(after)}");

            foreach (var version in new[] { ServerVersion.Sql2012, ServerVersion.Sql2016AndLater })
            {
                // Prints the syntax for each of the two server versions.
                Console.WriteLine($"{version} scripts use {version.ToSqlServerSyntax()} syntax");
            }

            // Under Mono, MONO_EVENTLOG_TYPE=local:<folder> keeps the event log in files.
            var log = EventLog2.Create("Application", ".", "ZenlaNiaExample");
            log.WriteSuccessEntry("Schema renamed.");
            log.WriteErrorEntry("Backup failed.");
            // Reverse, Take(2), Reverse gives the last two entries in their written order: the two
            // entries just written, unless something else wrote in between.
            foreach (EventLogEntry entry in log.Entries.Cast<EventLogEntry>().Reverse().Take(2).Reverse())
            {
                Console.WriteLine($"Event log: {entry.EntryType} {entry.Message}");
            }

            // The BatchLogger collects the script's statements so they can be printed after the
            // call.
            var scripts = new Scripts { Logger = new BatchLogger() };
            try
            {
                // The command has no connection. The catch below expects the
                // InvalidOperationException that running it raises.
                using var command = new SqlCommand();
                scripts.GrantRenamedSchema(command, "Project A").GetAwaiter().GetResult();
            }
            catch (InvalidOperationException e)
            {
                Console.WriteLine($"No SQL Server here ({e.Message}); the script's first statement was:");
            }
            // Single throws unless exactly one entry was logged.
            Console.WriteLine(scripts.Logger.Entries.Single());
            return 0;
        }
    }
}
