namespace BrireDex.Upgrade
{
    using System;
    using System.Data;

    using ZallaDor.Framework.Common;

    using BrireDex.Business.Model;
    using BrireDex.Business.Utility;
    using BrireDex.Upgrade.Maintenance;

    using static BrireDex.Business.Consts;

    /// <summary>
    /// Základ aktualizačních skriptů: převede databázi na verzi <see cref="Version"/>.
    /// </summary>
    public abstract class UpdateScript : MaintenanceScript, IUpdateScript
    {
        #region Properties

        /// <summary>
        /// Verze, do které skript aktualizuje databázi.
        /// </summary>
        public abstract Version Version { get; }

        /// <summary>
        /// True, pokud musí před aktualizací proběhnout záloha databáze.
        /// </summary>
        public virtual bool NeedsBackup => false;

        /// <summary>
        /// Popis skriptu (jeho název).
        /// </summary>
        public override string Description => Name;

        #endregion

        #region Methods

        /// <summary>
        /// Provede skript nad databází.
        /// </summary>
        /// <param name="connection">Připojení k databázi</param>
        public override UpdateScriptResult Execute(IDbConnection connection)
        {
            DbConnection = connection;
            var result = new UpdateScriptResult { Script = this };
            ExecuteUpdates(ref result);
            return result;
        }

        /// <summary>
        /// Provede změny definované v aktualizačním skriptu.
        /// </summary>
        /// <param name="result">Výsledek skriptu</param>
        internal abstract void ExecuteUpdates(ref UpdateScriptResult result);

        /// <summary>
        /// Provede dotaz, který vrací jednu hodnotu.
        /// </summary>
        /// <param name="format">Dotaz (formát)</param>
        /// <param name="args">Argumenty formátu</param>
        protected T ExecuteScalar<T>(string format, params object[] args)
        {
            return EngineHelper.ExecuteScalar<T>(DbConnection, format, args);
        }

        /// <summary>
        /// Uloží systémové nastavení: přepíše hodnotu a popis klíče, nebo klíč založí.
        /// </summary>
        /// <param name="key">Klíč nastavení</param>
        /// <param name="value">Hodnota</param>
        /// <param name="description">Popis</param>
        protected StatementResult UpdateConfigurationKey(string key, string value, string description)
        {
            if (EngineHelper.SqlCe.SettingExists(DbConnection, key))
            {
                return ExecuteNonQuery("UPDATE [AppSettings] SET [Value]=N'{0}', [Description]=N'{1}' WHERE [UserId]='{2}' AND [Key]='{3}'",
                    Quote(value), Quote(description), Data.SystemUserId, Quote(key));
            }

            return ExecuteNonQuery("INSERT INTO [AppSettings] ([Id], [UserId], [Key], [Value], [Description]) VALUES ('{0}', '{1}', N'{2}', N'{3}', N'{4}')",
                DataHelper.GetNewIdentifier(), Data.SystemUserId, Quote(key), Quote(value), Quote(description));
        }

        /// <summary>
        /// Odstraní systémové nastavení.
        /// </summary>
        /// <param name="key">Klíč nastavení</param>
        protected StatementResult DeleteConfigurationKey(string key)
        {
            return ExecuteNonQuery("DELETE FROM [AppSettings] WHERE [UserId]='{0}' AND [Key]='{1}'", Data.SystemUserId, Quote(key));
        }

        /// <summary>
        /// Zaregistruje službu partnera; názvy služby jsou z typu zprávy.
        /// </summary>
        /// <param name="partner">Partner</param>
        /// <param name="messageType">Typ zprávy</param>
        protected StatementResult RegisterService(Partner partner, MessageType messageType)
        {
            return ExecuteNonQuery("INSERT INTO [ServiceInfo] ([Id], [PartnerId], [MessageTypeId], [InternalName], [FormalName], [IsAllowed], [Description]) VALUES ('{0}', {1}, {2}, N'{3}', N'{4}', 1, N'{5}')",
                DataHelper.GetNewIdentifier(), (int)partner, (int)messageType,
                Quote(messageType.GetEnumName()), Quote(messageType.GetEnumTitle()), Quote(partner.GetEnumTitle()));
        }

        /// <summary>
        /// Zruší registraci služby partnera.
        /// </summary>
        /// <param name="partner">Partner</param>
        /// <param name="messageType">Typ zprávy</param>
        protected StatementResult UnRegisterService(Partner partner, MessageType messageType)
        {
            return ExecuteNonQuery("DELETE FROM [ServiceInfo] WHERE [PartnerId]={0} AND [MessageTypeId]={1}", (int)partner, (int)messageType);
        }

        /// <summary>
        /// Zdvojí apostrofy textu pro řetězcový literál příkazu.
        /// </summary>
        private static string Quote(string text)
        {
            return text == null ? string.Empty : text.Replace("'", "''");
        }

        #endregion
    }
}
