// Stand-in for System.Data.SqlServerCe.SqlCeProviderFactory (SQL Server Compact 4.0), registered in
// App.config (system.data/DbProviderFactories) under the invariant name System.Data.SqlServerCe.4.0.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Makes the connections and commands of <see cref="SqlCeConnection"/>.
    /// </summary>
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection() => new SqlCeConnection();

        public override DbCommand CreateCommand() => new SqlCeCommand();
    }
}
