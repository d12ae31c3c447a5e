// Stand-in for System.Data.SqlServerCe.SqlCeConnection (SQL Server Compact 4.0): the .sdf named by
// "Data Source" is a SQLite file, opened through System.Data.SQLite with GUIDs stored as text.
using System.Data.Common;
using System.Data.SQLite;
using System.IO;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Connection to a database file, as SQL Server Compact 4.0 opens it.
    /// </summary>
    public sealed class SqlCeConnection : DbConnection
    {
        const string DataDirectoryMacro = "|DataDirectory|";

        internal readonly SQLiteConnection Inner = new SQLiteConnection();

        public SqlCeConnection()
        {
            Inner.StateChange += (sender, e) => OnStateChange(e);
        }

        public SqlCeConnection(string connectionString) : this()
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; } = "";

        public override string Database => "";

        public override string DataSource => GetDataFile(ConnectionString);

        public override string ServerVersion => Inner.ServerVersion;

        public override ConnectionState State => Inner.State;

        protected override DbProviderFactory DbProviderFactory => SqlCeProviderFactory.Instance;

        /// <summary>
        /// Opens the file; as in SQL Server Compact, a missing file is an error (SqlCeEngine.CreateDatabase makes it).
        /// </summary>
        public override void Open()
        {
            Inner.ConnectionString = "Data Source=" + DataSource + ";FailIfMissing=True;BinaryGUID=False";
            Inner.Open();
        }

        public override void Close() => Inner.Close();

        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);

        protected override DbCommand CreateDbCommand() => new SqlCeCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Path of the file named by "Data Source", with |DataDirectory| expanded and '\' turned into '/'.
        /// </summary>
        internal static string GetDataFile(string connectionString)
        {
            var path = (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"];
            if (path.StartsWith(DataDirectoryMacro, StringComparison.OrdinalIgnoreCase))
            {
                var directory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                path = Path.Combine(directory, path.Substring(DataDirectoryMacro.Length).TrimStart('\\', '/'));
            }
            return path.Replace('\\', '/');
        }
    }
}
