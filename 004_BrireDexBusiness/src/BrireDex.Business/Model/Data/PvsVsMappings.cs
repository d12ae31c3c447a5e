/*
 * Looks up VS mappings in the PvsVsMappings table. The lookup uses the data context passed in,
 * while the check uses the shared AppContext context.
 */
using System;
using System.Linq;
using ZallaDor.Framework.Common;

using SBUtils;
using BrireDex.Business.Utility;

namespace BrireDex.Business.Model.Data
{
	public class PvsVsMappings
	{
        /// <summary>
        /// Returns the mapped PVS_VS value. When no row matches, the input is returned unchanged,
        /// so an unmapped "123" stays "123".
        /// </summary>
        internal static string TranslateVS(DataEntities context, string csszVs)
        {
            AssertHelper.AssertIsNotNull(context);
         
            var mapping = (from item in context.PvsVsMappings
                           where item.VS == csszVs
                           select item).FirstOrDefault();

            if (mapping == null)
            {
                return csszVs;
            }

            return mapping.PVS_VS;
        }
    
        public static bool IsVsMapped(string vs)
        {
            var mapping = (from item in AppContext.DataContext.PvsVsMappings
                           where item.VS == vs
                           select item);

            // Returns true when at least one row has this VS.
            return mapping.Count() > 0;
        }
	}
}
