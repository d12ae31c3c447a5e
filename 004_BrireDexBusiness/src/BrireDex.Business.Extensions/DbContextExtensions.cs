using System.Collections;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace BrireDex.Business.Extensions
{
    /// <summary>
    /// Rozšíření datového kontextu.
    /// </summary>
    public static class DbContextExtensions
    {
        /// <summary>
        /// Znovu načte entity z databáze; hodnoty v databázi přepíší hodnoty v paměti.
        /// </summary>
        public static void RefreshEntities(this DbContext context, IEnumerable entities)
        {
            ((IObjectContextAdapter)context).ObjectContext.Refresh(RefreshMode.StoreWins, entities);
        }
    }
}
