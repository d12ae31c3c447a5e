/*
 * Stores messages through AppContext.DataContext and reads them back through a new context. The
 * first test checks how MessageInfo keeps its state, its state text and one detail per state. The
 * second checks how a message is deleted together with its PVS and VZP records, or only flagged,
 * depending on its state. AddMessage only adds a message to the context, so each test calls
 * SaveChanges itself, and the order of saves, detail calls and state changes is part of what is
 * checked.
 */
using System;
using System.Linq;
using AppContext = BrireDex.Business.AppContext;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using Xunit;

namespace BrireDex.Tests.Business
{
    /// <summary>
    /// xUnit does not run tests of the DataDirectory collection in parallel with each other, which
    /// matters because they all go through the shared AppContext.
    /// </summary>
    [Collection("DataDirectory")]
    public class MessageInfoTests
    {
        static MessageInfo AddMessage(MessageState state)
        {
            // A fixed Received time lets the read-back compare it exactly.
            var message = new MessageInfo
            {
                Id = Guid.NewGuid(),
                Name = "PVPOJ21.xml",
                Partner = Partner.Cssz,
                MessageType = MessageType.CSSZ_PVPOJ21,
                MessageSource = MessageSource.FileSystem,
                MessageState = state,
                Received = new DateTime(2024, 5, 6, 7, 8, 9),
                Body = "<PVPOJ/>",
            };
            AppContext.DataContext.MessageInfos.Add(message);
            return message;
        }

        [Fact]
        public void MessageIsSavedWithItsStateDetailsAndReadBack()
        {
            using (var database = new BusinessDatabase())
            {
                MessageInfo message = AddMessage(MessageState.New);
                // The first detail is recorded for New before the first save; the later detail
                // calls are all made while the state is ServiceError.
                message.AddMessageDetail();
                AppContext.DataContext.SaveChanges();
                message.MessageState = MessageState.ServiceError;
                message.SetMessageStateText("Server neodpovídá.");
                // Two calls for ServiceError, with " (1)" and then " (2)", still leave one detail
                // for that state. The read-back list holds only New and ServiceError, and that
                // detail's text ends with " (2)".
                message.AddMessageDetail(" (1)");
                PvsMessageInfo.EnsurePvsMessgeInfo(message).CorrelationID = "ABC-1";
                AppContext.DataContext.SaveChanges();
                message.AddMessageDetail(" (2)");
                // This 500-character text is set after the last detail call, so the detail keeps
                // the earlier text. The message itself stores at most 400 characters: 397 of the
                // text followed by "...".
                message.SetMessageStateText(new string('x', 500));
                AppContext.DataContext.SaveChanges();
                // Reading through a new context checks the stored values, not the instance changed
                // above.
                database.NewContext();

                MessageInfo read = AppContext.DataContext.MessageInfos.Single(item => item.Id == message.Id);

                Assert.Equal(MessageType.CSSZ_PVPOJ21, read.MessageType);
                Assert.Equal(MessageState.ServiceError, read.MessageState);
                Assert.Equal(400, read.MessageStateText.Length);
                Assert.EndsWith("...", read.MessageStateText);
                Assert.Equal("<PVPOJ/>", read.Body);
                Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), read.Received);
                Assert.Equal("ABC-1", PvsMessageInfo.GetPvsMessageInfo(read).CorrelationID);
                // Ordering by MessageStateId puts New before ServiceError, so the array comparison
                // does not depend on query order.
                var details = read.DetailList.OrderBy(item => item.MessageStateId).ToList();
                Assert.Equal(new[] { MessageState.New, MessageState.ServiceError }, details.Select(item => item.MessageState).ToArray());
                Assert.Equal("Nová zpráva", details[0].MessageStateText);
                // The detail text is the state caption, ": ", the state text at the time of the
                // call and the suffix. Here that is "Server neodpovídá." with " (2)"; the New
                // detail had no state text to add.
                Assert.Equal("Chyba služby: Server neodpovídá. (2)", details[1].MessageStateText);
            }
        }

        /// <summary>
        /// Three states show the delete rules. A SubmissionFatalError message is removed with its
        /// detail and its PVS and VZP records, a Processed one is only flagged IsDeleted, and a
        /// Processing one reports CanBeDeleted as false.
        /// </summary>
        [Fact]
        public void UnprocessedMessageIsDeletedWithItsPartsProcessedOneOnlyMarkedDeleted()
        {
            using (var database = new BusinessDatabase())
            {
                MessageInfo failed = AddMessage(MessageState.SubmissionFatalError);
                failed.AddMessageDetail();
                AppContext.DataContext.SaveChanges();
                // The failed message gets a PVS record and a VZP record, each with one detail. The
                // other two messages have no details or such records, so the zero counts below
                // show these were removed along with the failed message.
                PvsMessageInfo.EnsurePvsMessgeInfo(failed).PvsMessageInfoDetails.Add(new PvsMessageInfoDetail { Id = Guid.NewGuid(), ResultResponse = "<Odpoved/>" });
                var vzp = new VzpMessageInfo { Id = Guid.NewGuid(), IdSubjektu = "12345678", MessageInfo = failed };
                vzp.VzpMessageInfoDetails.Add(new VzpMessageInfoDetail { Id = Guid.NewGuid(), ResultResponse = "<Odpoved/>" });
                AppContext.DataContext.VzpMessageInfos.Add(vzp);
                MessageInfo processed = AddMessage(MessageState.Processed);
                MessageInfo processing = AddMessage(MessageState.Processing);
                AppContext.DataContext.SaveChanges();
                database.NewContext();

                var messages = AppContext.DataContext.MessageInfos.ToList();
                // Only CanBeDeleted is checked for the Processing message; Delete is never called
                // on it.
                Assert.False(messages.Single(item => item.Id == processing.Id).CanBeDeleted);
                messages.Single(item => item.Id == failed.Id).Delete();
                messages.Single(item => item.Id == processed.Id).Delete();
                AppContext.DataContext.SaveChanges();
                database.NewContext();

                // Both sides are sorted so row order does not matter: the processed and processing
                // messages are still there.
                Assert.Equal(new[] { processed.Id, processing.Id }.OrderBy(id => id), AppContext.DataContext.MessageInfos.Select(item => item.Id).ToList().OrderBy(id => id));
                Assert.True(AppContext.DataContext.MessageInfos.Single(item => item.Id == processed.Id).IsDeleted);
                Assert.Equal(0, AppContext.DataContext.MessageInfoDetails.Count());
                Assert.Equal(0, AppContext.DataContext.PvsMessageInfos.Count());
                Assert.Equal(0, AppContext.DataContext.PvsMessageInfoDetails.Count());
                Assert.Equal(0, AppContext.DataContext.VzpMessageInfos.Count());
                Assert.Equal(0, AppContext.DataContext.VzpMessageInfoDetails.Count());

                // With alwaysDelete set to true, the already flagged Processed message is removed
                // from the table.
                AppContext.DataContext.MessageInfos.Single(item => item.Id == processed.Id).Delete(alwaysDelete: true);
                AppContext.DataContext.SaveChanges();
                Assert.False(AppContext.DataContext.MessageInfos.Any(item => item.Id == processed.Id));
            }
        }
    }
}
