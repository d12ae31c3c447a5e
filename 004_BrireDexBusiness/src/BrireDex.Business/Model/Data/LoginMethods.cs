/*
 * Represents an application user record and keeps per-thread login state. The current user falls
 * back to a cached default user, and a cached system user is also kept; both are loaded by fixed
 * ids from AppContext.DataContext. LoginUser matches a login and password against the Users set in
 * one of four ways: a blank stored password, either of two older encrypted forms, or a salted
 * PBKDF2 hash. Encrypted matches are upgraded to the hash on success. Each change of the current
 * user, by LoginUser or Logout, is followed by a reload of AppContext.Current.AppSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Extensions;
using BrireDex.Business.Utility;

namespace BrireDex.Business.Model.Data
{
    public class User
    {
        #region Singletons/Statics

        /// <summary>
        /// Each thread keeps its own current user, so logging in on one thread does not change
        /// Current on another. The cached system and default users below are shared by all threads.
        /// </summary>
        [ThreadStatic]
        private static User s_currentUser;

        private static User s_systemUser = null;
        private static User s_defaultUser = null;

        /// <summary>
        /// Stored hashes are the salt followed by the hash: 16 + 32 = 48 bytes, which Base64 writes
        /// as 64 characters. VerifyPassword rejects any other decoded length.
        /// </summary>
        private const int PasswordSaltLength = 16;
        private const int PasswordHashLength = 32;
        private const int PasswordHashIterations = 100000;

        #endregion

        #region Constructors

        public User()
        {
            // Starting with an empty set keeps AppSettings non-null on a newly created User.
            this.AppSettings = new System.Collections.Generic.HashSet<AppSetting>();
        }

        #endregion Constructors

        #region QProperties
        public System.Guid Id { get; set; }
        public string UserName { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public bool IsSystem { get; set; }
        public bool IsAdmin { get; set; }
        public Nullable<int> Rights { get; set; }

        public virtual ICollection<AppSetting> AppSettings { get; set; }
        #endregion

        #region Properties
        public static User Current
        {
            get
            {
                // A thread that never logged in sees the default user. This stays null only if the
                // default user row is not found.
                if (s_currentUser == null)
                    s_currentUser = DefaultUser;
                return s_currentUser;
            }
            private set
            {
                s_currentUser = value;
            }
        }

        /// <summary>
        /// Bylo stisknuto zruseni dialogu s prihlasenim. Nema vliv na skutecny login.
        /// </summary>
        public static bool LoginCanceled
        {
            get;
            set;
        }

        public static User SystemUser
        {
            get
            {
                return GetSystemUser();
            }
        }

        public static User DefaultUser
        {
            get
            {
                return GetDefaultUser();
            }
        }

        private static User GetEntityById(DataEntities context, Guid id)
        {
            return context.Users.Where(item => item.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// Get system user
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static User GetSystemUser()
        {
            // In the designer no database is read and nothing is cached.
            if (System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return null;
            }
            if (s_systemUser == null)
            {
                // Loaded once and then reused. The Synchronized attribute locks on the type, so
                // two threads cannot both run the query.
                s_systemUser = GetEntityById(AppContext.DataContext, Consts.Data.SystemUserId);
            }
            return s_systemUser;
        }

        /// <summary>
        /// Get default user (e.g. when user is not logged)
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static User GetDefaultUser()
        {
            if (System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                // In the designer each call returns a fresh empty user, which is never cached.
                return new User();
            }
            if (s_defaultUser == null)
            {
                s_defaultUser = GetEntityById(AppContext.DataContext, Consts.Data.DefaultUserId);
            }
            return s_defaultUser;
        }
        #endregion

        #region Static Methods

        public static User LoginUser(string loginName, string password)
        {
            AssertHelper.AssertIsNotEmpty(loginName);

            User user = null;

            // Test na prihlaseni bez hesla
            if (string.IsNullOrEmpty(password))
            {
                // Passwordless login matches only rows whose Password is null or empty. Logins are
                // compared case-insensitively by lowering both sides, and system users are always
                // excluded.
                user = AppContext.DataContext.Users.Where(item => item.Login.ToLower() == loginName.ToLower() && (item.Password == null || item.Password == "") && item.IsSystem == false).FirstOrDefault();
            }
            else
            {
                string pwd = password.Encrypt(Consts.Key);

                user = AppContext.DataContext.Users
                        .Where(item => item.Login.ToLower() == loginName.ToLower() && item.Password == pwd && item.IsSystem == false)
                        .FirstOrDefault();

                // Uzivatel se stara verzi SNK
                if (user == null)
                {
                    // Second attempt with the other key, for passwords stored in that older
                    // encrypted form.
                    pwd = password.Encrypt(Consts.KeyWithoutSNK);

                    user = AppContext.DataContext.Users
                            .Where(item => item.Login.ToLower() == loginName.ToLower() && item.Password == pwd && item.IsSystem == false)
                            .FirstOrDefault();
                }

                // Heslo zasifrovane starsi verzi se nahradi solenym hashem
                if (user != null)
                {
                    // A match in either encrypted form is replaced by a fresh salted hash and
                    // saved. After that, only the hash path can match this user.
                    user.Password = HashPassword(password);
                    AppContext.DataContext.SaveChanges();
                }
                else
                {
                    // Each row has its own salt, so the password cannot be compared inside the
                    // query. Rows with this login are loaded, and each stored value is checked in
                    // memory with VerifyPassword.
                    user = AppContext.DataContext.Users
                            .Where(item => item.Login.ToLower() == loginName.ToLower() && item.IsSystem == false)
                            .AsEnumerable()
                            .FirstOrDefault(item => VerifyPassword(password, item.Password));
                }
            }

            if (user != null)
            {
                // Only a successful login changes Current. On failure the thread's current user
                // stays as it was, and null is returned.
                User.Current = user;
                LoginUser();
            }

            return user;
        }

        /// <summary>
        /// Počet uživatelů
        /// </summary>
        public static int UsersCount()
        {
            if (System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return 0;
            }

            // Counts only non-system users.
            return AppContext.DataContext.Users.Where(item => item.IsSystem == false).Count();
        }

        public static void Logout()
        {
            // Resets only the calling thread's current user, then reloads settings for it.
            User.Current = User.DefaultUser;
            LoginUser();
        }

        private static void LoginUser()
        {
            // Called after every change of Current so that application settings are reloaded for
            // the new user.
            AppContext.Current.AppSettings.Reload();
        }

        /// <summary>
        /// Solený jednosměrný hash hesla (PBKDF2): Base64 ze soli a hashe.
        /// </summary>
        private static string HashPassword(string password)
        {
            byte[] salt = new byte[PasswordSaltLength];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }
            return Convert.ToBase64String(salt.Concat(DerivePassword(password, salt)).ToArray());
        }

        /// <summary>
        /// Ověří heslo proti hashi z <see cref="HashPassword"/>; jiná uložená hodnota neodpovídá.
        /// </summary>
        private static bool VerifyPassword(string password, string storedHash)
        {
            byte[] stored;
            try
            {
                // A null stored value becomes an empty array, which then fails the length check.
                // Text that is not Base64 returns false here.
                stored = Convert.FromBase64String(storedHash ?? string.Empty);
            }
            catch (FormatException)
            {
                return false;
            }
            if (stored.Length != PasswordSaltLength + PasswordHashLength)
            {
                return false;
            }
            // The first 16 bytes are the salt. The password is derived again with that salt, and
            // the result is compared with the remaining 32 bytes.
            return DerivePassword(password, stored.Take(PasswordSaltLength).ToArray()).SequenceEqual(stored.Skip(PasswordSaltLength));
        }

        /// <summary>
        /// Hash hesla se solí (PBKDF2 s SHA-256).
        /// </summary>
        private static byte[] DerivePassword(string password, byte[] salt)
        {
            // PBKDF2 with SHA-256 and 100000 iterations. The same password and salt always give
            // the same 32 bytes, which VerifyPassword relies on.
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, salt, PasswordHashIterations, HashAlgorithmName.SHA256))
            {
                return pbkdf2.GetBytes(PasswordHashLength);
            }
        }

        #endregion

        #region Not Database Properties

        public static bool IsLogged
        {
            get
            {
                if (Current == null)
                {
                    return false;
                }

                // The system and default users count as not logged in, so after Logout this
                // returns false.
                return
                    User.Current.Id != Consts.Data.SystemUserId
                    &&
                    User.Current.Id != Consts.Data.DefaultUserId;
            }
        }

        #endregion Not Database Properties

        #region Methods

        public static bool HasRight(UserRights userRight)
        {
            if (Current == null) return false;

            // Rights is nullable; when it is null the & yields null and the comparison is false.
            // Example: Rights 5 with a right of value 4 gives 4 > 0, true; with a right of value 2
            // it gives 0, false.
            return ((Current.Rights) & ((int)userRight)) > 0;
        }

        #endregion Methods
    }
}
