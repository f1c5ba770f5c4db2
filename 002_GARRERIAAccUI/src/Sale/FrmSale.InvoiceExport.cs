/*
 * Drives the e-invoice actions of the sale form: releasing, replacing, adjusting, attaching files,
 * downloading the PDF and exporting a signed XML. Most handlers look up the DM_PRINTS row of the
 * chosen template, read its XML_TYPE and branch on whether it equals "XMLTT78". They then check
 * config values such as USE_EINVOICE through salemanager before opening a modal dialog. Every
 * click handler sends exceptions to GARRERIAMain.ExceptionManager instead of letting them escape.
 * Export builds a temporary folder and a file name from the invoice fields, picks a report
 * template, hands the work to PrintsExport and records the result through salemanager.
 */
using System;

using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

using GARRERIA.AccBusiness.Sale;


using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;


using GARRERIA.AccUI.Prints;
using System.IO;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Security;
using System.IO.Compression;
using DevExpress.XtraEditors.Controls;
using System.Web.Services;
using System.Net.Http;
using System.Net.Http.Headers;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSale : FrmBase2
    {
        /// <summary>
        /// Read-only view of mOk; nothing in this file assigns it.
        /// </summary>
        public bool Ok
        {
            get { return mOk; }
        }

        /// <summary>
        /// Disposes the designer components only on the Dispose() path (disposing true), then lets
        /// the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Acts only when e-invoicing is on, a VAT transaction number is filled and the status is
        /// neither WAIT nor UNPOSTED. The "XMLTT78" path also needs CheckPrintsToRelease and a VAT
        /// date equal to today's server date. The other path needs at least one entry from
        /// GetSalePrints for the VAT date. Both paths clear empty rows and then open
        /// FrmInvoiceIssue modally.
        /// </summary>
        private void cmdReleaseInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // A null EditValue or a config value that is not a bool throws here, and the catch
                // below handles it.
                if ((bool)salemanager.GetConfigValue("USE_EINVOICE") && txtVat_Tran_No.Textbox.EditValue.ToString() != string.Empty
                    && cboStatus.ComboBox.EditValue.ToString() != "WAIT" && cboStatus.ComboBox.EditValue.ToString() != "UNPOSTED")
                {
                    string xml_type = string.Empty;
                    // When no template row is found, xml_type stays empty, so the else branch
                    // below is taken.
                    DataRow rowtype = GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", cboPrints_Id.ComboBox.EditValue.ToString());
                    if (rowtype != null)
                    {
                        xml_type = rowtype["XML_TYPE"].ToString();
                    }
                    if (xml_type == "XMLTT78")
                    {
                        if (salemanager.CheckPrintsToRelease())
                        {
                            // This compares the full DateTime with a date-only server value. A VAT
                            // date of today at 00:00 passes, while the same day at 09:30 does not
                            // equal it and shows MSG_INVOICE_ERROR_DATE.
                            if ((DateTime)txtVat_Tran_Date.DateTime.EditValue == Functions.GetDateTimeServer(GARRERIAMain).Date)
                            {
                                salemanager.RemoveEmptyRows();

                                // The dialog receives this form as an argument. Code after
                                // ShowDialog runs only once it is dismissed, and focus then goes
                                // back to the grid.
                                Form frmInfo = new FrmInvoiceIssue(GARRERIAMain, this);
                                frmInfo.ShowDialog();
                                frmInfo.Close();

                                grid.Focus();
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_INVOICE_ERROR_DATE"));
                            }
                        }
                    }
                    else
                    {

                        // A count of zero ends the handler silently, with no message.
                        if (salemanager.GetSalePrints((DateTime)txtVat_Tran_Date.DateTime.EditValue).Count > 0)
                        {
                            salemanager.RemoveEmptyRows();

                            Form frmInfo = new FrmInvoiceIssue(GARRERIAMain, this);
                            frmInfo.ShowDialog();
                            frmInfo.Close();
                            grid.Focus();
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
        /// Adds the record through AddWait, then calls UpdateInfo so the form reflects the change.
        /// </summary>
        private void cmdAddWait_Click(object sender, EventArgs e)
        {
            try
            {
                salemanager.AddWait();
                UpdateInfo();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Copies the serie and template of the chosen DM_PRINTS row into the text boxes and into
        /// the sale record. With no matching row, only the text boxes are cleared. The sale's
        /// PRINTS_ID, VAT_TRAN_SERIE and TEMPLATE_SERIE keep their earlier values.
        /// </summary>
        private void cboPrints_Id_ComboChange(object sender, EventArgs e)
        {
            string prints_id = cboPrints_Id.ComboBox.EditValue.ToString();
            DataRow rowtype = GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", prints_id);
            if (rowtype != null)
            {
                this.txtVat_Tran_Serie.Textbox.EditValue = rowtype["PRINTS_SERIE"];
                this.txtTemplate_Serie.Textbox.EditValue = rowtype["TEMPLATE_PRINTS"];
                salemanager.sale.SetValue("PRINTS_ID", prints_id);
                salemanager.sale.SetValue("VAT_TRAN_SERIE", rowtype["PRINTS_SERIE"].ToString());
                salemanager.sale.SetValue("TEMPLATE_SERIE", rowtype["TEMPLATE_PRINTS"].ToString());
            }
            else
            {
                this.txtVat_Tran_Serie.Textbox.EditValue = string.Empty;
                this.txtTemplate_Serie.Textbox.EditValue = string.Empty;

            }
        }

        /// <summary>
        /// The security check runs before anything else, and any exception from it ends the handler
        /// in the catch. After that the handler opens a replacement sale form, either on an
        /// existing replacement transaction or on a new one built from this sale.
        /// </summary>
        private void cmdReplace_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.REPLACE_EINV, DataAction.ExecuteAction, string.Empty);
                DataRow rowtype = GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", cboPrints_Id.ComboBox.EditValue.ToString());
                string xml_type = string.Empty;
                if (rowtype != null)
                {
                    xml_type = rowtype["XML_TYPE"].ToString();
                }
                if (xml_type == "XMLTT78")
                {
                    // The "XMLTT78" path requires all of these: a record that is not a duplicate,
                    // a valid row, a configured EINV_REPLACE_TRAN_ID, e-invoicing on, a status
                    // other than DEL, and no existing adjustment for this PR_KEY.
                    if (CheckChanged() != ChangedStatus.Duplicated
                    && salemanager.sale.IsValidRow(0)
                    && salemanager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString() != string.Empty
                    && (bool)salemanager.GetConfigValue("USE_EINVOICE") && salemanager.sale.GetValue("STATUS").ToString() != "DEL"
                    && !PrintsExport.CheckExitsAdjust(GARRERIAMain, salemanager.sale.GetValue("PR_KEY").ToString(), "SALE"))
                    {
                        string _prkey_adjust = salemanager.sale.GetValue("ADJUST_PR_KEY").ToString();
                        // It goes further only when ADJUST_PR_KEY compares equal to the text of
                        // Guid.Empty and CheckEInvoicePostCQT returns true. If either fails, the
                        // handler ends without a message.
                        if (_prkey_adjust == Guid.Empty.ToString() && PrintsExport.CheckEInvoicePostCQT(GARRERIAMain, salemanager.sale.GetValue("PR_KEY").ToString()))
                        {

                            // A non-null key means a replacement transaction already exists, so
                            // that record is opened for editing instead of a second one being
                            // created.
                            object replace_trankey = salemanager.GetCorrespondingTransactionReplace(salemanager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString());
                            if (replace_trankey != null)
                            {
                                // allow_date_diff is set on the child form's manager before it is
                                // shown, in both branches.
                                FrmSale frmsale = new FrmSale(GARRERIAMain, salemanager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString(), replace_trankey);
                                ((SaleManager)frmsale.ObjectManager).allow_date_diff = true;
                                frmsale.UpdateBottom();
                                // Clearing MdiParent lets the form open modally, because WinForms
                                // refuses ShowDialog on an MDI child.
                                frmsale.MdiParent = null;
                                frmsale.ShowDialog();
                                frmsale.Close();
                            }
                            else
                            {
                                // The new form is built with an empty second argument and the
                                // replace transaction id third, unlike the existing-record case
                                // above.
                                FrmSale frmsale = new FrmSale(GARRERIAMain, string.Empty, salemanager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString());
                                // NewRecord must run first, so that CreateSaleTransactionReplace
                                // fills an empty new record in the child manager with data from
                                // this sale.
                                frmsale.NewRecord();
                                ((SaleManager)frmsale.ObjectManager).allow_date_diff = true;
                                salemanager.CreateSaleTransactionReplace((SaleManager)frmsale.ObjectManager, true);
                                frmsale.UpdateBottom();
                                frmsale.MdiParent = null;
                                frmsale.ShowDialog();
                                frmsale.Close();
                            }
                        }
                    }
                }
                else
                {
                    // This path checks fewer things than the "XMLTT78" path: it does not check the
                    // DEL status or an existing adjustment. It relies on CheckPrintsTBSSRep
                    // instead.
                    if (CheckChanged() != ChangedStatus.Duplicated
                    && salemanager.sale.IsValidRow(0)
                    && salemanager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString() != string.Empty
                    && (bool)salemanager.GetConfigValue("USE_EINVOICE"))
                    {
                        if (salemanager.CheckPrintsTBSSRep())
                        {

                            object replace_trankey = salemanager.GetCorrespondingTransactionReplace(salemanager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString());
                            if (replace_trankey != null)
                            {
                                FrmSale frmsale = new FrmSale(GARRERIAMain, salemanager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString(), replace_trankey);
                                ((SaleManager)frmsale.ObjectManager).allow_date_diff = true;
                                frmsale.UpdateBottom();
                                frmsale.MdiParent = null;
                                frmsale.ShowDialog();
                                frmsale.Close();
                            }
                            else
                            {
                                FrmSale frmsale = new FrmSale(GARRERIAMain, string.Empty, salemanager.GetConfigValue("EINV_REPLACE_TRAN_ID").ToString());
                                frmsale.NewRecord();
                                ((SaleManager)frmsale.ObjectManager).allow_date_diff = true;
                                salemanager.CreateSaleTransactionReplace((SaleManager)frmsale.ObjectManager, true);
                                frmsale.UpdateBottom();
                                frmsale.MdiParent = null;
                                frmsale.ShowDialog();
                                frmsale.Close();
                            }
                        }
                        else
                        {
                            // Raised as a GARRERIAException with key NOT_EMPTY_TBSS, which the
                            // catch below passes to the exception manager.
                            throw new GARRERIAException("NOT_EMPTY_TBSS");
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
        /// Opens the attachment dialog for the current sale under the transaction name "SALE", with
        /// read-only off. The (Guid) cast throws, and the catch handles it, if PR_KEY holds another
        /// type.
        /// </summary>
        private void cmdFileUpload_Click(object sender, EventArgs e)
        {
            try
            {
                string tranName = "SALE";
                if (this.salemanager.sale.IsValidRow(0))
                {
                    Guid prkey = (Guid)this.salemanager.sale.GetValue("PR_KEY");
                    bool readonlVal = false;

                    Form frmTranUpload = new AccUI.Systems.FrmTranUpload(this.GARRERIAMain, prkey, tranName, readonlVal);
                    frmTranUpload.ShowDialog();
                    frmTranUpload.Close();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Uses the sale's stored PRINTS_ID, not the combo value. It prefers DownloadConvert when a
        /// converted PDF exists and falls back to Download otherwise.
        /// </summary>
        private void cmdPDF_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.salemanager.sale.IsValidRow(0))
                {
                    string xml_Type = string.Empty;
                    Guid prkey = (Guid)salemanager.sale.GetValue("PR_KEY");
                    // DataRowCollection.Find looks up by primary key and throws
                    // MissingPrimaryKeyException if DM_PRINTS has none. A missing row leaves
                    // xml_Type empty.
                    DataRow row = salemanager.GetDm("DM_PRINTS").Rows.Find(salemanager.sale.GetValue("PRINTS_ID"));
                    if (row != null)
                    {
                        xml_Type = row["XML_TYPE"].ToString();
                    }
                    if (PrintsExport.CheckPdfFileConvert(GARRERIAMain, prkey.ToString()))
                    {
                        PrintsExport.DownloadConvert(GARRERIAMain, prkey.ToString(), xml_Type);
                    }
                    else
                    {
                        PrintsExport.Download(GARRERIAMain, prkey.ToString(), xml_Type);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the adjustment-info dialog only for "XMLTT78" templates, and only when this form
        /// is not itself the SALE_ADJUST_TRAN_ID transaction.
        /// </summary>
        private void cmdAdjustInfo_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow rowtype = GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", salemanager.sale.GetValue("PRINTS_ID").ToString());
                string xml_type = string.Empty;
                if (rowtype != null)
                {
                    xml_type = rowtype["XML_TYPE"].ToString();
                }
                // The && checks run left to right, so CheckPrintsRelease is called before xml_type
                // is compared with "XMLTT78", even for other template types.
                if (CheckChanged() != ChangedStatus.Duplicated &&
                    salemanager.sale.IsValidRow(0) &&
                    TranId != salemanager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString() &&
                    salemanager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString() != string.Empty &&
                    (bool)salemanager.GetConfigValue("USE_EINVOICE") &&
                    salemanager.CheckPrintsRelease(xml_type) && xml_type == "XMLTT78")
                {
                    Form frm = new FrmSale_Adjust_Info(GARRERIAMain, true, true, (Guid)salemanager.sale.GetValue("PR_KEY"));
                    frm.ShowDialog();
                    frm.Close();
                    // Reloads the record by PR_KEY so the form shows whatever the dialog changed.
                    salemanager.LoadRecordWithPrkey(salemanager.sale.GetValue("PR_KEY"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Exports and signs the current invoice under the given code. The steps run in this order:
        /// make a temp folder, build file names, resolve the template, verify it, export, record
        /// the result through Create_Sale_Prints_Warehouse, then remove the folder.
        /// </summary>
        private void Export(string code)
        {
            string xmlpath = "";
            string savepath = "";
            string ffilex = "";
            // A fresh Guid per call gives each export its own folder under the temp root.
            xmlpath = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
            string ffile = string.Empty;
            string sPathhtml = string.Empty;
            string savepath_code = "";
            DataRow drPrint = null;
            PrintsExport.CreateDirectory(xmlpath);
            var email1 = string.Empty;
            // Slashes become underscores so the field values cannot add folder levels. For
            // example, VAT no "12/AB", print "P1" and serie "C24" give
            // <xmlpath>\12_AB_P1_C24_<yyyy-MM-dd>.xml.
            ffilex = xmlpath + "\\" + txtVat_Tran_No.Textbox.EditValue.ToString().Replace("/", "_")
            + "_" + cboPrints_Id.ComboBox.EditValue.ToString().Replace("/", "_") + "_" + txtVat_Tran_Serie.Textbox.EditValue.ToString().Replace("/", "_")
            + "_" + Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd") + ".xml";

            // The same name without the folder part, still ending in ".xml".
            sPathhtml = txtVat_Tran_No.Textbox.EditValue.ToString().Replace("/", "_")
            + "_" + cboPrints_Id.ComboBox.EditValue.ToString().Replace("/", "_") + "_" + txtVat_Tran_Serie.Textbox.EditValue.ToString().Replace("/", "_")
            + "_" + Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd") + ".xml";

            ffile = string.Empty;
            string PRINTS_ID = cboPrints_Id.ComboBox.EditValue.ToString();
            drPrint = GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", PRINTS_ID);
            // With IS_NEW_XML on, the default DM_INVOICE_FILE entry for this print id and the
            // sale's VAT_TRAN_SERIE wins. If there is none, the REPORT_NAME of DM_PRINTS is used.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
            {
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = @PRINTS_ID AND PRINTS_SERIE = @PRINTS_SERIE AND IS_DEFAULT = 1");
                AddCommandParameter(cmd, "@PRINTS_ID", PRINTS_ID);
                AddCommandParameter(cmd, "@PRINTS_SERIE", salemanager.sale.GetValue("VAT_TRAN_SERIE").ToString());
                DataTable tbl = GARRERIAMain.DbMain.LoadDataTable(cmd, "DM_INVOICE_FILE");
                if (tbl.Rows.Count > 0)
                {
                    ffile = tbl.Rows[0]["REPORT_NAME"].ToString();
                }
                else
                {
                    ffile = drPrint["REPORT_NAME"].ToString();
                }
            }
            else
            {
                ffile = drPrint["REPORT_NAME"].ToString();
            }
            // savepath becomes the sale's PR_KEY text only when a template row was found.
            // Otherwise it stays empty.
            if (drPrint != null)
            {
                savepath = salemanager.sale.GetValue("PR_KEY").ToString();
            }
            savepath_code = string.Empty;

            // Built the same way as ffilex, so both paths normally name the same file.
            savepath_code = xmlpath + "\\" + txtVat_Tran_No.Textbox.EditValue.ToString().Replace("/", "_")
            + "_" + cboPrints_Id.ComboBox.EditValue.ToString().Replace("/", "_") + "_" + txtVat_Tran_Serie.Textbox.EditValue.ToString().Replace("/", "_")
            + "_" + Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd") + ".xml";

            // email1 is passed unchanged to the export call below.
            email1 = PrintsForm.VND;

            // The template is verified before any export work, and the method throws if none is
            // attached.
            if (!PrintsExport.CheckExitsXslFile(GARRERIAMain, ffile, drPrint["PRINTS_ID"].ToString(), drPrint["PRINTS_SERIE"].ToString()))
            {
                throw new Exception("Chưa gắn mẫu hóa đơn!");
            }

            // MAU6 templates go to ExportPXK and all other types go to Export, with identical
            // arguments. A false result throws with GARRERIACertificate.message appended.
            if (PrintsExport.GetPrintsType(GARRERIAMain, drPrint["PRINTS_ID"].ToString(), drPrint["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU6)
            {
                if (PrintsExport.ExportPXK(GARRERIAMain, salemanager, ffilex, savepath_code, xmlpath, savepath, code, email1, sPathhtml, ffile, drPrint))
                {
                    salemanager.Create_Sale_Prints_Warehouse(code);
                }
                else
                {
                    throw new Exception("Lỗi server chữ ký số: " + GARRERIACertificate.message);
                }
            }
            else
            {
                if (PrintsExport.Export(GARRERIAMain, salemanager, ffilex, savepath_code, xmlpath, savepath, code, email1, sPathhtml, ffile, drPrint))
                {
                    salemanager.Create_Sale_Prints_Warehouse(code);
                }
                else
                {
                    throw new Exception("Lỗi server chữ ký số: " + GARRERIACertificate.message);
                }
            }

            // This line is reached only after a successful export, because every failure above
            // throws first.
            PrintsExport.DeleteDirectories(xmlpath);
        }

        /// <summary>
        /// Creates a parameter of the provider's own type through CreateParameter. A null value is
        /// sent as DBNull.Value, because ADO.NET treats a parameter whose Value is null as not
        /// supplied.
        /// </summary>
        private static void AddCommandParameter(DbCommand cmd, string name, object value)
        {
            DbParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            cmd.Parameters.Add(parameter);
        }
    }

}
