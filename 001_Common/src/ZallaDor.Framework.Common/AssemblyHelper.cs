using System;
using System.Reflection;

namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Údaje o sestavení.
    /// </summary>
    public static class AssemblyHelper
    {
        /// <summary>
        /// Verze spuštěného programu (vstupního sestavení; bez něj sestavení volajícího).
        /// </summary>
        public static Version GetEntryAssemblyVersion()
        {
            return (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName().Version;
        }
    }
}
