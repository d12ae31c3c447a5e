/*
 * Builds a modal dialog that lists the given certificates, one row each, with the certificate
 * object kept in the row's Tag. SelectedCertificate reads that Tag back from the selected row.
 * Double-click on a row or the OK button closes the dialog with OK, and Storno closes it with
 * Cancel. OK with no row selected still closes with OK, so SelectedCertificate is then null.
 */
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace ZallaDor.Framework.Common.Security
{
    /// <summary>
    /// Výběr certifikátu ze seznamu (náhrada X509Certificate2UI, které Mono nemá).
    /// </summary>
    internal class FormSelectCertificate : Form
    {
        private readonly ListView m_list;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public FormSelectCertificate(X509Certificate2Collection certificates, string title, string message)
        {
            Text = string.IsNullOrEmpty(title) ? "Výběr certifikátu" : title;
            ClientSize = new Size(600, 320);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;

            var label = new Label { Text = message, Dock = DockStyle.Top, Height = 40, Padding = new Padding(6) };

            // MultiSelect off leaves at most one selected row, so reading SelectedItems[0] covers
            // the whole selection. HideSelection off keeps the row highlighted while focus is on
            // the buttons.
            m_list = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Dock = DockStyle.Fill };
            m_list.Columns.Add("Vydáno pro", 200);
            m_list.Columns.Add("Vydal", 200);
            m_list.Columns.Add("Platnost do", 90);
            m_list.Columns.Add("Popisný název", 100);
            foreach (X509Certificate2 certificate in certificates)
            {
                // The second GetNameInfo argument true gives the issuer's name rather than the
                // subject's. Tag keeps the certificate itself, so a selection maps back to it
                // without any lookup.
                var item = new ListViewItem(new[]
                {
                    certificate.GetNameInfo(X509NameType.SimpleName, false),
                    certificate.GetNameInfo(X509NameType.SimpleName, true),
                    certificate.NotAfter.ToShortDateString(),
                    certificate.FriendlyName,
                }) { Tag = certificate };
                m_list.Items.Add(item);
            }
            // Setting DialogResult on a modal form closes it. The null check makes a double-click
            // with no selected row do nothing.
            m_list.DoubleClick += (sender, e) => { if (SelectedCertificate != null) DialogResult = DialogResult.OK; };

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right | AnchorStyles.Bottom, Location = new Point(420, 8) };
            var cancel = new Button { Text = "Storno", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Bottom, Location = new Point(510, 8) };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);

            // WinForms docks the last-added control first. Adding the Fill list before the label
            // and the button panel lets it take only the space they leave.
            Controls.Add(m_list);
            Controls.Add(label);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Vybraný certifikát; null, není-li vybrán žádný.
        /// </summary>
        public X509Certificate2 SelectedCertificate
        {
            get { return m_list.SelectedItems.Count == 0 ? null : (X509Certificate2)m_list.SelectedItems[0].Tag; }
        }
    }
}
