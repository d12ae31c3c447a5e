/*
 * Update script for version 1.6.2 that registers the Mf service MF_DPHEVD when it is missing and
 * reports that no restart is needed.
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
	internal class ToVersion010602 : UpdateScript
	{
		private static readonly Version s_version = new Version(1, 6, 2, 0);

		public override string Name
		{
			get { return "Update Script 1.6.2"; }
		}

		public override Version Version
		{
			get { return s_version; }
		}

		#region Methods

		internal override void ExecuteUpdates(ref UpdateScriptResult result)
		{
			RegisterNewServices(ref result);

			result.RestartNecessary = false;
		}

		#endregion

		#region Private

		private void RegisterNewServices(ref UpdateScriptResult updateResult)
		{
			// The registration is guarded, so repeating the script records no result and adds no
			// duplicate.
			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DPHEVD))
			{
				StatementResult stmResult = RegisterService(Partner.Mf, MessageType.MF_DPHEVD);
				updateResult.StatementsResults.Add(stmResult);
			}
		}

		#endregion
	}
}
