using System;
using NLog;

namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Logování aplikace. Zprávy předává knihovně NLog (cíle a úrovně určuje konfigurace NLog).
    /// </summary>
    public static class LogManager
    {
        #region Deklarace

        private static readonly Logger s_logger = NLog.LogManager.GetLogger(typeof(LogManager).FullName);

        #endregion Deklarace

        #region Debug

        /// <summary>
        /// Ladicí zpráva.
        /// </summary>
        public static void Debug(string message)
        {
            s_logger.Debug(message);
        }

        /// <summary>
        /// Ladicí zpráva s výjimkou.
        /// </summary>
        public static void Debug(string message, Exception exception)
        {
            s_logger.Debug(exception, message);
        }

        /// <summary>
        /// Ladicí zpráva; text vznikne jako <see cref="string.Format(string, object[])"/>.
        /// </summary>
        public static void DebugFormat(string format, params object[] args)
        {
            if (s_logger.IsDebugEnabled)
            {
                s_logger.Debug(StringHelper.Format(format, args));
            }
        }

        #endregion Debug

        #region Info

        /// <summary>
        /// Informační zpráva.
        /// </summary>
        public static void Info(string message)
        {
            s_logger.Info(message);
        }

        /// <summary>
        /// Informační zpráva; text vznikne jako <see cref="string.Format(string, object[])"/>.
        /// </summary>
        public static void InfoFormat(string format, params object[] args)
        {
            if (s_logger.IsInfoEnabled)
            {
                s_logger.Info(StringHelper.Format(format, args));
            }
        }

        #endregion Info

        #region Warn

        /// <summary>
        /// Varování; text vznikne jako <see cref="string.Format(string, object[])"/>.
        /// </summary>
        public static void WarnFormat(string format, params object[] args)
        {
            if (s_logger.IsWarnEnabled)
            {
                s_logger.Warn(StringHelper.Format(format, args));
            }
        }

        #endregion Warn

        #region Error

        /// <summary>
        /// Chybová zpráva.
        /// </summary>
        public static void Error(string message)
        {
            s_logger.Error(message);
        }

        /// <summary>
        /// Chybová zpráva s výjimkou.
        /// </summary>
        public static void Error(string message, Exception exception)
        {
            s_logger.Error(exception, message);
        }

        /// <summary>
        /// Výjimka (zpráva je text výjimky).
        /// </summary>
        public static void Error(Exception exception)
        {
            s_logger.Error(exception, exception.Message);
        }

        /// <summary>
        /// Chybová zpráva s výjimkou; text vznikne jako <see cref="string.Format(string, object[])"/>.
        /// </summary>
        public static void ErrorFormat(Exception exception, string format, params object[] args)
        {
            if (s_logger.IsErrorEnabled)
            {
                s_logger.Error(exception, StringHelper.Format(format, args));
            }
        }

        #endregion Error
    }
}
