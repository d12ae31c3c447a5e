using System;
using System.Linq;
using AppContext = BrireDex.Business.AppContext;
using BrireDex.Tests.Upgrade;
using BrireDex.Upgrade;
using Xunit;

namespace BrireDex.Tests.Business
{
    /// <summary>
    /// A database made by 007 (UpdateManager) in a temporary data folder, with the program's context on it:
    /// a fresh DataEntities of this thread and the default user logged in.
    /// </summary>
    sealed class BusinessDatabase : IDisposable
    {
        readonly DataFolder m_folder = new DataFolder();

        public BusinessDatabase()
        {
            // Every failed statement becomes "statement: error text", so a failed upgrade names
            // its failing statements in the assert message.
            var errors = UpdateManager.UpdateDatabase().SelectMany(result => result.StatementsResults)
                .Where(item => item.State == StatementState.Error).Select(item => item.Statement + ": " + item.ErrorText);
            Assert.Empty(errors);

            // The context used by the upgrade is dropped and any user logged out, so no state
            // carries over from the upgrade or from an earlier test.
            AppContext.CloseDataContext();
            AppContext.Current.LogoutUser();
        }

        public DataFolder Folder => m_folder;

        /// <summary>
        /// Drops the data context of this thread, so that what follows reads the database again.
        /// </summary>
        public void NewContext() => AppContext.CloseDataContext();

        public void Dispose()
        {
            // The context is closed before the folder is removed, so this thread no longer works
            // on the database in it.
            AppContext.CloseDataContext();
            m_folder.Dispose();
        }
    }
}
