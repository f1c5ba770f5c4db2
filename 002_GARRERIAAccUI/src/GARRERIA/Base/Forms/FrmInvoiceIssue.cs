/*
 * Dialog that issues, converts and e-mails electronic invoices for one sale voucher, and manages
 * the notice templates in its right-hand list. Each constructor records where the voucher comes
 * from in get_from (1 a list row in mParentRow, 2 an open sale form, 3 a delete-record form, 4 a
 * sale form for a draft mail) and sets the mode flags, then LoadData loads lookup tables and fills
 * the fields from that source. btnOk_Click uses the flags and get_from to choose mailing,
 * conversion, mailing for a deleted invoice, or issuing through Export with a freshly generated
 * unique code. cmdPreview_Click renders or downloads the same invoice without changing its status,
 * and the template buttons read and write report files stored as binary data in
 * SYS_TRAN_OUTPUT_NO_TRAN.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.AccUI.Sale;
using GARRERIA.AccUI.Prints;
using GARRERIA.AccUI.Systems;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Security;
using GARRERIA.AccBusiness.Sale;

using GARRERIA.AccBusiness.Prints;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.POSBusiness.Sale;
using DevExpress.XtraReports;
using IFTSDbConnection = Microsoft.Practices.EnterpriseLibrary.Data.Database;

namespace GARRERIA.Base.Forms
{
    public class FrmInvoiceIssue : FrmBaseForm
    {
        /// <summary>
        /// Row from an invoice list, used only when get_from is 1. btnOk_Click, cmdPreview_Click
        /// and the mail methods read PR_KEY, TRAN_ID, PRINTS_ID, PRINTS_SERIE, VAT_TRAN_NO,
        /// VAT_TRAN_DATE, PR_DETAIL_ID and the STATUS_PRINTS, STATUS_MAIL and STATUS_CONVERT
        /// columns from it, so a row passed in must carry all of them.
        /// </summary>
        private DataRow mParentRow = null;
        /// <summary>
        /// Sale form supplied for get_from 2 and 4. Its ObjectManager is used directly:
        /// ObjectList[0] holds the invoice header values read by LoadData and the export code, and
        /// ObjectList[1].DataTable holds the lines whose TOTAL_AMOUNT column is summed for the mail
        /// body.
        /// </summary>
        private FrmBase2 mFrmSale;
        /// <summary>
        /// Edit form supplied for get_from 3. Its DataObject is always cast to Prints_Delete, so
        /// any form passed here must carry that type or the casts throw InvalidCastException.
        /// </summary>
        private FrmDataEditDetail mFrmParent;
        /// <summary>
        /// True when the dialog was opened to e-mail an invoice; together with mIs_convert it
        /// selects the branch taken in btnOk_Click and LoadData.
        /// </summary>
        private bool mIs_sentmail = false;
        /// <summary>
        /// True when the dialog was opened to convert an issued invoice; when both this and
        /// mIs_sentmail are true, neither the mail branch nor the convert branch of btnOk_Click
        /// runs.
        /// </summary>
        private bool mIs_convert = false;
        /// <summary>
        /// Set only by the get_from 3 constructor; when true btnOk_Click mails the invoice tied to
        /// the delete record instead of issuing anything.
        /// </summary>
        private bool mIs_sentdelete = false;

        /// <summary>
        /// Disposed in Dispose, but InitializeComponent never assigns it, so it stays null and that
        /// Dispose check skips it.
        /// </summary>
        private IContainer components;

        private GARRERIAButton btnCancel;
        private GARRERIAButton btnOk;
        private GARRERIAGroupBox groupVAT;
        /// <summary>
        /// Receives the keyboard focus at the end of every data-loading constructor, after LoadData
        /// has filled it.
        /// </summary>
        private GARRERIATextCom txtVat_Tran_No;
        protected GARRERIADateCom txtVat_Tran_Date;
        private GARRERIATextCom txtPrints_Serie;
        /// <summary>
        /// Holds the DM_ORGANIZATION, DM_PRINTS and SYS_TRAN tables loaded once by LoadData.
        /// btnOk_Click looks up SYS_TRAN rows with Rows.Find, which works only if that table has a
        /// primary key on TRAN_ID; otherwise DataTable.Find throws.
        /// </summary>
        private DataSet ds = new DataSet();

        private GARRERIACheckCom chkIs_Mail;
        private GARRERIAGroupBox groupPrDetail;
        private GARRERIATextCom txtPr_Detail_Id;
        private GARRERIAButton cmdPreview;
        private GARRERIAMemoCom txtEmail;
        private GARRERIATextCom txtContact_Person;
        protected GARRERIADateCom txtConvert_Date;
        /// <summary>
        /// Selected invoice template id from DM_PRINTS. An empty value stops both btnOk_Click and
        /// cmdPreview_Click, and its value is part of every generated file name.
        /// </summary>
        private GARRERIAComboCom cboPrints_Id;
        /// <summary>
        /// Print form choice from PrintsForm.GetTranFormList; the USD value switches the PDF
        /// preview to the _NT report file, and Export falls back to PrintsForm.VND when it is
        /// empty.
        /// </summary>
        private GARRERIAComboCom cboPrint_Form;
        private GARRERIACheckCom chkIs_SMS;
        private GARRERIAButton cmdPrintNotice;
        private GARRERIAGroupBox groupTemplate;
        /// <summary>
        /// Lists TransactionOutputObject items built by LoadOutputList; every template button acts
        /// on SelectedItem and does nothing when it is not one of those objects.
        /// </summary>
        private GARRERIAListBox listReport;
        private GARRERIAButton cmdImport;
        private GARRERIAButton cmdExport;
        private GARRERIAButton cmdCopy;
        private GARRERIAButton cmdDelete;
        private GARRERIATextCom txtPhone;
        private GARRERIATextCom txtTemplate_Serie;

        /// <summary>
        /// Source of the voucher: 1 list row, 2 sale form, 3 delete-record form, 4 sale form for a
        /// draft mail. Each constructor sets it before LoadData, because LoadData, btnOk_Click,
        /// cmdPreview_Click and the mail methods all branch on it; the field initializer makes 1
        /// the default.
        /// </summary>
        private short get_from = 1;

        /// <summary>
        /// Builds the controls only: no data is loaded, no layout is applied and mParentRow stays
        /// null.
        /// </summary>
        public FrmInvoiceIssue()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens the dialog for a plain issue from a list row. InitializeComponent has to run
        /// before LayoutItems, LoadLayout and LoadData because all three touch the controls; the
        /// SMS box is cleared after LoadData so it starts unchecked.
        /// </summary>
        public FrmInvoiceIssue(GARRERIAMain ftsmain, DataRow parentrow) : base(ftsmain, true)
        {
            get_from = 1;
            mIs_sentmail = false;
            mIs_convert = false;
            mParentRow = parentrow;
            InitializeComponent();
            LayoutItems();
            LoadLayout(GARRERIAMain);
            LoadData();
            txtVat_Tran_No.Focus();
            this.chkIs_SMS.CheckBox.Checked = false;

            LoadOutputList();
        }

        /// <summary>
        /// Opens the dialog for a list row in mail or convert mode. The form name gets suffixes
        /// before the layout is loaded; with both flags true both are appended, e.g.
        /// FRMINVOICEISSUE becomes FRMINVOICEISSUEMAIL and then FRMINVOICEISSUEMAILCONVERT, since
        /// each step upper-cases the current name first.
        /// </summary>
        public FrmInvoiceIssue(GARRERIAMain ftsmain, DataRow parentrow, bool is_sentmail, bool is_convert) : base(ftsmain, true)
        {
            get_from = 1;
            mIs_sentmail = is_sentmail;
            mIs_convert = is_convert;
            mParentRow = parentrow;
            InitializeComponent();
            if (is_sentmail) this.Name = this.Name.ToUpper() + "MAIL";
            if (is_convert) this.Name = this.Name.ToUpper() + "CONVERT";
            LayoutItems();
            LoadLayout(GARRERIAMain);
            LoadData();
            txtVat_Tran_No.Focus();

            LoadOutputList();
        }

        /// <summary>
        /// Opens the dialog for a delete record (get_from 3). mParentRow stays null here, so every
        /// path in btnOk_Click guarded by mParentRow is skipped and only the mIs_sentdelete branch
        /// can act.
        /// </summary>
        public FrmInvoiceIssue(GARRERIAMain ftsmain, FrmDataEditDetail frmparent, bool is_sentdelete) : base(ftsmain, true)
        {
            get_from = 3;
            mIs_sentdelete = is_sentdelete;
            mFrmParent = frmparent;
            InitializeComponent();
            if (is_sentdelete) this.Name = this.Name.ToUpper() + "DELETE";
            LayoutItems();
            LoadLayout(GARRERIAMain);
            LoadData();
            txtVat_Tran_No.Focus();

            LoadOutputList();
        }

        /// <summary>
        /// Opens the dialog from an open sale form (get_from 2) for issuing that sale; no mode
        /// flags are set, so btnOk_Click goes straight to the issue branch.
        /// </summary>
        public FrmInvoiceIssue(GARRERIAMain ftsmain, FrmBase2 frmparent) : base(ftsmain, true)
        {
            get_from = 2;
            mFrmSale = frmparent;
            InitializeComponent();
            LayoutItems();
            LoadLayout(GARRERIAMain);
            LoadData();
            txtVat_Tran_No.Focus();

            LoadOutputList();
        }

        /// <summary>
        /// Opens the dialog from a sale form for a draft mail (get_from 4). With is_sentmail true
        /// btnOk_Click reaches SentMailDraft; the name gets a MAILDRAFT suffix before the layout is
        /// loaded.
        /// </summary>
        public FrmInvoiceIssue(GARRERIAMain ftsmain, FrmBase2 frmparent, bool is_sentmail) : base(ftsmain, true)
        {
            get_from = 4;
            mIs_sentmail = is_sentmail;
            mFrmSale = frmparent;
            InitializeComponent();
            if (is_sentmail) this.Name = this.Name.ToUpper() + "MAILDRAFT";
            LayoutItems();
            LoadLayout(GARRERIAMain);
            LoadData();
            txtVat_Tran_No.Focus();

            LoadOutputList();
        }

        // Các phương thức sự kiện
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it with Cancel; nothing is written or
            // sent.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Runs the action chosen by the mode flags and get_from, then sets DialogResult to OK and
        /// clears the GARRERIAFile working folder. Errors in the mail, convert and delete steps
        /// reach the outer catch, which skips the OK result and the cleanup; errors while issuing
        /// are caught by the inner try so the dialog still closes with OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                //Kiểm tra nếu không chọn ấn phẩm
                if (cboPrints_Id.ComboBox.EditValue.ToString() == string.Empty)
                {
                    throw new GARRERIAException("MSG_NOT_EMPTY_PRINT_ID");
                }

                //Nếu phát hành mail và không phải là mail cho file cũ
                if (mIs_sentmail && !mIs_convert)
                {
                    // Only a list row carries the status columns needed here, so this part acts
                    // only for get_from 1.
                    if (mParentRow != null)
                    {
                        //Chi duoc gui mail voi file xml hoac pdf
                        if (mParentRow["STATUS_PRINTS"].ToString() == SalePrintStatus.DA_PH || mParentRow["STATUS_PRINTS"].ToString() == SalePrintStatus.DIEU_CHINH)
                        {
                            ManagerBase voucherManaer;

                            // The transaction class from SYS_TRAN picks the manager: "SALE" gives
                            // SaleManager, any other class Pos_SaleManager. If TRAN_ID is not in
                            // the table, Find returns null and indexing it throws, which the outer
                            // catch reports.
                            if (ds.Tables["SYS_TRAN"].Rows.Find(mParentRow["TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                                voucherManaer = new SaleManager(GARRERIAMain, mParentRow["TRAN_ID"].ToString());
                            else
                                voucherManaer = new Pos_SaleManager(GARRERIAMain, mParentRow["TRAN_ID"].ToString());

                            // Loads the voucher by PR_KEY so that ObjectList[0] and ObjectList[1]
                            // are filled before any mail method reads the key and sums
                            // TOTAL_AMOUNT.
                            voucherManaer.LoadRecordWithPrkey(mParentRow["PR_KEY"]);
                            // Three cases pick the mail method: a valid PDF file on record uses
                            // SentMailValid; otherwise, when a converted file exists and the
                            // invoice is converted or deleted (XOA_HD), SentMailConvert; in every
                            // remaining case SentMail.
                            if (PrintsExport.CheckPdfFileValid(GARRERIAMain, mParentRow["PR_KEY"].ToString()))
                            {
                                SentMailValid(voucherManaer);
                            }
                            else
                            {
                                if (PrintsExport.CheckPdfFileConvert(GARRERIAMain, mParentRow["PR_KEY"].ToString()))
                                {
                                    //Gui mail file pdf sau khi chuyen doi xuong file cu
                                    if (mParentRow["STATUS_CONVERT"].ToString() == PrintConvertStatus.CONVERT || mParentRow["STATUS_PRINTS"].ToString() == SalePrintStatus.XOA_HD)
                                    {
                                        SentMailConvert(voucherManaer);
                                    }
                                    else
                                    {
                                        SentMail(voucherManaer);
                                    }
                                }
                                    
                                else
                                    SentMail(voucherManaer);
                            }

                            // SMS is sent after the mail and independently of it; SentSMS reports
                            // its own failures with a message box instead of throwing.
                            if (chkIs_SMS.CheckBox.Checked)
                            {
                                SentSMS(voucherManaer);
                            }
                        }
                    }

                    // Runs inside the mail branch whatever mParentRow holds; for get_from 4
                    // mParentRow is null, so this is the only mail sent in that mode.
                    if (get_from == 4)
                    {
                        if (mFrmSale != null)
                        {
                            SentMailDraft(mFrmSale.ObjectManager);
                        }
                    }
                }
                //Nếu chuyển đổi hóa đơn
                else if (!mIs_sentmail && mIs_convert)
                {
                    if (mParentRow != null)
                    {
                        if (mParentRow["STATUS_PRINTS"].ToString() == SalePrintStatus.DA_PH || mParentRow["STATUS_PRINTS"].ToString() == SalePrintStatus.DIEU_CHINH)
                        {
                            // An invoice already marked as converted is skipped, so pressing OK
                            // again does not write the status or upload a second time.
                            if (mParentRow["STATUS_CONVERT"].ToString() != PrintConvertStatus.CONVERT)
                            {
                                ManagerBase voucherManaer;

                                if (ds.Tables["SYS_TRAN"].Rows.Find(mParentRow["TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                                    voucherManaer = new SaleManager(GARRERIAMain, mParentRow["TRAN_ID"].ToString());
                                else
                                    voucherManaer = new Pos_SaleManager(GARRERIAMain, mParentRow["TRAN_ID"].ToString());
                                voucherManaer.LoadRecordWithPrkey(mParentRow["PR_KEY"]);

                                // The verification code is looked up by template id, serie and
                                // invoice number and is handed to UploadConvert together with the
                                // file.
                                string verificationCode = PrintsExport.GetverificationCode(GARRERIAMain, mParentRow["PRINTS_ID"].ToString(), mParentRow["PRINTS_SERIE"].ToString(), mParentRow["VAT_TRAN_NO"].ToString());

                                string printsId = mParentRow["PRINTS_ID"].ToString();
                                DataRow drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
                                string reportName = String.Empty;
                                string templatePrints = String.Empty;
                                string xmlType = String.Empty;
                                // With IS_NEW_XML the report name comes from
                                // PrintsExport.GetReportName for this voucher and falls back to
                                // the DM_PRINTS REPORT_NAME only when that returns an empty
                                // string.
                                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                                {
                                    reportName = PrintsExport.GetReportName(GARRERIAMain, mParentRow["PR_KEY"].ToString());
                                    if (reportName == String.Empty)
                                    {
                                        reportName = drPrints["REPORT_NAME"].ToString();
                                    }
                                }
                                else
                                {
                                    if (drPrints != null)
                                        reportName = drPrints["REPORT_NAME"].ToString();
                                }

                                // Template code and XML type stay empty strings when the template
                                // id has no DM_PRINTS row.
                                if (drPrints != null)
                                {
                                    templatePrints = drPrints["TEMPLATE_PRINTS"].ToString();
                                    xmlType = drPrints["XML_TYPE"].ToString();
                                }

                                // The stored invoice content for this PR_KEY and report is read
                                // once and passed as xmlString to ExportXmlConvert.
                                string xmlString = PrintsExport.ReadFile(GARRERIAMain, mParentRow["PR_KEY"].ToString(), reportName);

                                // A Guid makes a new folder name on each call, so files written
                                // for different invoices or presses never share a folder.
                                String forder = PrintsExport.getForderTemp() + Guid.NewGuid();
                                PrintsExport.CreateDirectory(forder);
                                string strfilexml = string.Empty;

                                // The convert status, contact person and convert date are written
                                // before the XML is exported and uploaded. The cast of
                                // txtConvert_Date needs a DateTime value, which LoadData sets to
                                // the server date.
                                if (get_from == 1)
                                {
                                    if (xmlType == "XMLTT78")
                                    {
                                        voucherManaer.UpdateStatusConvertPrints(mParentRow["PR_KEY"].ToString(), mParentRow["VAT_TRAN_NO"].ToString(), txtContact_Person.Textbox.EditValue.ToString(), (DateTime)txtConvert_Date.DateTime.EditValue);
                                    }
                                    else
                                    {
                                        voucherManaer.UpdateStatusConvertPrints(mParentRow["PR_KEY"].ToString(), mParentRow["VAT_TRAN_NO"].ToString(), txtContact_Person.Textbox.EditValue.ToString(), (DateTime)txtConvert_Date.DateTime.EditValue);
                                    }
                                }

                                // File name is invoice number, template id, serie and server date
                                // joined by underscores, with every "/" replaced so it cannot act
                                // as a path separator; e.g. number 0000123, template 01GTKT0/001,
                                // serie AA/22E gives 0000123_01GTKT0_001_AA_22E_ followed by the
                                // yyyy-MM-dd date and .xml.
                                strfilexml = forder + "\\" + mParentRow["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + mParentRow["PRINTS_ID"].ToString().Replace("/", "_") + "_" + mParentRow["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" +
GARRERIAMain.GetDateTimeServer().ToString("yyyy-MM-dd") + ".xml";
                                PrintsExport.ExportXmlConvert(GARRERIAMain, mParentRow["VAT_TRAN_NO"].ToString(), mParentRow["PRINTS_ID"].ToString(), mParentRow["PRINTS_SERIE"].ToString(), xmlString, strfilexml, xmlType);
                                PrintsExport.UploadConvert(GARRERIAMain, strfilexml, mParentRow["PR_KEY"].ToString(), verificationCode, reportName, templatePrints);
                            }
                        }
                    }
                }

                // Checked after the mail and convert branches; only the get_from 3 constructor can
                // set the flag, and in that mode mParentRow is null so those earlier branches did
                // nothing.
                if (mIs_sentdelete)
                {
                    ManagerBase voucherManaer;

                    if (mFrmParent != null)
                    {
                        // The transaction id comes from the delete record's EINV_TRAN_ID and picks
                        // SaleManager or Pos_SaleManager the same way as for list rows.
                        if (ds.Tables["SYS_TRAN"].Rows.Find(mFrmParent.DataObject.GetValue("EINV_TRAN_ID").ToString())["TRAN_CLASS"].ToString() == "SALE")
                            voucherManaer = new SaleManager(GARRERIAMain, mFrmParent.DataObject.GetValue("EINV_TRAN_ID").ToString());
                        else
                            voucherManaer = new Pos_SaleManager(GARRERIAMain, mFrmParent.DataObject.GetValue("EINV_TRAN_ID").ToString());

                        // FR_KEY on the delete record is the key of the invoice to load, so
                        // ObjectList[0] describes that invoice rather than the delete record
                        // itself.
                        voucherManaer.LoadRecordWithPrkey(((Prints_Delete)mFrmParent.DataObject).GetValue("FR_KEY"));
                        // SentMail takes the customer, number and date from the form fields when
                        // get_from is 3 and does not update any status in that mode, so both
                        // status updates follow here.
                        SentMail(voucherManaer);

                        // Marks mail as sent twice with the delete record's invoice number: once
                        // on the loaded invoice's PR_KEY and once on the delete record's own
                        // PR_KEY.
                        voucherManaer.UpdateStatusMailPrints(voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), ((Prints_Delete)mFrmParent.DataObject).GetValue("VAT_TRAN_NO").ToString());
                        voucherManaer.UpdateStatusMailPrints(((Prints_Delete)mFrmParent.DataObject).GetValue("PR_KEY").ToString(), ((Prints_Delete)mFrmParent.DataObject).GetValue("VAT_TRAN_NO").ToString());
                    }
                }
                else
                {
                    // This inner try catches failures while issuing, reports them, and lets
                    // execution continue, so DialogResult is still set to OK and the working
                    // folder is still cleared.
                    try
                    {
                        //Khởi tạo một đối tượng ManagerBase
                        if (get_from == 1)
                        {
                            if (mParentRow != null)
                            {
                                // Only an invoice whose status is CHUA_PH is issued; any other
                                // status leaves this branch without action.
                                if (mParentRow["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH)
                                {
                                    ManagerBase voucherManaer;
                                    if (ds.Tables["SYS_TRAN"].Rows.Find(mParentRow["TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                                        voucherManaer = new SaleManager(GARRERIAMain, mParentRow["TRAN_ID"].ToString());
                                    else
                                        voucherManaer = new Pos_SaleManager(GARRERIAMain, mParentRow["TRAN_ID"].ToString());

                                    voucherManaer.LoadRecordWithPrkey(mParentRow["PR_KEY"]);

                                    //Generated Code
                                    string code = PrintsExport.GeneratedCode(10);

                                    // Generates 10-character codes until CheckExitsCode reports
                                    // one not yet in use, so each issued invoice gets a code
                                    // unique among stored codes; the loop has no attempt limit.
                                    while (PrintsExport.CheckExitsCode(GARRERIAMain, code))
                                    {
                                        code = PrintsExport.GeneratedCode(10);
                                    }

                                    // Export builds, signs and uploads the invoice with this code
                                    // and, on success, mails or texts the customer when the boxes
                                    // are checked.
                                    Export(voucherManaer, code);
                                }
                            }
                        }
                        else if (get_from == 2)
                        {
                            if (mFrmSale != null)
                            {
                                // An empty invoice date blocks issuing from a sale form without
                                // any message.
                                if (txtVat_Tran_Date.DateTime.EditValue != null)
                                {
                                    // Only sale and POS sale managers can be issued; for any other
                                    // manager type nothing happens.
                                    if (mFrmSale.ObjectManager is SaleManager || mFrmSale.ObjectManager is Pos_SaleManager)
                                    {
                                        //Generated Code
                                        string code = PrintsExport.GeneratedCode(10);

                                        while (PrintsExport.CheckExitsCode(GARRERIAMain, code))
                                        {
                                            code = PrintsExport.GeneratedCode(10);
                                        }
                                        Export(mFrmSale.ObjectManager, code);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        GARRERIAMain.ExceptionManager.ProcessException(exc);
                    }
                }

                // Đặt Return value
                DialogResult = System.Windows.Forms.DialogResult.OK;

                //Xóa thư mục, File thừa sau khi phát hành và gửi cho khách hàng
                PrintsExport.DeleteDirectories(AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\");
                // Subfolders of the GARRERIAFile folder are removed first, then the files left
                // directly in it.
                PrintsExport.DeleteFile(AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\");

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #region tables
        /// <summary>
        /// Loads the lookup tables into ds and copies the voucher's template, number, date and
        /// customer into the fields, choosing the source by get_from. It must run after
        /// InitializeComponent and after get_from and the source field are set.
        /// </summary>
        private void LoadData()
        {
            GARRERIAMain.TableManager.LoadTableByFilter(ds, "DM_ORGANIZATION", "ACTIVE=1");
            // The organization filter is a substring match: a user organization id HN also matches
            // rows whose ORGANIZATION_ID contains HN anywhere, such as a list holding several ids.
            GARRERIAMain.TableManager.LoadTableByFilter(ds, "DM_PRINTS", "ACTIVE=1  AND ORGANIZATION_ID LIKE '%" + (GARRERIAMain).UserInfo.OrganizationID + "%'");
            // TRAN_CLASS from this table decides between SaleManager and Pos_SaleManager in
            // btnOk_Click.
            GARRERIAMain.TableManager.LoadLocalizedTable(ds, "SYS_TRAN", "TRAN_ID,TRAN_NAME,TRAN_SUB_CLASS,TRAN_CLASS", "active=1");

            // Binds the template combo to the DM_PRINTS rows just loaded, storing PRINTS_ID and
            // showing only PRINTS_NAME.
            cboPrints_Id.Set(GARRERIAMain, "DM_PRINTS", ds, "PRINTS_ID", "PRINTS_NAME", ComboComType.NameOnly, false);
            //Loai mau in
            cboPrint_Form.Set(PrintsForm.GetTranFormList(GARRERIAMain));

            // Gives the convert date a value in every mode, because btnOk_Click and ExportToPdf
            // cast it straight to DateTime.
            this.txtConvert_Date.DateTime.EditValue = GARRERIAMain.GetDateTimeServer().Date;
            if (get_from == 1)
            {
                if (mParentRow != null)
                {
                    //Template
                    cboPrints_Id.ComboBox.EditValue = mParentRow["PRINTS_ID"].ToString();
                    txtPrints_Serie.Textbox.EditValue = mParentRow["PRINTS_SERIE"].ToString();
                    txtTemplate_Serie.Textbox.EditValue = mParentRow["TEMPLATE_PRINTS"].ToString();


                    // The cast requires VAT_TRAN_DATE in the row to be a non-null DateTime; a
                    // DBNull value throws here and stops the dialog from being built.
                    txtVat_Tran_Date.DateTime.EditValue = (DateTime)mParentRow["VAT_TRAN_DATE"];
                    txtVat_Tran_No.Textbox.EditValue = mParentRow["VAT_TRAN_NO"].ToString();

                    txtPr_Detail_Id.Textbox.EditValue = mParentRow["PR_DETAIL_ID"].ToString();
                    string pr_detail_id = mParentRow["PR_DETAIL_ID"].ToString();
                    // The customer record supplies contact, e-mail and mobile phone; when no row
                    // matches, all three fields are cleared to empty strings.
                    DataRow drPrDetail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", pr_detail_id);

                    if (mIs_sentmail && !mIs_convert)
                    {
                        // In mail mode the mail box shows whether mail was already sent for this
                        // invoice.
                        if (mParentRow["STATUS_MAIL"].ToString() == PrintMailStatus.SENT)
                            this.chkIs_Mail.CheckBox.Checked = true;
                        else
                            this.chkIs_Mail.CheckBox.Checked = false;

                        if (drPrDetail != null)
                        {
                            //Khach hang
                            txtContact_Person.Textbox.EditValue = drPrDetail["CONTACT_PERSON"];
                            txtEmail.Memo.EditValue = drPrDetail["EMAIL"];
                            txtPhone.Textbox.EditValue = drPrDetail["MOBILE_PHONE"];
                        }
                        else
                        {
                            //Khach hang
                            txtContact_Person.Textbox.EditValue = string.Empty;
                            txtEmail.Memo.EditValue = string.Empty;
                            txtPhone.Textbox.EditValue = string.Empty;
                        }
                    }
                    else if (!mIs_sentmail && mIs_convert)
                    {
                        // In convert mode the mail box shows whether the invoice is already
                        // converted, and the contact field gets the current user name, which
                        // btnOk_Click stores as the person who converted it.
                        if (mParentRow["STATUS_CONVERT"].ToString() == PrintConvertStatus.CONVERT)
                            this.chkIs_Mail.CheckBox.Checked = true;
                        else
                            this.chkIs_Mail.CheckBox.Checked = false;

                        txtContact_Person.Textbox.EditValue = GARRERIAMain.UserInfo.UserName;
                        txtConvert_Date.DateTime.EditValue = GARRERIAMain.GetDateTimeServer().Date;
                    }
                    else
                    {
                        if (drPrDetail != null)
                        {
                            //Khach hang
                            txtContact_Person.Textbox.EditValue = drPrDetail["CONTACT_PERSON"];
                            txtEmail.Memo.EditValue = drPrDetail["EMAIL"];
                            txtPhone.Textbox.EditValue = drPrDetail["MOBILE_PHONE"];
                        }
                        else
                        {
                            //Khach hang
                            txtContact_Person.Textbox.EditValue = string.Empty;
                            txtEmail.Memo.EditValue = string.Empty;
                            txtPhone.Textbox.EditValue = string.Empty;
                        }
                    }
                }
            }
            else if (get_from == 2)
            {
                //tu ban hang
                if (mFrmSale != null)
                {
                    //Template
                    cboPrints_Id.ComboBox.EditValue = mFrmSale.ObjectManager.ObjectList[0].GetValue("PRINTS_ID").ToString();
                    txtTemplate_Serie.Textbox.EditValue = mFrmSale.ObjectManager.ObjectList[0].GetValue("TEMPLATE_SERIE").ToString();
                    txtPrints_Serie.Textbox.EditValue = mFrmSale.ObjectManager.ObjectList[0].GetValue("VAT_TRAN_SERIE").ToString();

                    // Date keeps only the day part of the invoice date, dropping any time of day.
                    txtVat_Tran_Date.DateTime.EditValue = ((DateTime)mFrmSale.ObjectManager.ObjectList[0].GetValue("VAT_TRAN_DATE")).Date;
                    txtVat_Tran_No.Textbox.EditValue = mFrmSale.ObjectManager.ObjectList[0].GetValue("VAT_TRAN_NO").ToString();

                    txtPr_Detail_Id.Textbox.EditValue = mFrmSale.ObjectManager.ObjectList[0].GetValue("PR_DETAIL_ID").ToString();
                    string pr_detail_id = mFrmSale.ObjectManager.ObjectList[0].GetValue("PR_DETAIL_ID").ToString();
                    DataRow drPrDetail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", pr_detail_id);

                    //Khach hang
                    if (drPrDetail != null)
                    {
                        //Khach hang
                        txtContact_Person.Textbox.EditValue = drPrDetail["CONTACT_PERSON"];
                        txtEmail.Memo.EditValue = drPrDetail["EMAIL"];
                        txtPhone.Textbox.EditValue = drPrDetail["MOBILE_PHONE"];
                    }
                    else
                    {
                        //Khach hang
                        txtContact_Person.Textbox.EditValue = string.Empty;
                        txtEmail.Memo.EditValue = string.Empty;
                        txtPhone.Textbox.EditValue = string.Empty;
                    }
                }
            }
            else if (get_from == 3)
            {
                if (mFrmParent != null)
                {
                    //Template
                    cboPrints_Id.ComboBox.EditValue = ((Prints_Delete)mFrmParent.DataObject).GetValue("PRINTS_ID").ToString();
                    txtPrints_Serie.Textbox.EditValue = ((Prints_Delete)mFrmParent.DataObject).GetValue("VAT_TRAN_SERIE").ToString();

                    txtVat_Tran_Date.DateTime.EditValue = ((DateTime)((Prints_Delete)mFrmParent.DataObject).GetValue("VAT_TRAN_DATE")).Date;
                    txtVat_Tran_No.Textbox.EditValue = ((Prints_Delete)mFrmParent.DataObject).GetValue("VAT_TRAN_NO").ToString();

                    txtPr_Detail_Id.Textbox.EditValue = ((Prints_Delete)mFrmParent.DataObject).GetValue("PR_DETAIL_ID").ToString();
                    string pr_detail_id = ((Prints_Delete)mFrmParent.DataObject).GetValue("PR_DETAIL_ID").ToString();
                    DataRow drPrDetail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", pr_detail_id);

                    //Khach hang
                    if (drPrDetail != null)
                    {
                        //Khach hang
                        txtContact_Person.Textbox.EditValue = drPrDetail["CONTACT_PERSON"];
                        txtEmail.Memo.EditValue = drPrDetail["EMAIL"];
                        txtPhone.Textbox.EditValue = drPrDetail["MOBILE_PHONE"];
                    }
                    else
                    {
                        //Khach hang
                        txtContact_Person.Textbox.EditValue = string.Empty;
                        txtEmail.Memo.EditValue = string.Empty;
                        txtPhone.Textbox.EditValue = string.Empty;
                    }
                }
            }
            else if (get_from == 4)
            {
                if (mFrmSale != null)
                {
                    //Template
                    cboPrints_Id.ComboBox.EditValue = mFrmSale.ObjectManager.ObjectList[0].GetValue("PRINTS_ID").ToString();
                    txtTemplate_Serie.Textbox.EditValue = mFrmSale.ObjectManager.ObjectList[0].GetValue("TEMPLATE_SERIE").ToString();
                    txtPrints_Serie.Textbox.EditValue = mFrmSale.ObjectManager.ObjectList[0].GetValue("VAT_TRAN_SERIE").ToString();

                    txtVat_Tran_Date.DateTime.EditValue = ((DateTime)mFrmSale.ObjectManager.ObjectList[0].GetValue("VAT_TRAN_DATE")).Date;
                    txtVat_Tran_No.Textbox.EditValue = mFrmSale.ObjectManager.ObjectList[0].GetValue("VAT_TRAN_NO").ToString();

                    txtPr_Detail_Id.Textbox.EditValue = mFrmSale.ObjectManager.ObjectList[0].GetValue("PR_DETAIL_ID").ToString();
                    this.chkIs_Mail.CheckBox.Checked = true;
                    string pr_detail_id = mFrmSale.ObjectManager.ObjectList[0].GetValue("PR_DETAIL_ID").ToString();
                    DataRow drPrDetail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", pr_detail_id);
                    //Khach hang
                    if (drPrDetail != null)
                    {
                        //Khach hang
                        txtContact_Person.Textbox.EditValue = drPrDetail["CONTACT_PERSON"];
                        txtEmail.Memo.EditValue = drPrDetail["EMAIL"];
                        txtPhone.Textbox.EditValue = drPrDetail["MOBILE_PHONE"];
                    }
                    else
                    {
                        //Khach hang
                        txtContact_Person.Textbox.EditValue = string.Empty;
                        txtEmail.Memo.EditValue = string.Empty;
                        txtPhone.Textbox.EditValue = string.Empty;
                    }
                }
            }
        }
        #endregion

        #region implemented methods

        /// <summary>
        /// Delegates dictionary list form lookup for a table name to GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        /// <summary>
        /// Delegates dictionary edit form lookup for a table name to GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Shows the invoice without issuing it. Unissued or cancelled invoices are rendered
        /// locally, from a report when SIGNATURE_BY is PDF or from XML through the XSL template
        /// when it is XML; issued invoices are downloaded from storage.
        /// </summary>
        private void cmdPreview_Click(object sender, EventArgs e)
        {
            if (cboPrints_Id.ComboBox.EditValue.ToString() == string.Empty)
            {
                throw new GARRERIAException("MSG_NOT_EMPTY_PRINT_ID");
            }

            // url, reportname and xmltype are shared by all get_from branches and stay empty when
            // a branch finds no template.
            string url = string.Empty;
            string reportname = String.Empty, xmltype = String.Empty;

            try
            {
                if (get_from == 1)
                {
                    if (mParentRow != null)
                    {
                        //Template
                        ManagerBase voucherManaer = null;

                        if (mFrmSale != null)
                        {
                            if (mFrmSale is FrmSale)
                                voucherManaer = new SaleManager(GARRERIAMain, mParentRow["TRAN_ID"].ToString());
                            else
                                voucherManaer = new Pos_SaleManager(GARRERIAMain, mParentRow["TRAN_ID"].ToString());
                        }
                        else if (mParentRow != null)
                        {
                            // Without a sale form the transaction class is read straight from
                            // SYS_TRAN with a parameterized scalar query, instead of from the ds
                            // table that btnOk_Click uses.
                            string tran_id = mParentRow["TRAN_ID"].ToString();
                            DbCommand cmdTran = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT TRAN_CLASS FROM SYS_TRAN WHERE TRAN_ID=" + GARRERIAMain.BuildParameterName("TRAN_ID"));
                            GARRERIAMain.DbMain.AddInParameter(cmdTran, "TRAN_ID", DbType.String, tran_id);
                            if (GARRERIAMain.DbMain.ExecuteScalar(cmdTran).ToString() == "SALE")
                                voucherManaer = new SaleManager(GARRERIAMain, mParentRow["TRAN_ID"].ToString());
                            else
                                voucherManaer = new Pos_SaleManager(GARRERIAMain, mParentRow["TRAN_ID"].ToString());
                        }

                        if (voucherManaer != null)
                        {
                            voucherManaer.LoadRecordWithPrkey(mParentRow["PR_KEY"]);

                            string printsId = mParentRow["PRINTS_ID"].ToString();
                            DataRow drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
                            // With IS_NEW_XML the default invoice file (IS_DEFAULT = 1) for this
                            // template id and serie gives the report name, taking the first row if
                            // several match; without a match, or without IS_NEW_XML, REPORT_NAME
                            // of the DM_PRINTS row is used.
                            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                            {
                                IFTSDbConnection db = GARRERIAMain.DbMain;
                                DbCommand cmdInvoiceFile = db.GetSqlStringCommand("SELECT REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE") + " AND IS_DEFAULT = 1");
                                db.AddInParameter(cmdInvoiceFile, "PRINTS_ID", DbType.String, printsId);
                                db.AddInParameter(cmdInvoiceFile, "PRINTS_SERIE", DbType.String, mParentRow["PRINTS_SERIE"].ToString());
                                DataTable dtInvoiceFile = db.LoadDataTable(cmdInvoiceFile, "DM_INVOICE_FILE");
                                if (dtInvoiceFile.Rows.Count > 0)
                                {
                                    reportname = dtInvoiceFile.Rows[0]["REPORT_NAME"].ToString();
                                }
                                else
                                {
                                    reportname = drPrints["REPORT_NAME"].ToString();
                                }
                            }
                            else
                            {
                                reportname = drPrints["REPORT_NAME"].ToString();
                            }
                            xmltype = drPrints["XML_TYPE"].ToString();

                            //Lay template hóa đơn để Preview
                            if (drPrints != null && voucherManaer != null)
                            {
                                // Only CHUA_PH (not yet issued) and HUY_HD invoices are built
                                // locally; every other status goes to the download branch.
                                if (mParentRow["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH || mParentRow["STATUS_PRINTS"].ToString() == SalePrintStatus.HUY_HD)
                                {
                                    if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
                                    {
                                        //Select cau hinh bao cao de lay template tao hoa don
                                        if (cboPrint_Form.ComboBox.EditValue.ToString() == PrintsForm.USD)
                                        {
                                            // The USD print form picks the _NT variant; e.g.
                                            // REPORT_NAME "HD01 " is trimmed to HD01 and becomes
                                            // REPORTS\HD01_NT.REPX under the application path.
                                            url = Functions.GetPathName() + "REPORTS\\" + drPrints["REPORT_NAME"].ToString().Trim() + "_NT" + ".REPX";
                                        }
                                        else
                                        {
                                            url = Functions.GetPathName() + "REPORTS\\" + drPrints["REPORT_NAME"].ToString().Trim() + ".REPX";
                                        }

                                        // The report is built from the loaded voucher and shown
                                        // modally; Close runs after ShowDialog returns.
                                        Rpt_Sale rpt = new Rpt_Sale(GARRERIAMain, voucherManaer, url, 0, false, string.Empty, "Rpt_Sale");
                                        System.Windows.Forms.Form frm = (System.Windows.Forms.Form)new FrmTranPrintOutput(GARRERIAMain, rpt, false, 1);
                                        frm.ShowDialog();
                                        frm.Close();
                                    }
                                    else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
                                    {
                                        // XML preview works in a new Guid folder: CreateXml writes
                                        // the XML, ReadFileXsl copies the template to invoice.xsl,
                                        // and the XML is turned into HTML and then PDF.
                                        string forder = PrintsExport.getForderTemp() + Guid.NewGuid();
                                        PrintsExport.CreateDirectory(forder);
                                        string strfilexml = string.Empty;
                                        strfilexml = forder + "\\" + mParentRow["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + mParentRow["PRINTS_ID"].ToString().Replace("/", "_") + "_" + mParentRow["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" +
GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".xml";
                                        string strFileHtml = string.Empty;
                                        // strFileHtml carries the voucher's PR_KEY, which
                                        // CreateXml and CreateXmlPXK receive in that position.
                                        strFileHtml = mParentRow["PR_KEY"].ToString();

                                        // Templates of type MAU6 use CreateXmlPXK, all others
                                        // CreateXml; the last argument is true only for the HUY_HD
                                        // status.
                                        if (PrintsExport.GetPrintsType(GARRERIAMain, drPrints["PRINTS_ID"].ToString(), drPrints["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU6)
                                        {
                                            if (mParentRow["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH)
                                                PrintsExport.CreateXmlPXK(GARRERIAMain, voucherManaer, strfilexml, forder, strFileHtml, mParentRow["VAT_TRAN_NO"].ToString(), Convert.ToDateTime(mParentRow["VAT_TRAN_DATE"]), reportname, drPrints, false);
                                            else if (mParentRow["STATUS_PRINTS"].ToString() == SalePrintStatus.HUY_HD)
                                                PrintsExport.CreateXmlPXK(GARRERIAMain, voucherManaer, strfilexml, forder, strFileHtml, mParentRow["VAT_TRAN_NO"].ToString(), Convert.ToDateTime(mParentRow["VAT_TRAN_DATE"]), reportname, drPrints, true);
                                        }
                                        else
                                        {
                                            if (mParentRow["STATUS_PRINTS"].ToString() == SalePrintStatus.CHUA_PH)
                                                PrintsExport.CreateXml(GARRERIAMain, voucherManaer, strfilexml, forder, strFileHtml, mParentRow["VAT_TRAN_NO"].ToString(), Convert.ToDateTime(mParentRow["VAT_TRAN_DATE"]), reportname, drPrints, false);
                                            else if (mParentRow["STATUS_PRINTS"].ToString() == SalePrintStatus.HUY_HD)
                                                PrintsExport.CreateXml(GARRERIAMain, voucherManaer, strfilexml, forder, strFileHtml, mParentRow["VAT_TRAN_NO"].ToString(), Convert.ToDateTime(mParentRow["VAT_TRAN_DATE"]), reportname, drPrints, true);
                                        }

                                        string strfilehtml = forder + "\\" + mParentRow["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + mParentRow["PRINTS_ID"].ToString().Replace("/", "_") + "_" + mParentRow["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" +
GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".html";
                                        string strfilepdf = forder + "\\" + mParentRow["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + mParentRow["PRINTS_ID"].ToString().Replace("/", "_") + "_" + mParentRow["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" +
GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".pdf";

                                        //Them thao tac clone bieu mau XSL
                                        PrintsExport.ReadFileXsl(GARRERIAMain, reportname, printsId, mParentRow["PRINTS_SERIE"].ToString(), forder);

                                        // invoice.xsl exists only if ReadFileXsl found a template;
                                        // without it no HTML or PDF is made and
                                        // MSG_NOT_EXITS_TEMPLATE is raised.
                                        if (File.Exists(forder + "\\invoice.xsl"))
                                        {
                                            PrintsExport.TransformXMLToHTML(strfilexml, forder + "\\invoice.xsl", strfilehtml);

                                            PrintsExport.TransformHTMLToPDF(strfilehtml, strfilepdf);

                                            // Process.Start with a file path opens the PDF in the
                                            // program the shell associates with .pdf.
                                            Process.Start(strfilepdf);
                                        }
                                        else
                                        {
                                            throw new GARRERIAException("MSG_NOT_EXITS_TEMPLATE");
                                        }
                                    }
                                }
                                else
                                {
                                    // Issued invoices are downloaded: the converted file when one
                                    // exists and the invoice is converted or deleted (XOA_HD),
                                    // otherwise the regular file.
                                    if (PrintsExport.CheckPdfFileConvert(GARRERIAMain, mParentRow["PR_KEY"].ToString()))
                                    {
                                        if (mParentRow["STATUS_CONVERT"].ToString() == PrintConvertStatus.CONVERT || mParentRow["STATUS_PRINTS"].ToString() == SalePrintStatus.XOA_HD)
                                        {
                                            PrintsExport.DownloadConvert(GARRERIAMain, mParentRow["PR_KEY"].ToString(),xmltype);
                                        }
                                        else
                                            PrintsExport.Download(GARRERIAMain, mParentRow["PR_KEY"].ToString(),xmltype);
                                    }
                                    else
                                        PrintsExport.Download(GARRERIAMain, mParentRow["PR_KEY"].ToString(),xmltype);
                                }
                            }

                        }
                    }
                }
                else if (get_from == 2)
                {
                    // From a sale form the template comes from ObjectList[0]; the XML path here
                    // opens the HTML result instead of a PDF, and file names are built from the
                    // form fields rather than a list row.
                    if (mFrmSale != null)
                    {
                        //Template
                        string printsId = mFrmSale.ObjectManager.ObjectList[0].GetValue("PRINTS_ID").ToString();
                        DataRow drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
                        // When the template id has no DM_PRINTS row the lookup is skipped and the
                        // else branch reads REPORT_NAME from that null row.
                        if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML") && drPrints != null)
                        {
                            IFTSDbConnection db = GARRERIAMain.DbMain;
                            DbCommand cmdInvoiceFile = db.GetSqlStringCommand("SELECT REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE") + " AND IS_DEFAULT = 1");
                            db.AddInParameter(cmdInvoiceFile, "PRINTS_ID", DbType.String, printsId);
                            db.AddInParameter(cmdInvoiceFile, "PRINTS_SERIE", DbType.String, drPrints["PRINTS_SERIE"].ToString());
                            DataTable dtInvoiceFile = db.LoadDataTable(cmdInvoiceFile, "DM_INVOICE_FILE");
                            if (dtInvoiceFile.Rows.Count > 0)
                            {
                                reportname = dtInvoiceFile.Rows[0]["REPORT_NAME"].ToString();
                            }
                            else
                            {
                                reportname = drPrints["REPORT_NAME"].ToString();
                            }
                        }
                        else
                        {
                            reportname = drPrints["REPORT_NAME"].ToString();
                        }

                        //Lay template hóa đơn để Preview
                        if (drPrints != null)
                        {
                            xmltype = drPrints["XML_TYPE"].ToString();
                            if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
                            {
                                //Select cau hinh bao cao de lay template tao hoa don
                                if (cboPrint_Form.ComboBox.EditValue.ToString() == PrintsForm.USD)
                                {
                                    url = Functions.GetPathName() + "REPORTS\\" + drPrints["REPORT_NAME"].ToString().Trim() + "_NT" + ".REPX";
                                }
                                else
                                {
                                    url = Functions.GetPathName() + "REPORTS\\" + drPrints["REPORT_NAME"].ToString().Trim() + ".REPX";
                                }

                                Rpt_Sale rpt = new Rpt_Sale(GARRERIAMain, mFrmSale.ObjectManager, url, 0, false, string.Empty, "Rpt_Sale");
                                System.Windows.Forms.Form frm = (System.Windows.Forms.Form)new FrmTranPrintOutput(GARRERIAMain, rpt, false, 1);
                                frm.ShowDialog();
                                frm.Close();
                            }
                            else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
                            {
                                string forder = PrintsExport.getForderTemp() + Guid.NewGuid();
                                PrintsExport.CreateDirectory(forder);
                                string strfilexml = string.Empty;
                                strfilexml = forder + "\\" + txtVat_Tran_No.Textbox.EditValue.ToString().Replace("/", "_") + "_" + cboPrints_Id.ComboBox.EditValue.ToString().ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".xml";
                                string strFileHtml = string.Empty;
                                strFileHtml = mFrmSale.ObjectManager.ObjectList[0].GetValue("PR_KEY").ToString();

                                if (PrintsExport.GetPrintsType(GARRERIAMain, drPrints["PRINTS_ID"].ToString(), drPrints["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU6)
                                {
                                    PrintsExport.CreateXmlPXK(GARRERIAMain, mFrmSale.ObjectManager, strfilexml, forder, strFileHtml, txtVat_Tran_No.Textbox.EditValue.ToString(), Convert.ToDateTime(txtVat_Tran_Date.DateTime.EditValue), reportname, drPrints, false);
                                }
                                else
                                {
                                    PrintsExport.CreateXml(GARRERIAMain, mFrmSale.ObjectManager, strfilexml, forder, strFileHtml, txtVat_Tran_No.Textbox.EditValue.ToString(), Convert.ToDateTime(txtVat_Tran_Date.DateTime.EditValue), reportname, drPrints, false);
                                }

                                string strfilehtml = forder + "\\" + txtVat_Tran_No.Textbox.EditValue.ToString().Replace("/", "_") + "_" + cboPrints_Id.ComboBox.EditValue.ToString().ToString().Replace("/", "_") + "_" +
                                   txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".html";

                                //Them thao tac clone bieu mau XSL
                                PrintsExport.ReadFileXsl(GARRERIAMain, reportname, printsId, txtPrints_Serie.Textbox.EditValue.ToString(), forder);

                                if (File.Exists(forder + "\\invoice.xsl"))
                                {
                                    PrintsExport.TransformXMLToHTML(strfilexml, forder + "\\invoice.xsl", strfilehtml);
                                    Process.Start(strfilehtml);
                                }
                                else
                                {
                                    throw new GARRERIAException("MSG_NOT_EXITS_TEMPLATE");
                                }
                            }
                        }

                    }
                }
                else if (get_from == 3)
                {
                    //Template
                    if (mFrmParent != null)
                    {
                        ManagerBase voucherManaer;
                        if (mFrmSale is FrmSale)
                            voucherManaer = new SaleManager(GARRERIAMain, "BH");
                        else
                            voucherManaer = new SaleManager(GARRERIAMain, "POS_SALE_XB");

                        voucherManaer.LoadRecordWithPrkey(((Prints_Delete)mFrmParent.DataObject).GetValue("FR_KEY"));
                        string printsId = ((Prints_Delete)mFrmParent.DataObject).GetValue("PRINTS_ID").ToString();
                        DataRow drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
                        if (drPrints != null && voucherManaer != null)
                        {
                            xmltype = drPrints["XML_TYPE"].ToString();
                            PrintsExport.Download(GARRERIAMain, ((Prints_Delete)mFrmParent.DataObject).GetValue("FR_KEY").ToString(),xmltype);
                        }
                    }
                }
                else if (get_from == 4)
                {
                    //Template
                    if (mFrmSale != null)
                    {
                        string printsId = cboPrints_Id.ComboBox.EditValue.ToString();
                        DataRow drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
                        if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML") && drPrints != null)
                        {
                            IFTSDbConnection db = GARRERIAMain.DbMain;
                            DbCommand cmdInvoiceFile = db.GetSqlStringCommand("SELECT REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE") + " AND IS_DEFAULT = 1");
                            db.AddInParameter(cmdInvoiceFile, "PRINTS_ID", DbType.String, printsId);
                            db.AddInParameter(cmdInvoiceFile, "PRINTS_SERIE", DbType.String, drPrints["PRINTS_SERIE"].ToString());
                            DataTable dtInvoiceFile = db.LoadDataTable(cmdInvoiceFile, "DM_INVOICE_FILE");
                            if (dtInvoiceFile.Rows.Count > 0)
                            {
                                reportname = dtInvoiceFile.Rows[0]["REPORT_NAME"].ToString();
                            }
                            else
                            {
                                reportname = drPrints["REPORT_NAME"].ToString();
                            }
                        }
                        else
                        {
                            reportname = drPrints["REPORT_NAME"].ToString();
                        }

                        //Lay template hóa đơn để Preview
                        if (drPrints != null)
                        {
                            xmltype = drPrints["XML_TYPE"].ToString();
                            if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
                            {
                                //Select cau hinh bao cao de lay template tao hoa don
                                if (cboPrint_Form.ComboBox.EditValue.ToString() == PrintsForm.USD)
                                {
                                    url = Functions.GetPathName() + "REPORTS\\" + drPrints["REPORT_NAME"].ToString().Trim() + "_NT" + ".REPX";
                                }
                                else
                                {
                                    url = Functions.GetPathName() + "REPORTS\\" + drPrints["REPORT_NAME"].ToString().Trim() + ".REPX";
                                }

                                Rpt_Sale rpt = new Rpt_Sale(GARRERIAMain, mFrmSale.ObjectManager, url, 0, false, string.Empty, "Rpt_Sale");
                                System.Windows.Forms.Form frm = (System.Windows.Forms.Form)new FrmTranPrintOutput(GARRERIAMain, rpt, false, 1);
                                frm.ShowDialog();
                                frm.Close();
                            }
                            else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
                            {
                                string forder = PrintsExport.getForderTemp() + Guid.NewGuid();
                                PrintsExport.CreateDirectory(forder);
                                string strfilexml = string.Empty;
                                strfilexml = forder + "\\" + txtVat_Tran_No.Textbox.EditValue.ToString().Replace("/", "_") + "_" + cboPrints_Id.ComboBox.EditValue.ToString().ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".xml";
                                string strFileHtml = string.Empty;
                                strFileHtml = mFrmSale.ObjectManager.ObjectList[0].GetValue("PR_KEY").ToString();

                                if (PrintsExport.GetPrintsType(GARRERIAMain, drPrints["PRINTS_ID"].ToString(), drPrints["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU6)
                                {
                                    PrintsExport.CreateXmlPXK(GARRERIAMain, mFrmSale.ObjectManager, strfilexml, forder, strFileHtml, txtVat_Tran_No.Textbox.EditValue.ToString(), Convert.ToDateTime(txtVat_Tran_Date.DateTime.EditValue), reportname, drPrints, false);
                                }
                                else
                                {
                                    PrintsExport.CreateXml(GARRERIAMain, mFrmSale.ObjectManager, strfilexml, forder, strFileHtml, txtVat_Tran_No.Textbox.EditValue.ToString(), Convert.ToDateTime(txtVat_Tran_Date.DateTime.EditValue), reportname, drPrints, false);
                                }

                                string strfilehtml = forder + "\\" + txtVat_Tran_No.Textbox.EditValue.ToString().Replace("/", "_") + "_" + cboPrints_Id.ComboBox.EditValue.ToString().ToString().Replace("/", "_") + "_" +
                                   txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".html";

                                //Them thao tac clone bieu mau XSL
                                PrintsExport.ReadFileXsl(GARRERIAMain, drPrints["REPORT_NAME"].ToString(), printsId, txtPrints_Serie.Textbox.EditValue.ToString(), forder);

                                if (File.Exists(forder + "\\invoice.xsl"))
                                {
                                    PrintsExport.TransformXMLToHTML(strfilexml, forder + "\\invoice.xsl", strfilehtml);
                                    Process.Start(strfilehtml);
                                }
                                else
                                {
                                    throw new GARRERIAException("MSG_NOT_EXITS_TEMPLATE");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Sends the stored invoice file of the loaded voucher by e-mail, then marks mail status
        /// for get_from 1 and 2. For get_from 3 btnOk_Click marks the status itself after this
        /// returns.
        /// </summary>
        private void SentMail(ManagerBase voucherManaer)
        {
            // Recipients are the whole trimmed text of the e-mail memo, passed unchanged to
            // SendMailAPI.
            string strTo = txtEmail.Memo.EditValue.ToString().Trim();

            string file = string.Empty;
            string partner_id = string.Empty;
            string partner_name = string.Empty;
            string partner_name_en = string.Empty;
            // Defaults stay in place only when get_from is neither 1, 2 nor 3: the invoice date is
            // then the server date and the ids are empty.
            DateTime vat_tran_date = GARRERIAMain.GetDateTimeServer().Date;
            string vat_tran_no = string.Empty;
            string printsId = string.Empty;
            string taxFileNumber = string.Empty;
            string verificationCode = string.Empty;
            string pr_detail_name2 = string.Empty;

            // For a list row the data comes from mParentRow; for a sale form or delete record it
            // comes from the fields LoadData filled, including any edits the user made to them.
            if (get_from == 1)
            {
                partner_id = mParentRow["PR_DETAIL_ID"].ToString();
                vat_tran_date = Convert.ToDateTime(mParentRow["VAT_TRAN_DATE"]);
                vat_tran_no = mParentRow["VAT_TRAN_NO"].ToString();
                printsId = mParentRow["PRINTS_ID"].ToString();
            }
            else if (get_from == 2 || get_from == 3)
            {
                partner_id = txtPr_Detail_Id.Textbox.EditValue.ToString();
                vat_tran_date = Convert.ToDateTime(txtVat_Tran_Date.DateTime.EditValue);
                vat_tran_no = txtVat_Tran_No.Textbox.EditValue.ToString();
                printsId = cboPrints_Id.ComboBox.EditValue.ToString();
            }

            DataRow drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);

            string reportname = string.Empty;

            if (drPrints != null)
            {
                // Report name lookup as in Export, but the serie is read from the txtPrints_Serie
                // field.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                {
                    IFTSDbConnection db = GARRERIAMain.DbMain;
                    DbCommand cmdInvoiceFile = db.GetSqlStringCommand("SELECT REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE") + " AND IS_DEFAULT = 1");
                    db.AddInParameter(cmdInvoiceFile, "PRINTS_ID", DbType.String, printsId);
                    db.AddInParameter(cmdInvoiceFile, "PRINTS_SERIE", DbType.String, txtPrints_Serie.Textbox.EditValue.ToString());
                    DataTable dtInvoiceFile = db.LoadDataTable(cmdInvoiceFile, "DM_INVOICE_FILE");
                    if (dtInvoiceFile.Rows.Count > 0)
                    {
                        reportname = dtInvoiceFile.Rows[0]["REPORT_NAME"].ToString();
                    }
                    else
                    {
                        reportname = drPrints["REPORT_NAME"].ToString();
                    }
                }
                else
                {
                    reportname = drPrints["REPORT_NAME"].ToString();
                }
                // pr_detail_name2 prefers PR_DETAIL_NAME2 of the template and falls back to
                // PR_DETAIL_NAME when that is empty.
                if (drPrints["PR_DETAIL_NAME2"].ToString() != string.Empty)
                {
                    pr_detail_name2 = drPrints["PR_DETAIL_NAME2"].ToString();
                }
                else
                {
                    pr_detail_name2 = drPrints["PR_DETAIL_NAME"].ToString();
                }

            }
            
            // SIGNATURE_BY PDF reads the stored file with ReadFile, XML with ReadFileToMail; any
            // other value leaves file empty and the mail is still sent.
            if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
            {
                file = PrintsExport.ReadFile(GARRERIAMain, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), reportname);
            }
            else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
            {
                file = PrintsExport.ReadFileToMail(GARRERIAMain, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), reportname);
            }
            DataRow drPrDetail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", partner_id);
            if (drPrDetail != null)
            {
                partner_name = drPrDetail["PR_DETAIL_NAME"].ToString();
                partner_name_en = drPrDetail["PR_DETAIL_NAME_EN"].ToString();
                taxFileNumber = drPrDetail["TAX_FILE_NUMBER"].ToString();
            }

            // The verification code is read from PDF_FILE by the voucher's PR_KEY; with no row or
            // a NULL value it stays an empty string.
            DbCommand cmdCode = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT verification_code FROM PDF_FILE WHERE PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY"));
            GARRERIAMain.DbMain.AddInParameter(cmdCode, "PR_KEY", DbType.String, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString());
            object verificationCodeValue = GARRERIAMain.DbMain.ExecuteScalar(cmdCode);
            if (verificationCodeValue != null && verificationCodeValue != DBNull.Value)
            {
                verificationCode = verificationCodeValue.ToString();
            }

            string THOUSAND_SYMBOL = string.Empty;
            // Trim turns a configured space into an empty string, which the check below then
            // restores as a single space, so a space separator survives.
            THOUSAND_SYMBOL = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (THOUSAND_SYMBOL == "")
            {
                THOUSAND_SYMBOL = " ";
            }

            string DECIMAL_SYMBOL = string.Empty;
            // A blank decimal symbol defaults to a comma.
            DECIMAL_SYMBOL = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            if (DECIMAL_SYMBOL == "")
            {
                DECIMAL_SYMBOL = ",";
            }

            string total_amount =
                Functions.ConvertToString(PrintsExport.SumColumn(voucherManaer.ObjectList[1].DataTable, "TOTAL_AMOUNT"),
                                          DECIMAL_SYMBOL, THOUSAND_SYMBOL);


            // get_from is passed on to SendMailAPI along with the customer, invoice, template
            // code, verification code and formatted total.
            PrintsExport.SendMailAPI(GARRERIAMain, file, strTo, get_from,
                fromTo: partner_id,
                partner_name: partner_name,
                partner_name_en: partner_name_en,
                vat_tran_date: vat_tran_date,
                vat_tran_no: vat_tran_no,
                codeTemplate: drPrints["TEMPLATE_PRINTS"].ToString(),
                taxFileNumber: taxFileNumber,
                verificationCode: verificationCode,
                total_amount: total_amount,
                pr_detail_name2: pr_detail_name2
            );

            // Status is updated only after SendMailAPI returns; if it throws, the exception
            // reaches btnOk_Click and the status stays unchanged.
            if (get_from == 1)
            {
                voucherManaer.UpdateStatusMailPrints(mParentRow["PR_KEY"].ToString(), mParentRow["VAT_TRAN_NO"].ToString());
            }
            else if (get_from == 2)
            {
                voucherManaer.UpdateStatusMailPrints(voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), voucherManaer.ObjectList[0].GetValue("VAT_TRAN_NO").ToString());
            }
        }

        /// <summary>
        /// Same flow as SentMail for an invoice whose converted file is mailed. It reads the report
        /// name through a DataView over the whole DM_INVOICE_FILE table and, for XML signing, reads
        /// the file with ReadFileConvertToMail using the template's XML type.
        /// </summary>
        private void SentMailConvert(ManagerBase voucherManaer)
        {
            string strTo = txtEmail.Memo.EditValue.ToString().Trim();

            string file = string.Empty;
            string partner_id = string.Empty;
            string partner_name = string.Empty;
            string partner_name_en = string.Empty;
            DateTime vat_tran_date = GARRERIAMain.GetDateTimeServer().Date;
            string vat_tran_no = string.Empty;
            string printsId = string.Empty;
            string taxFileNumber = string.Empty;
            string verificationCode = string.Empty;
            string pr_detail_name2 = string.Empty;

            if (get_from == 1)
            {
                partner_id = mParentRow["PR_DETAIL_ID"].ToString();
                vat_tran_date = Convert.ToDateTime(mParentRow["VAT_TRAN_DATE"]);
                vat_tran_no = mParentRow["VAT_TRAN_NO"].ToString();
                printsId = mParentRow["PRINTS_ID"].ToString();
            }
            else if (get_from == 2 || get_from == 3)
            {
                partner_id = txtPr_Detail_Id.Textbox.EditValue.ToString();
                vat_tran_date = Convert.ToDateTime(txtVat_Tran_Date.DateTime.EditValue);
                vat_tran_no = txtVat_Tran_No.Textbox.EditValue.ToString();
                printsId = cboPrints_Id.ComboBox.EditValue.ToString();
            }

            DataRow drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);

            string reportname = string.Empty;
            string xml_type = string.Empty;

            if (drPrints != null)
            {
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                {
                    // Loads every DM_INVOICE_FILE row and filters in memory on template id, serie
                    // and IS_DEFAULT, taking the first matching row.
                    DataSet dsInvoiceFile = new DataSet();
                    GARRERIAMain.TableManager.LoadLocalizedTable(dsInvoiceFile, "DM_INVOICE_FILE", "*", "1=1");
                    DataView dvInvoiceFile = new DataView(dsInvoiceFile.Tables["DM_INVOICE_FILE"], "PRINTS_ID = '" + printsId + "' AND PRINTS_SERIE = '" + txtPrints_Serie.Textbox.EditValue.ToString() + "' AND IS_DEFAULT = 1", "", DataViewRowState.CurrentRows);
                    if (dvInvoiceFile.Count > 0)
                    {
                        reportname = dvInvoiceFile[0]["REPORT_NAME"].ToString();
                    }
                    else
                    {
                        reportname = drPrints["REPORT_NAME"].ToString();
                    }
                }
                else
                {
                    reportname = drPrints["REPORT_NAME"].ToString();
                }
                if (drPrints["PR_DETAIL_NAME2"].ToString() != string.Empty)
                {
                    pr_detail_name2 = drPrints["PR_DETAIL_NAME2"].ToString();
                }
                else
                {
                    pr_detail_name2 = drPrints["PR_DETAIL_NAME"].ToString();
                }
                // The XML type is needed by ReadFileConvertToMail; it stays empty when the
                // template has no DM_PRINTS row.
                xml_type = drPrints["XML_TYPE"].ToString();
            }

            if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
            {
                file = PrintsExport.ReadFile(GARRERIAMain, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), reportname);
            }
            else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
            {
                file = PrintsExport.ReadFileConvertToMail(GARRERIAMain, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), reportname, xml_type);
            }
            DataRow drPrDetail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", partner_id);
            if (drPrDetail != null)
            {
                partner_name = drPrDetail["PR_DETAIL_NAME"].ToString();
                partner_name_en = drPrDetail["PR_DETAIL_NAME_EN"].ToString();
                taxFileNumber = drPrDetail["TAX_FILE_NUMBER"].ToString();
            }
            DbCommand cmdCode = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT verification_code FROM PDF_FILE WHERE PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY"));
            GARRERIAMain.DbMain.AddInParameter(cmdCode, "PR_KEY", DbType.String, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString());
            object verificationCodeValue = GARRERIAMain.DbMain.ExecuteScalar(cmdCode);
            if (verificationCodeValue != null && verificationCodeValue != DBNull.Value)
            {
                verificationCode = verificationCodeValue.ToString();
            }

            string THOUSAND_SYMBOL = string.Empty;
            THOUSAND_SYMBOL = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (THOUSAND_SYMBOL == "")
            {
                THOUSAND_SYMBOL = " ";
            }

            string DECIMAL_SYMBOL = string.Empty;
            DECIMAL_SYMBOL = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            if (DECIMAL_SYMBOL == "")
            {
                DECIMAL_SYMBOL = ",";
            }

            string total_amount =
                Functions.ConvertToString(PrintsExport.SumColumn(voucherManaer.ObjectList[1].DataTable, "TOTAL_AMOUNT"),
                                          DECIMAL_SYMBOL, THOUSAND_SYMBOL);


            PrintsExport.SendMailAPI(GARRERIAMain, file, strTo, get_from,
                fromTo: partner_id,
                partner_name: partner_name,
                partner_name_en: partner_name_en,
                vat_tran_date: vat_tran_date,
                vat_tran_no: vat_tran_no,
                codeTemplate: drPrints["TEMPLATE_PRINTS"].ToString(),
                taxFileNumber: taxFileNumber,
                verificationCode: verificationCode,
                total_amount: total_amount,
                pr_detail_name2: pr_detail_name2
            );

            // Same status rule as SentMail: only get_from 1 and 2 mark the mail as sent here.
            if (get_from == 1)
            {
                voucherManaer.UpdateStatusMailPrints(mParentRow["PR_KEY"].ToString(), mParentRow["VAT_TRAN_NO"].ToString());
            }
            else if (get_from == 2)
            {
                voucherManaer.UpdateStatusMailPrints(voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), voucherManaer.ObjectList[0].GetValue("VAT_TRAN_NO").ToString());
            }
        }

        /// <summary>
        /// Same flow as SentMail for an invoice with a valid PDF on record; for XML signing the
        /// file comes from ReadFileValidToMail, and the report name is looked up through the
        /// in-memory DataView as in SentMailConvert.
        /// </summary>
        private void SentMailValid(ManagerBase voucherManaer)
        {
            string strTo = txtEmail.Memo.EditValue.ToString().Trim();

            string file = string.Empty;
            string partner_id = string.Empty;
            string partner_name = string.Empty;
            string partner_name_en = string.Empty;
            DateTime vat_tran_date = GARRERIAMain.GetDateTimeServer().Date;
            string vat_tran_no = string.Empty;
            string printsId = string.Empty;
            string taxFileNumber = string.Empty;
            string verificationCode = string.Empty;
            string pr_detail_name2 = string.Empty;

            if (get_from == 1)
            {
                partner_id = mParentRow["PR_DETAIL_ID"].ToString();
                vat_tran_date = Convert.ToDateTime(mParentRow["VAT_TRAN_DATE"]);
                vat_tran_no = mParentRow["VAT_TRAN_NO"].ToString();
                printsId = mParentRow["PRINTS_ID"].ToString();
            }
            else if (get_from == 2 || get_from == 3)
            {
                partner_id = txtPr_Detail_Id.Textbox.EditValue.ToString();
                vat_tran_date = Convert.ToDateTime(txtVat_Tran_Date.DateTime.EditValue);
                vat_tran_no = txtVat_Tran_No.Textbox.EditValue.ToString();
                printsId = cboPrints_Id.ComboBox.EditValue.ToString();
            }

            DataRow drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);

            string reportname = string.Empty;

            if (drPrints != null)
            {
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                {
                    DataSet dsInvoiceFile = new DataSet();
                    GARRERIAMain.TableManager.LoadLocalizedTable(dsInvoiceFile, "DM_INVOICE_FILE", "*", "1=1");
                    DataView dvInvoiceFile = new DataView(dsInvoiceFile.Tables["DM_INVOICE_FILE"], "PRINTS_ID = '" + printsId + "' AND PRINTS_SERIE = '" + txtPrints_Serie.Textbox.EditValue.ToString() + "' AND IS_DEFAULT = 1", "", DataViewRowState.CurrentRows);
                    if (dvInvoiceFile.Count > 0)
                    {
                        reportname = dvInvoiceFile[0]["REPORT_NAME"].ToString();
                    }
                    else
                    {
                        reportname = drPrints["REPORT_NAME"].ToString();
                    }
                }
                else
                {
                    reportname = drPrints["REPORT_NAME"].ToString();
                }
                if (drPrints["PR_DETAIL_NAME2"].ToString() != string.Empty)
                {
                    pr_detail_name2 = drPrints["PR_DETAIL_NAME2"].ToString();
                }
                else
                {
                    pr_detail_name2 = drPrints["PR_DETAIL_NAME"].ToString();
                }
            }
            
            if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
            {
                file = PrintsExport.ReadFile(GARRERIAMain, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), reportname);
            }
            else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
            {
                // ReadFileValidToMail replaces the ReadFileToMail call used by SentMail; the rest
                // of the mail data is built the same way.
                file = PrintsExport.ReadFileValidToMail(GARRERIAMain, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), reportname);
            }
            DataRow drPrDetail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", partner_id);
            if (drPrDetail != null)
            {
                partner_name = drPrDetail["PR_DETAIL_NAME"].ToString();
                partner_name_en = drPrDetail["PR_DETAIL_NAME_EN"].ToString();
                taxFileNumber = drPrDetail["TAX_FILE_NUMBER"].ToString();
            }
            DbCommand cmdCode = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT verification_code FROM PDF_FILE WHERE PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY"));
            GARRERIAMain.DbMain.AddInParameter(cmdCode, "PR_KEY", DbType.String, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString());
            object verificationCodeValue = GARRERIAMain.DbMain.ExecuteScalar(cmdCode);
            if (verificationCodeValue != null && verificationCodeValue != DBNull.Value)
            {
                verificationCode = verificationCodeValue.ToString();
            }

            string THOUSAND_SYMBOL = string.Empty;
            THOUSAND_SYMBOL = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (THOUSAND_SYMBOL == "")
            {
                THOUSAND_SYMBOL = " ";
            }

            string DECIMAL_SYMBOL = string.Empty;
            DECIMAL_SYMBOL = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            if (DECIMAL_SYMBOL == "")
            {
                DECIMAL_SYMBOL = ",";
            }

            string total_amount =
                Functions.ConvertToString(PrintsExport.SumColumn(voucherManaer.ObjectList[1].DataTable, "TOTAL_AMOUNT"),
                                          DECIMAL_SYMBOL, THOUSAND_SYMBOL);


            PrintsExport.SendMailAPI(GARRERIAMain, file, strTo, get_from,
                fromTo: partner_id,
                partner_name: partner_name,
                partner_name_en: partner_name_en,
                vat_tran_date: vat_tran_date,
                vat_tran_no: vat_tran_no,
                codeTemplate: drPrints["TEMPLATE_PRINTS"].ToString(),
                taxFileNumber: taxFileNumber,
                verificationCode: verificationCode,
                total_amount: total_amount,
                pr_detail_name2: pr_detail_name2
            );

            if (get_from == 1)
            {
                voucherManaer.UpdateStatusMailPrints(mParentRow["PR_KEY"].ToString(), mParentRow["VAT_TRAN_NO"].ToString());
            }
            else if (get_from == 2)
            {
                voucherManaer.UpdateStatusMailPrints(voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), voucherManaer.ObjectList[0].GetValue("VAT_TRAN_NO").ToString());
            }
        }

        /// <summary>
        /// Sends an SMS about the invoice to the phone number in txtPhone and marks SMS status for
        /// get_from 1 and 2 when PrintsExport.SentSMS succeeds. Failures are shown in a message box
        /// and not thrown, so the caller continues.
        /// </summary>
        private void SentSMS(ManagerBase voucherManaer)
        {
            string strTo = txtEmail.Memo.EditValue.ToString().Trim();

            string file = string.Empty;
            string partner_id = string.Empty;
            string partner_name = string.Empty;
            string partner_name_en = string.Empty;
            DateTime vat_tran_date = GARRERIAMain.GetDateTimeServer().Date;
            string vat_tran_no = string.Empty;
            string printsId = string.Empty;
            string mobile_phone = string.Empty;
            string taxFileNumber = string.Empty;
            string verificationCode = string.Empty;

            if (get_from == 1)
            {
                partner_id = mParentRow["PR_DETAIL_ID"].ToString();
                vat_tran_date = Convert.ToDateTime(mParentRow["VAT_TRAN_DATE"]);
                vat_tran_no = mParentRow["VAT_TRAN_NO"].ToString();
                printsId = mParentRow["PRINTS_ID"].ToString();
            }
            else if (get_from == 2 || get_from == 3)
            {
                partner_id = txtPr_Detail_Id.Textbox.EditValue.ToString();
                vat_tran_date = Convert.ToDateTime(txtVat_Tran_Date.DateTime.EditValue);
                vat_tran_no = txtVat_Tran_No.Textbox.EditValue.ToString();
                printsId = cboPrints_Id.ComboBox.EditValue.ToString();
            }

            DataRow drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);

            string reportname = string.Empty;

            // Only the template row matters here; its TEMPLATE_PRINTS value goes into the message.
            if (drPrints != null)
            {
                reportname = drPrints["REPORT_NAME"].ToString();
            }

            DataRow drPrDetail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", partner_id);
            if (drPrDetail != null)
            {
                partner_name = drPrDetail["PR_DETAIL_NAME"].ToString();
                partner_name_en = drPrDetail["PR_DETAIL_NAME_EN"].ToString();
                taxFileNumber = drPrDetail["TAX_FILE_NUMBER"].ToString();
                // The phone is taken from txtPhone only when a customer row exists; otherwise it
                // stays empty and the invalid-phone message is shown even if the field has a
                // number.
                mobile_phone = txtPhone.Textbox.EditValue.ToString();
            }

            if (mobile_phone != string.Empty)
            {
                DbCommand cmdCode = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT verification_code FROM PDF_FILE WHERE PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY"));
                GARRERIAMain.DbMain.AddInParameter(cmdCode, "PR_KEY", DbType.String, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString());
                object verificationCodeValue = GARRERIAMain.DbMain.ExecuteScalar(cmdCode);
                if (verificationCodeValue != null && verificationCodeValue != DBNull.Value)
                {
                    verificationCode = verificationCodeValue.ToString();
                }

                string error = string.Empty;
                // SentSMS reports success by its return value and writes any failure text into
                // error through the ref parameter.
                if (PrintsExport.SentSMS(GARRERIAMain, partner_id, partner_name, taxFileNumber, mobile_phone,
                    drPrints["TEMPLATE_PRINTS"].ToString(), vat_tran_no, vat_tran_date, verificationCode, ref error))
                {
                    if (get_from == 1)
                    {
                        voucherManaer.UpdateStatusSMSPrints(mParentRow["PR_KEY"].ToString(), mParentRow["VAT_TRAN_NO"].ToString());
                    }
                    else if (get_from == 2)
                    {
                        voucherManaer.UpdateStatusSMSPrints(voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), voucherManaer.ObjectList[0].GetValue("VAT_TRAN_NO").ToString());
                    }
                }
                else
                {
                    // A failed send shows the returned error and leaves the SMS status unchanged.
                    GARRERIAMessageBox.ShowErrorMessage(error);
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG_INVALID_MOBILE_PHONE"));
            }
        }

        /// <summary>
        /// Mails a draft of a not-yet-issued sale (get_from 4). With PDF signing it exports the
        /// sale report to a PDF; with XML signing it builds XML, HTML and PDF from the XSL template
        /// and attaches a zip or a file list. No verification code is sent and no status is
        /// updated.
        /// </summary>
        private void SentMailDraft(ManagerBase voucherManaer)
        {
            String forder = PrintsExport.getForderTemp() + Guid.NewGuid();
            PrintsExport.CreateDirectory(forder);
            string strTo = txtEmail.Memo.EditValue.ToString().Trim();

            string file = string.Empty;
            string partner_id = string.Empty;
            string partner_name = string.Empty;
            string partner_name_en = string.Empty;
            DateTime vat_tran_date = GARRERIAMain.GetDateTimeServer().Date;
            string vat_tran_no = string.Empty;
            string printsId = string.Empty;
            string taxFileNumber = string.Empty;
            string pr_detail_name2 = string.Empty;
            string reportname = string.Empty;


            // All ids come from the form fields, which LoadData filled from the sale form's
            // header.
            partner_id = txtPr_Detail_Id.Textbox.EditValue.ToString();
            vat_tran_date = Convert.ToDateTime(txtVat_Tran_Date.DateTime.EditValue);
            vat_tran_no = txtVat_Tran_No.Textbox.EditValue.ToString();
            printsId = cboPrints_Id.ComboBox.EditValue.ToString();


            DataRow drPrDetail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", partner_id);
            if (drPrDetail != null)
            {
                partner_name = drPrDetail["PR_DETAIL_NAME"].ToString();
                partner_name_en = drPrDetail["PR_DETAIL_NAME_EN"].ToString();
                taxFileNumber = drPrDetail["TAX_FILE_NUMBER"].ToString();
            }

            if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
            {
                // The draft PDF is named by template id, customer id and server date with "/"
                // replaced, e.g. template 01GTKT0/001 and customer KH/01 give 01GTKT0_001_KH_01_
                // followed by the date and .pdf; the invoice number is not part of it.
                string strfilepdf = forder + "\\" + cboPrints_Id.ComboBox.EditValue.ToString().Replace("/", "_") + "_" + txtPr_Detail_Id.Textbox.EditValue.ToString().Replace("/", "_") + "_" + GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".pdf";
                file = strfilepdf;

                if (mFrmSale != null)
                {
                    //Template
                    string printsId1 = cboPrints_Id.ComboBox.EditValue.ToString();
                    DataRow drPrints1 = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId1);
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                    {
                        IFTSDbConnection db = GARRERIAMain.DbMain;
                        DbCommand cmdInvoiceFile = db.GetSqlStringCommand("SELECT REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE") + " AND IS_DEFAULT = 1");
                        db.AddInParameter(cmdInvoiceFile, "PRINTS_ID", DbType.String, printsId1);
                        db.AddInParameter(cmdInvoiceFile, "PRINTS_SERIE", DbType.String, txtPrints_Serie.Textbox.EditValue.ToString());
                        DataTable dtInvoiceFile = db.LoadDataTable(cmdInvoiceFile, "DM_INVOICE_FILE");
                        if (dtInvoiceFile.Rows.Count > 0)
                        {
                            reportname = dtInvoiceFile.Rows[0]["REPORT_NAME"].ToString();
                        }
                        else
                        {
                            reportname = drPrints1["REPORT_NAME"].ToString();
                        }
                    }
                    else
                    {
                        reportname = drPrints1["REPORT_NAME"].ToString();
                    }

                    if (drPrints1 != null && voucherManaer != null)
                    {
                        pr_detail_name2 = drPrints1["PR_DETAIL_NAME"].ToString();
                        // The report file is always REPORT_NAME of the DM_PRINTS row plus .REPX,
                        // without the _NT variant the preview uses.
                        string url = Functions.GetPathName() + "REPORTS\\" + drPrints1["REPORT_NAME"].ToString().Trim() + ".REPX";
                        XtraReport rpt = new XtraReport();
                        // This Rpt_Sale overload also receives the invoice number, serie and
                        // template id from the fields.
                        rpt = new Rpt_Sale(GARRERIAMain, voucherManaer, url, 0, false, string.Empty, "Rpt_Sale", txtVat_Tran_No.Textbox.EditValue.ToString(), txtPrints_Serie.Textbox.EditValue.ToString(), cboPrints_Id.ComboBox.EditValue.ToString());

                        // The PDF options are set on the report's own export options object before
                        // ExportToPdf uses it.
                        PdfExportOptions pdfOptions = rpt.ExportOptions.Pdf;
                        pdfOptions.ConvertImagesToJpeg = false;
                        pdfOptions.ImageQuality = PdfJpegImageQuality.Medium;

                        rpt.ExportToPdf(strfilepdf, pdfOptions);
                    }

                }

                string THOUSAND_SYMBOL = string.Empty;
                THOUSAND_SYMBOL = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
                if (THOUSAND_SYMBOL == "")
                {
                    THOUSAND_SYMBOL = " ";
                }

                string DECIMAL_SYMBOL = string.Empty;
                DECIMAL_SYMBOL = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
                if (DECIMAL_SYMBOL == "")
                {
                    DECIMAL_SYMBOL = ",";
                }

                string total_amount =
                    Functions.ConvertToString(PrintsExport.SumColumn(voucherManaer.ObjectList[1].DataTable, "TOTAL_AMOUNT"),
                                              DECIMAL_SYMBOL, THOUSAND_SYMBOL);


                // In the PDF branch the template id goes in as codeTemplate; the XML branch sends
                // TEMPLATE_PRINTS instead.
                PrintsExport.SendMailAPI(GARRERIAMain, file, strTo, get_from,
                    fromTo: partner_id,
                    partner_name: partner_name,
                    partner_name_en: partner_name_en,
                    vat_tran_date: vat_tran_date,
                    vat_tran_no: vat_tran_no,
                    codeTemplate: printsId,
                    taxFileNumber: taxFileNumber,
                    verificationCode: string.Empty,
                    total_amount: total_amount,
                    pr_detail_name2: pr_detail_name2
                );
            }
            else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
            {

                // The XML branch reads the template row again; its serie, not the txtPrints_Serie
                // field, names the files and is used in the report lookup.
                DataRow drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
                pr_detail_name2 = drPrints["PR_DETAIL_NAME"].ToString();
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                {
                    IFTSDbConnection db = GARRERIAMain.DbMain;
                    DbCommand cmdInvoiceFile = db.GetSqlStringCommand("SELECT REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE") + " AND IS_DEFAULT = 1");
                    db.AddInParameter(cmdInvoiceFile, "PRINTS_ID", DbType.String, printsId);
                    db.AddInParameter(cmdInvoiceFile, "PRINTS_SERIE", DbType.String, drPrints["PRINTS_SERIE"].ToString());
                    DataTable dtInvoiceFile = db.LoadDataTable(cmdInvoiceFile, "DM_INVOICE_FILE");
                    if (dtInvoiceFile.Rows.Count > 0)
                        reportname = dtInvoiceFile.Rows[0]["REPORT_NAME"].ToString();
                    else
                        reportname = drPrints["REPORT_NAME"].ToString();
                }
                else
                {
                    reportname = drPrints["REPORT_NAME"].ToString();
                }
                string strfilexml = forder + "\\" + vat_tran_no.Replace("/", "_") + "_" + printsId.Replace("/", "_") + "_" + drPrints["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".xml";
                file = strfilexml;

                PrintsExport.CreateXml(GARRERIAMain, voucherManaer, strfilexml, forder, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString(), vat_tran_no, vat_tran_date, reportname, drPrints, false);


                PrintsExport.ReadFileXsl(GARRERIAMain, drPrints["REPORT_NAME"].ToString(), printsId, drPrints["PRINTS_SERIE"].ToString(), forder);

                string strfilehtml = forder + "\\" + vat_tran_no.Replace("/", "_") + "_" + printsId.Replace("/", "_") + "_" + drPrints["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".html";
                string strfilepdf = forder + "\\" + vat_tran_no.Replace("/", "_") + "_" + printsId.Replace("/", "_") + "_" + drPrints["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".pdf";

                // HTML and PDF are produced only when ReadFileXsl left invoice.xsl in the folder;
                // otherwise only the XML file exists.
                if (File.Exists(forder + "\\invoice.xsl"))
                {
                    PrintsExport.TransformXMLToHTML(strfilexml, forder + "\\invoice.xsl", strfilehtml);
                    PrintsExport.TransformHTMLToPDF(strfilehtml, strfilepdf);
                }

                string filezip = vat_tran_no.Replace("/", "_") + "_" + printsId.Replace("/", "_") + "_" + drPrints["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".zip";

                string file1 = string.Empty;
                // With EMAIL_BY_API the whole work folder is zipped and the zip path is sent;
                // otherwise the XML and PDF paths are joined with a semicolon.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("EMAIL_BY_API"))
                {
                    file1 = PrintsExport.CompressFile(forder, filezip);
                }
                else
                {
                    file1 = strfilexml + ";" + strfilepdf;
                }

                string THOUSAND_SYMBOL = string.Empty;
                THOUSAND_SYMBOL = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
                if (THOUSAND_SYMBOL == "")
                {
                    THOUSAND_SYMBOL = " ";
                }

                string DECIMAL_SYMBOL = string.Empty;
                DECIMAL_SYMBOL = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
                if (DECIMAL_SYMBOL == "")
                {
                    DECIMAL_SYMBOL = ",";
                }

                string total_amount =
                    Functions.ConvertToString(PrintsExport.SumColumn(voucherManaer.ObjectList[1].DataTable, "TOTAL_AMOUNT"),
                                              DECIMAL_SYMBOL, THOUSAND_SYMBOL);


                PrintsExport.SendMailAPI(GARRERIAMain, file1, strTo, get_from,
                    fromTo: partner_id,
                    partner_name: partner_name,
                    partner_name_en: partner_name_en,
                    vat_tran_date: vat_tran_date,
                    vat_tran_no: vat_tran_no,
                    codeTemplate: drPrints["TEMPLATE_PRINTS"].ToString(),
                    taxFileNumber: taxFileNumber,
                    verificationCode: string.Empty,
                    total_amount: total_amount,
                    pr_detail_name2: pr_detail_name2
                );
            }
        }

        /// <summary>
        /// Renders the sale report's _CONVERT variant to a PDF, opens it, uploads it with the given
        /// code and key, and deletes its folder; only get_from 1 with a list row does any work.
        /// Export errors are reported, and the convert status update after the catch blocks runs
        /// whether or not the export succeeded.
        /// </summary>
        private void ExportToPdf(ManagerBase voucherManaer, string code, string pr_key)
        {
            try
            {
                //Xuất ra file PDF và up lên hệ thống
                String forder = PrintsExport.getForderTemp() + Guid.NewGuid();
                PrintsExport.CreateDirectory(forder);
                string strFile = string.Empty;
                strFile = forder + "\\" + txtVat_Tran_No.Textbox.EditValue.ToString().Replace("/", "_") + "_" + cboPrints_Id.ComboBox.EditValue.ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".pdf";

                if (get_from == 1)
                {
                    if (mParentRow != null)
                    {
                        string printsId = mParentRow["PRINTS_ID"].ToString();
                        DataRow drPrintsconvert = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
                        if (drPrintsconvert != null && voucherManaer != null)
                        {
                            // The converted layout is the template's REPORT_NAME with
                            // _CONVERT.REPX appended, e.g. HD01 gives REPORTS\HD01_CONVERT.REPX.
                            string url = Functions.GetPathName() + "REPORTS\\" + drPrintsconvert["REPORT_NAME"].ToString().Trim() + "_CONVERT.REPX";
                            XtraReport rpt = new XtraReport();
                            rpt = new Rpt_Sale(GARRERIAMain, voucherManaer, url, 0, false, string.Empty, "Rpt_Sale", txtVat_Tran_No.Textbox.EditValue.ToString(), txtPrints_Serie.Textbox.EditValue.ToString(), cboPrints_Id.ComboBox.EditValue.ToString());

                            PdfExportOptions pdfOptions = rpt.ExportOptions.Pdf;
                            pdfOptions.ConvertImagesToJpeg = false;
                            pdfOptions.ImageQuality = PdfJpegImageQuality.Medium;

                            rpt.ExportToPdf(strFile, pdfOptions);
                            Process.Start(strFile);

                            //Upload
                            PrintsExport.Upload(GARRERIAMain, strFile, pr_key, code, drPrintsconvert["REPORT_NAME"].ToString().Trim(), drPrintsconvert["TEMPLATE_PRINTS"].ToString().Trim());
                            // The temporary folder is removed only after a successful upload; an
                            // exception before this line leaves it in place.
                            PrintsExport.DeleteDirectories(forder);
                        }
                    }
                }
               
            }
            catch (GARRERIAException FTSe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(FTSe);
            }
            catch (Exception et)
            {
                GARRERIAMain.ExceptionManager.ProcessException(et);
            }
            if (get_from == 1)
            {
                // Needs a DateTime in txtConvert_Date and a non-null mParentRow, both of which
                // hold for get_from 1 after LoadData.
                voucherManaer.UpdateStatusConvertPrints(mParentRow["PR_KEY"].ToString(), mParentRow["VAT_TRAN_NO"].ToString(), txtContact_Person.Textbox.EditValue.ToString(), (DateTime)txtConvert_Date.DateTime.EditValue);
            }
        }

        /// <summary>
        /// Bắt đầu Layout các controls
        /// </summary>
        public override void LayoutItems()
        {
            // One FlowLayout per container: the inherited groupBox, groupVAT and groupPrDetail.
            // All three use the same gaps and left alignment; the inner group boxes get a top
            // margin of 20 instead of 10.
            FlowLayout topLayout = new FlowLayout();
            topLayout.ContainerControl = groupBox;
            topLayout.TopMargin = 10;
            topLayout.HorzNearMargin = 10;
            topLayout.BottomMargin = 10;
            topLayout.VGap = 3;
            topLayout.HGap = 5;
            topLayout.AutoLayout = true;
            topLayout.Alignment = FlowAlignment.Left;

            FlowLayout topLayoutVat = new FlowLayout();
            topLayoutVat.ContainerControl = groupVAT;
            topLayoutVat.TopMargin = 20;
            topLayoutVat.HorzNearMargin = 10;
            topLayoutVat.BottomMargin = 10;
            topLayoutVat.VGap = 3;
            topLayoutVat.HGap = 5;
            topLayoutVat.AutoLayout = true;
            topLayoutVat.Alignment = FlowAlignment.Left;

            FlowLayout topLayoutPrDetail = new FlowLayout();
            topLayoutPrDetail.ContainerControl = groupPrDetail;
            topLayoutPrDetail.TopMargin = 20;
            topLayoutPrDetail.HorzNearMargin = 10;
            topLayoutPrDetail.BottomMargin = 10;
            topLayoutPrDetail.VGap = 3;
            topLayoutPrDetail.HGap = 5;
            topLayoutPrDetail.AutoLayout = true;
            topLayoutPrDetail.Alignment = FlowAlignment.Left;
        }

        /// <summary>
        /// Xuất ra file PDF
        /// </summary>
        /// <param name="voucherManaer"></param>
        /// <param name="code"></param>
        private void Export(ManagerBase voucherManaer, string code)
        {
            

            // Issues the invoice: builds the file names, finds the report and template row by
            // get_from, checks that an XSL template is attached, and lets PrintsExport sign and
            // upload it. On success it creates the sale prints warehouse record and mails or texts
            // the customer when the boxes are checked; a false result throws with the certificate
            // message.
            string forder = string.Empty;

            string strfilexml = string.Empty;
            string strfilexmlconvert = string.Empty;
            string reportname = String.Empty;

            forder = PrintsExport.getForderTemp() + Guid.NewGuid();

            DataRow drPrints = null;
            PrintsExport.CreateDirectory(forder);
            string strTemplate = string.Empty;
            // strfilexml is the full XML path inside the new folder, while strfilexmlconvert is
            // the same name without the folder.
            strfilexml = forder + "\\" + txtVat_Tran_No.Textbox.EditValue.ToString().Replace("/", "_") + "_" + cboPrints_Id.ComboBox.EditValue.ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".xml";
            strfilexmlconvert = txtVat_Tran_No.Textbox.EditValue.ToString().Replace("/", "_") + "_" + cboPrints_Id.ComboBox.EditValue.ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".xml";

            string strFileHtml = string.Empty;

            // Each source fills drPrints, the report name and strFileHtml (the voucher's PR_KEY);
            // with get_from 4 drPrints stays null.
            if (get_from == 1)
            {
                if (mParentRow != null)
                {
                    string printsId = mParentRow["PRINTS_ID"].ToString();
                    drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
                    
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                    {
                        IFTSDbConnection db = GARRERIAMain.DbMain;
                        DbCommand cmdInvoiceFile = db.GetSqlStringCommand("SELECT REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE") + " AND IS_DEFAULT = 1");
                        db.AddInParameter(cmdInvoiceFile, "PRINTS_ID", DbType.String, printsId);
                        db.AddInParameter(cmdInvoiceFile, "PRINTS_SERIE", DbType.String, mParentRow["PRINTS_SERIE"].ToString());
                        DataTable dtInvoiceFile = db.LoadDataTable(cmdInvoiceFile, "DM_INVOICE_FILE");
                        if (dtInvoiceFile.Rows.Count > 0)
                        {
                            reportname = dtInvoiceFile.Rows[0]["REPORT_NAME"].ToString();
                        }
                        else
                        {
                            reportname = drPrints["REPORT_NAME"].ToString();
                        }
                    }
                    else
                    {
                        reportname = drPrints["REPORT_NAME"].ToString();
                    }

                    if (drPrints != null && voucherManaer != null)
                    {
                        strFileHtml = mParentRow["PR_KEY"].ToString();
                    }
                }
            }
            else if (get_from == 2)
            {
                if (mFrmSale != null)
                {
                    string printsId = voucherManaer.ObjectList[0].GetValue("PRINTS_ID").ToString();
                    drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                    {
                        IFTSDbConnection db = GARRERIAMain.DbMain;
                        DbCommand cmdInvoiceFile = db.GetSqlStringCommand("SELECT REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE") + " AND IS_DEFAULT = 1");
                        db.AddInParameter(cmdInvoiceFile, "PRINTS_ID", DbType.String, printsId);
                        db.AddInParameter(cmdInvoiceFile, "PRINTS_SERIE", DbType.String, voucherManaer.ObjectList[0].GetValue("VAT_TRAN_SERIE").ToString());
                        DataTable dtInvoiceFile = db.LoadDataTable(cmdInvoiceFile, "DM_INVOICE_FILE");
                        if (dtInvoiceFile.Rows.Count > 0)
                        {
                            reportname = dtInvoiceFile.Rows[0]["REPORT_NAME"].ToString();
                        }
                        else
                        {
                            reportname = drPrints["REPORT_NAME"].ToString();
                        }
                    }
                    else
                    {
                        reportname = drPrints["REPORT_NAME"].ToString();
                    }
                    if (drPrints != null && voucherManaer != null)
                    {
                        strFileHtml = voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString();
                    }
                }
            }
            else if (get_from == 3)
            {
                if (mFrmParent != null)
                {
                    string printsId = ((Prints_Delete)(mFrmParent.DataObject)).GetValue("PRINTS_ID").ToString();
                    drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                    {
                        IFTSDbConnection db = GARRERIAMain.DbMain;
                        DbCommand cmdInvoiceFile = db.GetSqlStringCommand("SELECT REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE") + " AND IS_DEFAULT = 1");
                        db.AddInParameter(cmdInvoiceFile, "PRINTS_ID", DbType.String, printsId);
                        db.AddInParameter(cmdInvoiceFile, "PRINTS_SERIE", DbType.String, ((Prints_Delete)(mFrmParent.DataObject)).GetValue("VAT_TRAN_SERIE").ToString());
                        DataTable dtInvoiceFile = db.LoadDataTable(cmdInvoiceFile, "DM_INVOICE_FILE");
                        if (dtInvoiceFile.Rows.Count > 0)
                        {
                            reportname = dtInvoiceFile.Rows[0]["REPORT_NAME"].ToString();
                        }
                        else
                        {
                            reportname = drPrints["REPORT_NAME"].ToString();
                        }
                    }
                    else
                    {
                        reportname = drPrints["REPORT_NAME"].ToString();
                    }
                    if (drPrints != null && voucherManaer != null)
                    {
                        strFileHtml = voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString();
                    }
                }
            }

            // Builds the same path as strfilexml; the two are passed to ExportPXK and Export as
            // separate arguments.
            string strfilexmlgd5 = forder + "\\" + txtVat_Tran_No.Textbox.EditValue.ToString().Replace("/", "_") + "_" + cboPrints_Id.ComboBox.EditValue.ToString().Replace("/", "_") + "_" + txtPrints_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + GARRERIAMain.GetDateTimeServer().Date.ToString("yyyy-MM-dd") + ".xml";


            // An empty print form falls back to PrintsForm.VND.
            if (cboPrint_Form.ComboBox.EditValue.ToString() != string.Empty)
                strTemplate = cboPrint_Form.ComboBox.EditValue.ToString();
            else
                strTemplate = PrintsForm.VND;

            // Issuing stops with an exception when no XSL template is attached to this report,
            // template id and serie.
            if (!PrintsExport.CheckExitsXslFile(GARRERIAMain, reportname, drPrints["PRINTS_ID"].ToString(), drPrints["PRINTS_SERIE"].ToString()))
            {
                throw new Exception("Chưa gắn mẫu hóa đơn!");
            }

            // MAU6 templates are issued through ExportPXK, every other type through
            // PrintsExport.Export; both return false when signing fails.
            if (PrintsExport.GetPrintsType(GARRERIAMain, drPrints["PRINTS_ID"].ToString(), drPrints["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU6)
            {
                if (PrintsExport.ExportPXK(GARRERIAMain, voucherManaer, strfilexml, strfilexmlgd5, forder, strFileHtml, code, strTemplate, strfilexmlconvert, reportname, drPrints))
                {
                    if (get_from == 1)
                    {
                        voucherManaer.Create_Sale_Prints_Warehouse(code); //tao phiếu sao kê hóa đơn
                        // Mail and SMS run only after the warehouse record is created, and only
                        // when their boxes are ticked.
                        if (chkIs_Mail.CheckBox.Checked)
                        {
                            SentMail(voucherManaer);
                        }

                        if (chkIs_SMS.CheckBox.Checked)
                        {
                            SentSMS(voucherManaer);
                        }
                    }
                    else if (get_from == 2)
                    {
                        mFrmSale.ObjectManager.Create_Sale_Prints_Warehouse(code); //tao phiếu sao kê hóa đơn
                        if (chkIs_Mail.CheckBox.Checked)
                        {
                            SentMail(mFrmSale.ObjectManager);
                        }
                        if (chkIs_SMS.CheckBox.Checked)
                        {
                            SentSMS(mFrmSale.ObjectManager);
                        }
                    }
                }
                else
                {
                    // GARRERIACertificate.message carries the signing server's text into the
                    // exception, which btnOk_Click's inner catch reports.
                    throw new Exception("Lỗi server chữ ký số: " + GARRERIACertificate.message);
                }
            }
            else
            {
                // Same success handling as the MAU6 branch: warehouse record first, then optional
                // mail and SMS for get_from 1 and 2.
                if (PrintsExport.Export(GARRERIAMain, voucherManaer, strfilexml, strfilexmlgd5, forder, strFileHtml, code, strTemplate, strfilexmlconvert, reportname, drPrints))
                {
                    if (get_from == 1)
                    {
                        voucherManaer.Create_Sale_Prints_Warehouse(code); //tao phiếu sao kê hóa đơn
                        if (chkIs_Mail.CheckBox.Checked)
                        {
                            SentMail(voucherManaer);
                        }

                        if (chkIs_SMS.CheckBox.Checked)
                        {
                            SentSMS(voucherManaer);
                        }
                    }
                    else if (get_from == 2)
                    {
                        mFrmSale.ObjectManager.Create_Sale_Prints_Warehouse(code); //tao phiếu sao kê hóa đơn
                        if (chkIs_Mail.CheckBox.Checked)
                        {
                            SentMail(mFrmSale.ObjectManager);
                        }
                        if (chkIs_SMS.CheckBox.Checked)
                        {
                            SentSMS(mFrmSale.ObjectManager);
                        }
                    }
                }
                else
                {
                    throw new Exception("Lỗi server chữ ký số: " + GARRERIACertificate.message);
                }
            }

            //Xóa thư muc vừa tạo
            PrintsExport.DeleteDirectories(forder);
        }


        #endregion

        /// <summary>
        /// Only with a sale form (get_from 2 or 4) does choosing another template refill the serie
        /// and template serie from DM_PRINTS; both are cleared when the id has no row. For list
        /// rows and delete records the fields keep their loaded values.
        /// </summary>
        private void cboPrints_Id_ComboChange(object sender, EventArgs e)
        {
            if (mFrmSale != null)
            {
                string printsId = cboPrints_Id.ComboBox.EditValue.ToString();
                DataRow drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", printsId);
                if (drPrints != null)
                {
                    txtPrints_Serie.Textbox.EditValue = drPrints["PRINTS_SERIE"];
                    txtTemplate_Serie.Textbox.EditValue = drPrints["TEMPLATE_PRINTS"];
                }
                else
                {
                    txtPrints_Serie.Textbox.EditValue = string.Empty;
                    txtTemplate_Serie.Textbox.EditValue = string.Empty;
                }
            }
        }

        #region Report List
        /// <summary>
        /// The FileOk handler attached here does the import work; the dialog result itself is not
        /// checked.
        /// </summary>
        private void cmdImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.FileOk += new System.ComponentModel.CancelEventHandler(this.openFile_FileOk);

                dlg.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Exports only when a template is selected; the default file name is data with a .repx
        /// filter, and saveFile_FileOk writes the file.
        /// </summary>
        private void cmdExport_Click(object sender, EventArgs e)
        {
            if (listReport.SelectedItem is FrmTranPrint.TransactionOutputObject)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.FileName = "data";
                dialog.Filter = "Report File (*.repx)|*.repx";
                dialog.FileOk += new CancelEventHandler(saveFile_FileOk);
                dialog.Title = GARRERIAMain.MsgManager.Localize("MSG_REPORTEXPORT_FILE");
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Deletes a selected template copy after confirmation; only users in the ADMIN group may
        /// do so, and only items with Is_Copy equal to 1 can be deleted.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (GARRERIAMain.UserInfo.UserGroupID != "ADMIN")
                {
                    throw new GARRERIAException("MSG_NO_PERMISSION");
                }
                FrmTranPrint.TransactionOutputObject ob = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
                if (ob != null && ob.Is_Copy == 1)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("MSG_DELETE_RECORD_CONFIRM")) == DialogResult.Yes)
                    {
                        string sqlString = "delete from SYS_TRAN_OUTPUT_NO_TRAN where pr_key = " + GARRERIAMain.BuildParameterName("pr_key");
                        DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);

                        // The decimal key is sent with DbType.Currency, the same type every query
                        // on this table uses for pr_key.
                        GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Currency, ob.Pr_Key);
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

                        // Reloads the list so the deleted template disappears and the first item
                        // is selected again.
                        LoadOutputList();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Copies the selected template under a new name: it writes the stored bytes to a temporary
        /// .repx file, reads them back and inserts a new PHHD row marked as a copy. If the source
        /// row has no data GetFile returns an empty string, OpenRead throws and the outer catch
        /// reports it.
        /// </summary>
        private void cmdCopy_Click(object sender, EventArgs e)
        {
            try
            {
                FrmTranPrint.TransactionOutputObject ob = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
                if (ob != null)
                {
                    FrmGetString frmget = new FrmGetString(GARRERIAMain.MsgManager.Localize("MSG_TRAN_OUTPUT_TITLE"), GARRERIAMain.MsgManager.Localize("MSG_TRAN_OUTPUT"));
                    // FrmGetString must return DialogResult.Yes for the copy to go ahead; the
                    // entered text is read from RetVal.
                    if (frmget.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                    {
                        // A new key is taken from FunctionsBase.GetPr_key before the insert, so
                        // the copy never reuses the source's key.
                        decimal pr_key = FunctionsBase.GetPr_key("SYS_TRAN_OUTPUT_NO_TRAN", GARRERIAMain);
                        //Select report template 
                        string filename = GetFile(ob.Pr_Key);
                        //open file   
                        FileStream stream = System.IO.File.OpenRead(filename);
                        try
                        {
                            //read file to byte     
                            Byte[] buffer = new Byte[stream.Length];
                            stream.Read(buffer, 0, Convert.ToInt32(stream.Length));
                            stream.Close();

                            //save it to database  

                            string insertcmd = "insert into SYS_TRAN_OUTPUT_NO_TRAN(pr_key,tran_id, output_name,report_file_data,is_copy,active,report_file_name,organization_id,user_id)  values(" + GARRERIAMain.BuildParameterName("PR_KEY") + "," +
                            GARRERIAMain.BuildParameterName("TRAN_ID") + "," + GARRERIAMain.BuildParameterName("OUTPUT_NAME") + "," + GARRERIAMain.BuildParameterName("REPORT_FILE_DATA") + "," + GARRERIAMain.BuildParameterName("IS_COPY") + "," + GARRERIAMain.BuildParameterName("ACTIVE") + "," +
                            GARRERIAMain.BuildParameterName("REPORT_FILE_NAME") + "," + GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + "," + GARRERIAMain.BuildParameterName("USER_ID") + ")";

                            DbCommand commdbold = GARRERIAMain.DbMain.GetSqlStringCommand(insertcmd);
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "pr_key", DbType.Currency, pr_key);
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "tran_id", DbType.String, "PHHD");
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "output_name", DbType.String, frmget.RetVal);
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "report_file_data", DbType.Binary, buffer);
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "is_copy", DbType.Int16, 1);
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "active", DbType.Int16, 1);
                            // The report file name is the fixed prefix plus the integer key, e.g.
                            // key 15 gives rpt_InvoiceNotice15.
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "report_file_name", DbType.String, ("rpt_InvoiceNotice" + Convert.ToInt64(pr_key)));
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "organization_id", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "user_id", DbType.String, GARRERIAMain.UserInfo.UserID);
                            GARRERIAMain.DbMain.ExecuteNonQuery(commdbold);

                            LoadOutputList();
                        }
                        finally
                        {
                            stream.Close();
                        }
                        // The temporary .repx written by GetFile is removed once the copy is
                        // stored.
                        Functions.FileDelete(filename);
                    }
                    frmget.Close();
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Refills listReport with active PHHD templates visible to the user's organization: rows
        /// with an empty organization, the user's own, or its independent parent. The rows are
        /// sorted by PR_KEY and the first item is selected when any exist.
        /// </summary>
        private void LoadOutputList()
        {

            listReport.Items.Clear();
            //Lay danh sách các donvi cha mà không phải là độc lập
            string independParentOrg = Dm_Organization.GetIndependantParentOrganization(GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1"), GARRERIAMain.UserInfo.OrganizationID);
            String strsql1 = "select PR_KEY,OUTPUT_NAME,IS_COPY from SYS_TRAN_OUTPUT_NO_TRAN where tran_id = 'PHHD' and (ORGANIZATION_ID='' OR ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + " OR ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("PARENT_ORGANIZATION_ID") + ") and active=1 ORDER BY PR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql1);
            // Null organization ids are sent as empty strings, which then match only templates
            // with an empty organization.
            GARRERIAMain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PARENT_ORGANIZATION_ID", DbType.String, independParentOrg ?? string.Empty);
            foreach (DataRow r in GARRERIAMain.DbMain.LoadDataTable(cmd, "SYS_TRAN_OUTPUT_NO_TRAN").Rows)
            {
                // The casts require pr_key to come back as decimal and is_copy as short; any other
                // column type throws InvalidCastException.
                FrmTranPrint.TransactionOutputObject tran = new FrmTranPrint.TransactionOutputObject((decimal)r["pr_key"], r["output_name"].ToString(), (short)r["is_copy"]);
                listReport.Items.Add(tran);
            }

            if (listReport.Items.Count > 0)
                listReport.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes the stored template bytes for the key to a new temporary .repx file and returns
        /// its path; the caller must delete it. With no row or a NULL value nothing is written and
        /// an empty string is returned.
        /// </summary>
        public string GetFile(decimal pr_key)
        {

            string sqlString = "SELECT REPORT_FILE_DATA FROM SYS_TRAN_OUTPUT_NO_TRAN WHERE PR_KEY=" + GARRERIAMain.BuildParameterName("PR_KEY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Currency, pr_key);
            object reportFileData = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (reportFileData != null && reportFileData != DBNull.Value)
            {
                byte[] rData = (byte[])reportFileData;
                string filename = Functions.GetTempFilePathWithExtension(".repx");
                FileStream stream = new FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                stream.Write(rData, 0, rData.Length);
                stream.Close();
                return filename;
            }

            return string.Empty;
        }

        /// <summary>
        /// Writes the stored template bytes into the given path, overwriting any file there through
        /// FileMode.Create; with no row or a NULL value no file is written.
        /// </summary>
        public void GetFile(decimal pr_key, string filename)
        {

            string sqlString = "SELECT REPORT_FILE_DATA FROM SYS_TRAN_OUTPUT_NO_TRAN WHERE PR_KEY=" + GARRERIAMain.BuildParameterName("PR_KEY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Currency, pr_key);
            object reportFileData = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (reportFileData != null && reportFileData != DBNull.Value)
            {
                byte[] rData = (byte[])reportFileData;
                FileStream stream = new FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                stream.Write(rData, 0, rData.Length);
                stream.Close();
            }
        }

        /// <summary>
        /// Imports the chosen file as a new PHHD template: it asks for a name, reads the whole file
        /// into memory and inserts it as an active copy under a new key, then reloads the list.
        /// </summary>
        private void openFile_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                if (Functions.FileExists(((OpenFileDialog)sender).FileName))
                {
                    FrmGetString frmget = new FrmGetString(GARRERIAMain.MsgManager.Localize("MSG_TRAN_OUTPUT_TITLE"), GARRERIAMain.MsgManager.Localize("MSG_TRAN_OUTPUT"));
                    if (frmget.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                    {
                        decimal pr_key = FunctionsBase.GetPr_key("SYS_TRAN_OUTPUT_NO_TRAN", GARRERIAMain);
                        FileStream stream = System.IO.File.OpenRead(((OpenFileDialog)sender).FileName);
                        try
                        {
                            Byte[] buffer = new Byte[stream.Length];
                            stream.Read(buffer, 0, Convert.ToInt32(stream.Length));
                            stream.Close();

                            //save it to database

                            string insertcmd = "insert into SYS_TRAN_OUTPUT_NO_TRAN(pr_key,tran_id, output_name,report_file_data,is_copy,active,report_file_name,organization_id,user_id)  values(" + GARRERIAMain.BuildParameterName("PR_KEY") + "," +
                            GARRERIAMain.BuildParameterName("TRAN_ID") + "," + GARRERIAMain.BuildParameterName("OUTPUT_NAME") + "," + GARRERIAMain.BuildParameterName("REPORT_FILE_DATA") + "," + GARRERIAMain.BuildParameterName("IS_COPY") + "," + GARRERIAMain.BuildParameterName("ACTIVE") + "," +
                            GARRERIAMain.BuildParameterName("REPORT_FILE_NAME") + "," + GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + "," + GARRERIAMain.BuildParameterName("USER_ID") + ")";

                            DbCommand commdbold = GARRERIAMain.DbMain.GetSqlStringCommand(insertcmd);
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "pr_key", DbType.Currency, pr_key);
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "tran_id", DbType.String, "PHHD");
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "output_name", DbType.String, frmget.RetVal);
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "report_file_data", DbType.Binary, buffer);
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "is_copy", DbType.Int16, 1);
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "active", DbType.Int16, 1);
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "report_file_name", DbType.String, ("rpt_InvoiceNotice" + Convert.ToInt64(pr_key)));
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "organization_id", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
                            GARRERIAMain.DbMain.AddInParameter(commdbold, "user_id", DbType.String, GARRERIAMain.UserInfo.UserID);
                            GARRERIAMain.DbMain.ExecuteNonQuery(commdbold);
                            LoadOutputList();
                        }
                        finally
                        {
                            stream.Close();
                        }
                    }
                    frmget.Close();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Writes the selected template to the chosen path; an existing file at that path is
        /// deleted first.
        /// </summary>
        private void saveFile_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                FrmTranPrint.TransactionOutputObject ob = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
                if (ob != null)
                {
                    if (Functions.FileExists(((SaveFileDialog)sender).FileName))
                    {
                        Functions.FileDelete(((SaveFileDialog)sender).FileName);
                    }
                    GetFile(ob.Pr_Key, ((SaveFileDialog)sender).FileName);
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Replaces the stored bytes of an existing template row with the contents of the file;
        /// nothing is written when the file does not exist.
        /// </summary>
        public void StoreReportFile(decimal pr_key, string filename)
        {
            if (Functions.FileExists(filename))
            {
                FileStream stream = System.IO.File.OpenRead(filename);
                try
                {
                    Byte[] buffer = new Byte[stream.Length];
                    stream.Read(buffer, 0, Convert.ToInt32(stream.Length));
                    stream.Close();
                    //save it to database

                    string insertcmd = "update SYS_TRAN_OUTPUT_NO_TRAN set REPORT_FILE_DATA=" + GARRERIAMain.BuildParameterName("REPORT_FILE_DATA") + " WHERE PR_KEY = "
                         + GARRERIAMain.BuildParameterName("PR_KEY");

                    DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(insertcmd);
                    GARRERIAMain.DbMain.AddInParameter(command, "report_file_data", DbType.Binary, buffer);
                    GARRERIAMain.DbMain.AddInParameter(command, "pr_key", DbType.Currency, pr_key);
                    GARRERIAMain.DbMain.ExecuteNonQuery(command);

                }
                finally
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Previews the selected notice template: it extracts it to a temporary file, fills it
        /// through SetData and SetDataSource, and shows it modally. The file's UTC write time is
        /// compared before and after, and only a rewritten file is stored back before the temporary
        /// file is deleted.
        /// </summary>
        private void cmdPrintNotice_Click(object sender, EventArgs e)
        {
            try
            {
                FrmTranPrint.TransactionOutputObject ob = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
                if (ob != null)
                {
                    string filename = GetFile(ob.Pr_Key);
                    DateTime prevdt = File.GetLastWriteTimeUtc(filename);

                    Rpt_InvoiceNotice rpt = new Rpt_InvoiceNotice(GARRERIAMain, filename);
                    string organizationaddress = "http://invoice.example/";
                    string taxFileNumber = "XYZ23456";
                    string verificationCode = "ABC123465";
                    rpt.SetData(organizationaddress, taxFileNumber, verificationCode);
                    rpt.SetDataSource();
                    System.Windows.Forms.Form frm = (System.Windows.Forms.Form)new FrmTranPrintOutput(GARRERIAMain, rpt, false, 1);
                    frm.ShowDialog();
                    frm.Close();

                    // A differing write time means the file was rewritten while the preview was
                    // open, so its new bytes are saved to the template row.
                    if (DateTime.Compare(prevdt, File.GetLastWriteTimeUtc(filename)) != 0)
                    {
                        StoreReportFile(ob.Pr_Key, filename);
                    }
                    Functions.FileDelete(filename);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Releases components when disposing, then lets the base form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls. btnCancel carries DialogResult.Cancel and is the form's
        /// CancelButton, so Esc closes the dialog, and ControlBox is false so the title bar has no
        /// close box; only btnOk_Click and btnCancel_Click close it otherwise.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new GARRERIAButton();
            this.btnOk = new GARRERIAButton();
            this.groupVAT = new GARRERIAGroupBox();
            this.cboPrints_Id = new GARRERIAComboCom();
            this.txtPrints_Serie = new GARRERIATextCom();
            this.txtVat_Tran_No = new GARRERIATextCom();
            this.txtVat_Tran_Date = new GARRERIADateCom();
            this.txtPr_Detail_Id = new GARRERIATextCom();
            this.cboPrint_Form = new GARRERIAComboCom();
            this.groupPrDetail = new GARRERIAGroupBox();
            this.txtConvert_Date = new GARRERIADateCom();
            this.txtContact_Person = new GARRERIATextCom();
            this.txtEmail = new GARRERIAMemoCom();
            this.txtPhone = new GARRERIATextCom();
            this.chkIs_Mail = new GARRERIACheckCom();
            this.cmdPreview = new GARRERIAButton();
            this.chkIs_SMS = new GARRERIACheckCom();
            this.cmdPrintNotice = new GARRERIAButton();
            this.groupTemplate = new GARRERIAGroupBox();
            this.listReport = new GARRERIAListBox();
            this.cmdImport = new GARRERIAButton();
            this.cmdExport = new GARRERIAButton();
            this.cmdCopy = new GARRERIAButton();
            this.cmdDelete = new GARRERIAButton();
            this.txtTemplate_Serie = new GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupVAT)).BeginInit();
            this.groupVAT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPrDetail)).BeginInit();
            this.groupPrDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTemplate)).BeginInit();
            this.groupTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BlankWidth = 4;
            this.groupBox.Controls.Add(this.groupVAT);
            this.groupBox.Controls.Add(this.groupTemplate);
            this.groupBox.Controls.Add(this.chkIs_Mail);
            this.groupBox.Controls.Add(this.chkIs_SMS);
            this.groupBox.Controls.Add(this.groupPrDetail);
            this.groupBox.Controls.Add(this.cmdPreview);
            this.groupBox.Controls.Add(this.cmdPrintNotice);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(1010, 553);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(471, 505);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 35);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "Hủy";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(350, 505);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(112, 35);
            this.btnOk.TabIndex = 27;
            this.btnOk.Text = "Phát hành";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupVAT
            // 
            this.groupVAT.Controls.Add(this.cboPrints_Id);
            this.groupVAT.Controls.Add(this.txtTemplate_Serie);
            this.groupVAT.Controls.Add(this.txtPrints_Serie);
            this.groupVAT.Controls.Add(this.txtVat_Tran_No);
            this.groupVAT.Controls.Add(this.txtVat_Tran_Date);
            this.groupVAT.Controls.Add(this.cboPrint_Form);
            this.groupVAT.Controls.Add(this.txtPr_Detail_Id);
            this.groupVAT.Location = new System.Drawing.Point(8, 9);
            this.groupVAT.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupVAT.Name = "groupVAT";
            this.groupVAT.Size = new System.Drawing.Size(580, 178);
            this.groupVAT.TabIndex = 31;
            this.groupVAT.Text = "Thông tin hóa đơn";
            // 
            // cboPrints_Id
            // 
            this.cboPrints_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPrints_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPrints_Id.HelpText = "";
            this.cboPrints_Id.IsChanged = false;
            this.cboPrints_Id.LabelLength = 120;
            this.cboPrints_Id.LabelText = "Mã số HĐ:";
            this.cboPrints_Id.Location = new System.Drawing.Point(9, 29);
            this.cboPrints_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboPrints_Id.Name = "cboPrints_Id";
            this.cboPrints_Id.Size = new System.Drawing.Size(279, 31);
            this.cboPrints_Id.TabIndex = 30;
            this.cboPrints_Id.Text = "Mã số HĐ:";
            this.cboPrints_Id.ComboChange += new System.EventHandler(this.cboPrints_Id_ComboChange);
            // 
            // txtPrints_Serie
            // 
            this.txtPrints_Serie.BackColor = System.Drawing.Color.Transparent;
            this.txtPrints_Serie.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPrints_Serie.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPrints_Serie.HelpText = "";
            this.txtPrints_Serie.LabelLength = 120;
            this.txtPrints_Serie.LabelText = "Ký hiệu HĐ:";
            this.txtPrints_Serie.Location = new System.Drawing.Point(9, 67);
            this.txtPrints_Serie.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPrints_Serie.Name = "txtPrints_Serie";
            this.txtPrints_Serie.Size = new System.Drawing.Size(279, 32);
            this.txtPrints_Serie.TabIndex = 2;
            this.txtPrints_Serie.Text = "Ký hiệu HĐ:";
            // 
            // txtVat_Tran_No
            // 
            this.txtVat_Tran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtVat_Tran_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVat_Tran_No.HelpText = "";
            this.txtVat_Tran_No.LabelLength = 120;
            this.txtVat_Tran_No.LabelText = "Số HĐ:";
            this.txtVat_Tran_No.Location = new System.Drawing.Point(291, 67);
            this.txtVat_Tran_No.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtVat_Tran_No.Name = "txtVat_Tran_No";
            this.txtVat_Tran_No.Size = new System.Drawing.Size(279, 32);
            this.txtVat_Tran_No.TabIndex = 1;
            this.txtVat_Tran_No.Text = "Số HĐ:";
            // 
            // txtVat_Tran_Date
            // 
            this.txtVat_Tran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tran_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVat_Tran_Date.HelpText = "";
            this.txtVat_Tran_Date.IsChanged = false;
            this.txtVat_Tran_Date.LabelLength = 120;
            this.txtVat_Tran_Date.LabelText = "Ngày hđvat:";
            this.txtVat_Tran_Date.Location = new System.Drawing.Point(10, 104);
            this.txtVat_Tran_Date.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtVat_Tran_Date.Name = "txtVat_Tran_Date";
            this.txtVat_Tran_Date.Size = new System.Drawing.Size(279, 31);
            this.txtVat_Tran_Date.TabIndex = 31;
            this.txtVat_Tran_Date.Text = "Ngày hđvat:";
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.LabelLength = 120;
            this.txtPr_Detail_Id.LabelText = "Mã khách hàng:";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(9, 140);
            this.txtPr_Detail_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(563, 32);
            this.txtPr_Detail_Id.TabIndex = 2;
            this.txtPr_Detail_Id.Text = "Mã khách hàng:";
            // 
            // cboPrint_Form
            // 
            this.cboPrint_Form.BackColor = System.Drawing.Color.Transparent;
            this.cboPrint_Form.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPrint_Form.HelpText = "";
            this.cboPrint_Form.IsChanged = false;
            this.cboPrint_Form.LabelLength = 120;
            this.cboPrint_Form.LabelText = "Chọn mẫu:";
            this.cboPrint_Form.Location = new System.Drawing.Point(291, 104);
            this.cboPrint_Form.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboPrint_Form.Name = "cboPrint_Form";
            this.cboPrint_Form.Size = new System.Drawing.Size(279, 31);
            this.cboPrint_Form.TabIndex = 31;
            this.cboPrint_Form.Text = "Chọn mẫu:";
            // 
            // groupPrDetail
            // 
            this.groupPrDetail.Controls.Add(this.txtConvert_Date);
            this.groupPrDetail.Controls.Add(this.txtContact_Person);
            this.groupPrDetail.Controls.Add(this.txtEmail);
            this.groupPrDetail.Controls.Add(this.txtPhone);
            this.groupPrDetail.Location = new System.Drawing.Point(8, 234);
            this.groupPrDetail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupPrDetail.Name = "groupPrDetail";
            this.groupPrDetail.Size = new System.Drawing.Size(580, 262);
            this.groupPrDetail.TabIndex = 32;
            this.groupPrDetail.Text = "Thông tin khách hàng";
            // 
            // txtConvert_Date
            // 
            this.txtConvert_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtConvert_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConvert_Date.HelpText = "";
            this.txtConvert_Date.IsChanged = false;
            this.txtConvert_Date.LabelLength = 120;
            this.txtConvert_Date.LabelText = "Ngày chuyển:";
            this.txtConvert_Date.Location = new System.Drawing.Point(10, 28);
            this.txtConvert_Date.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtConvert_Date.Name = "txtConvert_Date";
            this.txtConvert_Date.Size = new System.Drawing.Size(279, 31);
            this.txtConvert_Date.TabIndex = 32;
            this.txtConvert_Date.Text = "Ngày chuyển:";
            // 
            // txtContact_Person
            // 
            this.txtContact_Person.BackColor = System.Drawing.Color.Transparent;
            this.txtContact_Person.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContact_Person.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtContact_Person.HelpText = "";
            this.txtContact_Person.LabelLength = 120;
            this.txtContact_Person.LabelText = "Tên người nhận:";
            this.txtContact_Person.Location = new System.Drawing.Point(9, 66);
            this.txtContact_Person.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtContact_Person.Name = "txtContact_Person";
            this.txtContact_Person.Size = new System.Drawing.Size(562, 32);
            this.txtContact_Person.TabIndex = 3;
            this.txtContact_Person.Text = "Tên người nhận:";
            // 
            // txtEmail
            // 
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmail.HelpText = "";
            this.txtEmail.IsEnterBreakLine = true;
            this.txtEmail.LabelLength = 120;
            this.txtEmail.LabelText = "Email:";
            this.txtEmail.Location = new System.Drawing.Point(10, 106);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(561, 103);
            this.txtEmail.TabIndex = 4;
            this.txtEmail.Text = "Email:";
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelLength = 120;
            this.txtPhone.LabelText = "Số điện thoại:";
            this.txtPhone.Location = new System.Drawing.Point(10, 220);
            this.txtPhone.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(562, 32);
            this.txtPhone.TabIndex = 43;
            this.txtPhone.Text = "Số điện thoại:";
            // 
            // chkIs_Mail
            // 
            this.chkIs_Mail.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Mail.HelpText = "";
            this.chkIs_Mail.LabelLenght = 206;
            this.chkIs_Mail.LabelText = "Gửi hóa đơn cho khách hàng";
            this.chkIs_Mail.Location = new System.Drawing.Point(18, 194);
            this.chkIs_Mail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkIs_Mail.Name = "chkIs_Mail";
            this.chkIs_Mail.Size = new System.Drawing.Size(236, 31);
            this.chkIs_Mail.TabIndex = 33;
            this.chkIs_Mail.Text = "Gửi hóa đơn cho khách hàng";
            // 
            // cmdPreview
            // 
            this.cmdPreview.HelpText = "";
            this.cmdPreview.Location = new System.Drawing.Point(18, 505);
            this.cmdPreview.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdPreview.Name = "cmdPreview";
            this.cmdPreview.Size = new System.Drawing.Size(112, 35);
            this.cmdPreview.TabIndex = 34;
            this.cmdPreview.Text = "Xem hóa đơn";
            this.cmdPreview.Click += new System.EventHandler(this.cmdPreview_Click);
            // 
            // chkIs_SMS
            // 
            this.chkIs_SMS.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_SMS.HelpText = "";
            this.chkIs_SMS.LabelLenght = 249;
            this.chkIs_SMS.LabelText = "Gửi tin nhắn SMS cho khách hàng";
            this.chkIs_SMS.Location = new System.Drawing.Point(298, 194);
            this.chkIs_SMS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkIs_SMS.Name = "chkIs_SMS";
            this.chkIs_SMS.Size = new System.Drawing.Size(279, 31);
            this.chkIs_SMS.TabIndex = 35;
            this.chkIs_SMS.Text = "Gửi tin nhắn SMS cho khách hàng";
            // 
            // cmdPrintNotice
            // 
            this.cmdPrintNotice.HelpText = "";
            this.cmdPrintNotice.Location = new System.Drawing.Point(141, 505);
            this.cmdPrintNotice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdPrintNotice.Name = "cmdPrintNotice";
            this.cmdPrintNotice.Size = new System.Drawing.Size(130, 35);
            this.cmdPrintNotice.TabIndex = 36;
            this.cmdPrintNotice.Text = "In thông báo";
            this.cmdPrintNotice.Click += new System.EventHandler(this.cmdPrintNotice_Click);
            // 
            // groupTemplate
            // 
            this.groupTemplate.Controls.Add(this.listReport);
            this.groupTemplate.Controls.Add(this.cmdImport);
            this.groupTemplate.Controls.Add(this.cmdExport);
            this.groupTemplate.Controls.Add(this.cmdCopy);
            this.groupTemplate.Controls.Add(this.cmdDelete);
            this.groupTemplate.Location = new System.Drawing.Point(636, 18);
            this.groupTemplate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupTemplate.Name = "groupTemplate";
            this.groupTemplate.Size = new System.Drawing.Size(339, 458);
            this.groupTemplate.TabIndex = 42;
            this.groupTemplate.Text = "Lựa chọn mẫu phiếu in";
            // 
            // listReport
            // 
            this.listReport.BackColor = System.Drawing.Color.Snow;
            this.listReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listReport.Dock = System.Windows.Forms.DockStyle.Top;
            this.listReport.FormattingEnabled = true;
            this.listReport.ItemHeight = 20;
            this.listReport.Location = new System.Drawing.Point(2, 28);
            this.listReport.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listReport.Name = "listReport";
            this.listReport.Size = new System.Drawing.Size(335, 262);
            this.listReport.TabIndex = 0;
            // 
            // cmdImport
            // 
            this.cmdImport.HelpText = "";
            this.cmdImport.Location = new System.Drawing.Point(30, 351);
            this.cmdImport.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new System.Drawing.Size(123, 31);
            this.cmdImport.TabIndex = 1;
            this.cmdImport.Text = "Nhận file";
            this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // cmdExport
            // 
            this.cmdExport.HelpText = "";
            this.cmdExport.Location = new System.Drawing.Point(162, 351);
            this.cmdExport.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(123, 31);
            this.cmdExport.TabIndex = 1;
            this.cmdExport.Text = "Kết xuất file";
            this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
            // 
            // cmdCopy
            // 
            this.cmdCopy.HelpText = "";
            this.cmdCopy.Location = new System.Drawing.Point(30, 391);
            this.cmdCopy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.Size = new System.Drawing.Size(123, 31);
            this.cmdCopy.TabIndex = 1;
            this.cmdCopy.Text = "Copy";
            this.cmdCopy.Click += new System.EventHandler(this.cmdCopy_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.HelpText = "";
            this.cmdDelete.Location = new System.Drawing.Point(162, 391);
            this.cmdDelete.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(123, 31);
            this.cmdDelete.TabIndex = 1;
            this.cmdDelete.Text = "Xóa";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // txtTemplate_Serie
            // 
            this.txtTemplate_Serie.BackColor = System.Drawing.Color.Transparent;
            this.txtTemplate_Serie.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTemplate_Serie.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTemplate_Serie.HelpText = "";
            this.txtTemplate_Serie.LabelLength = 120;
            this.txtTemplate_Serie.LabelText = "Ký hiệu HĐ:";
            this.txtTemplate_Serie.Location = new System.Drawing.Point(290, 29);
            this.txtTemplate_Serie.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtTemplate_Serie.Name = "txtTemplate_Serie";
            this.txtTemplate_Serie.Size = new System.Drawing.Size(279, 32);
            this.txtTemplate_Serie.TabIndex = 3;
            this.txtTemplate_Serie.Text = "Ký hiệu HĐ:";
            // 
            // FrmInvoiceIssue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1010, 553);
            this.ControlBox = false;
            this.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.Name = "FrmInvoiceIssue";
            this.Text = "Phát hành hóa đơn điện tử";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupVAT)).EndInit();
            this.groupVAT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPrDetail)).EndInit();
            this.groupPrDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTemplate)).EndInit();
            this.groupTemplate.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
