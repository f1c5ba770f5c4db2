/*
 * Button handlers and an export routine for the point-of-sale sale form. The replace handler opens
 * a second FrmPos_Sale as a modal dialog on the configured replacement transaction type, either
 * loading an existing replacement record or creating a new one filled from the current sale. The
 * upload, PDF and adjust-info handlers pass the current record's PR_KEY to other forms or to
 * PrintsExport. Export builds a temporary folder and XML file name from the invoice fields, picks
 * the report template, runs PrintsExport and records the result through
 * Create_Sale_Prints_Warehouse before deleting the folder.
 */
using System;
using GARRERIA.Base.Classes;
using System.Windows.Forms;
using System.IO;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.POSBusiness.Sale;
using System.Data;
using System.Data.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System.Net.Http;
using GARRERIA.ShareBusiness.Prints;
using System.Net.NetworkInformation;
using System.Net.Http.Headers;
using System.IO.Compression;
using static GARRERIA.AccUI.Prints.PrintsExport;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GARRERIA.AccUI.Prints;
using DevExpress.LookAndFeel;

namespace GARRERIA.POSUI.Sale
{
    public partial class FrmPos_Sale : FrmBase2
    {
        private void cmdReplace_Click(object sender, EventArgs e)
        {
            try
            {
                // The result of the permission check is not read, so it can only stop the click by
                // throwing; that exception lands in the catch below and no form opens.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.REPLACE_EINV, DataAction.ExecuteAction, string.Empty);
                // The template is taken from the combo box, not from the saved record. When no
                // DM_PRINTS row matches, XML_TYPE stays empty and the else branch is used.
                DataRow row = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", cboPrints_Id.ComboBox.EditValue.ToString());
                string XML_TYPE = string.Empty;
                if (row != null)
                    XML_TYPE = row["XML_TYPE"].ToString();
                if (XML_TYPE == "XMLTT78")
                {
                    // XMLTT78 needs more than the other types: the record must not be DEL,
                    // CheckExitsAdjust must find no adjustment, ADJUST_PR_KEY must equal the empty
                    // Guid string, and CheckEInvoicePostCQT must pass. If any condition fails,
                    // nothing happens and no message is shown.
                    if (CheckChanged() != ChangedStatus.Duplicated && mPos_SaleManager.Pos_Sale.IsValidRow() && mPos_SaleManager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString() != string.Empty
                   && (bool)mPos_SaleManager.GetConfigValue("USE_EINVOICE") && mPos_SaleManager.Pos_Sale.GetValue("STATUS").ToString() != "DEL"
                   && !PrintsExport.CheckExitsAdjust(GARRERIAMain, mPos_SaleManager.Pos_Sale.GetValue("PR_KEY").ToString(), "POS_SALE")
                   && mPos_SaleManager.Pos_Sale.GetValue("ADJUST_PR_KEY").ToString() == Guid.Empty.ToString()
                   && PrintsExport.CheckEInvoicePostCQT(GARRERIAMain, mPos_SaleManager.Pos_Sale.GetValue("PR_KEY").ToString()))
                    {
                        // A non-null value means a replacement record already exists for this
                        // sale, so it is opened instead of creating another.
                        object objValue = mPos_SaleManager.GetCorrespondingTransactionReplace(mPos_SaleManager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString());
                        if (objValue != null)
                        {
                            // This constructor overload loads the existing record. allow_date_diff
                            // is set on the new form's manager, not on this form's manager.
                            FrmPos_Sale frm = new FrmPos_Sale(GARRERIAMain, mPos_SaleManager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString(), objValue);
                            ((Pos_SaleManager)frm.ObjectManager).allow_date_diff = true;
                            frm.UpdateBottom();
                            // A form with an MdiParent cannot be shown modally, so the parent is
                            // cleared before ShowDialog.
                            frm.MdiParent = null;
                            frm.ShowDialog();
                            // A modal dialog closed by the user is only hidden, so Close after
                            // ShowDialog returns releases it.
                            frm.Close();
                        }
                        else
                        {
                            FrmPos_Sale frm = new FrmPos_Sale(GARRERIAMain, mPos_SaleManager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString());
                            // NewRecord must come first so that CreateSaleTransactionReplace has a
                            // blank record on the new form's manager to fill. LayoutItems and
                            // UpdateBottom run afterwards so they act on the filled record.
                            frm.NewRecord();
                            ((Pos_SaleManager)frm.ObjectManager).allow_date_diff = true;
                            mPos_SaleManager.CreateSaleTransactionReplace((Pos_SaleManager)frm.ObjectManager, true);
                            frm.LayoutItems();
                            frm.UpdateBottom();
                            frm.MdiParent = null;
                            frm.ShowDialog();
                            frm.Close();
                        }
                    }
                }
                else
                {
                    // Templates other than XMLTT78 skip the status and adjustment checks. They
                    // rely instead on CheckPrintsTBSSRep below.
                    if (CheckChanged() != ChangedStatus.Duplicated && mPos_SaleManager.Pos_Sale.IsValidRow() && mPos_SaleManager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString() != string.Empty
                   && (bool)mPos_SaleManager.GetConfigValue("USE_EINVOICE"))
                    {
                        if (mPos_SaleManager.CheckPrintsTBSSRep() == true)
                        {
                            object objValue = mPos_SaleManager.GetCorrespondingTransactionReplace(mPos_SaleManager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString());
                            if (objValue != null)
                            {
                                FrmPos_Sale frm = new FrmPos_Sale(GARRERIAMain, mPos_SaleManager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString(), objValue);
                                ((Pos_SaleManager)frm.ObjectManager).allow_date_diff = true;
                                frm.UpdateBottom();
                                frm.MdiParent = null;
                                frm.ShowDialog();
                                frm.Close();
                            }
                            else
                            {
                                FrmPos_Sale frm = new FrmPos_Sale(GARRERIAMain, mPos_SaleManager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString());
                                frm.NewRecord();
                                ((Pos_SaleManager)frm.ObjectManager).allow_date_diff = true;
                                mPos_SaleManager.CreateSaleTransactionReplace((Pos_SaleManager)frm.ObjectManager, true);
                                frm.LayoutItems();
                                frm.UpdateBottom();
                                frm.MdiParent = null;
                                frm.ShowDialog();
                                frm.Close();
                            }
                        }
                        else
                        {
                            // A false CheckPrintsTBSSRep becomes an exception inside the try, so
                            // the user sees it through ProcessException rather than a silent
                            // no-op.
                            throw new GARRERIAException("NOT_EMPTY_TBSS");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in the handler, including the security check and the thrown
                // NOT_EMPTY_TBSS, ends here and is not rethrown.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void cmdFileUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // FrmTranUpload receives this fixed type name together with the record's PR_KEY.
                string TRAN_ID = "POS_SALE";
                if (mPos_SaleManager.Pos_Sale.IsValidRow())
                {
                    // Nothing opens when there is no valid current row.
                    Guid PR_KEY = (Guid)mPos_SaleManager.Pos_Sale.GetValue("PR_KEY");
                    bool VIEW_AUTHORITY = false;
                    Form frmOutwardInvoiceUpload = new GARRERIA.AccUI.Systems.FrmTranUpload(GARRERIAMain, PR_KEY, TRAN_ID, VIEW_AUTHORITY);
                    frmOutwardInvoiceUpload.ShowDialog();
                    frmOutwardInvoiceUpload.Close();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void cmdPDF_Click(object sender, EventArgs e)
        {
            try
            {
                if (mPos_SaleManager.Pos_Sale.IsValidRow())
                {
                    string XML_TYPE = string.Empty;
                    Guid PR_KEY = (Guid)mPos_SaleManager.Pos_Sale.GetValue("PR_KEY");
                    // Rows.Find searches the manager's cached DM_PRINTS table by primary key,
                    // using the record's PRINTS_ID. If nothing is found, XML_TYPE is passed on
                    // empty.
                    DataRow rowp = mPos_SaleManager.GetDm("DM_PRINTS").Rows.Find(mPos_SaleManager.Pos_Sale.GetValue("PRINTS_ID"));
                    if (rowp != null)
                    {
                        XML_TYPE = rowp["XML_TYPE"].ToString();
                    }
                        // CheckPdfFileConvert decides between DownloadConvert and Download. Both
                        // receive the same key and XML_TYPE.
                        if (PrintsExport.CheckPdfFileConvert(GARRERIAMain, mPos_SaleManager.Pos_Sale.GetValue("PR_KEY").ToString()))
                        {
                            PrintsExport.DownloadConvert(GARRERIAMain, PR_KEY.ToString(), XML_TYPE);
                        }
                        else
                        {
                            PrintsExport.Download(GARRERIAMain, PR_KEY.ToString(), XML_TYPE);
                        }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void cmdAdjustInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike cmdReplace_Click, the template comes from the saved record's PRINTS_ID
                // rather than from the combo box.
                DataRow row = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", mPos_SaleManager.Pos_Sale.GetValue("PRINTS_ID").ToString());
                string XML_TYPE = string.Empty;
                if (row != null)
                    XML_TYPE = row["XML_TYPE"].ToString();
                // The button does nothing when this form's TranId is itself SALE_ADJUST_TRAN_ID,
                // when that setting is empty, when e-invoicing is off, or when CheckPrintsRelease
                // fails for the template.
                if (CheckChanged() != ChangedStatus.Duplicated && mPos_SaleManager.Pos_Sale.IsValidRow() && TranId != mPos_SaleManager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString() && mPos_SaleManager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString() != string.Empty
                     && (bool)mPos_SaleManager.GetConfigValue("USE_EINVOICE") && mPos_SaleManager.CheckPrintsRelease(XML_TYPE))
                {
                    // Templates other than XMLTT78 pass the checks above but open nothing.
                    if (XML_TYPE == "XMLTT78")
                    {
                        Form frm = new GARRERIA.AccUI.Sale.FrmSale_Adjust_Info(GARRERIAMain, true, true, (Guid)mPos_SaleManager.Pos_Sale.GetValue("PR_KEY"));
                        frm.ShowDialog();
                        frm.Close();
                        // The record is reloaded after the dialog so this form shows whatever the
                        // adjust form saved.
                        mPos_SaleManager.LoadRecordWithPrkey(mPos_SaleManager.Pos_Sale.GetValue("PR_KEY"));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #region MINVOICE
        /// <summary>
        /// code is passed unchanged to the PrintsExport call and to Create_Sale_Prints_Warehouse.
        /// </summary>
        private void Export(string code)
        {
            string destFolder = string.Empty;
            string docFileName = string.Empty;
            string report_name = string.Empty;
            //lấy đường địa temp trên máy
            destFolder = GARRERIA.AccUI.Prints.PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
            DataRow row = null;
            //Tạo thư mục theo đường dẫn vừa tạo ở trên máy
            GARRERIA.AccUI.Prints.PrintsExport.CreateDirectory(destFolder);
            string pathFile = string.Empty;
            // Slashes become underscores so they are not read as path separators. For example,
            // number 12, template A/1 and serie B/2 give 12_A_1_B_2_ followed by the server date
            // as yyyy-MM-dd and then .xml.
            pathFile = destFolder + "\\" + txtVat_Tran_No.Textbox.EditValue.ToString().Replace("/", "_") + "_" + cboPrints_Id.ComboBox.EditValue.ToString().Replace("/", "_") + "_" + txtVat_Tran_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd") + ".xml";
            // docFileName is the same name without the folder.
            docFileName = txtVat_Tran_No.Textbox.EditValue.ToString().Replace("/", "_") + "_" + cboPrints_Id.ComboBox.EditValue.ToString().Replace("/", "_") + "_" + txtVat_Tran_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd") + ".xml";
            string pr_key = string.Empty;
            string Prints_Id = cboPrints_Id.ComboBox.EditValue.ToString();
            row = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", Prints_Id);
            // With IS_NEW_XML on, the default DM_INVOICE_FILE entry for this template and the
            // record's VAT_TRAN_SERIE is preferred; the first row is taken if several match. When
            // none matches, REPORT_NAME falls back to DM_PRINTS.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
            {
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = @PRINTS_ID AND PRINTS_SERIE = @PRINTS_SERIE AND IS_DEFAULT = 1");
                GARRERIAMain.DbMain.AddInParameter(cmd, "PRINTS_ID", DbType.String, Prints_Id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PRINTS_SERIE", DbType.String, mPos_SaleManager.Pos_Sale.GetValue("VAT_TRAN_SERIE").ToString());
                DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "DM_INVOICE_FILE");
                if (dt.Rows.Count > 0)
                {
                    report_name = dt.Rows[0]["REPORT_NAME"].ToString();
                }
                else
                {
                    report_name = row["REPORT_NAME"].ToString();
                }
            }
            else
            {
                report_name = row["REPORT_NAME"].ToString();
            }
            // pr_key stays empty unless a DM_PRINTS row was found.
            if (row != null)
            {
                pr_key = mPos_SaleManager.Pos_Sale.GetValue("PR_KEY").ToString();
            }
            // Path is assembled from the same parts as pathFile.
            string Path = destFolder + "\\" + txtVat_Tran_No.Textbox.EditValue.ToString().Replace("/", "_") + "_" + cboPrints_Id.ComboBox.EditValue.ToString().Replace("/", "_") + "_" + txtVat_Tran_Serie.Textbox.EditValue.ToString().Replace("/", "_") + "_" + GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd") + ".xml";
            // reportVal is always PrintsForm.VND here.
            string reportVal = GARRERIA.ShareBusiness.Prints.PrintsForm.VND;
            // Export stops with an exception unless an XSL template is attached for this report
            // name, template and serie.
            if (!GARRERIA.AccUI.Prints.PrintsExport.CheckExitsXslFile(GARRERIAMain, report_name, row["PRINTS_ID"].ToString(), row["PRINTS_SERIE"].ToString()))
            {
                throw new Exception("Chưa gắn mẫu hóa đơn!");
            }
            // Templates of type MAU6 go through ExportPXK. All others go through Export with
            // identical arguments.
            if (GARRERIA.AccUI.Prints.PrintsExport.GetPrintsType(GARRERIAMain, row["PRINTS_ID"].ToString(), row["PRINTS_SERIE"].ToString()) == GARRERIA.ShareBusiness.Prints.TemplatePrints.MAU6)
            {
                if (GARRERIA.AccUI.Prints.PrintsExport.ExportPXK(GARRERIAMain, mPos_SaleManager, pathFile, Path, destFolder, pr_key, code, reportVal, docFileName, report_name, row))
                {
                    // Create_Sale_Prints_Warehouse runs only when the export returned true.
                    mPos_SaleManager.Create_Sale_Prints_Warehouse(code);
                }
                else
                {
                    // A false return is treated as a signing-server failure. The message shown is
                    // whatever GARRERIACertificate.message holds at that moment.
                    throw new Exception("Lỗi server chữ ký số: " + GARRERIA.Base.Security.GARRERIACertificate.message);
                }
            }
            else
            {
                if (GARRERIA.AccUI.Prints.PrintsExport.Export(GARRERIAMain, mPos_SaleManager, pathFile, Path, destFolder, pr_key, code, reportVal, docFileName, report_name, row))
                {
                    mPos_SaleManager.Create_Sale_Prints_Warehouse(code);
                }
                else
                {
                    // As in the MAU6 branch, a false return raises an error that appends
                    // GARRERIACertificate.message.
                    throw new Exception("Lỗi server chữ ký số: " + GARRERIA.Base.Security.GARRERIACertificate.message);
                }
            }

            // Both failure branches throw before this line, so it runs only after a successful
            // export.
            GARRERIA.AccUI.Prints.PrintsExport.DeleteDirectories(destFolder);
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose.
            // base.Dispose runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
