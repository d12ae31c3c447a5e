/*
 * Upgrade step for version 2.2.4 that rewrites MessageInfo rows whose PartnerId is 1.
 * ExecuteUpdates first moves those rows from MessageStateId 3002 to 2, then sets IsArchived on
 * those received before a cutoff 14 days back. Each step adds one StatementResult, and the restart
 * flag is cleared last.
 */
using System;
using System.Data.SqlClient;
using BrireDex.Business.Model;
using ZallaDor.Framework.Common;

namespace BrireDex.Upgrade
{
    class ToVersion020204 : UpdateScript
	{
        private static readonly System.Version s_version = new System.Version(2, 2, 4, 0);

        #region Computed Properties

        public override string Name
		{
			get { return "Update Script 2.2.4"; }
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
            FinishVZPMessages(ref result);
            ArchiveVzpMessages(ref result);
            result.RestartNecessary = false;
		}

		private void FinishVZPMessages(ref UpdateScriptResult scriptResult)
		{
			// Runs without a guard; on a second run it matches only rows that have entered state
			// 3002 since the first run.
			StatementResult result = ExecuteNonQuery("UPDATE [MessageInfo] SET [MessageStateId] = 2 WHERE [MessageStateId] = 3002 AND [PartnerId] = 1");
			scriptResult.StatementsResults.Add(result);
		}

        /// <summary>
        /// Archivuje avíza VZP B2B které jsou starší, než 14 dní
        /// </summary>
        private void ArchiveVzpMessages(ref UpdateScriptResult scriptResult)
        {
            //Datum archivace = nyní - 14 dní
            DateTime archiveDate = DateTime.Now;
            // Formatting below drops the time of day, so the cutoff is midnight at the start of
            // the local date 14 days before DateTime.Now. A message received later on that same
            // day is not archived. The update relies on the IsArchived column that ToVersion020202
            // adds.
            archiveDate = archiveDate.AddDays(-14);
            //Převeden na formát yyyy-MM-dd 
            String dateString = archiveDate.ToString("yyyy-MM-dd");
            //Archivace zpráv VZP B2B (starších než 14 dní)
            StatementResult result = ExecuteNonQuery("UPDATE [MessageInfo] SET [IsArchived] = 1 WHERE (IsArchived IS NULL OR IsArchived = 0) AND [PartnerId] = 1 AND [Received] < '" + dateString + "'");
            // Rows already flagged 1 are excluded by the WHERE clause, so repeating the step
            // touches only newly eligible rows.
            scriptResult.StatementsResults.Add(result);
        }

		#endregion
    }
}
