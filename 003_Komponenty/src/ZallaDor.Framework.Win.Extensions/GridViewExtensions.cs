using DevExpress.XtraGrid.Views.Grid;

namespace ZallaDor.Framework.Win.Extensions
{
    /// <summary>
    /// Rozšíření <see cref="GridView"/>.
    /// </summary>
    public static class GridViewExtensions
    {
        /// <summary>
        /// Vrací datový řádek, na kterém stojí kurzor; null, stojí-li na řádku skupiny nebo je seznam prázdný.
        /// </summary>
        public static object GetSelectedRow(this GridView view)
        {
            return view.GetRow(view.FocusedRowHandle);
        }
    }
}
