using ZallaDor.Framework.Design.Images;

namespace ZallaDor.Framework.Win.Forms
{
    /// <summary>
    /// Zobrazení zpráv programu v okně <see cref="FormMessage"/>.
    /// </summary>
    public static class MessageForm
    {
        #region *** Consts ***

        /// <summary>
        /// Titulek okna chybové zprávy
        /// </summary>
        private const string ErrorFormTitle = "Chyba";

        #endregion
        #region *** Methods ***

        /// <summary>
        /// Zobrazí chybovou zprávu.
        /// </summary>
        /// <param name="title">Nadpis zprávy.</param>
        /// <param name="message">Text zprávy.</param>
        /// <param name="detail">Podrobnosti (prázdné = bez panelu s podrobnostmi).</param>
        public static void ShowError(string title, string message, string detail = null)
        {
            FormMessage.ShowForm(ErrorFormTitle, ImageManager.MessageBox64.Error, title, message, detail);
        }

        /// <summary>
        /// Zobrazí chybovou zprávu v okně zadané velikosti.
        /// </summary>
        /// <param name="title">Nadpis zprávy.</param>
        /// <param name="message">Text zprávy.</param>
        /// <param name="width">Šířka okna.</param>
        /// <param name="height">Výška okna.</param>
        /// <param name="detail">Podrobnosti (prázdné = bez panelu s podrobnostmi).</param>
        public static void ShowError(string title, string message, int width, int height, string detail)
        {
            FormMessage.ShowForm(ErrorFormTitle, ImageManager.MessageBox64.Error, title, message, detail, width, height);
        }

        #endregion
    }
}
