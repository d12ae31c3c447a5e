/*
 * Shows the details of a message's linked PVS record as read-only header fields and a grid of
 * response details, and opens a detail dialog when a grid row is double-clicked. The constructor
 * makes sure the linked record is loaded, then fills the header text boxes and grid through
 * LoadData. A double-click on an error-type row outside the Body column writes an XSLT and the
 * response XML to temp files, transforms them into an HTML file and shows that file. Other
 * double-clicks show the row's raw body.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Win.Extensions;
using ZallaDor.Framework.Win.Forms;
using BrireDex.Business;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.Pvs;
using BrireDex.Transform;
using BrireDex.Win.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using AppContext = BrireDex.Business.AppContext;

namespace BrireDex.Win.UserControls.Partners
{
  public partial class VzpDetailControl : XtraUserControl
  {
    /// <summary>
    /// Stays null when the message has no linked PVS record, and then LoadData is never called.
    /// </summary>
    private PvsMessageInfo m_item;

    /// <summary>
    /// Each template's {0} is filled with one GUID string per click, so the XSLT, XML and HTML
    /// files of a single preview share a name stem.
    /// </summary>
    private static readonly String s_fileNameXml = "BrireDex_PreviewForm_{0}.xml";
    private static readonly String s_fileNameXslt = "BrireDex_PreviewForm_{0}.xslt";
    private static readonly String s_fileNameHtml = "BrireDex_PreviewForm_{0}.html";

    public VzpDetailControl(MessageInfo messageInfo)
    {
      AssertHelper.AssertIsNotNull(messageInfo);

      InitializeComponent();

      // The reference is loaded explicitly when Entity Framework has not loaded it yet, so
      // PvsMessageInfo is read from the database instead of being null.
      if (!AppContext.DataContext.Entry(messageInfo).Reference(r => r.PvsMessageInfo).IsLoaded)
      { 
        AppContext.DataContext.Entry(messageInfo).Reference(r => r.PvsMessageInfo).Load();
      }

      m_item = messageInfo.PvsMessageInfo;
      if (m_item != null)
      {
        LoadData();
      }
    }

    private void LoadData()
    {
      ctrlCompanyVS.Text = m_item.CompanyVS;
      ctrlCompanyICO.Text = m_item.CompanyICO;

      ctrlCorrelationID.Text = m_item.CorrelationID;
      ctrlEndPoint.Text = m_item.EndPoint;

      // The details collection is loaded explicitly on every call, whether or not it was already
      // loaded.
      AppContext.DataContext.Entry(m_item).Collection(r => r.PvsMessageInfoDetails).Load();

      List<PvsResponseDetail> m_itemDetails = new List<PvsResponseDetail>(m_item.PvsMessageInfoDetails.Count);

      m_item.PvsMessageInfoDetails
        .ToList().ForEach(item =>
        {
          // Each stored detail is wrapped from its ResultResponse and ResponseType, and the grid
          // columns bind to properties of this wrapper.
          m_itemDetails.Add(new PvsResponseDetail(item.ResultResponse, item.ResponseType));
        });

      this.ctrlGrid.DataSource = m_itemDetails.ToList();
    }

    /// <summary>
    /// Null when no row is selected or the row is not a PvsResponseDetail, which the click handler
    /// checks before anything else.
    /// </summary>
    private PvsResponseDetail SelectedDetail => ctrlGridView.GetSelectedRow() as PvsResponseDetail;

    private static String GetTempFileNameAndWrite(String baseFileName, String tempId, String content)
    {
      // The file goes in the user's Internet cache folder, and the StreamWriter opened with false
      // overwrites any file already at that path.
      String tempPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), String.Format(baseFileName, tempId));

      using (System.IO.StreamWriter writer = new System.IO.StreamWriter(tempPath, false))
      {
        writer.Write(content);
      }

      return tempPath;
    }

    private static String GetTempFileName(String baseFileName, String tempId)
    {
      // Builds the same kind of path without creating a file, because the transform output goes
      // there.
      String tempPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), String.Format(baseFileName, tempId));

      return tempPath;
    }

    private void ctrlGridView_RowCellClick(object sender, RowCellClickEventArgs e)
    {
      // Only multi-click events pass, so a single click does nothing.
      if ((e.Clicks > 1) && (this.SelectedDetail != null))
      {
        if ((SelectedDetail.ResponseType == ResponseTypeFormatter.ResponseTypes.OdpovedVzpErr) ||
          (SelectedDetail.ResponseType == ResponseTypeFormatter.ResponseTypes.Chyba_Komunikace))
        {
          // The field name is lowercased before the compare, so a click in the "Body" column skips
          // the transform and shows the raw body.
          if (e.Column.FieldName.ToLower() != "body")
          {
            try
            { 
              var tempId = Guid.NewGuid();

              String strSchemaFrm = XsltManager.LoadResource("BrireDex.Transform.Xslt.error.xsl");

              String strTempFileName = GetTempFileNameAndWrite(VzpDetailControl.s_fileNameXslt, tempId.ToString(), strSchemaFrm);
              // Namespace definitions are stripped from the raw response before it is written as
              // the transform input.
              String strTempFileName2 = GetTempFileNameAndWrite(VzpDetailControl.s_fileNameXml, tempId.ToString(), PvsHelper.RemoveNamespaceDefinitions(SelectedDetail.ResponseRaw));
              String strTempFileName3 = GetTempFileName(s_fileNameHtml, tempId.ToString());

              //real transformation
              var transf = new System.Xml.Xsl.XslCompiledTransform();
              transf.Load(strTempFileName);
              // Reads the input XML file and writes the HTML to the third path, creating that
              // file.
              transf.Transform(strTempFileName2, strTempFileName3);

              FormXml.ShowDialogFromFile(this, ResourcePartners.UI_PVS_MassageDetail, strTempFileName3);

              //clear the tmp files
              System.IO.File.Delete(strTempFileName);
              System.IO.File.Delete(strTempFileName2);
              // The three files are deleted only after the dialog call returns, so the HTML file
              // still exists while it is being shown.
              System.IO.File.Delete(strTempFileName3);
            }
            catch(Exception ex)
            {
              LogManager.Error("BrireDex.Win.UserControls.Partners.VzpDetailControl.ctrlGrid_DoubleClick", ex);
              
              // The exception message takes the place of the message content in the same dialog.
              FormXml.ShowDialog(this, ResourcePartners.UI_PVS_MassageDetail, ex.Message);;
            }
          }
          else
          {
            FormXml.ShowDialog(this, ResourcePartners.UI_PVS_MassageDetail, this.SelectedDetail.Body);
          }
        }
        else
        {
          // Response types other than the two error types always show the raw body, whichever
          // column was clicked.
          FormXml.ShowDialog(this, ResourcePartners.UI_PVS_MassageDetail, this.SelectedDetail.Body);
        }
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only when it is non-null.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.ctrlGrid = new DevExpress.XtraGrid.GridControl();
        this.ctrlGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colCorrelationID = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colResponseType = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEndPoint = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colErrorType = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colErrorNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colErrorText = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colBody = new DevExpress.XtraGrid.Columns.GridColumn();
        this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.ctrlEndPoint = new DevExpress.XtraEditors.TextEdit();
        this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
        this.ctrlCorrelationID = new DevExpress.XtraEditors.TextEdit();
        this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
        this.ctrlCompanyICO = new DevExpress.XtraEditors.TextEdit();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.ctrlCompanyVS = new DevExpress.XtraEditors.TextEdit();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.ctrlGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ctrlGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
        this.groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ctrlEndPoint.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ctrlCorrelationID.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ctrlCompanyICO.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ctrlCompanyVS.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // ctrlGrid
        // 
        this.ctrlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ctrlGrid.Location = new System.Drawing.Point(0, 141);
        this.ctrlGrid.MainView = this.ctrlGridView;
        this.ctrlGrid.Name = "ctrlGrid";
        this.ctrlGrid.Size = new System.Drawing.Size(567, 228);
        this.ctrlGrid.TabIndex = 1;
        this.ctrlGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ctrlGridView});
        // 
        // ctrlGridView
        // 
        this.ctrlGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCorrelationID,
            this.colResponseType,
            this.colEndPoint,
            this.colErrorType,
            this.colErrorNumber,
            this.colErrorText,
            this.colBody});
        this.ctrlGridView.GridControl = this.ctrlGrid;
        this.ctrlGridView.Name = "ctrlGridView";
        this.ctrlGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
        this.ctrlGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
        this.ctrlGridView.OptionsBehavior.Editable = false;
        this.ctrlGridView.OptionsBehavior.ReadOnly = true;
        this.ctrlGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
        this.ctrlGridView.OptionsView.ShowGroupPanel = false;
        this.ctrlGridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.ctrlGridView_RowCellClick);
        // 
        // colCorrelationID
        // 
        this.colCorrelationID.Caption = "ID Transakce";
        this.colCorrelationID.FieldName = "CorrelationID";
        this.colCorrelationID.Name = "colCorrelationID";
        // 
        // colResponseType
        // 
        this.colResponseType.Caption = "Odpověď";
        this.colResponseType.FieldName = "ResponseTypeStr";
        this.colResponseType.Name = "colResponseType";
        this.colResponseType.OptionsColumn.AllowEdit = false;
        this.colResponseType.OptionsColumn.AllowFocus = false;
        this.colResponseType.OptionsColumn.FixedWidth = true;
        this.colResponseType.OptionsColumn.ReadOnly = true;
        this.colResponseType.Visible = true;
        this.colResponseType.VisibleIndex = 0;
        this.colResponseType.Width = 120;
        // 
        // colEndPoint
        // 
        this.colEndPoint.Caption = "Koncový bod";
        this.colEndPoint.FieldName = "ResponseEndPoint";
        this.colEndPoint.Name = "colEndPoint";
        // 
        // colErrorType
        // 
        this.colErrorType.Caption = "Typ chyby";
        this.colErrorType.FieldName = "ErrorTypeStr";
        this.colErrorType.Name = "colErrorType";
        this.colErrorType.OptionsColumn.AllowEdit = false;
        this.colErrorType.OptionsColumn.AllowFocus = false;
        this.colErrorType.OptionsColumn.FixedWidth = true;
        this.colErrorType.OptionsColumn.ReadOnly = true;
        this.colErrorType.Visible = true;
        this.colErrorType.VisibleIndex = 1;
        this.colErrorType.Width = 120;
        // 
        // colErrorNumber
        // 
        this.colErrorNumber.Caption = "Kód chyby";
        this.colErrorNumber.FieldName = "ErrorNumber";
        this.colErrorNumber.Name = "colErrorNumber";
        this.colErrorNumber.OptionsColumn.AllowEdit = false;
        this.colErrorNumber.OptionsColumn.AllowFocus = false;
        this.colErrorNumber.OptionsColumn.FixedWidth = true;
        this.colErrorNumber.OptionsColumn.ReadOnly = true;
        this.colErrorNumber.Visible = true;
        this.colErrorNumber.VisibleIndex = 2;
        this.colErrorNumber.Width = 60;
        // 
        // colErrorText
        // 
        this.colErrorText.Caption = "Text chyby";
        this.colErrorText.FieldName = "ErrorText";
        this.colErrorText.Name = "colErrorText";
        this.colErrorText.Visible = true;
        this.colErrorText.VisibleIndex = 3;
        this.colErrorText.Width = 246;
        // 
        // colBody
        // 
        this.colBody.Caption = "Tělo zprávy";
        this.colBody.FieldName = "Body";
        this.colBody.Name = "colBody";
        // 
        // groupControl1
        // 
        this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.groupControl1.AppearanceCaption.Options.UseFont = true;
        this.groupControl1.Controls.Add(this.pictureBox1);
        this.groupControl1.Controls.Add(this.ctrlEndPoint);
        this.groupControl1.Controls.Add(this.labelControl4);
        this.groupControl1.Controls.Add(this.ctrlCorrelationID);
        this.groupControl1.Controls.Add(this.labelControl3);
        this.groupControl1.Controls.Add(this.ctrlCompanyICO);
        this.groupControl1.Controls.Add(this.labelControl2);
        this.groupControl1.Controls.Add(this.ctrlCompanyVS);
        this.groupControl1.Controls.Add(this.labelControl1);
        this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
        this.groupControl1.Location = new System.Drawing.Point(0, 0);
        this.groupControl1.Name = "groupControl1";
        this.groupControl1.Size = new System.Drawing.Size(567, 141);
        this.groupControl1.TabIndex = 0;
        this.groupControl1.Text = "Podrobnosti o zprávě VZP";
        // 
        // pictureBox1
        // 
        this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pictureBox1.Image = global::BrireDex.Win.Properties.Resources.pvs;
        this.pictureBox1.Location = new System.Drawing.Point(513, 31);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(39, 39);
        this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBox1.TabIndex = 8;
        this.pictureBox1.TabStop = false;
        // 
        // ctrlEndPoint
        // 
        this.ctrlEndPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.ctrlEndPoint.Location = new System.Drawing.Point(92, 109);
        this.ctrlEndPoint.Name = "ctrlEndPoint";
        this.ctrlEndPoint.Properties.ReadOnly = true;
        this.ctrlEndPoint.Size = new System.Drawing.Size(389, 20);
        this.ctrlEndPoint.TabIndex = 7;
        // 
        // labelControl4
        // 
        this.labelControl4.Location = new System.Drawing.Point(9, 112);
        this.labelControl4.Name = "labelControl4";
        this.labelControl4.Size = new System.Drawing.Size(66, 13);
        this.labelControl4.TabIndex = 6;
        this.labelControl4.Text = "Koncový bod:";
        // 
        // ctrlCorrelationID
        // 
        this.ctrlCorrelationID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        this.ctrlCorrelationID.Location = new System.Drawing.Point(92, 83);
        this.ctrlCorrelationID.Name = "ctrlCorrelationID";
        this.ctrlCorrelationID.Properties.ReadOnly = true;
        this.ctrlCorrelationID.Size = new System.Drawing.Size(389, 20);
        this.ctrlCorrelationID.TabIndex = 5;
        // 
        // labelControl3
        // 
        this.labelControl3.Location = new System.Drawing.Point(9, 86);
        this.labelControl3.Name = "labelControl3";
        this.labelControl3.Size = new System.Drawing.Size(65, 13);
        this.labelControl3.TabIndex = 4;
        this.labelControl3.Text = "ID transakce:";
        // 
        // ctrlCompanyICO
        // 
        this.ctrlCompanyICO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        this.ctrlCompanyICO.Location = new System.Drawing.Point(92, 57);
        this.ctrlCompanyICO.Name = "ctrlCompanyICO";
        this.ctrlCompanyICO.Properties.ReadOnly = true;
        this.ctrlCompanyICO.Size = new System.Drawing.Size(389, 20);
        this.ctrlCompanyICO.TabIndex = 3;
        // 
        // labelControl2
        // 
        this.labelControl2.Location = new System.Drawing.Point(9, 60);
        this.labelControl2.Name = "labelControl2";
        this.labelControl2.Size = new System.Drawing.Size(15, 13);
        this.labelControl2.TabIndex = 2;
        this.labelControl2.Text = "IČ:";
        // 
        // ctrlCompanyVS
        // 
        this.ctrlCompanyVS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.ctrlCompanyVS.Location = new System.Drawing.Point(92, 31);
        this.ctrlCompanyVS.Name = "ctrlCompanyVS";
        this.ctrlCompanyVS.Properties.ReadOnly = true;
        this.ctrlCompanyVS.Size = new System.Drawing.Size(389, 20);
        this.ctrlCompanyVS.TabIndex = 1;
        // 
        // labelControl1
        // 
        this.labelControl1.Location = new System.Drawing.Point(9, 34);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(16, 13);
        this.labelControl1.TabIndex = 0;
        this.labelControl1.Text = "VS:";
        // 
        // VzpDetailControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.ctrlGrid);
        this.Controls.Add(this.groupControl1);
        this.Name = "VzpDetailControl";
        this.Size = new System.Drawing.Size(567, 369);
        ((System.ComponentModel.ISupportInitialize)(this.ctrlGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ctrlGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
        this.groupControl1.ResumeLayout(false);
        this.groupControl1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ctrlEndPoint.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ctrlCorrelationID.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ctrlCompanyICO.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ctrlCompanyVS.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private IContainer components;
    private DevExpress.XtraGrid.GridControl ctrlGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView ctrlGridView;
    private DevExpress.XtraGrid.Columns.GridColumn colCorrelationID;
    private DevExpress.XtraGrid.Columns.GridColumn colBody;
    private DevExpress.XtraGrid.Columns.GridColumn colResponseType;
    private DevExpress.XtraGrid.Columns.GridColumn colEndPoint;
    private DevExpress.XtraGrid.Columns.GridColumn colErrorType;
    private DevExpress.XtraGrid.Columns.GridColumn colErrorNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colErrorText;
    private GroupControl groupControl1;
    private TextEdit ctrlCorrelationID;
    private LabelControl labelControl3;
    private TextEdit ctrlCompanyICO;
    private LabelControl labelControl2;
    private TextEdit ctrlCompanyVS;
    private LabelControl labelControl1;
    private TextEdit ctrlEndPoint;
    private LabelControl labelControl4;
    private PictureBox pictureBox1;
  }
}
