/*
 * Update script for version 1.5.4. It passes one configuration key to UpdateConfigurationKey, then
 * registers two Cssz message services that are not yet registered. Each statement outcome is
 * appended to the script result, and the result reports that no restart is needed.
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
	internal class ToVersion010504 : UpdateScript
	{
		private static readonly Version s_version = new Version(1, 5, 4, 0);

		public override string Name
		{
			get { return "Update Script 1.5.4"; }
		}

		public override Version Version
		{
			get { return s_version; }
		}

		#region Methods

		internal override void ExecuteUpdates(ref UpdateScriptResult result)
		{
			UpdateConfigurationKeys(ref result);
			RegisterNewServices(ref result);

            result.RestartNecessary = false;
		}
        

		#endregion

		private void UpdateConfigurationKeys(ref UpdateScriptResult scriptResult)
		{
			// Key ProcessTimeout2 gets the value 300 and a description text. Its outcome is
			// recorded unconditionally, unlike the guarded service registrations.
			StatementResult stmResult = UpdateConfigurationKey("ProcessTimeout2", "300", "Perioda automatickeho zpracovani jiz odeslanych zprav (v sekundach)");
			scriptResult.StatementsResults.Add(stmResult);
		}

		private void RegisterNewServices(ref UpdateScriptResult updateResult)
		{
			// Each registration is guarded by ServiceIsRegistered, so rerunning the script
			// registers no duplicate and records no result for a service already present.
			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Cssz, MessageType.CSSZ_PVPOJ11))
			{
				StatementResult stmResult = RegisterService(Partner.Cssz, MessageType.CSSZ_PVPOJ11);
                updateResult.StatementsResults.Add(stmResult);
			}

			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Cssz, MessageType.CSSZ_OSVC_2010))
			{
				StatementResult stmResult = RegisterService(Partner.Cssz, MessageType.CSSZ_OSVC_2010);
                updateResult.StatementsResults.Add(stmResult);
			}
		}
	}
}
