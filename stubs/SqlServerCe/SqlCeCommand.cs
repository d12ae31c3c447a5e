// Stand-in for System.Data.SqlServerCe.SqlCeCommand (SQL Server Compact 4.0): takes the T-SQL of SQL CE,
// runs its SQLite equivalent (SqlCeDialect) and returns Int32 where CE does (COUNT(*)).
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Statement run against a <see cref="SqlCeConnection"/>.
    /// </summary>
    public sealed class SqlCeCommand : DbCommand, ICloneable
    {
        readonly SQLiteCommand m_command = new SQLiteCommand();
        SqlCeConnection m_connection;

        public override string CommandText { get; set; }

        public override int CommandTimeout
        {
            get => m_command.CommandTimeout;
            set => m_command.CommandTimeout = value;
        }

        /// <summary>
        /// CommandType is stored and copied but never read: the statement always runs as text,
        /// whereas SqlCeCommand also acts on TableDirect.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get => m_connection;
            set => m_connection = (SqlCeConnection)value;
        }

        protected override DbParameterCollection DbParameterCollection => m_command.Parameters;

        protected override DbTransaction DbTransaction
        {
            get => m_command.Transaction;
            set => m_command.Transaction = (SQLiteTransaction)value;
        }

        public override void Cancel() => m_command.Cancel();

        /// <summary>
        /// Prepare does nothing in this stub, unlike SqlCeCommand, which prepares the statement on
        /// the open connection for repeated runs.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter() => m_command.CreateParameter();

        public override int ExecuteNonQuery() => Translated().ExecuteNonQuery();

        /// <summary>
        /// SQLite gives Int64 for integer expressions; SQL CE gives Int32 (COUNT(*), MAX of an int column).
        /// </summary>
        public override object ExecuteScalar()
        {
            var value = Translated().ExecuteScalar();
            return value is long number ? Convert.ToInt32(number) : value;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Translated().ExecuteReader(behavior);

        public object Clone()
        {
            var clone = new SqlCeCommand { CommandText = CommandText, CommandType = CommandType, CommandTimeout = CommandTimeout, m_connection = m_connection };
            foreach (ICloneable parameter in m_command.Parameters)
            {
                clone.m_command.Parameters.Add((SQLiteParameter)parameter.Clone());
            }
            return clone;
        }

        SQLiteCommand Translated()
        {
            m_command.Connection = m_connection.Inner;
            m_command.CommandText = SqlCeDialect.Translate(CommandText);
            return m_command;
        }
    }
}
