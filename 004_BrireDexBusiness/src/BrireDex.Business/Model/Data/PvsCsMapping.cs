/*
 * Maps a DIC to a subject ID for PVS messages and lets callers check whether a DIC has such a
 * mapping.
 */
using System;
using System.Linq;
using ZallaDor.Framework.Common;

namespace BrireDex.Business.Model.Data
{
    public class PvsCsMapping
    {
        #region Properties

        #region QProperties
        /// <summary>
        /// Identifikator zaznamu v DB
        /// </summary>
        public System.Guid Id { get; set; }

        /// <summary>
        /// DIC subjektu
        /// </summary>
        public string DIC { get; set; }

        /// <summary>
        /// ID subjektu
        /// </summary>
        public string SubjectId { get; set; }
        #endregion

        #endregion Properties

        #region Database Functions

        internal static string TranslateCS(DataEntities context, string dic)
        {
            AssertHelper.AssertIsNotNull(context);

            // Only non-empty values of at most 12 characters are looked up; anything else, or a
            // DIC with no mapping row, is returned unchanged. A 13-character value, for example,
            // skips the query.
            if (!string.IsNullOrEmpty(dic) && dic.Length <= 12)
            {
                var mapping = context.PvsCsMappings.Where(item => item.DIC == dic).FirstOrDefault();
                if (mapping != null)
                {
                    // NOTE: ID a ICO je v tomto pripade stejne
                    return mapping.SubjectId;
                }
            }

            return dic;
        }

        public static bool IsDicMapped(string dic)
        {
            // Same length rule as TranslateCS but queried through AppContext.DataContext; empty or
            // longer values give false.
            if (!string.IsNullOrEmpty(dic) && dic.Length <= 12)
                return AppContext.DataContext.PvsCsMappings.Where(item => item.DIC == dic).Count() > 0;
            return false;
        }

        #endregion Database Functions
    }
}
