// Stand-in for System.Data.SqlServerCe.SqlCeEngine (SQL Server Compact 4.0): makes the database file.
using System.IO;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Database file operations of SQL Server Compact.
    /// </summary>
    public class SqlCeEngine
    {
        public SqlCeEngine(string connectionString)
        {
            LocalConnectionString = connectionString;
        }

        public string LocalConnectionString { get; set; }

        /// <summary>
        /// Creates the empty database file; fails when it exists.
        /// </summary>
        public void CreateDatabase()
        {
            new FileStream(SqlCeConnection.GetDataFile(LocalConnectionString), FileMode.CreateNew).Dispose();
        }
    }
}
