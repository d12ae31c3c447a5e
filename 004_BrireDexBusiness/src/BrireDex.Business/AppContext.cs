using System;
using System.IO;
using System.Reflection;
using System.Data.SqlClient;

using ZallaDor.Framework.Common;

using BrireDex.Business.Model.Data;

using Consts = BrireDex.Business.Consts;

namespace BrireDex.Business
{
    /// <summary>
    /// Provides an application context and functionality.
    /// </summary>
    public class AppContext
    {
        #region Fields

        private object s_lock = new object();
        private string m_AppPath;
        /// <summary>
        /// Each thread has its own context. Entities loaded on one thread are not tracked by
        /// another thread's context, and each thread must close its own.
        /// </summary>
        [ThreadStatic]
        private static DataEntities m_dataContext = null;
        /// <summary>
        /// Also per thread: every thread builds its own AppSettings on first access. That loads the
        /// settings through the thread's own DataContext, so a change made on one thread is not
        /// seen on another until Reload.
        /// </summary>
        [ThreadStatic]
        private static volatile AppSettings s_AppSettings;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The static constructor of the nested class runs only on the first access to Current. The
        /// runtime runs it once, and other threads wait for it to finish. Static members such as
        /// DataContext do not trigger it.
        /// </summary>
        private static class NestedContext
        {
            public static readonly AppContext ctx;

            static NestedContext()
            {
                ctx = new AppContext();
                ctx.InitializeContext();
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets current application context.
        /// </summary>
        /// <value>
        /// The application context.
        /// </value>
        public static AppContext Current
        {
            get
            {
                return NestedContext.ctx;
            }
        }

        /// <summary>
        /// Gets an application path.
        /// </summary>
        /// <value>
        /// The applicaton path.
        /// </value>
        public string ApplicationPath
        {
            get
            {
                return m_AppPath;
            }
        }

        /// <summary>
        /// Gets an application stuff path.
        /// </summary>
        /// <value>
        /// The application path.
        /// </value>
        public string ApplicationStuffPath
        {
            get
            {
                return FileSystemHelper.CombinePath(m_AppPath, @"Stuff");
            }
        }

        /// <summary>
        /// Gets an application images path.
        /// </summary>
        /// <value>
        /// The application images path.
        /// </value>
        public string ApplicationImagesPath
        {
            get
            {
                // For example, with the application folder at <app> this gives <app>\Stuff\Images.
                return FileSystemHelper.CombinePath(m_AppPath, @"Stuff", @"Images");
            }
        }

        /// <summary>
        /// Gets a help file name.
        /// </summary>
        /// <value>
        /// The help file name with path.
        /// </value>
        [Obsolete("Help file is no longer neccessary")]
        public string HelpFileName
        {
            get
            {
                return Path.Combine(ApplicationPath, "BrireDex.chm");
            }
        }

        /// <summary>
        /// Gets an application messages path.
        /// </summary>
        /// <value>
        /// The application messages path.
        /// </value>
        public string ApplicationMessagesPath
        {
            get
            {
                return FileSystemHelper.CombinePath(m_AppPath, "Messages");
            }
        }

        /// <summary>
        /// Gets an application data path.
        /// </summary>
        /// <value>
        /// The application data path.
        /// </value>
        public static string ApplicationDataPath
        {
            get
            {
                return Utility.DataHelper.DataPath;
            }
        }

        public static readonly string ApplicationSystemPath = @"ZallaDor\BrireDex 2.0\";

        /// <summary>
        /// Gets the current data context.
        /// </summary>
        /// <value>
        /// The current data context.
        /// </value>
        public static DataEntities DataContext
        {
            get
            {
                if (m_dataContext == null)
                {
                    m_dataContext = new DataEntities();
                }
                return m_dataContext;
            }
        }

        /// <summary>
        /// Gets the value indicatng wheher the data context has been initialized.
        /// </summary>
        /// <value>
        ///   <c>true</c> if data context is initialized; otherwise, <c>false</c>.
        /// </value>
        private static bool DataContextIsInitialized
        {
            get
            {
                return m_dataContext != null;
            }
        }

        #region Functions.

        /// <summary>
        /// Returns a new context each time and does not store it. The caller owns it and must
        /// dispose it. The thread's DataContext is not affected.
        /// </summary>
        public static DataEntities CreateDataContext()
        {
            return new DataEntities();
        }

        public static DataEntities CreateSQLDataContext()
        {
            return new DataEntities();
        }

        /// <summary>
        /// Closes the data context.
        /// </summary>
        public static void CloseDataContext()
        {
            // Checks the field and not the DataContext property, which would create a context only
            // to dispose it.
            if (DataContextIsInitialized)
            {
                DataContext.Dispose();
                // After this, the next DataContext access on this thread creates a new context.
                m_dataContext = null;
            }
        }

        #endregion Functions.

        /// <summary>
        /// Gets the application settings.
        /// </summary>
        /// <value>
        /// The application settings.
        /// </value>
        public AppSettings AppSettings
        {
            get
            {
                // Double-checked creation. The field is per thread, so each thread creates its own
                // instance.
                if (s_AppSettings == null)
                {
                    lock (s_lock)
                    {
                        if (s_AppSettings == null)
                        { s_AppSettings = new AppSettings(); }
                    }
                }
                return s_AppSettings;
            }
        }

        #region Functions

        public BrireDex.Business.Model.Data.User CurrentUser
        {
            get
            {
                return BrireDex.Business.Model.Data.User.Current;
            }
        }

        public BrireDex.Business.Model.Data.User LoginUser(string loginName, string password)
        {
            return BrireDex.Business.Model.Data.User.LoginUser(loginName, password);
        }

        public void LogoutUser()
        {
            BrireDex.Business.Model.Data.User.Logout();
        }

        public bool IsUserLogged
        {
            get
            {
                // Counts as logged in unless the current user is the system account or the default
                // account.
                return (BrireDex.Business.Model.Data.User.Current.Id != Consts.Data.SystemUserId &&
                        BrireDex.Business.Model.Data.User.Current.Id != Consts.Data.DefaultUserId);
            }
        }

        #endregion Functions

        #endregion Properties

        #region Utility functions

        /// <summary>
        /// This is the folder of the assembly that holds this class, not necessarily the
        /// executable. Stuff, Images and Messages are all resolved under it.
        /// </summary>
        private void InitializeContext()
        {
            //Initialize application path:
            m_AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        #endregion Utility functions
    }
}
