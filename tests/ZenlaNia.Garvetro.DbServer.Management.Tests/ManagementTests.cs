/*
 * Covers small pieces of the database server management library: XML persistence of settings
 * objects, copying and matching users, spotting permission changes, mapping catalog codes to
 * enums, writing event log entries, splitting scripts at GO and building quoted SQL. Each test
 * stands alone; only the event log test sets process-wide state, an environment variable naming a
 * fresh temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Xunit;
using ZenlaNia.Garvetro.DbServer.Management.SqlScripts;
using ZenlaNia.Logging;

namespace ZenlaNia.Garvetro.DbServer.Management.Tests
{
    public class ManagementTests
    {
        public class Settings
        {
            public string Server { get; set; }
            public int Port { get; set; }
        }

        [Fact]
        public async Task SettingsRoundTripThroughXml()
        {
            // A fresh GUID name means no file exists yet, so the first load shows that a missing
            // file yields null.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                Assert.Null(StorageProvider.LoadFromXml<Settings>(path));
                await StorageProvider.SaveToXmlAsync(path, new Settings { Server = "db1", Port = 1433 });
                var loaded = StorageProvider.LoadFromXml<Settings>(path);
                Assert.Equal("db1", loaded.Server);
                Assert.Equal(1433, loaded.Port);
                // LoadFromString returns the raw file text, in which each property appears as an
                // element named after it.
                Assert.Contains("<Server>db1</Server>", StorageProvider.LoadFromString(path));

                File.WriteAllText(path, "not xml");
                // Unreadable content also gives null instead of throwing.
                Assert.Null(StorageProvider.LoadFromXml<Settings>(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void UsersMatchByPrincipalIdAndCopyToCurrentUser()
        {
            var user = new User { Database = "Team", Name = "anna", Type = UserType.SqlUser, CanUsePerSeatLicence = true };
            // Ids is keyed by server identifier, and both entries must reach the copy.
            user.Ids[ServerIdentifiers.PrincipalId] = "7";
            user.Ids[ServerIdentifiers.Sid] = "0x01";
            user.DatabaseRoles.Add(DatabaseRole.User);

            var current = user.ToCurrentUser();
            Assert.Equal(("Team", "anna", UserType.SqlUser, true), (current.Database, current.Name, current.Type, current.CanUsePerSeatLicence));
            Assert.Equal(user.Ids.OrderBy(i => i.Key), current.Ids.OrderBy(i => i.Key));
            // The roles list is shared rather than copied, so a change to one user's roles shows
            // through the other.
            Assert.Same(user.DatabaseRoles, current.DatabaseRoles);
            Assert.True(UserExtensions.IsSameUser(user, current));

            var other = new User();
            // A user with no ids does not match even itself, so matching needs an id to be
            // present.
            Assert.False(UserExtensions.IsSameUser(other, other));
            Assert.Null(((User)null).ToCurrentUser());
        }

        [Fact]
        public void OnlyThePermissionFlagsCountAsAChange()
        {
            var a = new ManagedUser { Name = "a", CanManageUsers = true };
            Assert.False(a.PermissionChanged(new ManagedUser { Name = "b", CanManageUsers = true }));
            // The first pair differs only in name, which is not a change; the second adds
            // IsSettingsAdmin, which is.
            Assert.True(a.PermissionChanged(new ManagedUser { CanManageUsers = true, IsSettingsAdmin = true }));
        }

        [Fact]
        public void CatalogCodesBecomeEnums()
        {
            Assert.Equal(LoginType.WindowsGroup, LoginTypeConverter.Convert("windows_group"));
            // Null and unknown codes fall back to Undefined rather than throwing.
            Assert.Equal(LoginType.Undefined, LoginTypeConverter.Convert(null));
            Assert.Equal(UserType.AssymetricKeyUser, UserTypeConverter.Convert("k"));
            Assert.Equal(UserType.Undefined, UserTypeConverter.Convert("X"));
            Assert.Equal(SqlServerSyntaxVersion.SqlServer2016, ServerVersion.Sql2016AndLater.ToSqlServerSyntax());
            // Sql2014 still maps to the 2008 syntax level.
            Assert.Equal(SqlServerSyntaxVersion.SqlServer2008, ServerVersion.Sql2014.ToSqlServerSyntax());
        }

        [Fact]
        public void EventLogGetsErrorAndSuccessAuditEntries()
        {
            // Mono keeps the event log in files under this folder.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            var log = EventLog2.Create("Application", ".", "ZenlaNiaTests");
            log.WriteErrorEntry("failed");
            log.WriteSuccessEntry("done");
            var entries = log.Entries.Cast<System.Diagnostics.EventLogEntry>().Select(e => (e.EntryType, e.Message));
            // Entries come back in write order, each with the type it was written as.
            Assert.Equal(new[] { (System.Diagnostics.EventLogEntryType.Error, "failed"), (System.Diagnostics.EventLogEntryType.SuccessAudit, "done") }, entries);
        }

        [Fact]
        public void GoSplitsScriptsIntoBatches()
        {
            // Both go and GO split the script, so the match ignores case; the pieces keep their
            // newlines and leave an empty tail, hence the trim and filter.
            var batches = Regexes.Go.Split("create table a (x int)\ngo\ncreate table b (y int)\nGO\n")
                .Select(b => b.Trim()).Where(b => b.Length > 0).ToList();
            Assert.Equal(new List<string> { "create table a (x int)", "create table b (y int)" }, batches);
        }

        [Fact]
        public async Task ScriptsQuoteNamesAndLogEachStatement()
        {
            var scripts = new Scripts { Logger = new BatchLogger() };
            using var command = new SqlCommand();
            // No server here: the statement is logged, then running it on a closed connection fails.
            await Assert.ThrowsAsync<InvalidOperationException>(() => scripts.ChangeSchemaAuthorization(command, "Pro]ject"));
            // Names are bracket-quoted with each closing bracket doubled, so Pro]ject becomes
            // [Pro]]ject], and the role name is the schema name followed by " Manager".
            Assert.Equal("alter authorization on schema::[Pro]]ject] to [Pro]]ject Manager]", scripts.Logger.Entries.Single());
        }
    }
}
