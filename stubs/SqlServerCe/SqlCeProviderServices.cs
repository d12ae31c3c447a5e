// Stand-in for the EF6 provider of SQL Server Compact 4.0 (EntityFramework.SqlServerCompact), registered in
// App.config (entityFramework/providers) under System.Data.SqlServerCe.4.0. The SQL Server provider of EF6
// writes the T-SQL; SqlCeCommand runs it through the same translation as the upgrade scripts.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.SqlServer;
using System.IO;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// EF6 provider services for <see cref="SqlCeConnection"/>.
    /// </summary>
    public sealed class SqlCeProviderServices : DbProviderServices
    {
        public static readonly SqlCeProviderServices Instance = new SqlCeProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection) => "4.0";

        /// <summary>
        /// The store types of SQL CE (nvarchar, ntext, uniqueidentifier, datetime, bit, int, real, …) are those of SQL Server 2008.
        /// </summary>
        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => SqlProviderServices.Instance.GetProviderManifest("2008");

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var sqlServerCommand = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            var command = new SqlCeCommand { CommandText = sqlServerCommand.CommandText, CommandType = sqlServerCommand.CommandType };
            foreach (DbParameter sqlServerParameter in sqlServerCommand.Parameters)
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = sqlServerParameter.ParameterName;
                // SQLite writes DateTime2 with the culture's format, DateTime as ISO 8601 text (as raw SQL compares it).
                parameter.DbType = sqlServerParameter.DbType == DbType.DateTime2 ? DbType.DateTime : sqlServerParameter.DbType;
                parameter.Direction = sqlServerParameter.Direction;
                parameter.Value = sqlServerParameter.Value;
                command.Parameters.Add(parameter);
            }
            return CreateCommandDefinition(command);
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
            => File.Exists(connection.DataSource);
    }
}
