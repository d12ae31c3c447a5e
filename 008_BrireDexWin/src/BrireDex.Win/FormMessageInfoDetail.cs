/*
 * Shows the detail dialog for one MessageInfo: read-only header fields, the request as rendered
 * HTML and as XML, and a response tab whose content depends on the partner, message type and
 * state. The constructor stores the message and runs InitializeUI. InitializeUI picks an encoding
 * and a response text per partner, asks XsltManager for the request preview files, and then either
 * shows the response directly or, for CSSZ DZDPN/DZNP messages, loads the decrypted
 * PvsMessageInfoDetail and passes it to PrepareResponsePage. PrepareResponsePage replaces the
 * message's Response with the decrypted XML, and every print button builds its report from that
 * same string. Preview files are deleted when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

using static EPO.EPOIF;

using ZallaDor.Framework.Common;

using BrireDex.Business;
using static BrireDex.Business.Consts;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.Pvs;
using BrireDex.Business.Partners.Vzp;
using BrireDex.Business.Utility;
using BrireDex.Transform;
using BrireDex.Win.AppCode;
using BrireDex.Win.Properties;
using BrireDex.Win.Reports;

namespace BrireDex.Win
{
    public partial class FormMessageInfoDetail : BrireDexXtraForm
    {
        #region Members.

        /// <summary>
        /// The message being shown. Every handler reads it. PrepareResponsePage overwrites its
        /// Response with decrypted XML, so the report buttons depend on that step having run first.
        /// </summary>
        private MessageInfo m_messageInfo;

        #endregion 

        #region Public Constructors.

        /// <summary>
        /// The field must be set before InitializeUI runs, because InitializeUI reads m_messageInfo
        /// from its first line.
        /// </summary>
        public FormMessageInfoDetail(MessageInfo messageInfo)
        {
            // Rejects a null message before any control is built, since everything below
            // dereferences it.
            AssertHelper.AssertIsNotNull(messageInfo);

            InitializeComponent();
            // The details tab stays hidden unless the two-argument constructor adds a control to
            // it.
            tpDetails.PageVisible = false;
            this.Text = ResourcePartners.UI_MessageInfoDetail;
            m_messageInfo = messageInfo;

            InitializeUI();
        }

        /// <summary>
        /// The chained constructor has already run InitializeUI, so the extra control is added
        /// after the rest of the dialog is filled. A null detailControl throws at the Dock
        /// assignment.
        /// </summary>
        public FormMessageInfoDetail(MessageInfo messageInfo, UserControl detailControl)
            : this(messageInfo)
        {
            // Fill docking makes the supplied control cover the whole details tab page.
            detailControl.Dock = DockStyle.Fill;
            tpDetails.Controls.Add(detailControl);
            tpDetails.PageVisible = true;
        }

        #endregion 

        #region Private Methods.

        /// <summary>
        /// Fills the header, then walks a chain of partner-specific branches that set three locals
        /// used later. After that, a series of checks on type, partner and state ends in early
        /// returns, so only one response display path runs for any message.
        /// </summary>
        private void InitializeUI()
        {
            // The Id text is uppercased for display, for example "ab12" becomes "AB12".
            ctrlInternalId.Text = m_messageInfo.Id.ToString().ToUpper();
            ctrlName.Text = m_messageInfo.MessageName;
            ctrlExternalId.Text = m_messageInfo.ExternalId;
            ctrlMessageStateText.Text = m_messageInfo.Text;

            // messageName stays null except for portal and VZPPoint partners. fileEncoding is
            // UTF-8 unless the partner is PVS. submissionResponseEncrypted is the text later put
            // into the response view by the generic paths.
            string messageName = null;
            Encoding fileEncoding = Encoding.UTF8;
            string submissionResponseEncrypted = string.Empty;

            // Portal insurance partners and VZPPoint fix the window width at 920 px and let the
            // height range from 320 up to 100000. The stored Response is shown as it is.
            if (Business.Consts.Data.PortalZpPartners.Contains(m_messageInfo.Partner) || m_messageInfo.Partner == Business.Model.Partner.VZPPoint)
            {
                messageName = m_messageInfo.MessageName;
                Width = 920;
                MaximumSize = new System.Drawing.Size(920, 100000);
                MinimumSize = new System.Drawing.Size(920, 320);

                submissionResponseEncrypted = m_messageInfo.Response;
            }
            else if (Business.Consts.Data.PvsPartners.Contains(m_messageInfo.Partner))
            {
                // PVS partners take the response text from the message's Text field, not from
                // Response, and build the previews with PvsHelper's CSSZ encoding.
                Width = 800;

                fileEncoding = PvsHelper.PvsCsszEncodingUTF8;
                submissionResponseEncrypted = m_messageInfo.Text;
            }
            else if (m_messageInfo.Partner == Business.Model.Partner.OstatniEEPO)
            {
                Width = 800;
                // With a null Response, the text keeps its initial empty-string value.
                if (m_messageInfo.Response != null)
                {
                    try
                    {
                        // A response with the "BASE64:" prefix is decoded; Substring(7) skips
                        // exactly those seven characters. The SignedData of the EPO submission
                        // confirmation is kept. Any other text is used unchanged.
                        if (m_messageInfo.Response.StartsWith("BASE64:"))
                        {
                            byte[] responseData = Convert.FromBase64String(m_messageInfo.Response.Substring(7));
                            submissionResponseEncrypted = Static.GetInfoFromEPOPotvrzeniPodani(responseData).SignedData;
                        }
                        else
                        {
                            submissionResponseEncrypted = m_messageInfo.Response;
                        }
                    }
                    catch
                    {
                        // Any failure in decoding or in reading the confirmation becomes a fixed
                        // error text instead of an exception that would stop the dialog from
                        // opening.
                        submissionResponseEncrypted = "Došlo k chybě při načítání odpovědi.";
                    }
                }
            }
            else if (m_messageInfo.Partner == Business.Model.Partner.B2B_Vzp)
            {
                // Looks for an attachment only after a successful submission or response, never
                // for VzpB2bPodaniDoTmm, and only when the attachments folder is configured and
                // exists. Otherwise the attachments panel stays hidden.
                if ((m_messageInfo.MessageState == MessageState.SubmissionSucceeded || m_messageInfo.MessageState == MessageState.ResponseSucceeded) && m_messageInfo.MessageType != MessageType.VzpB2bPodaniDoTmm && !string.IsNullOrEmpty(VzpB2bSettings.FolderAttachments) && Directory.Exists(VzpB2bSettings.FolderAttachments))
                {
                    // Matches PDF files whose names start with the message Id. When several files
                    // match, only the first one returned is used.
                    string[] files = Directory.GetFiles(VzpB2bSettings.FolderAttachments, string.Format("{0}{1}", m_messageInfo.Id, "*.pdf"));

                    if (files.Length > 0)
                    {
                        panelControl_Attachments.Visible = true;
                        // The full path is stored in the label's Tag. ShowAttachment, the Save
                        // handler and the SubmissionSucceeded response text all read it back from
                        // there; a null Tag means no attachment was found.
                        labelControl_AttachmentFileName.Tag = files[0];
                        // The displayed name leaves out the first 37 characters of the file name.
                        // A name shorter than that would make Substring throw.
                        labelControl_AttachmentFileName.Text = Path.GetFileName(labelControl_AttachmentFileName.Tag as string).Substring(37);
                    }
                }

                // B2B VZP always starts with this placeholder. Its real response view is produced
                // further down by PrepareResponseViewFiles.
                submissionResponseEncrypted = "Náhled není k dispozici";
            }
            else if (m_messageInfo.Partner == Business.Model.Partner.eForms) {
                // eForms shows the stored Response, or the placeholder when Response is null.
                submissionResponseEncrypted = m_messageInfo.Response ?? "Náhled není k dispozici";
            }

            // The request previews are built for every partner, using the messageName and
            // fileEncoding chosen above, and the two browsers navigate to the resulting files.
            FormViewFileNames formViewFileNames = XsltManager.PrepareFormPreviewFiles(m_messageInfo, fileEncoding, messageName);
            ctrlFormView.Navigate(formViewFileNames.HtmlFileName);
            ctrlXmlView.Navigate(formViewFileNames.XmlFileName);

            // The response tab is filled only after the message has left the New, Sending and Sent
            // states. For those three states the tab is hidden at the else branch.
            if (m_messageInfo.MessageState != MessageState.Sending && m_messageInfo.MessageState != MessageState.Sent && m_messageInfo.MessageState != MessageState.New)
            {
                if (m_messageInfo.Partner == Business.Model.Partner.OstatniEEPO)
                {
                    try
                    {
                        if (submissionResponseEncrypted.IndexOf("<Chyby>") >= 0)
                        {
                            ctrlResponseView.DocumentText = string.Format("<html><head><title>Info</title></head><body><p style=\"color: Red;\">Při zpracovávání požadavku došlo k následujícím chybám:</p><p style=\"color: Red; font-weight: bold;\">{0}</p></body></html>", GetMFErrorDescription(submissionResponseEncrypted));
                        }
                        else if (submissionResponseEncrypted.IndexOf("<Stav>") >= 0)
                        {
                            ctrlResponseView.DocumentText = m_messageInfo.Text;
                        }
                        else {
                            ctrlResponseView.DocumentText = m_messageInfo.Text;
                        }
                    }
                    catch (Exception exception)
                    {
                        ctrlResponseView.DocumentText = string.Format("Při pokusu o zobrazení chybové zprávy došlo k následující chybě: {0}.", exception.Message);
                    }
                }

                // For these CSSZ types the response is not in Response but in the PvsMessageInfo
                // detail records. The tab stays hidden until a raw Submission detail is found.
                if (m_messageInfo.MessageType == MessageType.CSSZ_DZDPN20 || m_messageInfo.MessageType == MessageType.CSSZ_DZDPN20V2 || m_messageInfo.MessageType == MessageType.CSSZ_DZNP25)
                {
                    tpResponse.PageVisible = false;

                    // Loads the PvsMessageInfo navigation through the shared data context when it
                    // has not been loaded yet, so the detail lookups below have data.
                    if (m_messageInfo.PvsMessageInfo == null)
                    {
                        Business.AppContext.DataContext.Entry(m_messageInfo).Reference(r => r.PvsMessageInfo).Load();
                    }

                    // The Submission detail holds the raw service reply, and the DataDecrypted
                    // detail holds its decrypted form. A null ResponseType counts as 0. If there
                    // are duplicates, FirstOrDefault takes the first.
                    PvsMessageInfoDetail submissionResponseDetail = m_messageInfo.PvsMessageInfo.PvsMessageInfoDetails.Where(d => d.ResponseType.GetValueOrDefault() == (int)PvsSubmissionApplicationResponseTypes.Submission).FirstOrDefault();
                    PvsMessageInfoDetail submissionResponseDecrypted = m_messageInfo.PvsMessageInfo.PvsMessageInfoDetails.Where(d => d.ResponseType.GetValueOrDefault() == (int)PvsSubmissionApplicationResponseTypes.DataDecrypted).FirstOrDefault();
                    tpResponse.PageVisible = submissionResponseDetail != null;

                    // With no decrypted detail, or one whose ResultRequest is null, an explanation
                    // and the retry-decrypt panel are shown, but only when a raw reply exists. The
                    // method returns in both cases so that the generic paths below cannot
                    // overwrite the view.
                    if (submissionResponseDecrypted == null || submissionResponseDecrypted.ResultRequest == null)
                    {
                        if (submissionResponseDetail != null)
                        {
                            string htmlContent = string.Format("<html><head><title>Info</title></head><body><p style=\"font-weight: bold\">{0}</p><p>Podrobnosti: {1}</p></body></html>", "Zpráva byla přijata, ale nepodařilo se dešifrovat její obsah.", "Zkontrolujte prosím, že používáte správný dešifrovací certifikát.");
                            ctrlResponseView.DocumentText = htmlContent;
                            panelControl_TryDecrypt.Visible = true;
                        }
                        return;
                    }

                    // Decrypted data exists, so PrepareResponsePage builds the response view and
                    // the print panels. The return skips every later path.
                    PrepareResponsePage(messageName, fileEncoding, submissionResponseDecrypted);

                    return;
                }

                if (m_messageInfo.MessageType == MessageType.CSSZ_DZNP25)
                {
                    tpResponse.PageVisible = false;

                    if (m_messageInfo.PvsMessageInfo == null)
                    {
                        Business.AppContext.DataContext.Entry(m_messageInfo).Reference(r => r.PvsMessageInfo).Load();
                    }
                    PvsMessageInfoDetail submissionResponseDetail = m_messageInfo.PvsMessageInfo.PvsMessageInfoDetails.Where(d => d.ResponseType.GetValueOrDefault() == (int)PvsSubmissionApplicationResponseTypes.Submission).FirstOrDefault();
                    PvsMessageInfoDetail submissionResponseDecrypted = m_messageInfo.PvsMessageInfo.PvsMessageInfoDetails.Where(d => d.ResponseType.GetValueOrDefault() == (int)PvsSubmissionApplicationResponseTypes.DataDecrypted).FirstOrDefault();
                    tpResponse.PageVisible = submissionResponseDetail != null; //Přece jenom pro pvs už máme co zobrazit
                    return;
                }

                // eForms responses are shown as document text without any transformation.
                if (m_messageInfo.Partner == Business.Model.Partner.eForms)
                {
                    ctrlResponseView.DocumentText = submissionResponseEncrypted;
                    return;
                }

                // Every other partner except B2B VZP shows the text chosen in the partner branches
                // above as raw document text.
                if (m_messageInfo.Partner != Business.Model.Partner.B2B_Vzp)
                {
                    ctrlResponseView.DocumentText = submissionResponseEncrypted;
                    return;
                }

                // For the B2B VZP messages left at this point, the tab is hidden while the message
                // is still waiting for a response.
                if (m_messageInfo.MessageState == MessageState.WaitingForResponse)
                {
                    tpResponse.PageVisible = false;
                    return;
                }
                // An empty XmlFileName means there is nothing to render. Otherwise the HTML
                // transform is preferred, and without it the display is chosen by state.
                FormViewFileNames responseViewFileNames = XsltManager.PrepareResponseViewFiles(m_messageInfo, fileEncoding, messageName);
                if (string.IsNullOrEmpty(responseViewFileNames.XmlFileName))
                {
                    ctrlResponseView.DocumentText = "Náhled není k dispozici.";
                }
                else if (!string.IsNullOrEmpty(responseViewFileNames.HtmlFileName))
                {
                    ctrlResponseView.Navigate(responseViewFileNames.HtmlFileName);
                }
                else {
                    switch (m_messageInfo.MessageState)
                    {
                        // A successful submission carries its answer in the PDF attachment found
                        // earlier. The message names that file, or says it is missing when no file
                        // matched.
                        case MessageState.SubmissionSucceeded:
                            if (labelControl_AttachmentFileName.Tag != null)
                            {
                                ctrlResponseView.DocumentText = string.Format("<html><head><title>Info</title></head><body><p style=\"color: Green;\">Požadavek byl zpracován bez chyby.</p><p>Odpověď viz příloha \"<span style=\"font-weight: bold;\">{0}</span>\".</p></body></html>", Path.GetFileName(labelControl_AttachmentFileName.Tag as string).Substring(37));
                            }
                            else
                            {
                                ctrlResponseView.DocumentText = string.Format("<html><head><title>Info</title></head><body><p style=\"color: Green;\">Požadavek byl zpracován bez chyby.</p><p style=\"color: Red;\"><b>Příloha s odpovědí nebyla nalezena</b> (zřejmě byla odstraněna ze složky pro archivaci příloh).</p></body></html>");
                            }
                            break;
                        // For a failed send, the stored Response is parsed by GetErrorDescription
                        // into readable text for its status code.
                        case MessageState.SendingFailed:
                            ctrlResponseView.DocumentText = string.Format("<html><head><title>Info</title></head><body><p style=\"color: Red;\">Při zpracovávání požadavku došlo k násleující chybě:</p><p style=\"color: Red; font-weight: bold;\">{0}</p></body></html>", GetErrorDescription(m_messageInfo.Response));
                            break;
                        default:
                            // Any other state shows the raw response XML file.
                            ctrlResponseView.Navigate(responseViewFileNames.XmlFileName);
                            break;
                    }
                }
            }
            else
            {
                // Reached for New, Sending and Sent messages, which have no response yet.
                tpResponse.PageVisible = false;
            }
        }

        /// <summary>
        /// Called from InitializeUI and again after a retried decryption.
        /// submissionResponseDecrypted is dereferenced at once, so a null argument throws. The
        /// caller in btnDZDPNDecrypt_Click catches that.
        /// </summary>
        private void PrepareResponsePage(string messageName, Encoding fileEncoding, PvsMessageInfoDetail submissionResponseDecrypted)
        {
            // The decrypted XML, with namespace definitions removed by DataHelper, becomes the
            // message's Response. The element counts below and every report button read this
            // string.
            m_messageInfo.Response = DataHelper.RemoveNamespaceDefinitions(submissionResponseDecrypted.ResultResponse);
            // DetectChanges first records the modified Response. AcceptChanges on the entity's
            // state entry then resets it to Unchanged, so a later SaveChanges on the shared
            // context does not write the display-only text. Without DetectChanges running first,
            // the change could still be found later as pending.
            Business.AppContext.DataContext.ChangeTracker.DetectChanges();
            ((System.Data.Entity.Infrastructure.IObjectContextAdapter)Business.AppContext.DataContext).ObjectContext.ObjectStateManager.GetObjectStateEntry(m_messageInfo).AcceptChanges(); // jen k zobrazení, neukládat
            // When ResultResponse is null, nothing else changes and the tab keeps the visibility
            // its caller set.
            if (m_messageInfo.Response != null)
            {
                // DZDPN20 and its V2 variant use the five-button DPN panel. Any other type passed
                // in here uses the eight-button DZNP panel.
                bool isOdeslani = m_messageInfo.MessageType == MessageType.CSSZ_DZDPN20 || m_messageInfo.MessageType == MessageType.CSSZ_DZDPN20V2;
                tpResponse.PageVisible = true;

                if (isOdeslani)
                {
                    panelControl_DZDPNPrint.Visible = true;
                    // Each count is the number of times the opening-tag prefix appears. The button
                    // is enabled from one occurrence up and shows the count, so two
                    // "<VznikDpnInfo" elements give an enabled "Vznik DPN (2)".
                    int count = CountResponseElements(m_messageInfo, "<VznikDpnInfo");
                    simpleButton_Vznik.Enabled = count > 0;
                    simpleButton_Vznik.Text = string.Format("Vznik DPN ({0})", count);

                    count = CountResponseElements(m_messageInfo, "<TrvaniDpnInfo");
                    simpleButton_Trvani.Enabled = count > 0;
                    simpleButton_Trvani.Text = string.Format("Trvání DPN ({0})", count);

                    count = CountResponseElements(m_messageInfo, "<UkonceniDpnInfo");
                    simpleButton_Ukonceni.Enabled = count > 0;
                    simpleButton_Ukonceni.Text = string.Format("Ukončení DPN ({0})", count);

                    count = CountResponseElements(m_messageInfo, "<ZmenaDpnInfo");
                    simpleButton_Zmena.Enabled = count > 0;
                    simpleButton_Zmena.Text = string.Format("Změna DPN ({0})", count);

                    count = CountResponseElements(m_messageInfo, "<StornoDpnInfo");
                    simpleButton_Storno.Enabled = count > 0;
                    simpleButton_Storno.Text = string.Format("Storno DPN ({0})", count);

                    // The overview and print-all buttons are enabled when at least one of the five
                    // DPN types is present.
                    btnDZDPNPreview.Enabled = simpleButton_Vznik.Enabled || simpleButton_Trvani.Enabled || simpleButton_Ukonceni.Enabled || simpleButton_Zmena.Enabled || simpleButton_Storno.Enabled;
                    simpleButton_AllDPN.Enabled = btnDZDPNPreview.Enabled;
                }
                else
                {
                    panelControl_DZNPPrint.Visible = true;

                    // Sums the counts of all eight DZNP types. The overview and print-all buttons
                    // depend only on whether this total is above zero.
                    int responseTypesCount = 0;

                    //Rozhodnuti o potrebe osetrovani nebrvnolo
                    int count = CountResponseElements(m_messageInfo, "<PodaniRpop1");
                    // Example: one "<PodaniRpop1" and two "<PodaniPdp" give a total of 3. That
                    // enables the overview, "Vznik (1)" and "PDP (2)", and leaves the other
                    // buttons disabled at 0.
                    responseTypesCount += count;
                    simpleButton_VznikRPOP.Enabled = count > 0;
                    simpleButton_VznikRPOP.Text = string.Format("Vznik ({0})", count);

                    count = CountResponseElements(m_messageInfo, "<PodaniRpop2");
                    responseTypesCount += count;
                    simpleButton_UkonceniRPOP.Enabled = count > 0;
                    simpleButton_UkonceniRPOP.Text = string.Format("Ukončení ({0})", count);

                    //Rozhodnuti o potrebe dlouhodoboho osetrovani nrpdp
                    count = CountResponseElements(m_messageInfo, "<PodaniRpdp1");
                    responseTypesCount += count;
                    simpleButton_VznikRPDP.Enabled = count > 0;
                    simpleButton_VznikRPDP.Text = string.Format("Vznik DL ({0})", count);

                    count = CountResponseElements(m_messageInfo, "<PodaniRpdp2");
                    responseTypesCount += count;
                    simpleButton_UkonceniRPDP.Enabled = count > 0;
                    simpleButton_UkonceniRPDP.Text = string.Format("Ukončení DL ({0})", count);

                    //Potvrzeni o trvani ptnp
                    count = CountResponseElements(m_messageInfo, "<PodaniPtNp");
                    responseTypesCount += count;
                    simpleButton_TrvaniPTNP.Enabled = count > 0;
                    simpleButton_TrvaniPTNP.Text = string.Format("Trvání ({0})", count);

                    //Hlaseni ol hol np
                    count = CountResponseElements(m_messageInfo, "<PodaniHolNp");
                    responseTypesCount += count;
                    simpleButton_HlaseniHOLNP.Enabled = count > 0;
                    simpleButton_HlaseniHOLNP.Text = string.Format("Hlášení OL ({0})", count);

                    //Potvrzeni o porodu
                    count = CountResponseElements(m_messageInfo, "<PodaniPdp");
                    responseTypesCount += count;
                    simpleButton_PDP.Enabled = count > 0;
                    simpleButton_PDP.Text = string.Format("PDP ({0})", count);

                    //Potvrzeni o hospitalizaci dzd
                    count = CountResponseElements(m_messageInfo, "<PodaniPhdzd");
                    responseTypesCount += count;
                    simpleButton_PHDZD.Enabled = count > 0;
                    simpleButton_PHDZD.Text = string.Format("PHDZD ({0})", count);

                    btnDZNPPreview.Enabled = responseTypesCount > 0;
                    simpleButton_AllDZNP.Enabled = btnDZNPPreview.Enabled;
                }

                // A transform failure shows an error page with the full exception text instead of
                // escaping from the constructor and preventing the dialog from opening.
                try
                {
                    FormViewFileNames responseViewFileNames;
                    if (m_messageInfo.MessageType == MessageType.CSSZ_DZNP25)
                    {
                        responseViewFileNames = XsltManager.PrepareDZDPNResponseDetailViewFiles(submissionResponseDecrypted.ResultResponse, fileEncoding, messageName, m_messageInfo);
                        
                    }
                    else
                    {
                        responseViewFileNames = XsltManager.PrepareDZDPNResponseDetailViewFiles(submissionResponseDecrypted.ResultResponse, fileEncoding, messageName, m_messageInfo);
                    }
                    // If no HTML file is produced, the response view keeps whatever content it
                    // already had.
                    if (!string.IsNullOrEmpty(responseViewFileNames.HtmlFileName))
                    {
                        ctrlResponseView.Navigate(responseViewFileNames.HtmlFileName);
                    }
                }
                catch (Exception xsltException)
                {
                    ctrlResponseView.DocumentText = string.Format("<html><head><title>info</title></head><body><p style=\"font-weight: bold; color: red;\">{0}</p><p>podrobnosti: {1}</p></body></html>", "Nepodařilo se zobrazit obsah zprávy.", xsltException.ToString());
                }

            }
        }

        /// <summary>
        /// Counts non-overlapping occurrences. After each match the search restarts just past it,
        /// and it stops when IndexOf returns -1. Example: pattern "&lt;a" in "&lt;a/&gt;&lt;a/&gt;"
        /// is found at 0 and then at 4, so the result is 2. The parameter hides the field of the
        /// same name. A null Response throws, which is why PrepareResponsePage checks it before
        /// counting.
        /// </summary>
        private int CountResponseElements(MessageInfo m_messageInfo, string pattern)
        {
            int count = 0;
            int index = 0;
            while ((index = m_messageInfo.Response.IndexOf(pattern, index)) != -1)
            {
                index += pattern.Length;
                count++;
            }

            return count;
        }

        /// <summary>
        /// Reads the stavVyrizeniPozadavku child of the root element and maps the known codes 0,
        /// -1, -2, -3, -4, -8, -9 and -10 to Czech texts. Any other code becomes "Chyba číslo"
        /// followed by the code.
        /// </summary>
        private string GetErrorDescription(string errorResponse)
        {
            try
            {
                string submissionResult = XElement.Parse(DataHelper.RemoveNamespaceDefinitions(errorResponse)).Element("stavVyrizeniPozadavku").Value;

                switch (submissionResult)
                {
                    case "0":
                        return "Data nenalezena (kód: 0)";
                    case "-1":
                        return "Technická chyba (kód: -1)";
                    case "-2":
                        return "Chyba vstupních dat (kód: -2)";
                    case "-3":
                        return "Role nemá oprávnění odesílat data (kód: -3)";
                    case "-4":
                        return "Duplicitní identifikace požadavku (kód: -4)";
                    case "-8":
                        return "Překročen limit nepřevzatých zpráv (kód: -8)";
                    case "-9":
                        return "Služba přijala požadavek, který bude zpracován později (kód: -9)";
                    case "-10":
                        return "Zpráva je určena pro jiné prostředí (kód: -10)";
                    default:
                        return string.Format("Chyba číslo {0}", submissionResult);
                }
            }
            catch (Exception exception)
            {
                // A null input, invalid XML or a missing element ends here, and the method returns
                // a message instead of throwing.
                return string.Format("Při pokusu o zobrazení chybové zprávy došlo k následující chybě: {0}.", exception.Message);
            }
        }

        /// <summary>
        /// Builds an HTML table with one row per Chyba child of the root: the error type in the
        /// first cell and its Text content in the second. With no Chyba elements, only the header
        /// row is produced.
        /// </summary>
        private string GetMFErrorDescription(string errorResponse)
        {
            try
            {
                StringBuilder report = new StringBuilder();

                report.Append("<table>");
                report.Append("<tr><th nowrap=\"nowrap\" style=\"padding-right: 30px; align: left\">Typ chyby</th><th style=\"text-align: left\">Popis</th></tr>");

                //Výčet chyb
                IEnumerable<XElement> errors = XElement.Parse(errorResponse).Elements("Chyba");
                foreach (var errorElement in errors)
                {
                    report.Append("  <tr>");

                    //Typ chyby
                    report.Append("    <td style=\"padding-right: 30px;text-align: left; vertical-align: top\">");

                    // Maps the Typ attribute: K, N, P and E get Czech labels, while a missing
                    // attribute or any other value becomes "neuvedeno".
                    var errorAttribute = errorElement.Attribute("Typ");
                    if (errorAttribute != null)
                    {
                        switch (errorAttribute.Value)
                        {
                            case "K":
                                report.Append("kritická");
                                break;

                            case "N":
                                report.Append("nepropustná");
                                break;

                            case "P":
                                report.Append("propustná");
                                break;

                            case "E":
                                report.Append("jiná");
                                break;

                            default:
                                report.Append("neuvedeno");
                                break;
                        }
                    }
                    else
                    {
                        report.Append("neuvedeno");
                    }

                    report.Append("    </td>");

                    //Popis chyby
                    report.Append("    <td style=\"text-align: left\">");
                    var textElement = errorElement.Element("Text");
                    // A missing or empty Text element leaves the description cell empty. Otherwise
                    // the value is appended unchanged into the HTML.
                    if (textElement != null && !string.IsNullOrEmpty(textElement.Value))
                    {
                        report.Append(textElement.Value);
                    }

                    report.Append("    </td>");


                    report.Append("  </tr>");
                }
                report.Append("</table>");

                return report.ToString();
            }
            catch (Exception exception)
            {
                // Any parse failure returns a plain message instead of a table.
                return string.Format("Při pokusu o zobrazení chybové zprávy došlo k následující chybě: {0}.", exception.Message);
            }
        }

        #endregion 

        #region Event Handlers.

        private void FormMessageInfoDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the temporary preview files that XsltManager created for this dialog.
            XsltManager.DeleteFormPreviewFiles();
        }

        private void labelControl_AttachmentFileName_Click(object sender, EventArgs e)
        {
            // The blue file-name label behaves like a link and opens the same attachment as the
            // Zobrazit button.
            ShowAttachment();
        }
        /// <summary>
        /// Offers the attachment's display name, without its first 37 characters, as the default
        /// file name, with PDF as the first filter. File.Copy overwrites an existing target. Any
        /// failure, including a missing source file, is reported in a warning box.
        /// </summary>
        private void simpleButton_Save_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog fileDialog = new SaveFileDialog()
                {
                    FileName = Path.GetFileName(labelControl_AttachmentFileName.Tag as string).Substring(37),
                    Filter = "Příloha (*.pdf)|*.pdf|Všechny soubory (*.*)|*.*",
                    FilterIndex = 1
                };

                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    File.Copy(labelControl_AttachmentFileName.Tag as string, fileDialog.FileName, true);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format("Nepodařilo se uložit přílohu. {0}{0}Podrobnosti:{0}{1}", Environment.NewLine, exception.Message), "Chybová zpráva", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void simpleButton_Zobrazit_Click(object sender, EventArgs e)
        {
            ShowAttachment();
        }

        /// <summary>
        /// Starts a process with the path stored in the label's Tag as its FileName. Any failure is
        /// reported in a warning box and not rethrown.
        /// </summary>
        private void ShowAttachment()
        {
            try
            {
                string fileName = labelControl_AttachmentFileName.Tag as string;
                ProcessStartInfo processStartInfo = new ProcessStartInfo()
                {
                    FileName = fileName
                };
                Process process = new Process()
                {
                    StartInfo = processStartInfo
                };
                process.Start();
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format("Nepodařilo se zobrazit přílohu. {0}{0}Podrobnosti:{0}{1}", Environment.NewLine, exception.Message), "Chybová zpráva", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        /// <summary>
        /// Every report handler sets the wait cursor and restores it in finally, so a report that
        /// throws still leaves the normal cursor.
        /// </summary>
        private void btnDZDPNPreview_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // The overview report is built from the decrypted Response that
                // PrepareResponsePage stored.
                var report = new ReportDZDPNOdpoved2(m_messageInfo.Response);
                report.Name = "Přehled notifikací DPN";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void simpleButton_Vznik_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var report = new ReportDZDPNOdpovedVznik(m_messageInfo.Response);
                report.Name = "Notifikace - Vznik DPN";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void simpleButton_Trvani_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var report = new ReportDZDPNOdpovedTrvani(m_messageInfo.Response);
                report.Name = "Notifikace - Trvání DPN";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void simpleButton_Ukonceni_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var report = new ReportDZDPNOdpovedUkonceni(m_messageInfo.Response);
                report.Name = "Notifikace - Ukončení DPN";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void simpleButton_Zmena_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var report = new ReportDZDPNOdpovedZmena(m_messageInfo.Response);
                report.Name = "Notifikace - Změna DPN";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void simpleButton_Storno_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var report = new ReportDZDPNOdpovedStorno(m_messageInfo.Response);
                report.Name = "Notifikace - Storno DPN";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the Vznik, Trvání and Ukončení reports and appends their pages to the first
        /// report. The Změna and Storno reports are added only for CSSZ_DZDPN20V2.
        /// </summary>
        private void simpleButton_AllDPN_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                using (var report = new ReportDZDPNOdpovedVznik(m_messageInfo.Response))
                {
                    report.Name = "Notifikace DPN";
                    // CreateDocument must run before Pages is read, otherwise there would be no
                    // pages to append.
                    report.CreateDocument();
                    using (var report2 = new ReportDZDPNOdpovedTrvani(m_messageInfo.Response))
                    {
                        report2.CreateDocument();
                        report.Pages.AddRange(report2.Pages);

                        using (var report3 = new ReportDZDPNOdpovedUkonceni(m_messageInfo.Response))
                        {
                            report3.CreateDocument();
                            report.Pages.AddRange(report3.Pages);
                            if (m_messageInfo.MessageType == MessageType.CSSZ_DZDPN20V2)
                            {
                                using (var report4 = new ReportDZDPNOdpovedZmena(m_messageInfo.Response))
                                {
                                    report4.CreateDocument();
                                    report.Pages.AddRange(report4.Pages);

                                    using (var report5 = new ReportDZDPNOdpovedStorno(m_messageInfo.Response))
                                    {
                                        report5.CreateDocument();
                                        report.Pages.AddRange(report5.Pages);

                                        // Continuous page numbering numbers the merged pages as
                                        // one document. All reports are disposed when the using
                                        // blocks exit after Show.
                                        report.PrintingSystem.ContinuousPageNumbering = true;
                                        report.Show();
                                    }
                                }
                            }
                            else
                            {
                                report.PrintingSystem.ContinuousPageNumbering = true;
                                report.Show();
                            }
                        }
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reachable only when the retry panel was shown, which requires an existing Submission
        /// detail. The raw reply is processed again by PvsHelper, then the DataDecrypted detail is
        /// read anew and the page is rebuilt.
        /// </summary>
        private void btnDZDPNDecrypt_Click(object sender, EventArgs e)
        {
            PvsMessageInfoDetail submissionResponseDetail = m_messageInfo.PvsMessageInfo.PvsMessageInfoDetails.Where(d => d.ResponseType.GetValueOrDefault() == (int)PvsSubmissionApplicationResponseTypes.Submission).FirstOrDefault();
            Response submissionResponse = new Response(submissionResponseDetail.ResultResponse);
            try
            {
                PvsHelper.ProcessDZDPN20Response(m_messageInfo, submissionResponseDetail.ResultRequest, ref submissionResponse, true);

                PvsMessageInfoDetail submissionResponseDecrypted = m_messageInfo.PvsMessageInfo.PvsMessageInfoDetails.Where(d => d.ResponseType.GetValueOrDefault() == (int)PvsSubmissionApplicationResponseTypes.DataDecrypted).FirstOrDefault();
                PrepareResponsePage(m_messageInfo.MessageName, PvsHelper.PvsCsszEncodingUTF8, submissionResponseDecrypted);
            }
            catch (Exception ex)
            {
                // On failure the page shows the exception message, the inner exception's message,
                // and the inner exception's full text when there is one.
                string htmlContent = string.Format("<html><head><title>Info</title></head><body><p style=\"font-weight: bold\">{2}</p><p style=\"color: Red;\">Při pokusu o dešifrování zprávy došlo k následující chybě:</p><p style=\"color: Red; font-weight: bold;\">{0}<br/><span style=\"color: Red; font-weight: normal;\">{1}</span></p><p>Podrobnosti: {3}</p></body></html>", ex.Message, ex.InnerException != null ? ex.InnerException.Message : "", "Zpráva byla přijata, ale nepodařilo se dešifrovat její obsah.", ex.InnerException != null ? ex.InnerException.ToString() : "");
                ctrlResponseView.DocumentText = htmlContent;
            }
            finally
            {
                // The retry panel is hidden whether decryption succeeded or failed, so each
                // opening of the dialog offers one retry.
                panelControl_TryDecrypt.Visible = false;
            }
        }

        /// <summary>
        /// Each DZNP button builds the report for its own element type from the decrypted Response
        /// and shows it.
        /// </summary>
        private void simpleButton_VznikRPOP_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var report = new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedVznik(m_messageInfo.Response);
                report.Name = "Notifikace - Vznik DZNP";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void simpleButton_UkonceniRPOP_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var report = new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedUkonceni(m_messageInfo.Response);
                report.Name = "Notifikace - Ukončení DZNP";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void simpleButton_VznikRPDP_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var report = new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedVznikRPDP(m_messageInfo.Response);
                report.Name = "Notifikace - Vznik DL DZNP";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void simpleButton_UkonceniRPDP_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var report = new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedUkonceniRPDP(m_messageInfo.Response);
                report.Name = "Notifikace - Ukončení DL DZNP";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void simpleButton_TrvaniPTNP_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var report = new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedTrvaniPTNP(m_messageInfo.Response);
                report.Name = "Notifikace - Potvrzení o trvání";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void simpleButton_HlaseniHOLNP_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var report = new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedHOLNP(m_messageInfo.Response);
                report.Name = "Notifikace - Hlášení ošetřujícího lékaře";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void simpleButton_PDP_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var report = new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedPDP(m_messageInfo.Response);
                report.Name = "Notifikace - Potvrzení o datu porodu";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void simpleButton_PHDZD_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var report = new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedPHDZD(m_messageInfo.Response);
                report.Name = "Notifikace - Potvrzení o hospitalizaci dítěte ze zdravotních důvodů";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnDZNPPreview_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // The DZNP overview report covers every notification type in the decrypted
                // Response.
                var report = new ReportDZNPOdpoved2(m_messageInfo.Response);
                report.Name = "Přehled notifikací DZNP";
                report.Show();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds all eight DZNP reports, even those whose counts are zero. Pages from the second
        /// to the eighth are appended to the first, and the merged document is numbered
        /// continuously. Any failure is shown and logged.
        /// </summary>
        private void simpleButton_AllDZNP_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                List<XtraReport> reports = new List<XtraReport>();
                // Renders each report before collecting it, so its Pages are ready to merge.
                void AddReport(XtraReport report)
                {
                    report.CreateDocument();
                    reports.Add(report);
                }

                var report = new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedVznik(m_messageInfo.Response);
                AddReport(report);
                AddReport(new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedUkonceni(m_messageInfo.Response));
                AddReport(new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedVznikRPDP(m_messageInfo.Response));
                AddReport(new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedUkonceniRPDP(m_messageInfo.Response));
                AddReport(new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedTrvaniPTNP(m_messageInfo.Response));
                AddReport(new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedHOLNP(m_messageInfo.Response));
                AddReport(new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedPDP(m_messageInfo.Response));
                AddReport(new BrireDex.Win.Reports.ReportDZNPOdpoved.ReportDZNPOdpovedPHDZD(m_messageInfo.Response));

                // Skip(1) leaves out the first report, because it is the target that receives the
                // other reports' pages.
                foreach (var page in reports.Skip(1))
                {
                    report.Pages.AddRange(page.Pages);
                }

                report.PrintingSystem.ContinuousPageNumbering = true;
                report.Show();

                // Disposes every collected report, including the first one, after Show returns.
                foreach (XtraReport rp in reports)
                {
                    rp.Dispose();
                }
            }
            catch(Exception ex)
            {
                // The same text is shown to the user and written to LogManager.
                var message = "Při tisku všech notifikací došlo k následucící chybě: " + ex.Message;
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogManager.Error(message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }

}
