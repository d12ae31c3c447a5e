/*
 * Brings the SQL CE database to version 1.5.3 in four steps run by ExecuteUpdates: it removes the
 * stored SysDbVersion setting, builds the Users table with its keys and two seed accounts, writes
 * two configuration keys, and registers six message types for Partner.B2B_Vzp. Every statement
 * result is appended to the one UpdateScriptResult passed by ref, so the caller gets a single list
 * covering all steps. Table, index, row, foreign key and service checks skip objects already
 * present. The delete and the key writes are not guarded. The script always ends by asking for a
 * restart.
 */
using System;
using static BrireDex.Business.Consts;
using BrireDex.Business.Model;

namespace BrireDex.Upgrade
{
    /// <summary>
    ///     Verze 1.5.3.0
    /// </summary>
    internal class ToVersion010503 : UpdateScript
    {
        /// <summary>
        /// The target version, held in a static field so Version returns the same instance on every
        /// call.
        /// </summary>
        private static readonly Version s_version = new Version(1, 5, 3, 0);

        public override string Name => "Update Script 1.5.3";

        public override Version Version => s_version;

        internal override void ExecuteUpdates(ref UpdateScriptResult result)
        {
            DeleteDatabaseVersion(ref result);
            CreateUsersDatabase(ref result);
            UpdateConfigurationKeys(ref result);
            RegisterNewServices(ref result);
            // Set after all steps, even when every check skipped its statement.
            result.RestartNecessary = true;
        }

        private void DeleteDatabaseVersion(ref UpdateScriptResult scriptResult)
        {
            // Runs with no existence check; when the row is absent, the DELETE simply affects zero
            // rows.
            var result = ExecuteNonQuery(@"DELETE FROM [AppSettings] WHERE [Key]='SysDbVersion'");
            scriptResult.StatementsResults.Add(result);
        }

        private void CreateUsersDatabase(ref UpdateScriptResult scriptResult)
        {
            // The table is created without constraints. The primary key below has its own check,
            // so it is also added to a Users table that exists but lacks PK_Users.
            if (!EngineHelper.SqlCe.TableExits(DbConnection, "Users"))
            {
                var result = ExecuteNonQuery(@"CREATE TABLE [Users](
	[Id]            UNIQUEIDENTIFIER NOT NULL,
	[UserName]      NVARCHAR(40) NOT NULL,
	[Login]         NVARCHAR(40) NOT NULL,
    [Password]      NVARCHAR(200),
	[IsSystem]		BIT NOT NULL)");
                scriptResult.StatementsResults.Add(result);
            }

            if (!EngineHelper.SqlCe.IndexExists(DbConnection, "Users", "PK_Users"))
            {
                var result = ExecuteNonQuery("ALTER TABLE [Users] ADD CONSTRAINT [PK_Users] PRIMARY KEY ([Id])");
                scriptResult.StatementsResults.Add(result);
            }

            // Each seed row is guarded by RecordExists, so a rerun does not insert a second row
            // with the same Id. The Id is filled in through the {0} format placeholder. Both
            // accounts get IsSystem 1 and an empty Password.
            if (!EngineHelper.SqlCe.RecordExists(DbConnection, "Users", Data.SystemUserId))
            {
                var result = ExecuteNonQuery(@"INSERT INTO [Users] ([ID], [UserName], [Login], [Password], [IsSystem]) VALUES ('{0}', 'System Account', '#system', '', 1)", Data.SystemUserId);
                scriptResult.StatementsResults.Add(result);
            }

            if (!EngineHelper.SqlCe.RecordExists(DbConnection, "Users", Data.DefaultUserId))
            {
                var result = ExecuteNonQuery(@"INSERT INTO [Users] ([ID], [UserName], [Login], [Password], [IsSystem]) VALUES ('{0}', 'BrireDex', '#briredex', '', 1)", Data.DefaultUserId);
                scriptResult.StatementsResults.Add(result);
            }

            // Comes after the primary key and seed rows, so the referenced Users key already
            // exists. With the cascade rules, deleting or changing a user's Id deletes or updates
            // that user's AppSettings rows.
            if (!EngineHelper.SqlCe.ForeignKeyExists(DbConnection, "Users", "AppSettings", "FK_Users_AppSettings"))
            {
                var result = ExecuteNonQuery(@"ALTER TABLE [AppSettings] ADD CONSTRAINT [FK_Users_AppSettings]
    FOREIGN KEY ([UserId]) REFERENCES [Users] ([Id])
		ON DELETE CASCADE
		ON UPDATE CASCADE");
                scriptResult.StatementsResults.Add(result);
            }
           
            // The unique index on Login stops two users from sharing a login. The two seed logins
            // differ, so they satisfy it.
            if (!EngineHelper.SqlCe.IndexExists(DbConnection, "Users", "UQ_Users"))
            {
                var result = ExecuteNonQuery("CREATE UNIQUE NONCLUSTERED INDEX [UQ_Users] ON [Users] ([Login] ASC)");
                scriptResult.StatementsResults.Add(result);
            }
        }

        /// <summary>
        /// Both keys are written on every run, and each result is added to the list in call order.
        /// </summary>
        private void UpdateConfigurationKeys(ref UpdateScriptResult scriptResult)
        {
            var result = UpdateConfigurationKey("ProcessTimeout2", "60", "Perioda automatickeho zpracovani jiz odeslanych zprav (v sekundach)");
            scriptResult.StatementsResults.Add(result);
            result = UpdateConfigurationKey("PVS_POLL_LIMIT", "20", "PVS - Poll Limit");
            scriptResult.StatementsResults.Add(result);
        }

        /// <summary>
        /// Each of the six message types is registered for Partner.B2B_Vzp only when
        /// ServiceIsRegistered reports it missing. Each registration adds one result.
        /// </summary>
        private void RegisterNewServices(ref UpdateScriptResult updateResult)
        {
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.B2B_Vzp, MessageType.ExtendedFindDataOZdravPojistenci))
            {
                var result = RegisterService(Partner.B2B_Vzp, MessageType.ExtendedFindDataOZdravPojistenci);
                updateResult.StatementsResults.Add(result);
            }
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.B2B_Vzp, MessageType.FindIssuedDue))
            {
                var result = RegisterService(Partner.B2B_Vzp, MessageType.FindIssuedDue);
                updateResult.StatementsResults.Add(result);
            }
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.B2B_Vzp, MessageType.FindIssuedDueByDate))
            {
                var result = RegisterService(Partner.B2B_Vzp, MessageType.FindIssuedDueByDate);
                updateResult.StatementsResults.Add(result);
            }
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.B2B_Vzp, MessageType.PacientPrevenceGet))
            {
                var result = RegisterService(Partner.B2B_Vzp, MessageType.PacientPrevenceGet);
                updateResult.StatementsResults.Add(result);
            }
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.B2B_Vzp, MessageType.VyziskaniSeznamuDavekB2B))
            {
                var result = RegisterService(Partner.B2B_Vzp, MessageType.VyziskaniSeznamuDavekB2B);
                updateResult.StatementsResults.Add(result);
            }
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.B2B_Vzp, MessageType.PracovniseznamPoskytovateleSend))
            {
                var result = RegisterService(Partner.B2B_Vzp, MessageType.PracovniseznamPoskytovateleSend);
                updateResult.StatementsResults.Add(result);
           }
        }
    }
}
