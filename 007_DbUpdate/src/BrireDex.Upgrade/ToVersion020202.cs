/*
 * Upgrade step for version 2.2.2 that adds a nullable bit column IsArchived to the MessageInfo
 * table when it is not there yet, records that statement, and clears the restart flag.
 */
using System;
using System.Data.SqlClient;
using BrireDex.Business.Model;
using ZallaDor.Framework.Common;

namespace BrireDex.Upgrade
{
    class ToVersion020202 : UpdateScript
	{
        private static readonly System.Version s_version = new System.Version(2, 2, 2, 0);

        #region Computed Properties

        public override string Name
		{
			get { return "Update Script 2.2.2"; }
		}

        public override Version Version
        {
            get { return s_version; }
        }

		public override bool NeedsBackup
		{
			get { return true; }
		}
		

		#endregion

		#region UpdateScript Overrides

		internal override void ExecuteUpdates(ref UpdateScriptResult result)
		{
            UpdatePvsMessageInfoTable(ref result);
            result.RestartNecessary = false;
		}

        private void UpdatePvsMessageInfoTable(ref UpdateScriptResult scriptResult)
        {
            // The ColumnExits guard keeps a second run from issuing an ALTER for a column that
            // already exists. Because the column allows NULL, rows already in the table start as
            // NULL, which is why the 2.2.4 archiving update treats NULL the same as 0.
            if (!EngineHelper.SqlCe.ColumnExits(DbConnection, "MessageInfo", "IsArchived"))
            {
                StatementResult result = ExecuteNonQuery("ALTER TABLE [MessageInfo] ADD [IsArchived] bit NULL");
                scriptResult.StatementsResults.Add(result);
            }
        }

		#endregion
    }
}
