/*
 * Holds the effective application settings for the current user. Rows for the system user are
 * loaded first and the current user's rows are layered over them, so a user row wins for the same
 * key. All settings live in one key-to-row dictionary. Culture, database version and proxy
 * connection settings are parsed lazily and cached on top of it. Writes only change tracked
 * entities in the shared data context until SaveData calls SaveChanges. Reload throws away pending
 * additions and edits, then rebuilds both the dictionary and the caches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using SBUtils;

using ZallaDor.Framework.Common;
using ZallaDor.eSojka.Common;
using DataHelper = BrireDex.Business.Utility.DataHelper;

namespace BrireDex.Business.Model.Data
{
    /// <summary>
    /// Aplikační nastavení. Každý uživatel vidí jiné nastavení.
    /// </summary>
    public class AppSettings
    {
        #region Private properties

        /// <summary>
        /// Maps each key to its effective row, either the user's own row or the system row it falls
        /// back to. It is rebuilt as a new dictionary on every load.
        /// </summary>
        private IDictionary<string, AppSetting> m_data;
        /// <summary>
        /// The three fields below are lazy caches derived from m_data. LoadData(true) clears them
        /// so they are parsed again after a reload.
        /// </summary>
        private CultureInfo m_cultureInfo;
        private Version m_dbVersion;
        private ConnectionSettings m_connectionSettings;

        #endregion

        public ZallaDor.eSojka.Common.LicenseConfig LicenseConfig { get; private set; }

        #region Constructors
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public AppSettings()
        {
            // The license key is set before the design-time check, so it is registered even in the
            // designer.
            const string dummy = "YOUR_SECUREBLACKBOX_LICENSE_KEY";
            SBUtils.__Global.SetLicenseKey(dummy);
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                //V design time nepracovat s db.
                m_data = new Dictionary<string, AppSetting>();
                // At design time the dictionary stays empty and the license file is not read, so
                // no database access happens.
                return;
            }

            LoadData(false);

            LicenseConfig = new LicenseConfig(Path.Combine(AppContext.Current.ApplicationPath, Consts.LicenseFileName));
        } 
        #endregion

        #region Private methods        
        /// <summary>
        /// With reload set, each tracked row is refreshed from the database, which discards unsaved
        /// edits, and the derived caches are cleared. The dictionary is then filled from the query
        /// results, system rows first.
        /// </summary>
        private void LoadData(bool reload)
        {
            LogManager.DebugFormat("BrireDex.Business.Model.Data.AppSettings.LoadData: reload={0}", reload);

            m_data = new Dictionary<string, AppSetting>();

            User user = User.Current;
            var userSettings = LoadRawSettings(user);
            if (reload)
            {
                foreach (var item in userSettings)
                {
                    AppContext.DataContext.Entry<AppSetting>(item).Reload();
                }

                m_cultureInfo = null;
                m_dbVersion = null;
                m_connectionSettings = null;
            }

            var userList = userSettings.ToList();
            //Nejdříve načte systémová nastavení; nastavení uživatele může toto hodnoty přepsat
            userList.Where(item => item.User.Id == Consts.Data.SystemUserId).ToList().ForEach(item => m_data[item.Key] = item);
            //Teď nastavení pro uživatele
            userList.Where(item => item.User.Id == user.Id).ToList().ForEach(item => m_data[item.Key] = item);
        }

        /// <summary>
        /// Returns a deferred query, not a list. Each enumeration hits the database again. User is
        /// included because LoadData filters on item.User.Id.
        /// </summary>
        private IQueryable<AppSetting> LoadRawSettings(User user)
        {
            var settings = (from item in AppContext.DataContext.AppSettings.Include("User")
                           where item.User.Id == user.Id || item.User.Id == Consts.Data.SystemUserId
                           select item);

            return settings;
        }       

        /// <summary>
        /// Any single property change writes all six proxy keys back through SetSettingsValue.
        /// </summary>
        private void ConnectionSettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SaveConnectionSettings();
        }

        /// <summary>
        /// Each of the six Proxy_ keys must exist in m_data, or the indexer throws
        /// KeyNotFoundException. An empty Proxy_Address falls back to DefaultProxyServer.
        /// </summary>
        private void LoadConnectionSettings()
        {
            m_connectionSettings.ConnectionType =
                (ConnectionType) ConvertHelper.GetValue(m_data["Proxy_Type"].Value,
                                                        (int)ConnectionSettings.DefaultConnectionType);
            string strTmpProxyAdresa = m_data["Proxy_Address"].Value;
            m_connectionSettings.ProxyServer = string.IsNullOrEmpty(strTmpProxyAdresa)
                                                   ? ConnectionSettings.DefaultProxyServer
                                                   : strTmpProxyAdresa;
            m_connectionSettings.ProxyPort = ConvertHelper.GetValue(m_data["Proxy_Port"].Value,
                                                                    ConnectionSettings.DefaultProxyPort);
            m_connectionSettings.IsAuthenticationNeeded = ConvertHelper.GetValue(m_data["Proxy_Autentificate"].Value, false);
            m_connectionSettings.ProxyUser = m_data["Proxy_Username"].Value;
            m_connectionSettings.ProxyPassword = m_data["Proxy_Password"].Value;
        }

        /// <summary>
        /// Unchanged values return early inside SetSettingsValue, so only the keys that differ
        /// create or modify rows.
        /// </summary>
        private void SaveConnectionSettings()
        {
            SetSettingsValue("Proxy_Type", (int)m_connectionSettings.ConnectionType);
            SetSettingsValue("Proxy_Address", m_connectionSettings.ProxyServer);
            SetSettingsValue("Proxy_Port", m_connectionSettings.ProxyPort);
            SetSettingsValue("Proxy_Autentificate", m_connectionSettings.IsAuthenticationNeeded);
            SetSettingsValue("Proxy_Username", m_connectionSettings.ProxyUser);
            SetSettingsValue("Proxy_Password", m_connectionSettings.ProxyPassword);
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Reading a missing key returns string.Empty instead of throwing. Writing goes through
        /// SetSettingsValue, so the value is stored as text.
        /// </summary>
        public string this[string key]
        {
            get
            {
                if (m_data.ContainsKey(key))
                {
                    return m_data[key].Value;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                AssertHelper.AssertIsNotNull(key);
                SetSettingsValue(key, value);
            }
        }

        /// <summary>
        /// Jazyk pro zobrazení aplikace
        /// </summary>
        public CultureInfo CultureInfo
        {
            get
            {
                if (m_cultureInfo == null)
                {
                    try
                    {
                        // Any failure falls to the catch and yields InvariantCulture. That
                        // includes a missing Culture key or an unknown culture name.
                        m_cultureInfo = new CultureInfo(m_data["Culture"].Value);
                    }
                    catch
                    {
                        m_cultureInfo = CultureInfo.InvariantCulture;
                    }
                }
                return m_cultureInfo;
            }
        }

        /// <summary>
        /// Timeout pro sledování nové zprávy
        /// </summary>
        public int WatchTimeout
        {
            get
            {
                // int.Parse throws when the key is missing or the value is not a number. The same
                // holds for ProcessTimeout and RefreshTimeout.
                return int.Parse(m_data["WatchTimeout"].Value);
            }
            set
            {
                SetSettingsValue("WatchTimeout", value.ToString());
            }
        }

        /// <summary>
        /// Timeout pro zpracování zprávy
        /// </summary>
        public int ProcessTimeout
        {
            get
            {
                return int.Parse(m_data["ProcessTimeout"].Value);
            }
            set
            {
                SetSettingsValue("ProcessTimeout", value.ToString());
            }
        }

        /// <summary>
        /// Timeout pro automatické zpracování zprávy 
        /// </summary>
        [Obsolete("Tento časový interval se od verze 1.5.7 nepoužívá")]
        public int ProcessTimeout2
        {
            get
            {
                // 120 is passed as the fallback to ConvertHelper.GetValue. A missing key still
                // throws from the dictionary.
                return ConvertHelper.GetValue(m_data["ProcessTimeout2"].Value,
                                              120);
            }
            set
            {
                SetSettingsValue("ProcessTimeout2", value.ToString());
            }
        }

        /// <summary>
        /// Timeout pro obnovení aktuálního pracovního prostředí.
        /// </summary>
        public int RefreshTimeout
        {
            get
            {
                return int.Parse(m_data["RefreshTimeout"].Value);
            }
            set
            {
                SetSettingsValue("RefreshTimeout", value.ToString());
            }
        }

        
        /// <summary>
        /// Verze databáze
        /// </summary>
        public Version DatabaseVersion
        {
            get
            {
                // The value is read straight from the system row in the database, not from m_data.
                // A missing row gives null, new Version(null) throws, and the catch yields 0.0.
                if (m_dbVersion == null)
                {
                    try
                    {
                        m_dbVersion = new Version(GetSystemValue(Consts.Data.SettingsKeyDbVersion));
                    }
                    catch
                    {
                        m_dbVersion = new Version();
                    }
                }
                return m_dbVersion;
            }
            internal set
            {
                // Only the system row is written, never a per-user row. The description is updated
                // only when a version is given.
                if (value == null)
                {
                    SetSystemValue(Consts.Data.SettingsKeyDbVersion, "0.0");
                }
                else
                {
                    SetSystemValue(Consts.Data.SettingsKeyDbVersion, value.ToString(), "Database version");
                }
                // Storing null clears the cache, so the next read parses the stored value again.
                m_dbVersion = value;
            }
        }

        /// <summary>
        /// Nastavení připojení k internetu/proxy serverům
        /// </summary>
        public ConnectionSettings ConnectionSettings
        {
            get
            {
                // The handler is attached only after loading. The assignments made in
                // LoadConnectionSettings therefore cannot reach ConnectionSettingsPropertyChanged.
                if (m_connectionSettings == null)
                {
                    m_connectionSettings = new ConnectionSettings();
                    LoadConnectionSettings();

                    m_connectionSettings.PropertyChanged += ConnectionSettingsPropertyChanged;
                }
                return m_connectionSettings;
            }
            set
            {
                // The new instance is saved at once.
                m_connectionSettings = value;
                SaveConnectionSettings();
            }
        }
        #endregion

         #region Public methods
        /// <summary>
        /// Returns the system user's value for the key, or null if no such row exists.
        /// </summary>
        private string GetSystemValue(string key)
        {
            var value = (from item in AppContext.DataContext.AppSettings.Include("User")
                         where item.User.Id == Consts.Data.SystemUserId && item.Key == key
                         select item).FirstOrDefault();

            if (value != null)
            {
                return value.Value;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Updates the system row in place, or adds a new one with a fresh identifier. Either way,
        /// nothing is saved until SaveChanges.
        /// </summary>
        private void SetSystemValue(string key, string value, string description = null)
        {
            var appSetting = (from item in AppContext.DataContext.AppSettings.Include("User")
                              where item.User.Id == Consts.Data.SystemUserId && item.Key == key
                              select item).FirstOrDefault();

            if (appSetting != null)
            {
                appSetting.Value = value;

                if (description != null)
                {
                    appSetting.Description = description;
                }
            }
            else
            {
                appSetting = new AppSetting()
                {
                    Id = DataHelper.GetNewIdentifier(),
                    UserId = Consts.Data.SystemUserId,
                    Key = key,
                    Value = value,
                    Description = description
                };

                AppContext.DataContext.AppSettings.Add(appSetting);
            }
        }

        public void SetSettingsValue(string key, object value)
        {
            // The value is turned into text with ToString, and null stays null. The comparison
            // below is therefore text against text.
            string tmp = (value == null) ? null : value.ToString();

            AppSetting setting = null;
            if (m_data.ContainsKey(key))
            {
                setting = m_data[key];
            }

            // Writing the current value again creates no row and marks nothing as modified.
            if (setting != null && setting.Value == tmp)
            {
                return;
            }
            // A missing key, or a key still backed by the system row, gets a new row for the
            // current user. The system default itself is never overwritten here.
            if (setting == null || setting.User.Id == Consts.Data.SystemUserId)
            {
                //jedna se o nove nastaveni nebo se zmenilo systemove nastaveni a je nutno ho ulozit pro aktualni            

                AppSetting newSetting = new AppSetting();
                newSetting.Key = key;
                newSetting.Value = tmp;
                if (setting != null)
                {
                    // The system row's description is copied so the user row keeps it.
                    newSetting.Description = setting.Description;
                }
                else
                {
                    newSetting.Description = string.Empty;
                }
                newSetting.User = User.Current;
                // The dictionary points at the new row right away, so later reads and writes use
                // it.
                m_data[key] = newSetting;

                newSetting.Id = DataHelper.GetNewIdentifier();
                AppContext.DataContext.AppSettings.Add(newSetting);
            }
            else
            {
                //zmenila se nastavni daneho uzivatele
                setting.Value = tmp;
            }
        }

        /// <summary>
        /// Znovu načte aktuální nastaveni. Všechny případné provedené změny se ztratí.
        /// </summary>
        public void Reload()
        {
            LogManager.Debug("BrireDex.Business.Model.Data.AppSettings.Reload");

            // Rows added since the last save would survive a refresh, so they are detached from
            // the context first. The list is materialised before the loop because Remove changes
            // the state being enumerated.
            foreach (var item in m_data.Values.Where(s => AppContext.DataContext.Entry(s).State == EntityState.Added).ToList())
            {
                AppContext.DataContext.AppSettings.Remove(item);
            }

            // The partner caches are reset before the settings are reloaded.
            InitializeCachedSettings();

            LoadData(true);            
        }

        /// <summary>
        /// Uloží aktuální nastavení do databáze
        /// </summary>
        public void SaveData()
        {
            LogManager.DebugFormat("BrireDex.Business.Model.Data.AppSettings.SaveData");
            // Commits every pending change in the shared context, not only settings rows.
            AppContext.DataContext.SaveChanges();
        }

        /// <summary>
        /// Obnovi výchozí nastavení pro aktuálního uživatele
        /// </summary>
        public void RestoreDefaultSettings()
        {
            // Deletes every row owned by the current user and saves. After the reload only the
            // system values remain in effect.
            User user = User.Current;
            foreach (var item in (from s in AppContext.DataContext.AppSettings.Include("User")
                                  where s.User.Id == user.Id
                                  select s))
            {
                AppContext.DataContext.AppSettings.Remove(item);
            }

            AppContext.DataContext.SaveChanges();
            Reload();
        }

        /// <summary>
        /// Works like RestoreDefaultSettings but limited to one key, so only that key falls back to
        /// its system value.
        /// </summary>
        public void RestoreDefaultSetting(string key)
        {
            User user = User.Current;
            foreach (var item in (from s in AppContext.DataContext.AppSettings.Include("User")
                                  where s.User.Id == user.Id
                                        && s.Key == key
                                  select s))
            {
                AppContext.DataContext.AppSettings.Remove(item);
            }

            AppContext.DataContext.SaveChanges();
            Reload();
        }

        /// <summary>
        /// Returns null when the system user has no row for the key.
        /// </summary>
        public string GetDefaultValue(string key)
        {
            var value = (from item in AppContext.DataContext.AppSettings.Include("User")
                         where item.User.Id == Consts.Data.SystemUserId && item.Key == key
                         select item.Value).FirstOrDefault();

            return value;
        }

        /// <summary>
        /// Resets the cached settings of each partner module so they are read again.
        /// </summary>
        public void InitializeCachedSettings()
        {
            BrireDex.Business.Partners.Cssz.CsszSettings.ResetSettings();
            BrireDex.Business.Partners.Cssz.InstatSettings.ResetSettings();
            BrireDex.Business.Partners.Mf.MfSettings.ResetSettings();
            BrireDex.Business.Partners.Pvs.PvsSettings.ResetSettings();
            BrireDex.Business.Partners.Vzp.VzpB2bSettings.ResetSettings();
            BrireDex.Business.Partners.ZPMVCR.ZPMVCRSettings.ResetSettings();
        }
        #endregion
    }
}
