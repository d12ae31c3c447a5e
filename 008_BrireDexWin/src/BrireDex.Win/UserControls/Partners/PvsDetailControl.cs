/*
 * Shows one PVS message in read-only text boxes and lists each of its stored responses as a grid
 * row, parsed into a PvsResponseDetail. The constructor loads the message's PvsMessageInfo through
 * the shared DataContext, and LoadData then fills the header fields and loads the detail
 * collection. Double-clicking a row calls the RowCellClick handler. For an error response outside
 * the Body column, it writes an XSLT and the response XML to the internet cache folder, turns them
 * into HTML and shows that. For any other click it shows the body or the raw XML.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Win.Extensions;
using BrireDex.Business;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.Pvs;
using BrireDex.Transform;
using BrireDex.Win.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Xsl;
using ZallaDor.Framework.Win.Forms;

namespace BrireDex.Win.UserControls.Partners
{
    public partial class PvsDetailControl : XtraUserControl
    {
        /// <summary>
        /// Stays null when the message has no PVS record; LoadData is then skipped and the grid and
        /// text boxes stay empty.
        /// </summary>
        PvsMessageInfo m_item;
        /// <summary>
        /// Built in LoadData; the grid is bound to a ToList copy, so rows come from that copy
        /// rather than from this list.
        /// </summary>
        List<PvsResponseDetail> m_itemDetails;

        /// <summary>
        /// The {0} is filled with one new Guid per click, so the three files of a single click
        /// share a name stem and don't collide with those of other clicks.
        /// </summary>
        private static readonly string s_fileNameXml = "BrireDex_PreviewForm_{0}.xml";
        private static readonly string s_fileNameXslt = "BrireDex_PreviewForm_{0}.xslt";
        private static readonly string s_fileNameHtml = "BrireDex_PreviewForm_{0}.html";

        /// <summary>
        /// messageInfo is checked before anything else is touched, and the reference is loaded only
        /// when it is not loaded yet.
        /// </summary>
        public PvsDetailControl(MessageInfo messageInfo)
        {
            AssertHelper.AssertIsNotNull(messageInfo);

            InitializeComponent();

            //nacítám data vhodná do gridu
            if (!BrireDex.Business.AppContext.DataContext.Entry(messageInfo).Reference(r => r.PvsMessageInfo).IsLoaded) BrireDex.Business.AppContext.DataContext.Entry(messageInfo).Reference(r => r.PvsMessageInfo).Load();

            m_item = messageInfo.PvsMessageInfo;
            if (m_item != null)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Requires m_item to be non-null. The details collection is loaded on every call, before
        /// the rows are built.
        /// </summary>
        void LoadData()
        {
            ctrlCompanyVS.Text = m_item.CompanyVS;
            ctrlCompanyICO.Text = m_item.CompanyICO;
            ctrlCorrelationID.Text = m_item.CorrelationID;
            ctrlEndPoint.Text = m_item.EndPoint;

            //nactu detailní data odpovědí...
            BrireDex.Business.AppContext.DataContext.Entry(m_item).Collection(p => p.PvsMessageInfoDetails).Load();

            m_itemDetails = new List<PvsResponseDetail>(m_item.PvsMessageInfoDetails.Count);
            // Each row is parsed from the stored ResultResponse XML, and the stored ResponseType,
            // when it is present, overrides the parsed one.
            m_item.PvsMessageInfoDetails.ToList().ForEach((item) => m_itemDetails.Add(new PvsResponseDetail(item.ResultResponse, item.ResponseType)));

            //nastavím návratové hodnoty
            ctrlGrid.DataSource = m_itemDetails.ToList();
        }

        /// <summary>
        /// GetSelectedRow returns the row object, and the as cast yields null when no
        /// PvsResponseDetail row is selected.
        /// </summary>
        PvsResponseDetail SelectedDetail
        {
            get { return ctrlGridView.GetSelectedRow() as PvsResponseDetail; }
        }

        /// <summary>
        /// Overwrites any existing file (append is false) and returns the full path, so callers can
        /// pass it to the transform and delete it later.
        /// </summary>
        static string GetTempFileNameAndWrite(string baseFileName, string tempId, string content)
        {
            string s = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), string.Format(baseFileName, tempId));
            using (StreamWriter sw = new StreamWriter(s, false))
            {
                sw.Write(content);
            }
            return s;
        }
        /// <summary>
        /// Builds the same kind of path without creating the file; the transform writes its output
        /// there.
        /// </summary>
        static string GetTempFileName(string baseFileName, string tempId)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), string.Format(baseFileName, tempId));
        }
      
        #region Events

        private void ctrlGrid_DoubleClick(object sender, EventArgs e)
        {
            
        }

        private void ctrlGridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Clicks > 1 makes this the double-click action, since ctrlGrid_DoubleClick does
            // nothing.
            if (e.Clicks > 1 && SelectedDetail != null)
            {
                if (SelectedDetail.ResponseType == ResponseTypeFormatter.ResponseTypes.ExtractErrorMessage || SelectedDetail.ResponseType == ResponseTypeFormatter.ResponseTypes.AnyErrorResponse)
                {
                    // A double-click on the Body column of an error response skips the transform
                    // and falls through to the plain body display below.
                    if (e.Column.FieldName.ToLower() != "body")
                    {
                        try
                        {
                            Guid g = Guid.NewGuid();
                            string xslt = XsltManager.LoadResource("BrireDex.Transform.Xslt.error.xsl");
                            string fileNameXslt = GetTempFileNameAndWrite(s_fileNameXslt, g.ToString(), xslt);

                            // Namespace definitions are removed from the raw XML before it is
                            // written and transformed.
                            string xml = PvsHelper.RemoveNamespaceDefinitions(SelectedDetail.ResponseRaw);
                            string fileNameXml = GetTempFileNameAndWrite(s_fileNameXml, g.ToString(), xml);

                            string fileNameHtml = GetTempFileName(s_fileNameHtml, g.ToString());

                            XslCompiledTransform processor = new XslCompiledTransform();
                            processor.Load(fileNameXslt);
                            processor.Transform(fileNameXml, fileNameHtml);

                            // The dialog is modal, so the three files are deleted only after it
                            // closes.
                            FormXml.ShowDialogFromFile(this, ResourcePartners.UI_PVS_MassageDetail, fileNameHtml);

                            File.Delete(fileNameXslt);
                            File.Delete(fileNameXml);
                            File.Delete(fileNameHtml);
                        }
                        catch (Exception ex)
                        {
                            LogManager.Error("BrireDex.Win.UserControls.Partners.PvsDetailControl.ctrlGrid_DoubleClick", ex);
                            // On failure the exception message is shown in the same dialog instead
                            // of the HTML.
                            FormXml.ShowDialog(this, ResourcePartners.UI_PVS_MassageDetail, ex.Message);
                        }
                        return;
                    }
                }

                // Body is preferred; ResponseRaw is used only when Body is empty, and nothing
                // opens when both are missing.
                if (!string.IsNullOrEmpty(SelectedDetail.Body))
                {
                    FormXml.ShowDialog(this, ResourcePartners.UI_PVS_MassageDetail, SelectedDetail.Body);
                }
                else if (SelectedDetail.ResponseRaw != null)
                {
                    FormXml.ShowDialog(this, ResourcePartners.UI_PVS_MassageDetail, SelectedDetail.ResponseRaw);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Row model for the grid; columns bind to these property names through FieldName.
    /// </summary>
    internal class PvsResponseDetail
    {
        public string CorrelationID { get; set; }
        public string Body { get; set; }
        public ResponseTypeFormatter.ResponseTypes ResponseType { get; set; }
        public string MesasgeClass { get; set; }
        public string ResponseEndPoint { get; set; }
        public ErrorTypeFormatter.ErrorTypes ErrorType { get; set; }
        public string ErrorNumber { get; set; }
        public string ErrorText { get; set; }
        public Response.ErrorResponse ErrorBody { get; set; }

        /// <summary>
        /// With explicitResponseType = 3 the row's ResponseType becomes enum value 3 whatever the
        /// XML says; with null it keeps the parsed value.
        /// </summary>
        public PvsResponseDetail(string responseXml, int? explicitResponseType)
        {
            Response res = new Response(responseXml);

            CorrelationID = res.CorrelationID;
            Body = res.Body;
            if (explicitResponseType.HasValue)
            {
                ResponseType = (ResponseTypeFormatter.ResponseTypes)explicitResponseType.Value;
            }
            else
            {
                ResponseType = res.ResponseType;
            }
            MesasgeClass = res.MessageClass;
            ResponseEndPoint = res.ResponseEndPoint;
            ErrorType = res.ErrorType;
            ErrorNumber = res.ErrorNumber;
            ErrorText = res.ErrorText;
            ErrorBody = res.ErrorBody;
            Body = res.Body;
            ResponseRaw = responseXml;
        }

        /// <summary>
        /// Bound to the Odpověď column, which shows the enum's description instead of the raw
        /// value.
        /// </summary>
        public string ResponseTypeStr
        {
            get { return BrireDex.Business.Partners.Pvs.EnumDescriptions.GetDescription(ResponseType); }
        }

        public string ErrorTypeStr
        {
            get { return BrireDex.Business.Partners.Pvs.EnumDescriptions.GetDescription(ErrorType); }
        }

        public string ErrorBodyStr
        {
            get { return ErrorBody.ToString(); }
        }

        /// <summary>
        /// Keeps the unparsed XML so it can be shown or transformed later.
        /// </summary>
        public string ResponseRaw { get; private set; }
    }
}
