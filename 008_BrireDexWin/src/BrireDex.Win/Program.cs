using System;
using System.Windows.Forms;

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
            Application.SetCompatibleTextRenderingDefault(false);

            var form = new FormMain();
            BrireDexApplication.MainForm = form;
            Application.Run(form);
        }
    }
}
