/*
 * Runs UpdateManager.UpdateDatabase from two starting points in a temporary data folder. With no
 * database file, it creates one, applies the base schema and then every versioned script in order
 * up to 2.6.3. A second call then returns no results and changes no row counts. A file that has
 * only the base schema is first copied byte for byte to a backup and then upgraded, and the error
 * number inside a stored PVS answer ends up in the ErrorCode column.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using BrireDex.Business.Model;
using BrireDex.Upgrade;
using Xunit;
using ZallaDor.Framework.Common;
using SqlCe = BrireDex.Upgrade.EngineHelper.SqlCe;

namespace BrireDex.Tests.Upgrade
{
    [Collection("DataDirectory")]
    public class UpdateManagerTests
    {
        /// <summary>
        /// Flattens the results to the failed statements, each joined with its SQL and error text,
        /// so Assert.Empty prints what broke.
        /// </summary>
        static string[] Errors(System.Collections.Generic.IEnumerable<UpdateScriptResult> results) =>
            results.SelectMany(result => result.StatementsResults).Where(item => item.State == StatementState.Error)
                .Select(item => item.Statement + ": " + item.ErrorText).ToArray();

        [Fact]
        public void NewDatabaseGetsTheBaseSchemaAndEveryScriptTo263AndASecondRunChangesNothing()
        {
            using (var folder = new DataFolder())
            {
                // The fresh folder has no database file yet, so this call creates the file as well
                // as upgrading it.
                var results = UpdateManager.UpdateDatabase();
                var c = folder.Connection;

                Assert.True(File.Exists(folder.DatabaseFile));
                Assert.Empty(Errors(results));
                // The base schema result comes first and has no version; only the later scripts
                // are cast to IUpdateScript to read theirs.
                Assert.IsType<BaseSchema>(results[0].Script);
                var versions = results.Skip(1).Select(result => ((IUpdateScript)result.Script).Version).ToList();
                // Forty-seven versioned scripts. The old-database test expects the same count with
                // no base schema result, because that file already has the schema.
                Assert.Equal(47, versions.Count);
                // Equality with a sorted copy shows the scripts ran in ascending version order.
                Assert.Equal(versions.OrderBy(version => version), versions);
                Assert.Equal(new Version(2, 6, 3, 0), EngineHelper.GetDatabaseVersion(c));
                // A database created by this run gets no backup, unlike the existing file in the
                // next test.
                Assert.Empty(Directory.GetFiles(folder.Path, "*.bak"));

                // the scripts' tables, keys, indexes and columns
                foreach (var table in new[] { "Users", "ChannelTypes", "ChannelMappings", "ChannelUsings", "VzpMessageInfo", "VzpMessageInfoDetail" })
                {
                    Assert.True(SqlCe.TableExits(c, table), table);
                }
                Assert.True(SqlCe.IndexExists(c, "Users", "UQ_Users"));
                Assert.True(SqlCe.IndexExists(c, "MessageInfo", "IX_MessageInfo_IX4"));
                Assert.True(SqlCe.IndexExists(c, "VzpMessageInfo", "UQ_VzpMessageInfo"));
                Assert.True(SqlCe.ForeignKeyExists(c, "Users", "AppSettings", "FK_Users_AppSettings"));
                Assert.True(SqlCe.ColumnExits(c, "PvsMessageInfo", "ErrorCode"));
                Assert.True(SqlCe.ColumnIsOfType(c, "ServiceInfo", "DoTimeStamp", EngineHelper.SqlCe.DataType.BIT));
                Assert.True(SqlCe.ColumnExits(c, "MessageInfo", "IsArchived"));
                // Reads a text column's declared maximum length from the information schema; the
                // checks below expect 400 and 4000.
                const string length = "SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME='{0}' AND COLUMN_NAME='{1}'";
                Assert.Equal(400, folder.Scalar<int>(length, "MessageInfoDetail", "MessageStateText"));
                Assert.Equal(4000, folder.Scalar<int>(length, "AppSettings", "Value"));

                // users, services (named after the message type), channels and settings
                Assert.Equal(2, folder.Scalar<int>("SELECT COUNT(*) FROM [Users]"));
                Assert.True(SqlCe.ServiceIsRegistered(c, Partner.B2B_Vzp, MessageType.ExtendedFindDataOZdravPojistenci));
                Assert.True(SqlCe.ServiceIsRegistered(c, Partner.Test, MessageType.Development_Echo));
                var last = MessageType.MinistryOfInterior_InformationAboutCitizenWithWarnings_v325;
                // The newest message type's service row is looked up under ServicesOnPartner and
                // must carry the enum member's name as its internal name.
                Assert.Equal(last.GetEnumName(), folder.Scalar<string>("SELECT [InternalName] FROM [ServiceInfo] WHERE [PartnerId]={0} AND [MessageTypeId]={1}", (int)Partner.ServicesOnPartner, (int)last));
                Assert.Equal("https://epodani.cssz.cz/VREP/submission", folder.Scalar<string>("SELECT [Url] FROM [ChannelTypes] WHERE [ID]=3"));
                Assert.Equal(2, folder.Scalar<int>("SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0}", (int)MessageType.CSSZ_PVPOJ21));
                const string setting = "SELECT [Value] FROM [AppSettings] WHERE [Key]='{0}'";
                Assert.Equal("300", folder.Scalar<string>(setting, "ProcessTimeout2"));
                Assert.Equal("Messages/VZPPoint/Auto", folder.Scalar<string>(setting, "VZP_POINT_FOLDER_AUTO"));
                Assert.Equal(@"Messages\General\Auto", folder.Scalar<string>(setting, "PVS_FOLDER_AUTO"));
                Assert.False(SqlCe.SettingExists(c, "PVS_URL"));

                // Row counts taken before the second run; equal counts after it show that no
                // script inserts its rows a second time.
                int services = folder.Scalar<int>("SELECT COUNT(*) FROM [ServiceInfo]");
                int settings = folder.Scalar<int>("SELECT COUNT(*) FROM [AppSettings]");
                int mappings = folder.Scalar<int>("SELECT COUNT(*) FROM [ChannelMappings]");

                // At 2.6.3 nothing is due, so the second run returns no result at all, not even
                // for the base schema.
                Assert.Empty(UpdateManager.UpdateDatabase());
                Assert.Equal(services, folder.Scalar<int>("SELECT COUNT(*) FROM [ServiceInfo]"));
                Assert.Equal(settings, folder.Scalar<int>("SELECT COUNT(*) FROM [AppSettings]"));
                Assert.Equal(mappings, folder.Scalar<int>("SELECT COUNT(*) FROM [ChannelMappings]"));
                Assert.Equal(new Version(2, 6, 3, 0), EngineHelper.GetDatabaseVersion(c));
            }
        }

        [Fact]
        public void OldDatabaseIsBackedUpFirstAndItsPvsErrorCodesAreMigrated()
        {
            using (var folder = new DataFolder())
            {
                // An empty SQL CE file given only the base schema, which the upgrade treats as
                // version 0.0, as the backup name below shows.
                new SqlCeEngine("Data Source=" + folder.DatabaseFile).CreateDatabase();
                Assert.Empty(Errors(new[] { new BaseSchema().Execute(folder.Connection) }));
                Guid message = Guid.NewGuid(), pvs = Guid.NewGuid();
                // A PVS message whose stored answer is a GovTalk error envelope with error number
                // 2021, the value the upgrade must copy into ErrorCode.
                folder.Execute("INSERT INTO [MessageInfo] ([Id], [PartnerId], [MessageTypeId], [MessageSourceId], [MessageStateId], [Received], [IsDeleted]) VALUES ('{0}', 2, 201, 1, 3004, '2012-03-01', 0)", message);
                folder.Execute("INSERT INTO [PvsMessageInfo] ([Id], [MessageInfoId]) VALUES ('{0}', '{1}')", pvs, message);
                folder.Execute("INSERT INTO [PvsMessageInfoDetail] ([Id], [PvsMessageInfoId], [ResultResponse], [ResponseType]) VALUES ('{0}', '{1}', N'{2}', 4)", Guid.NewGuid(), pvs,
                    "<GovTalkMessage xmlns=\"http://www.govtalk.gov.uk/CM/envelope\"><Header><MessageDetails><Qualifier>error</Qualifier><Function>submit</Function></MessageDetails></Header>"
                    + "<GovTalkDetails><GovTalkErrors><Error><RaisedBy>Gateway</RaisedBy><Number>2021</Number><Type>business</Type><Text>Chyba v datech</Text></Error></GovTalkErrors></GovTalkDetails></GovTalkMessage>");
                byte[] before = File.ReadAllBytes(folder.DatabaseFile);

                var results = UpdateManager.UpdateDatabase();

                Assert.Empty(Errors(results));
                Assert.Equal(47, results.Count);
                Assert.Equal(new Version(2, 6, 3, 0), EngineHelper.GetDatabaseVersion(folder.Connection));
                // The backup is named after the database file plus the version it had, and it
                // holds exactly the bytes read before the upgrade.
                Assert.Equal(before, File.ReadAllBytes(folder.DatabaseFile + ".0.0.bak"));
                Assert.Equal("2021", folder.Scalar<string>("SELECT [ErrorCode] FROM [PvsMessageInfo] WHERE [Id]='{0}'", pvs));
                // 1.6.4 writes the PVS folders into an empty database only
                Assert.False(SqlCe.SettingExists(folder.Connection, "PVS_FOLDER_AUTO"));
            }
        }
    }
}
