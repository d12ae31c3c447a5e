using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DevExpress.XtraEditors;

namespace ZallaDor.Framework.Win.Forms
{
    /// <summary>
    /// Okno s náhledem XML (odsazeného), prostého textu nebo souboru HTML (jako text).
    /// </summary>
    public class FormXml : XtraForm
    {
        #region *** Variables ***
        private readonly MemoEdit ctrlText;
        private readonly SimpleButton cmdClose;
        #endregion
        #region *** Constructor ***

        private FormXml(string title, string text)
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Text = title;
            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
            Padding = new Padding(8, 8, 8, 40);

            ctrlText = new MemoEdit { Name = "ctrlText", Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f), Text = text };
            ctrlText.Properties.ReadOnly = true;

            cmdClose = new SimpleButton { Name = "cmdClose", Text = Properties.Resources.FormMessageClose, DialogResult = DialogResult.Cancel };
            cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdClose.Bounds = new Rectangle(ClientSize.Width - 83, ClientSize.Height - 31, 75, 23);

            Controls.Add(cmdClose);
            Controls.Add(ctrlText);
            AcceptButton = CancelButton = cmdClose;
            ResumeLayout(false);
        }

        #endregion
        #region *** FormXml Methods ***

        /// <summary>
        /// Zobrazí XML (odsazené) nebo text, který není XML, tak jak je.
        /// </summary>
        /// <param name="owner">Vlastník okna.</param>
        /// <param name="title">Titulek okna.</param>
        /// <param name="xmlOrText">XML nebo text.</param>
        public static void ShowDialog(IWin32Window owner, string title, string xmlOrText)
        {
            using (FormXml frm = new FormXml(title, FormatXml(xmlOrText)))
            {
                frm.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Zobrazí soubor HTML jako text (bez značek, řádky podle odstavců a řádků tabulek).
        /// </summary>
        /// <param name="owner">Vlastník okna.</param>
        /// <param name="title">Titulek okna.</param>
        /// <param name="fileName">Soubor HTML.</param>
        public static void ShowDialogFromFile(IWin32Window owner, string title, string fileName)
        {
            using (FormXml frm = new FormXml(title, HtmlToText(File.ReadAllText(fileName))))
            {
                frm.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Odsadí XML; text, který není XML, vrátí beze změny.
        /// </summary>
        private static string FormatXml(string xmlOrText)
        {
            if (String.IsNullOrEmpty(xmlOrText))
                return String.Empty;
            try
            {
                return XDocument.Parse(xmlOrText).ToString();
            }
            catch (XmlException)
            {
                return xmlOrText;
            }
        }

        /// <summary>
        /// Převede HTML na text: bez hlavičky, stylů a skriptů; bloky a řádky tabulek jsou řádky textu, buňky dělí tabulátor.
        /// </summary>
        private static string HtmlToText(string html)
        {
            string text = Regex.Replace(html, @"<(head|style|script)\b.*?</\1\s*>", String.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"\s+", " ");
            text = Regex.Replace(text, @"<br\s*/?>|</?(p|div|tr|table|h\d|li|ul|ol)\b[^>]*>", "\r\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, @"<[^>]*>", String.Empty));
            text = Regex.Replace(text, @"[ \t]*\r\n[ \t]*", "\r\n");
            return Regex.Replace(text, @"(\r\n)+", "\r\n").Trim();
        }

        #endregion
    }
}
