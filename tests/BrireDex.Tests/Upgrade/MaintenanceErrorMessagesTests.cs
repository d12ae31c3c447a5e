/*
 * Runs the maintenance script that removes failed messages against an upgraded database holding
 * five messages: four in error states and one answered. Each message has a state detail, plus PVS
 * and VZP parts that have details of their own. The script must report six successful statements
 * and leave exactly the answered message, with its one row in each related table.
 */
using System;
using BrireDex.Business.Model;
using BrireDex.Upgrade;
using BrireDex.Upgrade.Maintenance;
using Xunit;

namespace BrireDex.Tests.Upgrade
{
    [Collection("DataDirectory")]
    public class MaintenanceErrorMessagesTests
    {
        /// <summary>A message with a state detail, a PVS part with a detail and a VZP part with a detail.</summary>
        static Guid AddMessage(DataFolder folder, MessageState state)
        {
            // The PVS and VZP part ids are kept because their detail rows refer to them; the
            // detail ids are never needed again.
            Guid message = Guid.NewGuid(), pvs = Guid.NewGuid(), vzp = Guid.NewGuid();
            folder.Execute("INSERT INTO [MessageInfo] ([Id], [PartnerId], [MessageTypeId], [MessageSourceId], [MessageStateId], [Received], [IsDeleted]) VALUES ('{0}', 1, 4, 1, {1}, '2024-05-02', 0)", message, (int)state);
            folder.Execute("INSERT INTO [MessageInfoDetail] ([Id], [MessageInfoId], [MessageStateId], [ChangeDate]) VALUES ('{0}', '{1}', {2}, '2024-05-02')", Guid.NewGuid(), message, (int)state);
            folder.Execute("INSERT INTO [PvsMessageInfo] ([Id], [MessageInfoId]) VALUES ('{0}', '{1}')", pvs, message);
            folder.Execute("INSERT INTO [PvsMessageInfoDetail] ([Id], [PvsMessageInfoId], [ResponseType]) VALUES ('{0}', '{1}', 2)", Guid.NewGuid(), pvs);
            folder.Execute("INSERT INTO [VzpMessageInfo] ([Id], [MessageInfoId]) VALUES ('{0}', '{1}')", vzp, message);
            folder.Execute("INSERT INTO [VzpMessageInfoDetail] ([Id], [VzpMessageInfoId]) VALUES ('{0}', '{1}')", Guid.NewGuid(), vzp);
            return message;
        }

        [Fact]
        public void DeletesTheFailedMessagesWithTheirDetailsAndKeepsTheOthers()
        {
            using (var folder = new DataFolder())
            {
                UpdateManager.UpdateDatabase();
                // One message per error state, so a state the script misses leaves an extra row
                // and breaks the counts below.
                foreach (var state in new[] { MessageState.NoLicence, MessageState.ServiceError, MessageState.SubmissionBusinessError, MessageState.SubmissionFatalError })
                {
                    AddMessage(folder, state);
                }
                Guid kept = AddMessage(folder, MessageState.SubmissionResponse);

                var script = new MaintenanceErrorMessages();
                var result = script.Execute(folder.Connection);

                Assert.Equal("Odstranění chybných zpráv", script.Name);
                Assert.Same(script, result.Script);
                // Six statements, matching the six tables counted at the end.
                Assert.Equal(6, result.StatementsResults.Count);
                Assert.All(result.StatementsResults, item => Assert.Equal(StatementState.Sucess, item.State));
                Assert.Equal(kept, folder.Scalar<Guid>("SELECT [Id] FROM [MessageInfo]"));
                foreach (var table in new[] { "MessageInfo", "MessageInfoDetail", "PvsMessageInfo", "PvsMessageInfoDetail", "VzpMessageInfo", "VzpMessageInfoDetail" })
                {
                    // Each table held five rows, one set per message; one row left means the four
                    // failed sets were deleted, details included, and the answered set stayed.
                    Assert.Equal(1, folder.Scalar<int>("SELECT COUNT(*) FROM [{0}]", table));
                }
            }
        }
    }
}
