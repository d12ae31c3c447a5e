/*
 * Deletes every MessageInfo row whose state is in a fixed list, along with its dependent rows in
 * the Vzp and Pvs info tables and their detail tables. Each DELETE selects its rows through nested
 * subqueries on the matching MessageInfo ids. Each statement's result is appended, in execution
 * order, to one UpdateScriptResult that is returned to the caller.
 */
namespace BrireDex.Upgrade.Maintenance
{
    using BrireDex.Upgrade.Properties;
    using System.Data;

    public class MaintenanceErrorMessages : MaintenanceScript, IMaintenanceScript
    {
        /// <summary>
        /// The parenthesised list is inserted verbatim after IN, so it must keep its parentheses
        /// and valid SQL literal syntax.
        /// </summary>
        private readonly string MESSAGE_STATES_TO_DELETE = "(3, 101, 3004, 3005)";

        public override string Name => Resources.Maintenance_ErrorMessages_Name;
        public override string Description => Resources.Maintenance_ErrorMessages_Description;

        public override UpdateScriptResult Execute(IDbConnection connection)
        {
            // Stored before the first ExecuteNonQuery call, because that inherited call is given
            // no connection argument.
            this.DbConnection = connection;
            UpdateScriptResult executionLog = new UpdateScriptResult() { Script = this };

            //1055101 MessageInfo.Id ktera obsahuji chybu
            string idMessageInfoToDelete = string.Format("SELECT [Id] FROM [MessageInfo] WHERE ([MessageStateId] IN {0})", MESSAGE_STATES_TO_DELETE);

            //............ PvsMessageInfo.id k zaznamum odkazovanych z MessageInfo.Id
            string idPvsMessageInfoToDelete =
                string.Format("SELECT [Id] FROM [PvsMessageInfo] WHERE [MessageInfoId] in ({0})", idMessageInfoToDelete);

            //............ VzpMessageInfo.id k zaznamum odkazovanych z MessageInfo.Id
            string idVzpMessageInfoToDelete =
                string.Format("SELECT [Id] FROM [VzpMessageInfo] WHERE [MessageInfoId] in ({0})", idMessageInfoToDelete);

            //......... VzpMessageInfoDetail 
            StatementResult result = this.ExecuteNonQuery(string.Format("DELETE FROM [VzpMessageInfoDetail] WHERE [VZPMessageInfoId] in ({0})", idVzpMessageInfoToDelete));
            // Detail rows go first because their subquery finds parent ids through VzpMessageInfo.
            // Deleting VzpMessageInfo before them would empty that subquery and leave the details
            // behind.
            executionLog.StatementsResults.Add(result);

            //......... VzpMessageInfo
            result = this.ExecuteNonQuery(string.Format("DELETE FROM [VzpMessageInfo] WHERE [MessageInfoId] in ({0})", idMessageInfoToDelete));
            executionLog.StatementsResults.Add(result);

            //......... PvsMessageInfoDetail 
            result = this.ExecuteNonQuery(string.Format("DELETE FROM [PvsMessageInfoDetail] WHERE [PvsMessageInfoId] in ({0})", idPvsMessageInfoToDelete));
            executionLog.StatementsResults.Add(result);

            //......... PvsMessageInfo 
            result = this.ExecuteNonQuery(string.Format("DELETE FROM [PvsMessageInfo] WHERE [MessageInfoId] in ({0})", idMessageInfoToDelete));
            executionLog.StatementsResults.Add(result);

            //......... MessageInfoDetail 
            result = this.ExecuteNonQuery(string.Format("DELETE FROM [MessageInfoDetail] WHERE [MessageInfoId] in ({0})", idMessageInfoToDelete));
            executionLog.StatementsResults.Add(result);

            //......... MessageInfo 
            result = this.ExecuteNonQuery(idMessageInfoToDelete.Replace("SELECT [Id]", "DELETE"));
            executionLog.StatementsResults.Add(result);

            return executionLog;
        }
    }
}
