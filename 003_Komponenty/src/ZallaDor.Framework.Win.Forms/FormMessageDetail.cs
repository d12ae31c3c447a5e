/*
 * Builds, in code, a read-only dialog that shows an exception and each of its inner exceptions.
 * The constructor lays out a memo filled by DescribeException and a Close button.
 * DescribeException follows the InnerException chain from the outermost exception inward and adds
 * stack traces only when showStack is set.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZallaDor.Framework.Win.Forms
{
    /// <summary>
    /// Detail výjimky z okna zprávy: typ, zpráva a vnitřní výjimky, na požádání i zásobník volání.
    /// </summary>
    public class FormMessageDetail : XtraForm
    {
        #region *** Variables ***
        private readonly MemoEdit ctrlDetail;
        private readonly SimpleButton cmdClose;
        #endregion
        #region *** Constructor ***

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="ex">Výjimka, jejíž detail se zobrazí.</param>
        /// <param name="showStack">Zobrazit i zásobník volání.</param>
        public FormMessageDetail(Exception ex, bool showStack)
        {
            // Layout is suspended while properties and controls are set and resumed once at the
            // end.
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Text = "Detail chyby";
            ClientSize = new Size(560, 320);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            // The 40-pixel bottom padding keeps the memo, which fills the rest of the form, clear
            // of the button row below it.
            Padding = new Padding(8, 8, 8, 40);

            ctrlDetail = new MemoEdit { Name = "ctrlDetail", Dock = DockStyle.Fill, Text = DescribeException(ex, showStack) };
            ctrlDetail.Properties.ReadOnly = true;

            cmdClose = new SimpleButton { Name = "cmdClose", Text = Properties.Resources.FormMessageClose, DialogResult = DialogResult.Cancel };
            cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // The button sits 8 pixels from the right and bottom edges: 560 - 83 = 477, and 477 +
            // 75 = 552. 320 - 31 = 289, and 289 + 23 = 312. The anchor keeps these margins when
            // the dialog is resized.
            cmdClose.Bounds = new Rectangle(ClientSize.Width - 83, ClientSize.Height - 31, 75, 23);

            Controls.Add(cmdClose);
            Controls.Add(ctrlDetail);
            // Enter and Escape both close the dialog through the button's Cancel result.
            AcceptButton = CancelButton = cmdClose;
            ResumeLayout(false);
        }

        #endregion
        #region *** Methods ***

        /// <summary>
        /// Text detailu: typ a zpráva výjimky a všech vnitřních výjimek, případně se zásobníkem volání.
        /// </summary>
        private static string DescribeException(Exception ex, bool showStack)
        {
            var text = new StringBuilder();
            for (Exception current = ex; current != null; current = current.InnerException)
            {
                // Every exception after the first is preceded by a blank line and a separator
                // heading, so a wrapper with one inner exception gives two blocks split by one
                // heading.
                if (current != ex)
                {
                    text.AppendLine().AppendLine("--- Vnitřní výjimka ---");
                }
                text.AppendLine("Typ: " + current.GetType().FullName);
                text.AppendLine("Zpráva: " + current.Message);
                // An exception that was never thrown has no stack trace, so its stack heading is
                // left out.
                if (showStack && !String.IsNullOrEmpty(current.StackTrace))
                {
                    text.AppendLine("Zásobník volání:").AppendLine(current.StackTrace);
                }
            }
            return text.ToString();
        }

        #endregion
    }
}
