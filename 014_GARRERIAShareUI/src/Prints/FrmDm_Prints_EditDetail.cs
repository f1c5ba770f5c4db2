/*
 * Edits one Dm_Prints record through data-bound controls and, from the values on screen, builds a
 * blank sample invoice to preview, to sign, or to read the signing certificate's name. GetInvoice
 * serializes one of three invoice models into a working folder under GARRERIAFile, optionally
 * marks it as a conversion copy through ExportXmlConvert, and then hands the file to the signing
 * call. ReadFile copies the stored stylesheet, logo and background from DM_INVOICE_FILE into that
 * folder, and only after that can TransformXMLToHTML render the XML. Combo handlers derive the
 * series and Prints ID, and the certificate handlers either store a certificate file or refresh
 * the certificate name box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

using GARRERIA.Base.Layout;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.ShareUI.Prints
{
    public partial class FrmDm_Prints_EditDetail : FrmDataEditDetail
    {
        #region Variables
        DevExpress.XtraReports.UI.XtraReport mReport = null;
        GARRERIA.ReportBase.GARRERIAReport report;
        #endregion

        #region Contructors and Destructors
        /// <summary>
        /// Builds only the designer controls. Unlike the other constructors it does not call
        /// LoadLayout, LayoutItems, BinControls or SetControls, so no bindings, combo lists or
        /// record are set up.
        /// </summary>
        public FrmDm_Prints_EditDetail()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Opens the form for a new record or for the record with key id. FlagNew, FrmParent and
        /// IdValue are set before InitializeComponent and LoadLayout, because the LoadLayout
        /// override reads FlagNew to decide whether the save-and-new toolbar button is shown.
        /// condition is passed on to the base form.
        /// </summary>
        public FrmDm_Prints_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string report_name, string printsid, string printsserie, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            IdValue = id;

            this.InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();
            // BinControls and SetControls both read DataObject, which the LoadData override
            // creates, so that object must already exist when these two run.
            this.BinControls();
            this.SetControls();

            // Only this constructor shows and enables the toolbar copy button. CopyRecord below
            // simply passes to the base form.
            this.toolbar.CopyEnable = true;
            this.toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                // An existing record is fetched by its key into the shared DataSet, and the
                // controls bound in BinControls then show its values.
                DataObject.LoadDataByID(IdValue);
            }

        }

        /// <summary>
        /// This variant has no parent list and no record key. When isnew is false, no record is
        /// loaded here, so the bound controls show whatever the data object holds at that point.
        /// </summary>
        public FrmDm_Prints_EditDetail(GARRERIAMain ftsmain, bool isnew, bool SaveandClose)
            : base(ftsmain, SaveandClose)
        {
            this.FlagNew = isnew;
            this.InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();
            this.BinControls();
            this.SetControls();

            if (FlagNew)
            {
                NewRecord();
            }
        }
        #endregion

        #region Method Override
        /// <summary>
        /// Binds the EditValue of each inner editor to a column of DataObject.TableName in
        /// DataObject.DataSet. Every binding uses the same DataSet and table path, so they share
        /// one binding position and all move to the same row together. Each column named here must
        /// exist in the loaded table, or the binding throws. Empty cells reach the editors as
        /// DBNull, whose ToString is an empty string; the handlers below rely on this when they
        /// compare EditValue.ToString() with string.Empty.
        /// </summary>
        public override void BinControls()
        {
            txtOrganization_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ORGANIZATION_ID");
            txtPrintsId.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PRINTS_ID");
            cboPrintsTypeId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PRINTS_TYPE_ID");
            txtPrintsName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PRINTS_NAME");
            cboUnit.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".UNIT_ID");
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
            txtPrints_Value.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PRINTS_VALUE");
            cboTemplate_Prints.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TEMPLATE_PRINTS");
            cboAccount_Id_Cost.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACCOUNT_ID_COST");
            txtSample_Template_Prints.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SAMPLE_TEMPLATE_PRINTS");
            txtPrint_Type_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PRINTS_TYPE_NAME");
            cboReport_Name.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".REPORT_NAME");
            txtPr_Detail_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_NAME");
            txtTax_File_Number.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TAX_FILE_NUMBER");
            txtAddress.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ADDRESS");
            txtPhone.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PHONE");
            txtFax.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FAX");
            txtWebsite.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".WEBSITE");
            txtBank_Account.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BANK_ACCOUNT");
            txtBank_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BANK_NAME");
            txtPrints_Serie.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PRINTS_SERIE");
            txtUser_Sign.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".USER_SIGN");
            txtPassword_Sign.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PASSWORD_SIGN");
            txtKey_Cert.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".KEY_CERT");
            txtPr_Detail_Name2.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_NAME2");
            chkIs_Convert.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_CONVERT");
            txtPr_Detail_Name_En.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_NAME_EN");
            cboXml_Type.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".XML_TYPE");
            cboEInv_Form.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".EINV_FORM");

            // These are the page limits for normal lines and for VB lines. GetInvoice reads the
            // same editors when it fills the NumRowOnePage and NumRowMultiPage entries of the TT78
            // sample, formatting them with the configured number separators.
            txtNum_Multi_Page.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NUM_MULTI_PAGE");
            txtNum_One_Page.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NUM_ONE_PAGE");
            txtChar_Break.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CHAR_BREAK");
            chkIs_Page.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_PAGE");

            txtNum_Multi_PageVB.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NUM_MULTI_PAGEVB");
            txtNum_One_PageVB.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NUM_ONE_PAGEVB");
            txtChar_BreakVB.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CHAR_BREAKVB");

            txtTax_File_Number_Sent.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TAX_FILE_NUMBER_SENT");
        }

        /// <summary>
        /// Creates the business object that owns the DataSet and table name. Every binding in
        /// BinControls and every field-length lookup in SetControls uses this object.
        /// </summary>
        public override void LoadData()
        {
            this.DataObject = new GARRERIA.ShareBusiness.Prints.Dm_Prints(this.GARRERIAMain, true);
        }

        /// <summary>
        /// Fills the combos and limits text lengths before any record is shown. SetTextLength takes
        /// the column info returned by GetFieldInfo, so the ID and name boxes follow the field
        /// sizes defined for those columns. cboUnit shows names only and cboAccount_Id_Cost shows
        /// ID and name; both are read from their tables through the form's DataSet. The other five
        /// combos take the lists returned by their helper classes.
        /// </summary>
        public override void SetControls()
        {
            txtPrintsId.SetCase(true);
            txtPrintsId.SetTextLength(DataObject.GetFieldInfo("PRINTS_ID"));
            txtPrintsName.SetTextLength(DataObject.GetFieldInfo("PRINTS_NAME"));
            cboPrintsTypeId.Set(PrintType.GetPrintTypeList(GARRERIAMain));
            cboUnit.Set(GARRERIAMain, "DM_UNIT", DataObject.DataSet, "UNIT_ID", "UNIT_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            cboAccount_Id_Cost.Set(GARRERIAMain, "DM_ACCOUNT", DataObject.DataSet, "ACCOUNT_ID", "ACCOUNT_NAME", GARRERIA.Base.Controls.ComboComType.IDName, false);
            cboReport_Name.Set(PrintReportType.GetReportList(GARRERIAMain));
            cboEInv_Form.Set(EInvForm.GetEInvFormList(GARRERIAMain));
            cboXml_Type.Set(XMLType.GetXMLTypeList(GARRERIAMain));
            cboTemplate_Prints.Set(TemplatePrints.GetTemplatePrintsList(GARRERIAMain));

            FocusControl = txtPrintsId;
        }

        /// <summary>
        /// Shows the save-and-new button for a new record and hides it when an existing record is
        /// edited. FlagNew must therefore be set before this runs, and both constructors set it
        /// before they call LoadLayout.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// After the base refresh, the Prints ID box is editable only for a new record. Once a
        /// record exists, its ID stays fixed. openFile_FileOk and ReadFile look up DM_INVOICE_CERT
        /// and DM_INVOICE_FILE rows by this same ID.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (FlagNew == false)
            {
                txtPrintsId.Enabled = false;
            }
            else
            {
                txtPrintsId.Enabled = true;
            }
        }

        /// <summary>
        /// Maps a table name to the type of its list form through the shared GetTypeDic lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to the type of its edit form through the same lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Private Method

        private void LoadReport(string reportname, string printsid, string printserie)
        {
        }
        #endregion

        #region Event
        /// <summary>
        /// Runs when a report is chosen. EditValue must not be null here, because ToString is
        /// called on it directly. An empty or DBNull selection converts to an empty string and is
        /// skipped. The Prints ID and series boxes are read the same way, so they must hold values
        /// too.
        /// </summary>
        private void cboReport_ComboChange(object sender, EventArgs e)
        {
            if (cboReport_Name.ComboBox.EditValue.ToString() != string.Empty)
            {
                LoadReport(cboReport_Name.ComboBox.EditValue.ToString(), txtPrintsId.Textbox.EditValue.ToString(), txtPrints_Serie.Textbox.EditValue.ToString());
            }
        }

        /// <summary>
        /// Previews the selected template in the mode named by the SIGNATURE_BY system variable.
        /// PDF renders the .REPX report of that name from the REPORTS folder. XML builds, signs and
        /// renders a sample invoice. Any other value does nothing. Every failure, including a
        /// missing stylesheet, goes to ExceptionManager and does not leave the click handler.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
                {
                    // The path is Functions.GetPathName() followed directly by REPORTS\ and the
                    // report name, so GetPathName must end with a separator. Example: report
                    // RPT_HD01 gives REPORTS\RPT_HD01.REPX under that folder.
                    string Report_Name = Functions.GetPathName() + "REPORTS\\" + cboReport_Name.ComboBox.EditValue.ToString() + ".REPX";
                    DataTable dtPrints = GARRERIAMain.TableManager.LoadTableDefinition("DM_PRINTS");
                    Rpt_EVoucher rp = new Rpt_EVoucher(this.GARRERIAMain, dtPrints, dtPrints.TableName, Report_Name, 0);
                    // The report is shown through the shared print-output form. ShowDialog is
                    // modal, so the click returns only after that form closes.
                    GARRERIA.Base.Forms.FrmTranPrintOutput frm = new GARRERIA.Base.Forms.FrmTranPrintOutput(this.GARRERIAMain, rp, false, 1);
                    frm.ShowDialog();
                }
                else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
                {
                    // Each preview gets its own GUID-named folder under GARRERIAFile, so files from
                    // earlier previews are never overwritten.
                    string path = AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\" + Guid.NewGuid().ToString();
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    // With no report selected, the fresh folder is left empty and nothing is
                    // generated or opened.
                    if (cboReport_Name.ComboBox.EditValue.ToString() != string.Empty)
                    {
                        // Names join the Prints ID, the series and today's date with underscores,
                        // and every slash is replaced so it cannot act as a folder separator.
                        // Example: ID 1/C24 with series C24 gives 1_C24_C24_ followed by the
                        // yyyy-MM-dd date and .xml.
                        string InputFileTran = path + "\\" + txtPrintsId.Textbox.EditValue.ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                        // The output path is the same string as the input path, so the
                        // ExportXmlConvert step inside GetInvoice rewrites the generated file in
                        // place.
                        string OutPutFileTran = path + "\\" + txtPrintsId.Textbox.EditValue.ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                        string OutPutFileTranHTLM = path + "\\" + txtPrintsId.Textbox.EditValue.ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".html";
                        string filename = txtPrintsId.Textbox.EditValue.ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                        // The order matters. GetInvoice writes and signs the XML, and ReadFile
                        // then places invoice.xsl, logo.png and background.png beside it; only
                        // after that can the stylesheet be found for the transform. The XML
                        // carries a stylesheet instruction that names invoice.xsl by relative
                        // path, so this folder layout also lets the XML open styled on its own.
                        GetInvoice(GARRERIAMain, InputFileTran, filename, path, OutPutFileTran, cboReport_Name.ComboBox.EditValue.ToString());
                        ReadFile(GARRERIAMain, cboReport_Name.ComboBox.EditValue.ToString(), txtPrintsId.Textbox.EditValue.ToString(), txtPrints_Serie.Textbox.EditValue.ToString(), path);
                        // invoice.xsl exists only when the DM_INVOICE_FILE row for this report, ID
                        // and series has XSL data. When it exists, the HTML is opened with the
                        // shell's default handler for .html files.
                        if (File.Exists(path + "\\invoice.xsl"))
                        {
                            TransformXMLToHTML(InputFileTran, path + "\\invoice.xsl", OutPutFileTranHTLM);
                            System.Diagnostics.Process.Start(OutPutFileTranHTLM);
                        }
                        else
                        {
                            // A missing stylesheet surfaces as a GARRERIAException with message
                            // key MSG_NOT_EXITS_TEMPLATE, which the catch below passes to
                            // ExceptionManager.
                            throw (new GARRERIAException("MSG_NOT_EXITS_TEMPLATE"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sets up flow layouts for the main panel and the two group panels, with margins and gaps
        /// in pixels. The main and detail layouts set AutoLayout. The prints layout sets
        /// AutoHeight, alignment and gaps but leaves AutoLayout at its default value.
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout flow = new FlowLayout();
            flow.ContainerControl = this.palMain;
            flow.HorzNearMargin = 10;
            flow.TopMargin = 3;
            flow.BottomMargin = 3;
            flow.VGap = 3;
            flow.HGap = 8;
            flow.AutoLayout = true;
            flow.AutoHeight = true;
            flow.Alignment = FlowAlignment.Left;

            //info tool
            FlowLayout flowDetail = new FlowLayout();
            flowDetail.ContainerControl = this.groupPrdetail;
            flowDetail.HorzNearMargin = 10;
            flowDetail.TopMargin = 3;
            flowDetail.BottomMargin = 3;
            flowDetail.VGap = 3;
            flowDetail.HGap = 3;
            flowDetail.AutoLayout = true;
            flowDetail.AutoHeight = true;
            flowDetail.Alignment = FlowAlignment.Left;

            FlowLayout flowPrints = new FlowLayout();
            flowPrints.ContainerControl = this.groupPrints;
            flowPrints.HorzNearMargin = 10;
            flowPrints.TopMargin = 3;
            flowPrints.BottomMargin = 3;
            flowPrints.VGap = 3;
            flowPrints.HGap = 8;
            flowPrints.AutoHeight = true;
            flowPrints.Alignment = FlowAlignment.Left;
        }

        /// <summary>
        /// Lets the user pick a report template with FrmGetReport. On a Yes result, the handler
        /// stores the report name in cboReport_Name and regenerates the sample in a folder named
        /// after that report. The folder name is fixed per report, not a new GUID, so repeated runs
        /// on the same day overwrite the same XML and HTML files. The HTML is written but not
        /// opened. If no invoice.xsl was stored, the transform throws and the catch reports the
        /// error.
        /// </summary>
        private void cmdSave_File_Click(object sender, EventArgs e)
        {
            try
            {
                FrmGetReport frmReTemp = new FrmGetReport(this.GARRERIAMain, cboReport_Name.ComboBox.EditValue.ToString(), txtPrintsId.Textbox.EditValue.ToString(), txtPrints_Serie.Textbox.EditValue.ToString());
                if (frmReTemp.ShowDialog() == DialogResult.Yes)
                {
                    cboReport_Name.ComboBox.EditValue = frmReTemp.ReportName;
                    // Folder example: report RPT_HD01 gives the base directory followed by
                    // GARRERIAFile\RPT_HD01.
                    string path = AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\" + cboReport_Name.ComboBox.EditValue.ToString();
                    string Report_Name = cboReport_Name.ComboBox.EditValue.ToString();
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    string InputFileTran = path + "\\" + txtPrintsId.Textbox.EditValue.ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                    string OutPutFileTran = path + "\\" + txtPrintsId.Textbox.EditValue.ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                    string OutPutFileTranHTLM = path + "\\" + txtPrintsId.Textbox.EditValue.ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".html";

                    // Here the second argument is the report name. btnPreview passes the bare file
                    // name in this position instead. GetInvoice only forwards this argument to
                    // CreateXML as name.
                    GetInvoice(GARRERIAMain, InputFileTran, Report_Name, path, OutPutFileTran, frmReTemp.ReportName);
                    ReadFile(GARRERIAMain, frmReTemp.ReportName, txtPrintsId.Textbox.EditValue.ToString(), txtPrints_Serie.Textbox.EditValue.ToString(), path);
                    TransformXMLToHTML(InputFileTran, path + "\\invoice.xsl", OutPutFileTranHTLM);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Builds a blank sample invoice from the seller and template fields on screen, writes it
        /// to filename, and then hands filename to the signing call. cboXml_Type chooses the model.
        /// XMLTT78 builds the HD.HDon tree. Otherwise, IS_NEW_XML with any report but RPT_HD01
        /// builds a POS.invoice, and every other case builds a Prints.invoice. All three models
        /// leave the buyer fields empty and set the amounts to zero. When chkIs_Convert is ticked,
        /// the file is marked as a conversion copy and written to filename1 before signing.
        /// </summary>
        private void GetInvoice(GARRERIAMain GARRERIAMain, string filename, string name, string path, string filename1, string report_name)
        {
            string khoa = string.Empty;
            #region "SystemVars"
            // These are the separators for the TT78 numeric entries. A blank THOUSAND_SYMBOL
            // becomes a single space, and a blank DECIMAL_SYMBOL becomes a comma. Because of Trim,
            // a thousands symbol configured as a space is first emptied and then restored to a
            // space by the fallback.
            khoa = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (khoa == "")
            {
                khoa = " ";
            }
            string khoa1 = string.Empty;
            khoa1 = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            if (khoa1 == "")
            {
                khoa1 = ",";
            }
            #endregion
            // The comparison is exact and case-sensitive, and only XMLTT78 selects this model. The
            // same test later picks the signing type and decides whether the namespace fix runs
            // after signing.
            if (cboXml_Type.ComboBox.EditValue.ToString() == "XMLTT78")
            {
                // The seller block is filled from the unit fields of the detail panel. Each
                // EditValue must be non-null, because ToString is called on it.
                GARRERIA.ShareBusiness.Prints.HD.NBan sall = new GARRERIA.ShareBusiness.Prints.HD.NBan();
                sall.Ten = txtPr_Detail_Name.Textbox.EditValue.ToString();
                sall.MST = txtTax_File_Number.Textbox.EditValue.ToString();
                sall.DChi = txtAddress.Textbox.EditValue.ToString();
                sall.SDThoai = txtPhone.Textbox.EditValue.ToString();
                sall.Fax = txtFax.Textbox.EditValue.ToString();
                sall.Website = txtWebsite.Textbox.EditValue.ToString();
                sall.TNHang = txtBank_Name.Textbox.EditValue.ToString();
                sall.STKNHang = txtBank_Account.Textbox.EditValue.ToString();

                // All buyer fields stay empty, and the same holds in the other two models.
                GARRERIA.ShareBusiness.Prints.HD.NMua mua = new GARRERIA.ShareBusiness.Prints.HD.NMua();
                mua.MKHang = string.Empty;
                mua.Ten = string.Empty;
                mua.MST = string.Empty;
                mua.DChi = string.Empty;
                mua.SDThoai = string.Empty;

                mua.STKNHang = string.Empty;

                mua.TNHang = string.Empty;


                // One sample line is created with STT 1 and zero price and quantity. Its TTKhac
                // list adds extra per-line fields; each entry is a field name, a data kind (string
                // or numeric) and a value held as text.
                List<GARRERIA.ShareBusiness.Prints.HD.HHDVu> itemlist = new List<GARRERIA.ShareBusiness.Prints.HD.HHDVu>();
                GARRERIA.ShareBusiness.Prints.HD.HHDVu item = null;
                item = new GARRERIA.ShareBusiness.Prints.HD.HHDVu();
                item.STT = 1;
                item.MHHDVu = string.Empty;
                item.THHDVu = string.Empty;
                item.DGia = 0;
                item.SLuong = 0;
                item.ThRenbevan = 0;
                List<GARRERIA.ShareBusiness.Prints.HD.TTin> itemTTinKhac = new List<GARRERIA.ShareBusiness.Prints.HD.TTin>();
                GARRERIA.ShareBusiness.Prints.HD.TTin TTin = new GARRERIA.ShareBusiness.Prints.HD.TTin();

                TTin = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin.TTruong = "MVBinh";
                TTin.KDLieu = "string";
                TTin.DLieu = string.Empty;
                itemTTinKhac.Add(TTin);

                TTin = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin.TTruong = "STT";
                TTin.KDLieu = "numeric";
                TTin.DLieu = "1";
                itemTTinKhac.Add(TTin);

                TTin = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin.TTruong = "TVBinh";
                TTin.KDLieu = "string";
                TTin.DLieu = string.Empty;
                itemTTinKhac.Add(TTin);

                TTin = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin.TTruong = "DVTVB";
                TTin.KDLieu = "string";
                TTin.DLieu = string.Empty;
                itemTTinKhac.Add(TTin);

                TTin = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin.TTruong = "TDVTVB";
                TTin.KDLieu = "string";
                TTin.DLieu = string.Empty;
                itemTTinKhac.Add(TTin);

                TTin = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin.TTruong = "DGiaVB";
                TTin.KDLieu = "numeric";
                TTin.DLieu = "0";
                itemTTinKhac.Add(TTin);

                TTin = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin.TTruong = "SLGiao";
                TTin.KDLieu = "numeric";
                TTin.DLieu = "0";
                itemTTinKhac.Add(TTin);

                TTin = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin.TTruong = "SLNhan";
                TTin.KDLieu = "numeric";
                TTin.DLieu = "0";
                itemTTinKhac.Add(TTin);

                TTin = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin.TTruong = "SLTon";
                TTin.KDLieu = "numeric";
                TTin.DLieu = "0";
                itemTTinKhac.Add(TTin);

                TTin = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin.TTruong = "ThRenbevanVB";
                TTin.KDLieu = "numeric";
                TTin.DLieu = "0";
                itemTTinKhac.Add(TTin);

                item.TTKhac = itemTTinKhac;

                itemlist.Add(item);

                // A single tax-rate summary row with rate 0 and zero amount is attached to the
                // totals object below.
                List<GARRERIA.ShareBusiness.Prints.HD.LTSuat> itemsaths = new List<GARRERIA.ShareBusiness.Prints.HD.LTSuat>();
                GARRERIA.ShareBusiness.Prints.HD.LTSuat itemsath = new GARRERIA.ShareBusiness.Prints.HD.LTSuat();
                itemsath.TSuat = "0";
                itemsath.ThRenbevan = decimal.Zero;
                itemsaths.Add(itemsath);

                // General invoice data. The version comes from PBAN_XML_HDGTGT, the title from the
                // Prints Name box, the template symbol from cboTemplate_Prints and the series from
                // txtPrints_Serie. The number is 0, and the date is the local clock formatted by
                // Functions.ConvertDateToString.
                GARRERIA.ShareBusiness.Prints.HD.TTChung ttc = new GARRERIA.ShareBusiness.Prints.HD.TTChung();
                ttc.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDGTGT").ToString();
                ttc.THDon = txtPrintsName.Textbox.EditValue.ToString();
                ttc.KHMSHDon = cboTemplate_Prints.ComboBox.EditValue.ToString();
                ttc.SHDon = "0";
                ttc.NLap = Functions.ConvertDateToString(System.DateTime.Now);
                ttc.KHHDon = txtPrints_Serie.Textbox.EditValue.ToString();
                ttc.TGia = decimal.Zero;
                ttc.DVTTe = string.Empty;

                GARRERIA.ShareBusiness.Prints.HD.TToan tt = new GARRERIA.ShareBusiness.Prints.HD.TToan();
                tt.TgTTTBChu = string.Empty;
                tt.TgTCThue = 0;
                tt.TgTTTBSo = 0;
                tt.TgTThue = 0;
                tt.TTCKTMai = decimal.Zero;
                tt.THTTLTSuat = itemsaths;
                GARRERIA.ShareBusiness.Prints.HD.NDHDon ndhd = new GARRERIA.ShareBusiness.Prints.HD.NDHDon();
                ndhd.NBan = sall;

                ndhd.NMua = mua;
                ndhd.DSHHDVu = itemlist;
                ndhd.TToan = tt;

                // Invoice-level extra fields. The four row-count limits are the only values taken
                // from the form, and they are formatted with the separators read above. SumPage 1,
                // IsIni true, IsConvert false, IsPhathanh false and currency VND are fixed
                // strings.
                List<GARRERIA.ShareBusiness.Prints.HD.TTin> itemTTin = new List<GARRERIA.ShareBusiness.Prints.HD.TTin>();
                GARRERIA.ShareBusiness.Prints.HD.TTin TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "SumPage";
                TTin2.KDLieu = "numeric";
                TTin2.DLieu = "1";
                itemTTin.Add(TTin2);
                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "SumRowNum";
                TTin2.KDLieu = "numeric";
                TTin2.DLieu = "0";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "SumRowNumVB";
                TTin2.KDLieu = "numeric";
                TTin2.DLieu = "0";
                itemTTin.Add(TTin2);


                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "NumRow";
                TTin2.KDLieu = "numeric";
                TTin2.DLieu = "0";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "NumRowVB";
                TTin2.KDLieu = "numeric";
                TTin2.DLieu = "0";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "NumRowOnePage";
                TTin2.KDLieu = "numeric";
                TTin2.DLieu = Functions.ConvertToString(txtNum_One_Page.NumericTextBox.EditValue, khoa1, khoa);
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "NumRowOnePageVB";
                TTin2.KDLieu = "numeric";
                TTin2.DLieu = Functions.ConvertToString(txtNum_One_PageVB.NumericTextBox.EditValue, khoa1, khoa);
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "NumRowMultiPage";
                TTin2.KDLieu = "numeric";
                TTin2.DLieu = Functions.ConvertToString(txtNum_Multi_Page.NumericTextBox.EditValue, khoa1, khoa);
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "NumRowMultiPageVB";
                TTin2.KDLieu = "numeric";
                TTin2.DLieu = Functions.ConvertToString(txtNum_Multi_PageVB.NumericTextBox.EditValue, khoa1, khoa);
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "NLChu";
                TTin2.KDLieu = "string";
                TTin2.DLieu = "";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "IsIni";
                TTin2.KDLieu = "string";
                TTin2.DLieu = "true";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "IsConvert";
                TTin2.KDLieu = "string";
                TTin2.DLieu = "false";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "IsPhathanh";
                TTin2.KDLieu = "string";
                TTin2.DLieu = "false";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "MHDon";
                TTin2.KDLieu = "string";
                TTin2.DLieu = "VND";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "MaKXuat";
                TTin2.KDLieu = "string";
                TTin2.DLieu = "";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "MaKNhap";
                TTin2.KDLieu = "string";
                TTin2.DLieu = "";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "TenKXuat";
                TTin2.KDLieu = "string";
                TTin2.DLieu = "";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "TenKNhap";
                TTin2.KDLieu = "string";
                TTin2.DLieu = "";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "MTCHDon";
                TTin2.KDLieu = "string";
                TTin2.DLieu = "";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                // NKy holds the local date in yyyy-MM-dd form, while NKChu holds a fixed
                // placeholder phrase with dotted gaps.
                TTin2.TTruong = "NKy";
                TTin2.KDLieu = "date";
                TTin2.DLieu = System.DateTime.Now.ToString("yyyy-MM-dd");
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "NKChu";
                TTin2.KDLieu = "string";
                TTin2.DLieu = " ngày.....tháng.....năm.....";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "TCDoi";
                TTin2.KDLieu = "string";
                TTin2.DLieu = "";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "NCDoi";
                TTin2.KDLieu = "string";
                TTin2.DLieu = "";
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "TCKy";
                TTin2.KDLieu = "string";
                // TCKy is the certificate name from the Tên cert box, trimmed and upper-cased. The
                // designer disables that box, and cmdGetcert_Click is what fills it.
                TTin2.DLieu = txtPr_Detail_Name_En.Textbox.EditValue.ToString().Trim().ToUpper();
                itemTTin.Add(TTin2);

                TTin2 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTin2.TTruong = "DVi";
                TTin2.KDLieu = "string";
                // DVi is the value TableManager.GetRowValue returns for the signed-in user's
                // organization, looked up in the DM_ORGANIZATION table of the form's DataSet.
                TTin2.DLieu = GARRERIAMain.TableManager.GetRowValue(DataObject.DataSet.Tables["DM_ORGANIZATION"], "DM_ORGANIZATION", GARRERIAMain.UserInfo.OrganizationID);
                itemTTin.Add(TTin2);


                // The general data, content and extra fields are assembled into DLHDon, and DLHDon
                // is wrapped in HDon next to an empty MCCQT object.
                GARRERIA.ShareBusiness.Prints.HD.DLHDon dlhd = new GARRERIA.ShareBusiness.Prints.HD.DLHDon();
                dlhd.TTChung = ttc;
                dlhd.NDHDon = ndhd;
                dlhd.TTKhac = itemTTin;

                GARRERIA.ShareBusiness.Prints.MCCQT mccqt = new GARRERIA.ShareBusiness.Prints.MCCQT();

                GARRERIA.ShareBusiness.Prints.HD.HDon hdon = new GARRERIA.ShareBusiness.Prints.HD.HDon();
                hdon.DLHDon = dlhd;
                hdon.MCCQT = mccqt;

                GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", txtPrintsId.Textbox.EditValue.ToString());
                // A new GUID becomes the Id attribute of DLHDon in the written file.
                CreateXML(GARRERIAMain, hdon, filename, name, path, txtPr_Detail_Name_En.Textbox.EditValue.ToString(), Guid.NewGuid().ToString());

                // Conversion runs on the unsigned file, before the signing step at the end of this
                // method.
                if (chkIs_Convert.CheckBox.Checked)
                {
                    ExportXmlConvert(this.GARRERIAMain, filename, filename1, cboXml_Type.ComboBox.EditValue.ToString());
                }              
            }
            else
            {
                // The cast requires IS_NEW_XML to hold a bool. RPT_HD01 is the one report that
                // keeps the older Prints.invoice model even when the flag is on.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML") && report_name != "RPT_HD01")
                {
                    GARRERIA.ShareBusiness.Prints.invoiceData invoiceData = new GARRERIA.ShareBusiness.Prints.invoiceData();
                    invoiceData.sellerAppRecordId = string.Empty;
                    invoiceData.invoiceAppRecordId = string.Empty;
                    invoiceData.invoiceType = txtPrint_Type_Name.Textbox.EditValue.ToString();
                    invoiceData.templateCode = cboTemplate_Prints.ComboBox.EditValue.ToString();
                    invoiceData.invoiceSeries = txtPrints_Serie.Textbox.EditValue.ToString();
                    invoiceData.invoiceNumber = string.Empty;
                    invoiceData.invoiceName = txtPrintsName.Textbox.EditValue.ToString();
                    // The issued and submitted dates come from the local clock. signedDate instead
                    // takes the date part of the server time returned by
                    // Functions.GetDateTimeServer.
                    invoiceData.invoiceIssuedDate = Functions.ConvertDateToString(System.DateTime.Now);
                    invoiceData.signedDate = Functions.ConvertDateToString(Functions.GetDateTimeServer(GARRERIAMain).Date);
                    invoiceData.submittedDate = Functions.ConvertDateToString(System.DateTime.Now);
                    invoiceData.currencyCode = string.Empty;
                    invoiceData.adjustmentType = "0";
                    invoiceData.sellerLegalName = txtPr_Detail_Name.Textbox.EditValue.ToString();
                    invoiceData.sellerTaxCode = txtTax_File_Number.Textbox.EditValue.ToString();
                    invoiceData.sellerAddressLine = txtAddress.Textbox.EditValue.ToString();
                    invoiceData.sellerPhoneNumber = txtPhone.Textbox.EditValue.ToString();
                    invoiceData.sellerEmail = string.Empty;
                    invoiceData.sellerBankName =  txtBank_Name.Textbox.EditValue.ToString();
                    invoiceData.sellerBankAccount =  txtBank_Account.Textbox.EditValue.ToString();
                    invoiceData.sellerContactPersonName = txtPr_Detail_Name2.Textbox.EditValue.ToString();
                    invoiceData.sellerFax = txtFax.Textbox.EditValue.ToString();
                    // sellerLegalName2 uses the same organization lookup as DVi in the TT78
                    // branch, and sellerContactPersonName takes the second unit name box.
                    invoiceData.sellerLegalName2 = GARRERIAMain.TableManager.GetRowValue(DataObject.DataSet.Tables["DM_ORGANIZATION"], "DM_ORGANIZATION", GARRERIAMain.UserInfo.OrganizationID);
                    invoiceData.buyerDisplayName = string.Empty;
                    invoiceData.buyerLegalName = string.Empty;
                    invoiceData.buyerTaxCode = string.Empty;
                    invoiceData.buyerAddressLine = string.Empty;
                    invoiceData.buyerPhoneNumber = string.Empty;
                    invoiceData.buyerEmail = string.Empty;
                    invoiceData.buyerBankAccount = string.Empty;
                    invoiceData.comments = string.Empty;
                    invoiceData.buyerCode = string.Empty;

                    List<GARRERIA.ShareBusiness.Prints.item> itemlist = new List<GARRERIA.ShareBusiness.Prints.item>();
                    List<GARRERIA.ShareBusiness.Prints.itemVB> itemlistVB = new List<GARRERIA.ShareBusiness.Prints.itemVB>();
                    GARRERIA.ShareBusiness.Prints.item item = null;
                    GARRERIA.ShareBusiness.Prints.itemVB itemVB = null;
                    // The loop runs i from 1 to 6 and adds a VB line only while i is at most 5,
                    // which gives six empty product lines and five empty VB lines. In this model
                    // every lineNumber stays 0. In the Prints.invoice branch, List_Order numbers
                    // the lines instead.
                    for (int i = 1; i <= 6; i++)
                    {
                        item = new GARRERIA.ShareBusiness.Prints.item();
                        item.lineNumber = 0;
                        item.itemCode = string.Empty;
                        item.itemName = string.Empty;
                        item.unitCode = string.Empty;
                        item.unitCodeWh = string.Empty;
                        item.unitName = string.Empty;
                        item.unitPrice = decimal.Zero;
                        item.quantity = decimal.Zero;
                        item.quantityWh = decimal.Zero;
                        item.itemTotalAmountWithoutVat = decimal.Zero;
                        item.vatPercentage = decimal.Zero;
                        item.vatAmount = decimal.Zero;
                        item.promotion = decimal.Zero;
                        itemlist.Add(item);
                        if (i <= 5)
                        {
                            itemVB = new GARRERIA.ShareBusiness.Prints.itemVB();
                            itemVB.lineNumber = 0;
                            itemVB.itemCode = string.Empty;
                            itemVB.itemName = string.Empty;
                            itemVB.unitCode = string.Empty;
                            itemVB.unitName = string.Empty;
                            itemVB.unitPrice = decimal.Zero;
                            itemVB.quantityIssue = decimal.Zero;
                            itemVB.quantityReceipt = decimal.Zero;
                            itemVB.quantityBalance = decimal.Zero;
                            itemVB.itemTotalAmountWithoutVat = decimal.Zero;
                            itemlistVB.Add(itemVB);
                        }
                    }

                    invoiceData.items = itemlist;
                    invoiceData.itemsVB = itemlistVB;

                    // One zero tax breakdown at rate 0 is added, and all totals stay zero.
                    // payments holds a single payment object with an empty method and amount, and
                    // userDefines carries the signed-in user name.
                    List<GARRERIA.ShareBusiness.Prints.invoiceTaxBreakdown> taxBreakdowns = new List<GARRERIA.ShareBusiness.Prints.invoiceTaxBreakdown>();
                    GARRERIA.ShareBusiness.Prints.invoiceTaxBreakdown taxBreakdown = new GARRERIA.ShareBusiness.Prints.invoiceTaxBreakdown();
                    taxBreakdown.vatPercentage = "0";
                    taxBreakdown.vatTaxableAmount = decimal.Zero;
                    taxBreakdown.vatTaxAmount = decimal.Zero;
                    taxBreakdowns.Add(taxBreakdown);
                    GARRERIA.ShareBusiness.Prints.payment payment = new GARRERIA.ShareBusiness.Prints.payment();
                    payment.paymentMethodName = string.Empty;
                    payment.paymentAmount = string.Empty;
                    invoiceData.payments = payment;
                    invoiceData.delivery = string.Empty;
                    invoiceData.invoiceTaxBreakdowns = taxBreakdowns;
                    invoiceData.sumOfTotalLineAmountWithoutVAT = decimal.Zero;
                    invoiceData.totalAmountWithoutVAT = decimal.Zero;
                    invoiceData.totalVATAmount = decimal.Zero;
                    invoiceData.totalAmountWithVAT = decimal.Zero;
                    invoiceData.totalAmountWithVATFrn = decimal.Zero;
                    invoiceData.totalAmount = decimal.Zero;
                    invoiceData.totalAmountWithVATInWords = string.Empty;
                    invoiceData.discountAmount = decimal.Zero;
                    invoiceData.isDiscountAmtPos = false;
                    invoiceData.userDefines = GARRERIAMain.UserInfo.UserName;
                    invoiceData.buyerContactPersonName = string.Empty;
                    invoiceData.warehouseCode = string.Empty;
                    invoiceData.warehouseName = string.Empty;
                    invoiceData.totalAmountShell = decimal.Zero;
                    invoiceData.signName = txtPr_Detail_Name_En.Textbox.EditValue.ToString();
                    invoiceData.itemSoureId = string.Empty;
                    // The flags differ from the TT78 sample: IsPhathanh is true in this model but
                    // false there.
                    invoiceData.IsConvert = false;
                    invoiceData.IsIni = true;
                    invoiceData.IsPhathanh = true;

                    GARRERIA.ShareBusiness.POS.invoice invoice = new GARRERIA.ShareBusiness.POS.invoice();
                    invoice.invoiceData = invoiceData;

                    // This overload registers the ds and inv prefixes. ExportXmlConvert later
                    // looks for the data element by the qualified name inv:invoiceData.
                    CreateXML(GARRERIAMain, invoice, filename, name, path, txtPr_Detail_Name_En.Textbox.EditValue.ToString());

                    if (chkIs_Convert.CheckBox.Checked)
                    {
                        ExportXmlConvert(this.GARRERIAMain, filename, filename1, cboXml_Type.ComboBox.EditValue.ToString());
                    }                 
                }
                else
                {
                    // The older Prints.invoice model keeps the seller fields, the organization
                    // value and the user name in one seller object.
                    GARRERIA.ShareBusiness.Prints.NorroNiabject Seller = new GARRERIA.ShareBusiness.Prints.NorroNiabject();
                    Seller.Pr_Detail_Name = txtPr_Detail_Name.Textbox.EditValue.ToString();
                    Seller.Tax_File_Number = txtTax_File_Number.Textbox.EditValue.ToString();
                    Seller.Address = txtAddress.Textbox.EditValue.ToString();
                    Seller.Phone = txtPhone.Textbox.EditValue.ToString();
                    Seller.Fax = txtFax.Textbox.EditValue.ToString();
                    Seller.Website = txtWebsite.Textbox.EditValue.ToString();
                    Seller.Bank_Name = txtBank_Name.Textbox.EditValue.ToString();
                    Seller.Bank_Account = txtBank_Account.Textbox.EditValue.ToString();
                    Seller.Pr_Detail_Name2 = txtPr_Detail_Name2.Textbox.EditValue.ToString();
                    Seller.Organization_Name = GARRERIAMain.TableManager.GetRowValue(this.DataObject.DataSet.Tables["DM_ORGANIZATION"], "DM_ORGANIZATION", GARRERIAMain.UserInfo.OrganizationID);
                    Seller.User_Name = GARRERIAMain.UserInfo.UserName;

                    GARRERIA.ShareBusiness.Prints.BuyerObject Buyer = new GARRERIA.ShareBusiness.Prints.BuyerObject();            
                    Buyer.Name = string.Empty;
                    Buyer.Tax_File_Number = string.Empty;
                    Buyer.Address = string.Empty;
                    Buyer.Phone = string.Empty;
                    Buyer.Phone = string.Empty;
                    Buyer.Fax = string.Empty;
                    Buyer.Contact_Person = string.Empty;
                    Buyer.Payment_Method_Name = string.Empty;
                    Buyer.Bank_Account = string.Empty;
                    Buyer.Bank_Name = string.Empty;

                    List<GARRERIA.ShareBusiness.Prints.ItemObject> ItemList = new List<GARRERIA.ShareBusiness.Prints.ItemObject>();
                    List<GARRERIA.ShareBusiness.Prints.ItemVBObject> ItemListVB = new List<GARRERIA.ShareBusiness.Prints.ItemVBObject>();
                    GARRERIA.ShareBusiness.Prints.ItemObject item = null;
                    GARRERIA.ShareBusiness.Prints.ItemVBObject itemVB = null;
                    // List_Order is the loop counter, so the six product rows are numbered 1 to 6
                    // and the five VB rows 1 to 5.
                    for (int i = 1; i <= 6; i++)
                    {
                        item = new GARRERIA.ShareBusiness.Prints.ItemObject();
                        item.List_Order = i;
                        item.Item_Id = string.Empty;
                        item.Item_Name = string.Empty;
                        item.Unit_Id = string.Empty;
                        item.Unit_Price = decimal.Zero;
                        item.Quantity = decimal.Zero;
                        item.Amount = decimal.Zero;
                        item.Amount_Orig = decimal.Zero;
                        ItemList.Add(item);
                        if (i <= 5)
                        {
                            itemVB = new GARRERIA.ShareBusiness.Prints.ItemVBObject();
                            itemVB.List_Order = i;
                            itemVB.Item_Id = string.Empty;
                            itemVB.Item_Name = string.Empty;
                            itemVB.Unit_Id = string.Empty;
                            itemVB.Unit_Price = decimal.Zero;
                            itemVB.Quantity_Balance = decimal.Zero;
                            itemVB.Quantity_Issue = decimal.Zero;
                            itemVB.Quantity_Receipt = decimal.Zero;
                            itemVB.Amount = decimal.Zero;
                             itemVB.Amount_Orig = decimal.Zero;
                            ItemListVB.Add(itemVB);
                        }
                    }

                    // One tax row is added with every value set to an empty string.
                    List<GARRERIA.ShareBusiness.Prints.TaxObject> Tax = new List<GARRERIA.ShareBusiness.Prints.TaxObject>();
                    GARRERIA.ShareBusiness.Prints.TaxObject tax = new GARRERIA.ShareBusiness.Prints.TaxObject();
                    tax.Vat_Tax_Rate = string.Empty;
                    tax.Vat_Tax_Amount = string.Empty;
                    tax.Vat_Tax_Amount_Orig = string.Empty;
                    Tax.Add(tax);

                    // This model holds seller, buyer, lines, VB lines and tax inside one
                    // InvoiceDataObject, and its totals are empty strings, not zeros.
                    GARRERIA.ShareBusiness.Prints.InvoiceDataObject invoiceData = new GARRERIA.ShareBusiness.Prints.InvoiceDataObject();
                    invoiceData.Prints_Id = txtPrintsId.Textbox.EditValue.ToString();
                    invoiceData.Template_Prints = cboTemplate_Prints.ComboBox.EditValue.ToString();
                    // The invoice number is a fixed string of seven zeros. The dates come from the
                    // local clock through Functions.ConvertDateToString.
                    invoiceData.Vat_Tran_No = "0000000";
                    invoiceData.Vat_Tran_Date = Functions.ConvertDateToString(System.DateTime.Now);
                    invoiceData.Vat_Tran_Serie = txtPrints_Serie.Textbox.EditValue.ToString();
                    invoiceData.Seller = Seller;
                    invoiceData.Buyer = Buyer;
                    invoiceData.Item = ItemList;
                    invoiceData.ItemVB = ItemListVB;
                    invoiceData.Tax = Tax;
                    invoiceData.totalAmountGasWithoutVAT = string.Empty;
                    invoiceData.totalAmountGasWithVAT = string.Empty;
                    invoiceData.totalAmountShell = string.Empty;
                    invoiceData.totalAmount = string.Empty;
                    invoiceData.String_Total_Amount = string.Empty;
                    invoiceData.Is_Convert = false;
                    // Is_Ini and Is_Phathanh are true and Is_Convert is false, as in the POS
                    // model. The conversion mark is applied afterwards by ExportXmlConvert on the
                    // written file, not here.
                    invoiceData.Is_Ini = true;
                    invoiceData.Is_Phathanh = true;
                    invoiceData.String_Vat_Tran_Date = string.Empty;
                    invoiceData.Converter_Name = string.Empty;
                    invoiceData.Convert_Date = string.Empty;
                    invoiceData.Verification_code = string.Empty;
                    invoiceData.String_Vat_Tran_Date2 = string.Empty;
                    invoiceData.Is_Rep = false;
                    invoiceData.Comment_Rep = string.Empty;
                    invoiceData.Is_Edit = false;
                    invoiceData.Comment_Edit = string.Empty;
                    invoiceData.Is_Del = false;
                    invoiceData.Is_Cancel = false;
                    invoiceData.Prints_Form = string.Empty;
                    invoiceData.Vehicle_ID = string.Empty;
                    invoiceData.Driver_Name = string.Empty;
                    invoiceData.Sign_Date = Functions.ConvertDateToString(System.DateTime.Now);
                    DateTime datenow = System.DateTime.Now.Date;
                    // Builds the spelled-out signing date from the localized MSG_DAY, MSG_MONTH
                    // and MSG_YEAR words, lower-cased, with day and month padded to two digits.
                    // Example: day 5 of month 3 gives the day word, 05, the month word, 03, the
                    // year word, and then the four-digit year.
                    string str_date = GARRERIAMain.MsgManager.Localize("MSG_DAY").ToLower() + " " + datenow.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH").ToLower() + " " + datenow.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR").ToLower() + " " + datenow.Year.ToString();
                    invoiceData.String_Sign_Date = str_date;
                    invoiceData.Sign_Name = txtPr_Detail_Name_En.Textbox.EditValue.ToString();
                    invoiceData.Comments = string.Empty;

                    GARRERIA.ShareBusiness.Prints.invoice invoice = new GARRERIA.ShareBusiness.Prints.invoice();
                    invoice.InvoiceData = invoiceData;
                    // This overload puts the namespace attribute on the root and an empty xmlns on
                    // every descendant element through AddAttribute.
                    CreateXML(GARRERIAMain, invoice, filename, name, path, txtPr_Detail_Name_En.Textbox.EditValue.ToString());

                    if (chkIs_Convert.CheckBox.Checked)
                    {
                        ExportXmlConvert(this.GARRERIAMain, filename, filename1, cboXml_Type.ComboBox.EditValue.ToString());
                    }
                }                
            }

            // Signing setup. XMLTT78 signs with type 2 against SIGN_URL. Any other XML type signs
            // with type 1 against SIGN_URL_TT32.
            string link = GARRERIAMain.SystemVars.GetSystemVar("TOKEN_URL").ToString();
            string link1 = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL").ToString();
            string Id = Guid.NewGuid().ToString();
            string sign_type = "1";
            if (cboXml_Type.ComboBox.EditValue.ToString() == "XMLTT78")
            {
                sign_type = "2";
                link1 = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL").ToString();
            }
            else
            {
                sign_type = "1";
                link1 = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL_TT32").ToString();
            }
            // The same path is passed in both file positions of the signing call. The certificate
            // name from the Tên cert box, the XML type and the root tag HDon are passed with it.
            GARRERIA.Base.Security.GARRERIACertificate.SignSavisTT78(GARRERIAMain, txtUser_Sign.Textbox.EditValue.ToString(), link1, Id, filename, filename, txtPr_Detail_Name_En.Textbox.EditValue.ToString(), cboXml_Type.ComboBox.EditValue.ToString(), "HDon", sign_type);

            
            // After signing, the TT78 file is loaded again. A stylesheet instruction is inserted
            // before its root, the root default namespace and the empty namespace on DLHDon are
            // set again, and the file is saved over itself.
            if (cboXml_Type.ComboBox.EditValue.ToString() == "XMLTT78")
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(filename);
                XmlProcessingInstruction xpi = xmlDoc.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='invoice.xsl'");
                xmlDoc.InsertBefore(xpi, xmlDoc.DocumentElement);

                xmlDoc.DocumentElement.SetAttribute("xmlns", "http://einvoice.example/2018/invoicexml/v1");
                xmlDoc.DocumentElement["DLHDon"].SetAttribute("xmlns", "");
                xmlDoc.Save(filename);
            }
        }

        /// <summary>
        /// Writes the Prints.invoice model. It serializes to memory so the text can be loaded as an
        /// XmlDocument and adjusted before saving. Position is reset to 0 because serialization
        /// leaves the stream at its end, and Load would otherwise find no data. The stylesheet
        /// instruction goes before the root element. AddAttribute then sets the namespace on the
        /// root and an empty xmlns on every element below it.
        /// </summary>
        public void CreateXML(GARRERIAMain GARRERIAMain, GARRERIA.ShareBusiness.Prints.invoice invoiceobj, string filename, string name, string path, string cert_name)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlSerializer ser = new XmlSerializer(invoiceobj.GetType());

            using (MemoryStream memStm = new MemoryStream())
            {
                ser.Serialize(memStm, invoiceobj);

                memStm.Position = 0;

                xmlDoc.Load(memStm);
                XmlProcessingInstruction xpi = xmlDoc.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='invoice.xsl'");
                xmlDoc.InsertBefore(xpi, xmlDoc.DocumentElement);
                AddAttribute(xmlDoc.DocumentElement, "xmlns", "http://einvoice.example/2018/invoicexml/v1");
                xmlDoc.Save(filename);
            }
        }

        /// <summary>
        /// Writes the POS.invoice model with the same memory round trip as the overload above. The
        /// serializer is given the ds and inv prefixes, which replace its default xsi and xsd
        /// declarations, and no xmlns attributes are added afterwards.
        /// </summary>
        public void CreateXML(GARRERIAMain GARRERIAMain, GARRERIA.ShareBusiness.POS.invoice invoiceobj, string filename, string name, string path, string cert_name)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlSerializer ser = new XmlSerializer(invoiceobj.GetType());

            using (MemoryStream memStm = new MemoryStream())
            {

                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
                ns.Add("inv", "http://einvoice.example/2018/invoicexml/v1");
                ser.Serialize(memStm, invoiceobj, ns);


                memStm.Position = 0;

                xmlDoc.Load(memStm);
                XmlProcessingInstruction xpi = xmlDoc.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='invoice.xsl'");
                xmlDoc.InsertBefore(xpi, xmlDoc.DocumentElement);

                xmlDoc.Save(filename);
            }
        }

        /// <summary>
        /// Writes the HD.HDon model used for XMLTT78. The root gets a default namespace attribute,
        /// while DLHDon gets xmlns="" and the Id passed in. DLHDon must be a direct child of the
        /// root; otherwise the indexer returns null and SetAttribute throws.
        /// </summary>
        public void CreateXML(GARRERIAMain GARRERIAMain, GARRERIA.ShareBusiness.Prints.HD.HDon invoiceobj, string filename, string name, string path, string cert_name, string id)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlSerializer ser = new XmlSerializer(invoiceobj.GetType());
            using (MemoryStream memStm = new MemoryStream())
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
                ser.Serialize(memStm, invoiceobj, ns);
                memStm.Position = 0;

                xmlDoc.Load(memStm);
                XmlProcessingInstruction xpi = xmlDoc.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='invoice.xsl'");
                xmlDoc.InsertBefore(xpi, xmlDoc.DocumentElement);

                xmlDoc.DocumentElement.SetAttribute("xmlns", "http://einvoice.example/2018/invoicexml/v1");
                xmlDoc.DocumentElement["DLHDon"].SetAttribute("xmlns", "");
                xmlDoc.DocumentElement["DLHDon"].SetAttribute("Id", id);


                // An empty DSCKS element holding an empty NBan element is appended as the last
                // child of the root. CreateNode with a null namespace gives both elements no
                // namespace URI.
                XmlNode node;    
                node = xmlDoc.CreateNode(XmlNodeType.Element, "DSCKS", null);
                xmlDoc.DocumentElement.AppendChild(node);

                node = xmlDoc.CreateNode(XmlNodeType.Element, "NBan", null);
                xmlDoc.DocumentElement["DSCKS"].AppendChild(node);


                // With PreserveWhitespace set, Save writes the document without adding
                // indentation, so the saved text keeps the node layout built above.
                xmlDoc.PreserveWhitespace = true;
                xmlDoc.Save(filename);
            }
        }

        /// <summary>
        /// Changes only element nodes; text and other nodes end the recursion. The given value goes
        /// on the first node, and every descendant element receives the same attribute with an
        /// empty value. Example: for &lt;a&gt;&lt;b&gt;x&lt;/b&gt;&lt;/a&gt; with xmlns and value
        /// V, a gets xmlns=V, b gets xmlns="", and the text x is skipped. If an element already has
        /// an attribute with that name, Append replaces it in the collection.
        /// </summary>
        public static void AddAttribute(XmlNode node, string attribute, string value)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                node.Attributes.Append(node.OwnerDocument.CreateAttribute(attribute));
                node.Attributes[attribute].Value = value;
                foreach (object child in node.ChildNodes)
                    AddAttribute((XmlNode)child, attribute, "");
            }
        }

        /// <summary>
        /// Loads the stylesheet and writes the transform of xmlFile to the file at path,
        /// overwriting any existing file. The resolver carries the current Windows user's default
        /// credentials, which are used when the stylesheet or the document fetches external
        /// resources.
        /// </summary>
        public static void TransformXMLToHTML(string xmlFile, string xsltFile, string path)
        {
            XmlUrlResolver resolver = new XmlUrlResolver();
            resolver.Credentials = System.Net.CredentialCache.DefaultCredentials;
            var xslt = new System.Xml.Xsl.XslTransform();
            xslt.Load(xsltFile, resolver);
            xslt.Transform(xmlFile, path, resolver);
        }

        /// <summary>
        /// Copies the stored template files for one report, Prints ID and series from
        /// DM_INVOICE_FILE into path. Two identical parameterized commands are built: one feeds
        /// LoadDataTable and the other ExecuteReader. The null checks read columns by name from the
        /// first row of the table, but the bytes come from reader ordinals 1, 2 and 3. SELECT *
        /// must therefore return XSL_DATA, LOGO_DATA and BGR_DATA at those positions.
        /// </summary>
        public static void ReadFile(GARRERIAMain GARRERIAMain, string report_Name, string printsid, string printsserie, string path)
        {
            string SqlInVoiceFile = "SELECT * FROM DM_INVOICE_FILE WHERE REPORT_NAME = " + GARRERIAMain.BuildParameterName("REPORT_NAME") + " AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE");
            DbCommand scommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(SqlInVoiceFile);
            AddInvoiceFileParameters(GARRERIAMain, scommand1, report_Name, printsid, printsserie);
            DbCommand scommand2 = GARRERIAMain.DbMain.GetSqlStringCommand(SqlInVoiceFile);
            AddInvoiceFileParameters(GARRERIAMain, scommand2, report_Name, printsid, printsserie);
            DataTable dtInvoiceFile = GARRERIAMain.DbMain.LoadDataTable(scommand2, "DM_INVOICE_FILE");
            if (dtInvoiceFile != null)
            {
                IDataReader dr = GARRERIAMain.DbMain.ExecuteReader(scommand1);
                string namExt = string.Empty;
                // Each matching row writes to the same three file names, so with several rows the
                // last row read wins. A NULL column skips its file and leaves any copy from an
                // earlier run in the folder.
                while (dr.Read())
                {
                    if (dtInvoiceFile.Rows[0]["XSL_DATA"] != DBNull.Value)
                    {
                        byte[] fileXSL = (byte[])dr[1];
                        namExt = "invoice.xsl";
                        File.WriteAllBytes(path + @"\" + namExt, fileXSL);
                    }
                    if (dtInvoiceFile.Rows[0]["LOGO_DATA"] != DBNull.Value)
                    {
                        byte[] fileLogo = (byte[])dr[2];
                        namExt = "logo.png";
                        File.WriteAllBytes(path + @"\" + namExt, fileLogo);
                    }
                    if (dtInvoiceFile.Rows[0]["BGR_DATA"] != DBNull.Value)
                    {
                        byte[] fileBackGround = (byte[])dr[3];
                        namExt = "background.png";
                        File.WriteAllBytes(path + @"\" + namExt, fileBackGround);
                    }
                }
                dr.Close();
            }
        }

        /// <summary>
        /// Adds the three filter values as string parameters. Their names must match the ones built
        /// with BuildParameterName in the query text, and both commands in ReadFile need them.
        /// </summary>
        private static void AddInvoiceFileParameters(GARRERIAMain GARRERIAMain, DbCommand command, string report_Name, string printsid, string printsserie)
        {
            GARRERIAMain.DbMain.AddInParameter(command, "REPORT_NAME", DbType.String, report_Name);
            GARRERIAMain.DbMain.AddInParameter(command, "PRINTS_ID", DbType.String, printsid);
            GARRERIAMain.DbMain.AddInParameter(command, "PRINTS_SERIE", DbType.String, printsserie);
        }

        /// <summary>
        /// Removes every subfolder of GARRERIAFile except path, which is compared as an exact
        /// string. A folder that cannot be deleted, for example one still open, is skipped silently
        /// so the rest are still removed.
        /// </summary>
        public static void DeleteDirectories(string path)
        {
            // GetDirectories returns full paths built from this same base. To be kept, path must
            // be passed in that form: the base directory, then GARRERIAFile\, then the folder
            // name, with no trailing separator.
            string[] dirs = Directory.GetDirectories(AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\");
            foreach (string subdir in dirs)
            {
                if (subdir != path)
                {
                    try
                    {
                        Directory.Delete(subdir, true);

                    }
                    catch { }
                }
            }
        }
        #endregion

        /// <summary>
        /// sender must be a GARRERIANameIDCom, and ProcessLookup runs on it. Any error, including a
        /// failed cast, is passed to ExceptionManager.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Follows the same pattern when the control is left: ProcessMa runs on the sender, which
        /// must be a GARRERIANameIDCom, and errors go to ExceptionManager.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        /// <summary>
        /// Lists the organizations with ACTIVE=1 from DM_ORGANIZATION, keyed by ORGANIZATION_ID and
        /// shown by ORGANIZATION_NAME, and writes the chosen entry into the organization textbox.
        /// EndEdit runs right after the picker has changed that box.
        /// </summary>
        private void cmdOrgList_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadTableWithFilter("DM_ORGANIZATION", "ACTIVE=1");
                GARRERIA.Base.Classes.GetItems.GetList(this.GARRERIAMain, dt, "ORGANIZATION_ID", "ORGANIZATION_NAME", txtOrganization_Id.Textbox);
                EndEdit();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Marks an existing invoice XML as a conversion copy and saves it to OutputFile. Every
        /// caller in this form passes the same path for both, so the file is rewritten in place. A
        /// TT78 file with DLHDon gets an extra TTin entry CDoi set to true. Other files instead get
        /// true in the first child of InvoiceData or in the child at position 53 of
        /// inv:invoiceData. xmltype and IS_NEW_XML decide which element is tried first.
        /// </summary>
        public static void ExportXmlConvert(GARRERIAMain GARRERIAMain, string InputFile, string OutputFile, string xmltype)
        {

            #region Cấu hình hóa đơn
            XmlDocument xmlDoc = new XmlDocument();
            // The input must be well-formed XML. Otherwise Load throws, and the exception reaches
            // the calling handler's catch.
            xmlDoc.Load(InputFile);
            if (xmltype == "XMLTT78")
            {
                // The indexer matches by qualified name, so DLHDon is found only as a direct child
                // of the root written without a prefix.
                XmlNode dlhoadon = xmlDoc.DocumentElement["DLHDon"];
                if (dlhoadon != null)
                {
                    // The third child of DLHDon is used as the container for TTin entries, so
                    // DLHDon must have at least three children.
                    System.Xml.XmlNode TTin = xmlDoc.DocumentElement["DLHDon"].ChildNodes[2];
                    // Count is taken before the append, as the number of children of the
                    // container. That count is then used as the child index of the newly appended
                    // TTin inside the container.
                    int Count = TTin.ChildNodes.Count;
                    // The children of the new entry are added in the order TTruong, KDLieu, DLieu,
                    // which matches the shape of the TTin entries GetInvoice builds.
                    System.Xml.XmlNode nTTin = xmlDoc.CreateNode(System.Xml.XmlNodeType.Element, "TTin", null);
                    TTin.AppendChild(nTTin);
                    nTTin = xmlDoc.CreateNode(System.Xml.XmlNodeType.Element, "TTruong", null);
                    nTTin.InnerText = "CDoi";
                    TTin.ChildNodes[Count].AppendChild(nTTin);
                    nTTin = xmlDoc.CreateNode(System.Xml.XmlNodeType.Element, "KDLieu", null);
                    nTTin.InnerText = "string";
                    TTin.ChildNodes[Count].AppendChild(nTTin);
                    nTTin = xmlDoc.CreateNode(System.Xml.XmlNodeType.Element, "DLieu", null);
                    nTTin.InnerText = "true";
                    TTin.ChildNodes[Count].AppendChild(nTTin);
                }
                else
                {
                    // With no DLHDon, the code falls back to inv:invoiceData, which matches only
                    // when the element was written with the inv prefix.
                    dlhoadon = xmlDoc.DocumentElement["inv:invoiceData"];
                    if (dlhoadon != null)
                    {
                        System.Xml.XmlNode TTin = xmlDoc.DocumentElement["inv:invoiceData"];
                        // Only the child at this fixed position changes, so the element needs at
                        // least 54 children.
                        TTin.ChildNodes[53].InnerText = "true";
                    }
                    else
                    {
                        // This is the last fallback: the first child of InvoiceData is set. If
                        // that element is also absent, the indexer returns null and the next line
                        // throws.
                        dlhoadon = xmlDoc.DocumentElement["InvoiceData"];
                        System.Xml.XmlNode TTin = xmlDoc.DocumentElement["InvoiceData"];
                        TTin.FirstChild.InnerText = "true";
                    }
                }
            }
            else
            {
                // Non-TT78 types follow IS_NEW_XML. When it is false, InvoiceData is used
                // directly. When it is true, inv:invoiceData is tried first, with the same
                // InvoiceData fallback.
                if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                {
                    XmlNode TTin = xmlDoc.DocumentElement["InvoiceData"];
                    TTin.FirstChild.InnerText = "true";
                }
                else
                {
                    XmlNode TTin = xmlDoc.DocumentElement["inv:invoiceData"];
                    if (TTin != null)
                    {
                        TTin.ChildNodes[53].InnerText = "true";
                    }
                    else
                    {
                        TTin = xmlDoc.DocumentElement["InvoiceData"];
                        TTin.FirstChild.InnerText = "true";
                    }
                }
            }


            xmlDoc.Save(OutputFile);
            #endregion

        }

        /// <summary>
        /// Opens a certificate file picker, listing .cer files first with an all-files option. The
        /// upload runs in openFile_FileOk, which is attached to this dialog and fires only when the
        /// user confirms a file.
        /// </summary>
        private void cmdImportFileCert_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFile1 = new OpenFileDialog();
                openFile1.Filter =
                "cer files (*.cer)|*.cer|All files (*.*)|*.*";

                openFile1.FileOk += new System.ComponentModel.CancelEventHandler(openFile_FileOk);
                openFile1.ShowDialog();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Reads the chosen file fully into memory and stores it in DM_INVOICE_CERT for the current
        /// Prints ID. An existing row for that ID is updated; otherwise a row is inserted with the
        /// current user's ID and ACTIVE 1. FILE_NAME is Cert_ followed by the ID in both branches,
        /// so ID 1C24 gives Cert_1C24. The ID box must hold a value, since its EditValue is
        /// converted with ToString.
        /// </summary>
        void openFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (Functions.FileExists(((OpenFileDialog)sender).FileName) == true)
                {
                    FileStream fs = File.OpenRead(((OpenFileDialog)sender).FileName);

                    try
                    {
                        byte[] dataBytes = new byte[fs.Length];
                        int fileLength = Convert.ToInt32(fs.Length);
                        fs.Read(dataBytes, 0, fileLength);
                        fs.Close();
                        #region kiểm tra dữ liệu đính kèm
                        // This query only checks for existence: any returned row means a
                        // certificate for this ID is already stored, which selects the update over
                        // the insert.
                        string strSQl = "Select 'have' from DM_INVOICE_CERT where PRINTS_ID = " + this.GARRERIAMain.BuildParameterName("PRINTS_ID");
                        DbCommand dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSQl);
                        GARRERIAMain.DbMain.AddInParameter(dbCom, "PRINTS_ID", DbType.String, txtPrintsId.Textbox.EditValue.ToString());
                        if (GARRERIAMain.DbMain.LoadDataTable(dbCom, "DM_INVOICE_CERT").Rows.Count > 0)
                        {
                            strSQl = "Update DM_INVOICE_CERT set FILE_NAME = " + this.GARRERIAMain.BuildParameterName("FILE_NAME") + ",FILE_DATA = " + this.GARRERIAMain.BuildParameterName("FILE_DATA") + " where PRINTS_ID = " + this.GARRERIAMain.BuildParameterName("PRINTS_ID");
                            dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSQl);
                            GARRERIAMain.DbMain.AddInParameter(dbCom, "FILE_NAME", DbType.String, "Cert_" + txtPrintsId.Textbox.EditValue.ToString());
                            GARRERIAMain.DbMain.AddInParameter(dbCom, "FILE_DATA", DbType.Binary, dataBytes);
                            GARRERIAMain.DbMain.AddInParameter(dbCom, "PRINTS_ID", DbType.String, txtPrintsId.Textbox.EditValue.ToString());
                            GARRERIAMain.DbMain.ExecuteNonQuery(dbCom);
                        }
                        else
                        {
                            strSQl = "insert into DM_INVOICE_CERT(PRINTS_ID,FILE_NAME, FILE_DATA,USER_ID,ACTIVE) "
                                        + " values(" + this.GARRERIAMain.BuildParameterName("PRINTS_ID") + "," + this.GARRERIAMain.BuildParameterName("FILE_NAME") + "," + this.GARRERIAMain.BuildParameterName("FILE_DATA") + "," + this.GARRERIAMain.BuildParameterName("USER_ID") + "," + this.GARRERIAMain.BuildParameterName("ACTIVE") + ")";
                            dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSQl);

                            GARRERIAMain.DbMain.AddInParameter(dbCom, "PRINTS_ID", DbType.String, txtPrintsId.Textbox.EditValue.ToString());
                            GARRERIAMain.DbMain.AddInParameter(dbCom, "FILE_NAME", DbType.String, "Cert_" + txtPrintsId.Textbox.EditValue.ToString());
                            GARRERIAMain.DbMain.AddInParameter(dbCom, "FILE_DATA", DbType.Binary, dataBytes);
                            GARRERIAMain.DbMain.AddInParameter(dbCom, "USER_ID", DbType.String, this.GARRERIAMain.UserInfo.UserID);
                            GARRERIAMain.DbMain.AddInParameter(dbCom, "ACTIVE", DbType.Int32, 1);

                            GARRERIAMain.DbMain.ExecuteNonQuery(dbCom);
                        }
                        #endregion

                    }
                    finally
                    {
                        // Ensure file gets closed
                        fs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Generates and signs a sample invoice in a fresh GUID folder, then asks GetCertName for
        /// the certificate's name, passing the token URL, user, password, signing URL and key from
        /// the form. If that name differs from the Tên cert box other than by letter case, the box
        /// is overwritten. GetInvoice runs with the current box value as the signer name, before
        /// the box is refreshed.
        /// </summary>
        private void cmdGetcert_Click(object sender, EventArgs e)
        {
            try
            {
                string link = GARRERIAMain.SystemVars.GetSystemVar("TOKEN_URL").ToString();
                string link1 = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL").ToString();
                string path = AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\" + Guid.NewGuid().ToString();
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string InputFileTran = path + "\\" + txtPrintsId.Textbox.EditValue.ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                // Here the output name is the bare file name without the folder. It is passed to
                // GetInvoice as name and to GetCertName alongside the full path.
                string OutPutFileTran = txtPrintsId.Textbox.EditValue.ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                string OutPutFileTranHTLM = path + "\\" + txtPrintsId.Textbox.EditValue.ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                GetInvoice(GARRERIAMain, InputFileTran, OutPutFileTran, path, OutPutFileTranHTLM, cboReport_Name.ComboBox.EditValue.ToString());
                string CertNgayLap = GARRERIA.Base.Security.GARRERIACertificate.GetCertName(GARRERIAMain, link, txtUser_Sign.Textbox.EditValue.ToString(), txtPassword_Sign.Textbox.EditValue.ToString(), link1, Guid.NewGuid().ToString(), InputFileTran, txtKey_Cert.Textbox.EditValue.ToString(), OutPutFileTran, InputFileTran, cboXml_Type.ComboBox.EditValue.ToString(), "HDon");
                // Both sides are upper-cased before the comparison. Example: box value abc and
                // certificate name ABC leave the box unchanged.
                if (txtPr_Detail_Name_En.Textbox.EditValue.ToString().ToUpper() != CertNgayLap.ToUpper())
                {
                    txtPr_Detail_Name_En.Textbox.EditValue = CertNgayLap;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// When a template is picked, the series is reset from the invoice form and the working
        /// year, and then the Prints ID and Prints Name are derived. YES gives C plus the last two
        /// digits of the year, and NO gives K plus them; any other form value keeps the current
        /// series. Example: template 1, form YES and a working year ending in 24 give series C24,
        /// ID 1C24, and a name from the localized key TEMPLATE_PRINTS_1.
        /// </summary>
        private void cboTemplate_Prints_ComboChange(object sender, EventArgs e)
        {
            if (cboEInv_Form.ComboBox.EditValue.ToString() == "YES")
            {
                // Substring(2) drops the first two characters, which leaves the last two of a
                // four-digit year. A year string shorter than two characters would throw.
                txtPrints_Serie.Textbox.EditValue = "C" + GARRERIAMain.WorkingYear.ToString(System.Globalization.CultureInfo.InvariantCulture).Substring(2);
            }
            else if (cboEInv_Form.ComboBox.EditValue.ToString() == "NO")
            {
                txtPrints_Serie.Textbox.EditValue = "K" + GARRERIAMain.WorkingYear.ToString(System.Globalization.CultureInfo.InvariantCulture).Substring(2);
            }
            txtPrintsId.Textbox.EditValue = cboTemplate_Prints.ComboBox.EditValue.ToString().Trim() + txtPrints_Serie.Textbox.EditValue.ToString().Trim();
            txtPrintsName.Textbox.EditValue = GARRERIAMain.MsgManager.Localize("TEMPLATE_PRINTS_" + cboTemplate_Prints.ComboBox.EditValue.ToString().Trim());
        }

        /// <summary>
        /// Only the series changes here. The Prints ID is recomputed by the template handler or by
        /// txtPrints_Serie_Validated. Setting EditValue in code does not raise Validated, so the ID
        /// keeps the old series until one of those handlers runs.
        /// </summary>
        private void cboEInv_Form_ComboChange(object sender, EventArgs e)
        {
            if (cboEInv_Form.ComboBox.EditValue.ToString() == "YES")
            {
                txtPrints_Serie.Textbox.EditValue = "C" + GARRERIAMain.WorkingYear.ToString(System.Globalization.CultureInfo.InvariantCulture).Substring(2);
            }
            else if (cboEInv_Form.ComboBox.EditValue.ToString() == "NO")
            {
                txtPrints_Serie.Textbox.EditValue = "K" + GARRERIAMain.WorkingYear.ToString(System.Globalization.CultureInfo.InvariantCulture).Substring(2);
            }
        }

        /// <summary>
        /// Recomputes the ID when focus leaves the series box and validation succeeds: template and
        /// series are trimmed and joined with no separator. Example: template 2 and series " K24 "
        /// give 2K24, and letter case is kept because the box uses normal casing.
        /// </summary>
        private void txtPrints_Serie_Validated(object sender, EventArgs e)
        {
            txtPrintsId.Textbox.EditValue = cboTemplate_Prints.ComboBox.EditValue.ToString().Trim() + txtPrints_Serie.Textbox.EditValue.ToString().Trim();
        }

        /// <summary>
        /// Copying is handled entirely by the base form. The copy button is shown only by the
        /// constructor that takes a parent list and a record key.
        /// </summary>
        public override void CopyRecord()
        {
            base.CopyRecord();
        }
    }
}
