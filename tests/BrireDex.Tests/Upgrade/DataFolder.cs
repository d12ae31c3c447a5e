using System;
using System.Data;
using System.IO;
using BrireDex.Business.Utility;
using BrireDex.Upgrade;
using Xunit;

namespace BrireDex.Tests.Upgrade
{
    /// <summary>
    /// A temporary user data folder for one test: |DataDirectory| (DataHelper.DataPath) points to it while the test runs.
    /// Tests that use it share the "DataDirectory" collection, so they do not run side by side.
    /// </summary>
    sealed class DataFolder : IDisposable
    {
        /// <summary>
        /// A field initializer runs before the constructor body, so the previous value is read
        /// before SetData replaces it. Dispose puts this value back, even when it is null.
        /// </summary>
        readonly object m_previous = AppDomain.CurrentDomain.GetData("DataDirectory");

        public DataFolder()
        {
            // The "N" format gives 32 hex digits without hyphens, so each test gets a folder of
            // its own.
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BrireDex_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            AppDomain.CurrentDomain.SetData("DataDirectory", Path);
        }

        public string Path { get; }

        public string DatabaseFile => System.IO.Path.Combine(Path, "BrireDex.sdf");

        public IDbConnection Connection => DataHelper.GetDatabaseConnection();

        public T Scalar<T>(string format, params object[] args) => EngineHelper.ExecuteScalar<T>(Connection, format, args);

        public void Execute(string format, params object[] args)
        {
            var result = EngineHelper.ExecuteNonQuery(Connection, format, args);
            Assert.True(result.State == StatementState.Sucess, result.Statement + ": " + result.ErrorText);
        }

        public void Dispose()
        {
            // Restores the data directory first, so it never points at a folder that has been
            // deleted.
            AppDomain.CurrentDomain.SetData("DataDirectory", m_previous);
            Directory.Delete(Path, true);
        }
    }

    /// <summary>
    /// Every test class marked [Collection("DataDirectory")] runs in this one collection, one test
    /// at a time, because they all change the process-wide DataDirectory.
    /// </summary>
    [CollectionDefinition("DataDirectory")]
    public class DataDirectoryCollection
    {
    }
}
