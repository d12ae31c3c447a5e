/*
 * Checks the SqlCe probes of EngineHelper on a database that UpdateManager has just created and
 * upgraded. Each probe is asked about one thing the upgrade makes and one it does not, so a probe
 * that always gives the same answer fails. IsDatabaseEmpty is then checked before and after a
 * single MessageInfo row is inserted.
 */
using System;
using BrireDex.Business.Model;
using BrireDex.Upgrade;
using Xunit;
using static BrireDex.Business.Consts;
using SqlCe = BrireDex.Upgrade.EngineHelper.SqlCe;

namespace BrireDex.Tests.Upgrade
{
    [Collection("DataDirectory")]
    public class EngineHelperTests
    {
        [Fact]
        public void ExistenceChecksAnswerTrueAndFalse()
        {
            using (var folder = new DataFolder())
            {
                // The probes need a real schema, so the upgrade first creates the database file in
                // the temporary folder and brings it to the current version.
                UpdateManager.UpdateDatabase();
                var c = folder.Connection;

                Assert.True(SqlCe.TableExits(c, "Users"));
                Assert.False(SqlCe.TableExits(c, "Customers"));
                Assert.True(SqlCe.IndexExists(c, "Users", "PK_Users"));
                // The index name exists, but on Users, so the probe must match the table and the
                // name together.
                Assert.False(SqlCe.IndexExists(c, "AppSettings", "PK_Users"));
                Assert.True(SqlCe.ColumnExits(c, "ServiceInfo", "DoTimeStamp"));
                Assert.False(SqlCe.ColumnExits(c, "ServiceInfo", "Priority"));
                Assert.True(SqlCe.ColumnIsOfType(c, "ServiceInfo", "DoTimeStamp", SqlCe.DataType.BIT));
                Assert.False(SqlCe.ColumnIsOfType(c, "ServiceInfo", "DoTimeStamp", SqlCe.DataType.INT));
                Assert.True(SqlCe.RecordExists(c, "Users", Data.SystemUserId));
                Assert.True(SqlCe.RecordExists(c, "Users", Data.DefaultUserId));
                Assert.False(SqlCe.RecordExists(c, "Users", Guid.NewGuid()));
                Assert.True(SqlCe.RecordExists(c, "ChannelTypes", (int)ChannelTypeIdentifier.VREP2));
                Assert.False(SqlCe.RecordExists(c, "ChannelTypes", 9));
                Assert.True(SqlCe.ForeignKeyExists(c, "Users", "AppSettings", "FK_Users_AppSettings"));
                Assert.False(SqlCe.ForeignKeyExists(c, "AppSettings", "Users", "FK_Users_AppSettings"));
                Assert.True(SqlCe.SettingExists(c, "Culture"));
                Assert.False(SqlCe.SettingExists(c, "SysDbVersion"));
                Assert.True(SqlCe.ServiceIsRegistered(c, Partner.B2B_Vzp, MessageType.FindIssuedDue));
                Assert.False(SqlCe.ServiceIsRegistered(c, Partner.Cssz, MessageType.FindIssuedDue));

                // True even though the upgrade seeded users, settings and services, so such rows
                // do not count; one message row is enough to make it false.
                Assert.True(EngineHelper.IsDatabaseEmpty(c));
                folder.Execute("INSERT INTO [MessageInfo] ([Id], [PartnerId], [MessageTypeId], [MessageSourceId], [MessageStateId], [Received], [IsDeleted]) VALUES ('{0}', 2, 201, 1, 1, '2024-05-02', 0)", Guid.NewGuid());
                Assert.False(EngineHelper.IsDatabaseEmpty(c));
            }
        }
    }
}
