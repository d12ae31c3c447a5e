/*
 * Update script for version 1.6.1. With a single UPDATE it moves older Cssz messages from the
 * SubmissionResponse state to DeleteResponseSuccess, records the outcome and needs no restart.
 */
using System;
using System.Data.SqlServerCe;

using ZallaDor.Framework.Common;

using static BrireDex.Business.Consts;
using BrireDex.Business.Model;
using BrireDex.Business.Utility;

using BrireDex.Upgrade.Model;


namespace BrireDex.Upgrade
{
	internal class ToVersion010601 : UpdateScript
	{
		private static readonly Version s_version = new Version(1, 6, 1, 0);

		public override string Name
		{
			get { return "Update Script 1.6.1"; }
		}

		public override Version Version
		{
			get { return s_version; }
		}

		#region Methods

		internal override void ExecuteUpdates(ref UpdateScriptResult result)
		{
			UpdateDataInMessageInfo(ref result);

            result.RestartNecessary = false;
		}

		#endregion

		private void UpdateDataInMessageInfo(ref UpdateScriptResult scriptResult)
		{
			// DateTime.Today has no time part, and the cutoff is passed as yyyy-MM-dd. Only
			// messages received before midnight at the start of the day 14 days ago match.
			DateTime requiredTime = DateTime.Today.AddDays(-14);

			// Each enum is cast to its integer value; messages from other partners or in other
			// states are left untouched.
			var stmResult = ExecuteNonQuery(@"UPDATE [MessageInfo] SET [MessageStateId] = '{0}' WHERE ([MessageStateId] = {1} AND [PartnerId] = {2} AND [Received] < '{3}')", (int) MessageState.DeleteResponseSuccess, (int) MessageState.SubmissionResponse, (int) Partner.Cssz, requiredTime.ToString("yyyy-MM-dd"));
			scriptResult.StatementsResults.Add(stmResult);
		}
	}
}
