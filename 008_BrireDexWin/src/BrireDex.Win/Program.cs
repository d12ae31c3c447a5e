/*
 * Starts the Windows Forms program. Behind a splash screen it creates or upgrades the database,
 * logs out any current user and builds the main form, then runs the message loop on that form. If
 * the database step reports statement errors or throws, the errors are shown and Main returns
 * before any form is built.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using ZallaDor.Framework.Common;
using ZallaDor.Framework.Win.Forms;

using BrireDex.Business.Utility;
using BrireDex.Upgrade;
using AppContext = BrireDex.Business.AppContext;

namespace BrireDex.Win
{
    /// <summary>
    /// Start programu BrireDex.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Hlavní vstupní bod aplikace.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before the first window is created, or Windows Forms throws, so it
            // comes ahead of the splash.
            Application.SetCompatibleTextRenderingDefault(false);

            FormMain form;
            using (ISplashScreen splash = new FormSplashScreen())
            {
                splash.Show();
                // Lets the splash paint before the blocking database work starts.
                Application.DoEvents();
                splash.DisplayMessage("Kontrola databáze…");
                if (!UpdateDatabase(splash))
                {
                    // Leaving the using block disposes the splash, and with no main form the
                    // program ends.
                    return;
                }

                splash.DisplayMessage("Přihlášení uživatele…");
                AppContext.Current.LogoutUser();

                splash.DisplayMessage("Otevírání hlavního okna…");
                form = new FormMain();
                BrireDexApplication.MainForm = form;
            }

            // The splash has already been disposed here, so only the main form runs the loop.
            Application.Run(form);
        }

        /// <summary>
        /// Vytvoří (chybí-li) a aktualizuje databázi ve složce dat uživatele. Chybu ukáže (úvodní okno skryje) a vrátí false.
        /// </summary>
        private static bool UpdateDatabase(ISplashScreen splash)
        {
            string error;
            try
            {
                // Keeps only statements in the Error state and turns each into "script: error
                // text". For example, two failed statements in one script give two lines. ToList
                // enumerates inside the try, so an exception raised while the sequence is walked
                // is caught below.
                var errors = UpdateManager.UpdateDatabase()
                    .SelectMany(result => result.StatementsResults
                        .Where(statement => statement.State == StatementState.Error)
                        .Select(statement => StringHelper.Format("{0}: {1}", result.Script.Name, statement.ErrorText)))
                    .ToList();
                if (errors.Count == 0)
                {
                    return true;
                }
                error = string.Join(Environment.NewLine, errors);
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, but the user sees only its message.
                LogManager.ErrorFormat(ex, "{0}.UpdateDatabase failed", typeof(Program).FullName);
                error = ex.Message;
            }

            // Hides the splash so it cannot cover the message box.
            splash.Hide();
            // {1} is used twice, which leaves a blank line between the sentence naming the data
            // folder and the error lines.
            MessageBox.Show(StringHelper.Format("Databázi programu ve složce {0} se nepodařilo vytvořit nebo aktualizovat.{1}{1}{2}", DataHelper.DataPath, Environment.NewLine, error),
                "BrireDex", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
}
