/*
 * Drives the Windows Forms certificate pickers and the error message box the way callers use them,
 * reading what is shown by looking child controls up by name. The certificate tests assign a
 * CertificateInfo and read the displayed name and the resulting Certificate. They then feed a
 * thumbprint or password that cannot load and expect both to be cleared. The message box tests run
 * each box through ShowAndClose, which reads the box's texts and sizes from a timer tick and then
 * closes it.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Xunit;
using ZallaDor.Framework.Common.Security;
using ZallaDor.Framework.Win.Forms;
using ZallaDor.Framework.Win.UserControls.Settings;

namespace BrireDex.Tests.FrameworkWin
{
    /// <summary>
    /// The certificate pickers and the message box of ZallaDor.Framework.Win as the settings pages and forms of 008 use them.
    /// </summary>
    public class FrameworkWinTests
    {
        private static string PfxPath => Path.Combine(Path.GetDirectoryName(new Uri(typeof(FrameworkWinTests).Assembly.CodeBase).LocalPath), "Common", "BrireDexTest.pfx");

        /// <summary>
        /// Searches child controls at every depth; Single fails the test unless exactly one control
        /// has the name.
        /// </summary>
        private static string Shown(Control control, string name) => control.Controls.Find(name, true).Single().Text;

        [Fact]
        public void CertificateDataLoadsStoreCertificateByThumbprint()
        {
            // the public certificate goes to the "Ostatní lidé" store, as Cssz_General's encryption certificate
            var certificate = new X509Certificate2(CertificateInfo.LoadCertificateFromFile(PfxPath, "heslo").RawData);
            // The certificate added here is a copy built from RawData, so it has no private key,
            // which is why the control below is told not to need one.
            using (var store = new X509Store(StoreName.AddressBook, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                store.Add(certificate);
            }
            // The finally block removes the certificate even when an assertion fails, so the user
            // store ends as it began.
            try
            {
                using (var control = new CertificateData { NeedsPrivateKey = false })
                {
                    control.Certificate = new CertificateInfo { Type = CertificateType.CurrentUserStorePublic, Data = certificate.Thumbprint };

                    Assert.Equal("BrireDex Test", Shown(control, "ctrlCertificateName"));
                    Assert.Equal(certificate.Thumbprint, control.Certificate.X509Certificate.Thumbprint);
                    Assert.Equal(CertificateType.CurrentUserStorePublic, control.Certificate.Type);

                    // a thumbprint that the store does not hold: no certificate, no name
                    control.CertData = "00112233445566778899AABBCCDDEEFF00112233";
                    Assert.Equal(string.Empty, Shown(control, "ctrlCertificateName"));
                    Assert.Null(control.Certificate);
                }
            }
            finally
            {
                using (var store = new X509Store(StoreName.AddressBook, StoreLocation.CurrentUser))
                {
                    store.Open(OpenFlags.ReadWrite);
                    store.Remove(certificate);
                }
            }
        }

        [Fact]
        public void CertificateDataFullLoadsFileWithPassword()
        {
            using (var control = new CertificateDataFull())
            {
                control.Certificate = new CertificateInfo { Type = CertificateType.File, Data = PfxPath, Password = "heslo" };

                Assert.Equal("BrireDex Test", Shown(control, "ctrlCertificateName"));
                Assert.Equal(CertificateType.File, control.Certificate.Type);
                Assert.True(control.Certificate.X509Certificate.HasPrivateKey);

                // Changing only the password makes the control reload the file; with a wrong
                // password it shows no name and drops its certificate.
                control.CertPassword = "špatné";
                Assert.Equal(string.Empty, Shown(control, "ctrlCertificateName"));
                Assert.Null(control.Certificate);
            }
        }

        [Fact]
        public void ShowErrorShowsTitleMessageAndDetail()
        {
            var seen = ShowAndClose(() => MessageForm.ShowError("Chyba načtení certifikátu", "Certifikát nelze načíst.", "Soubor neexistuje."));

            // Take(5) compares only the texts; the size entries after them are not used by this
            // test.
            Assert.Equal(new[] { "Chyba", "Chyba načtení certifikátu", "Certifikát nelze načíst.", "Soubor neexistuje.", "Zavřít" },
                seen.Take(5).ToArray());
        }

        [Fact]
        public void ShowErrorOfGivenSizeWithoutDetailDropsDetailPanel()
        {
            string[] withDetail = ShowAndClose(() => MessageForm.ShowError("Titulek", "Zpráva", 640, 480, "detail"));
            string[] withoutDetail = ShowAndClose(() => MessageForm.ShowError("Titulek", "Zpráva", 640, 480, null));
            string[] defaultSize = ShowAndClose(() => MessageForm.ShowError("Titulek", "Zpráva"));

            // With a detail, the box keeps the height it was asked for.
            Assert.Equal("480", withDetail[5]);
            // Without a detail, the detail panel's height is taken off the requested 480: a
            // 120-pixel panel would leave 360. The requested width of 640 is kept.
            Assert.Equal((480 - int.Parse(withoutDetail[6])).ToString(), withoutDetail[5]);
            Assert.Equal("640", withoutDetail[7]);
            // The default size is smaller than the explicit height of 480.
            Assert.True(int.Parse(defaultSize[5]) < int.Parse(withDetail[5]));
        }

        /// <summary>
        /// Runs a call that shows the message box and closes the box with its button once it is up. Returns its window
        /// title, title, message, detail, button text, height, detail panel height and width.
        /// </summary>
        private static string[] ShowAndClose(Action show)
        {
            string[] seen = null;
            // A Windows Forms timer ticks through the thread's message loop, so it fires only
            // while show() pumps messages, as a modal box does. If show() returns without showing
            // the box, seen stays null and the assert below fails.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    var form = Application.OpenForms.OfType<FormMessage>().FirstOrDefault();
                    // Ticks that come before the box is up do nothing and wait for the next 50 ms.
                    if (form == null)
                        return;
                    // The timer is stopped before the click so that no later tick reads a form
                    // that is closing.
                    timer.Stop();
                    seen = new[]
                    {
                        form.Text, Shown(form, "ctrlTitle"), Shown(form, "ctrlMessage"), Shown(form, "ctrlDetail"), Shown(form, "cmdClose"),
                        form.Height.ToString(), form.Controls.Find("ctrlPanelDetail", true).Single().Height.ToString(), form.Width.ToString(),
                    };
                    ((Button)form.Controls.Find("cmdClose", true).Single()).PerformClick();
                };
                timer.Start();
                show();
            }
            Assert.NotNull(seen);
            return seen;
        }
    }
}
