/*
 * Saves a sale voucher and runs its follow-up steps, and handles deleting, approving and editing
 * totals on the same form. UpdateRecord first calls the base save. When the system flag for
 * releasing together is on, it then assigns an e-invoice number and date, pushes tax data with
 * retries, and exports the invoice. After that it may start a notification thread, and for a
 * replacement invoice it uploads a delete XML for the invoice being replaced. The approve,
 * unapprove and check buttons act only when there are no unsaved changes and the STATUS value
 * allows it. UpdateBottom sums detail columns into the footer boxes, and txtAmountLeave writes a
 * footer edit back as a difference on the first detail row.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Sale;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.AccUI.Prints;

namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSale : FrmBase2
    {
        /// <summary>
        /// Steps run in a fixed order: clean up details, run the base save, number and export the
        /// e-invoice, set mOk, notify, then handle the replaced invoice. An exception thrown from
        /// the date check escapes after the base save has already run, so mOk is never set on that
        /// path.
        /// </summary>
        public override void UpdateRecord()
        {
            // Mode is read before base.UpdateRecord, so the later NEW check uses the mode from the
            // start of the save and not any mode set by the save itself.
            var v_mode = Mode.ToString();

            // For the HT_XSD transaction type, detail rows with zero quantity are removed before
            // the base save writes them.
            if (TranId == TranIDType.HT_XSD)
            {
                salemanager.DeleteDataRowQuantityZero();
            }

            base.UpdateRecord();

            // Row 0 is checked for Deleted because reading fields of a deleted DataRow throws. On
            // a record delete, this skips all invoice work.
            if ((Boolean)GARRERIAMain.SystemVars.GetSystemVar("IS_ADD_RELEASE_TOGETHER")
                && salemanager.sale.DataTable.Rows.Count > 0 && salemanager.sale.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                salemanager.CheckDuplicateTranNo();
                // The invoice number is assigned only once, when e-invoicing is on, VAT_TRAN_NO is
                // still empty and the voucher is CHECKED.
                if ((Boolean)salemanager.GetConfigValue("USE_EINVOICE")
                && salemanager.sale.GetValue("VAT_TRAN_NO").ToString() == string.Empty && salemanager.sale.GetValue("STATUS").ToString() == "CHECKED")
                {
                    #region Kiểm tra và cập nhật lại số Hóa đơn nếu dùng hóa đơn đặt trước
                    // The date rule applies only to vouchers that replace nothing, meaning
                    // REPLACE_PR_KEY is the empty Guid.
                    if ((Boolean)salemanager.GetConfigValue("CHECK_VAT_TRAN_DATE_EQUAL_TRAN_DATE"))
                    {
                        var vReplace_pr_key = salemanager.sale.GetValue("REPLACE_PR_KEY").ToString();
                        if (vReplace_pr_key == Guid.Empty.ToString())
                        {
                            // DateTime.Compare is exact, so TRAN_DATE must match VAT_TRAN_DATE and
                            // the server's date part to the tick. For example, a TRAN_DATE of the
                            // 10th with a server date of the 11th throws.
                            if (DateTime.Compare((DateTime)salemanager.sale.GetValue("TRAN_DATE"), (DateTime)salemanager.sale.GetValue("VAT_TRAN_DATE")) != 0
                                || DateTime.Compare((DateTime)salemanager.sale.GetValue("TRAN_DATE"), Functions.GetDateTimeServer(GARRERIAMain).Date) != 0)
                            {
                                throw new GARRERIAException(null, "MSG_VAT_TRAN_DATE_NOT_EQUAL_TRAN_DATE",
                                    salemanager.sale.TableName, "VAT_TRAN_DATE", 0);
                            }
                        }
                    }

                    // IS_ATTACH_TAX selects this branch. The else branch below does the same
                    // numbering only when WAREHOUSE_BALANCE is off, and it retries with fewer
                    // attempts.
                    if (Convert.ToBoolean(salemanager.sale.GetValue("IS_ATTACH_TAX")))
                    {
                        string vTranNo = string.Empty;
                        // GetEVATTranNo returns the number in slot 0 and a DateTime in slot 1. If
                        // that call fails, vTranNo stays empty and the assignment block below is
                        // skipped.
                        object[] vInvoiceInfo = new object[2];
                        try
                        {
                            if (salemanager.sale.GetValue("PRINTS_ID").ToString() != string.Empty)
                            {
                                vInvoiceInfo = salemanager.GetEVATTranNo();
                                vTranNo = vInvoiceInfo[0].ToString();
                            }
                            else
                            {
                                // This throw is caught right away by the handler below, which
                                // reports it. vTranNo stays empty, so no number is written.
                                throw new GARRERIAException("NOT_EMPTY_PRINTS_ID");
                            }
                        }
                        catch (Exception ex)
                        {
                            GARRERIAMain.ExceptionManager.ProcessException(ex);
                        }

                        //Trường hợp in ra hóa đơn trước nhưng mà trời sập, không có hóa đơn gốc,
                        //Sau đó mới xuất hóa đơn thì mới gán hóa đơn gốc.
                        //Khi đó hóa đơn gốc sẽ lấy lại của trường hợp dùng hóa đơn đặt trước.
                        #region Trường hợp có cả hóa đơn đặt trước k dùng

                        if (vTranNo != string.Empty)
                        {
                            try
                            {
                                salemanager.sale.SetValue("VAT_TRAN_NO", vTranNo);
                                // The first branch runs only when the returned invoice date equals
                                // the server date. In both branches VAT_TRAN_DATE ends up as the
                                // date part of vInvoiceInfo[1].
                                if (((DateTime)vInvoiceInfo[1]).Date == Functions.GetDateTimeServer(GARRERIAMain).Date)
                                {
                                    salemanager.sale.SetValue("VAT_TRAN_DATE", Functions.GetDateTimeServer(GARRERIAMain).Date);
                                    //tránh thay đổi ngày hóa đơn gốc
                                    if ((Guid)salemanager.sale.GetValue("REPLACE_PR_KEY") == Guid.Empty)
                                    {
                                        salemanager.sale.SetValue("VAT_TRAN_DATE", Functions.GetDateTimeServer(GARRERIAMain).Date);
                                    }
                                }
                                else
                                {
                                    salemanager.sale.SetValue("VAT_TRAN_DATE", ((DateTime)vInvoiceInfo[1]).Date);
                                    //tránh thay đổi ngày hóa đơn gốc
                                    if ((Guid)salemanager.sale.GetValue("REPLACE_PR_KEY") == Guid.Empty)
                                    {
                                        salemanager.sale.SetValue("VAT_TRAN_DATE", ((DateTime)vInvoiceInfo[1]).Date);
                                    }
                                }

                                // Up to three attempts, with a 10-second Thread.Sleep before the
                                // second and third. The calling thread is blocked for as long as
                                // 20 seconds in the worst case.
                                try
                                {
                                    salemanager.UpdateDataAddTax(vTranNo,
                                     (DateTime)salemanager.sale.GetValue("VAT_TRAN_DATE"));
                                }
                                catch (Exception)
                                {
                                    try
                                    {
                                        System.Threading.Thread.Sleep(10 * 1000);
                                        salemanager.UpdateDataAddTax(vTranNo,
                                         (DateTime)salemanager.sale.GetValue("VAT_TRAN_DATE"));
                                    }
                                    catch (Exception)
                                    {
                                        try
                                        {
                                            System.Threading.Thread.Sleep(10 * 1000);
                                            salemanager.UpdateDataAddTax(vTranNo,
                                             (DateTime)salemanager.sale.GetValue("VAT_TRAN_DATE"));
                                        }
                                        catch (Exception)
                                        {
                                            // After the third failure the error goes to the outer
                                            // handler, which reports it and skips AcceptChanges.
                                            // VAT_TRAN_NO and VAT_TRAN_DATE are then left as
                                            // changed but not accepted values.
                                            throw;
                                        }
                                    }
                                }
                                // Pending changes are accepted only after UpdateDataAddTax has
                                // succeeded with the number and date set above.
                                salemanager.AcceptChanges();
                            }
                            catch (Exception ex)
                            {
                                GARRERIAMain.ExceptionManager.ProcessException(ex);
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // When WAREHOUSE_BALANCE is on and the tax is not attached, no invoice
                        // number is fetched in this save.
                        if (!(Boolean)salemanager.GetConfigValue("WAREHOUSE_BALANCE"))
                        {
                            string vTranNo = string.Empty;
                            object[] vInvoiceInfo = new object[2];
                            try
                            {
                                if (salemanager.sale.GetValue("PRINTS_ID").ToString() != string.Empty)
                                {
                                    vInvoiceInfo = salemanager.GetEVATTranNo();
                                    vTranNo = vInvoiceInfo[0].ToString();
                                }
                                else
                                {
                                    // Caught by the handler just below and reported, which leaves
                                    // vTranNo empty.
                                    throw new GARRERIAException("NOT_EMPTY_PRINTS_ID");
                                }
                            }
                            catch (Exception ex)
                            {
                                GARRERIAMain.ExceptionManager.ProcessException(ex);
                            }
                            //Trường hợp in ra hóa đơn trước nhưng mà trời sập, không có hóa đơn gốc,
                            //Sau đó mới xuất hóa đơn thì mới gán hóa đơn gốc.
                            //Khi đó hóa đơn gốc sẽ lấy lại của trường hợp dùng hóa đơn đặt trước.
                            #region Trường hợp có cả hóa đơn đặt trước k dùng

                            if (vTranNo != string.Empty)
                            {
                                try
                                {
                                    salemanager.sale.SetValue("VAT_TRAN_NO", vTranNo);
                                    if (((DateTime)vInvoiceInfo[1]).Date == Functions.GetDateTimeServer(GARRERIAMain).Date)
                                    {
                                        salemanager.sale.SetValue("VAT_TRAN_DATE", Functions.GetDateTimeServer(GARRERIAMain).Date);
                                        //tránh thay đổi ngày hóa đơn gốc
                                        if ((Guid)salemanager.sale.GetValue("REPLACE_PR_KEY") == Guid.Empty)
                                        {
                                            salemanager.sale.SetValue("VAT_TRAN_DATE", Functions.GetDateTimeServer(GARRERIAMain).Date);
                                        }
                                    }
                                    else
                                    {
                                        salemanager.sale.SetValue("VAT_TRAN_DATE", ((DateTime)vInvoiceInfo[1]).Date);
                                        //tránh thay đổi ngày hóa đơn gốc
                                        if ((Guid)salemanager.sale.GetValue("REPLACE_PR_KEY") == Guid.Empty)
                                        {
                                            salemanager.sale.SetValue("VAT_TRAN_DATE", ((DateTime)vInvoiceInfo[1]).Date);
                                        }
                                    }

                                    // Here there are two attempts with no delay between them. A
                                    // second failure goes to the handler further down, and
                                    // AcceptChanges is skipped.
                                    try
                                    {
                                        salemanager.UpdateDataAddTax(vTranNo,
                                         (DateTime)salemanager.sale.GetValue("VAT_TRAN_DATE"));
                                    }
                                    catch (Exception)
                                    {
                                        try
                                        {
                                            salemanager.UpdateDataAddTax(vTranNo,
                                             (DateTime)salemanager.sale.GetValue("VAT_TRAN_DATE"));
                                        }
                                        catch (Exception ex1)
                                        {
                                            throw ex1;
                                        }
                                    }
                                    salemanager.AcceptChanges();
                                }
                                catch (Exception ex)
                                {
                                    GARRERIAMain.ExceptionManager.ProcessException(ex);
                                }
                            }
                            #endregion
                        }
                    }
                    #endregion
                }
                // VAT_TRAN_NO is read again, so a number assigned earlier in this same call
                // already qualifies the invoice for export here.
                if ((Boolean)salemanager.GetConfigValue("USE_EINVOICE") && salemanager.sale.GetValue("VAT_TRAN_NO").ToString() != string.Empty
                    && salemanager.sale.GetValue("STATUS").ToString() == "CHECKED")
                {
                    #region In, ký và upload hóa đơn lên Portal
                    string vXml_Type = string.Empty;
                    // If no DM_PRINTS row matches the voucher's PRINTS_ID, vXml_Type stays empty
                    // and the non-XMLTT78 branch is taken.
                    DataRow vPrintsInfo = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", salemanager.sale.DataTable.Rows[0]["PRINTS_ID"].ToString());
                    if (vPrintsInfo != null)
                    {
                        vXml_Type = vPrintsInfo["XML_TYPE"].ToString();
                    }

                    // For XMLTT78 templates, export needs CheckPrintsToRelease and a VAT_TRAN_DATE
                    // equal to today's server date. Any other date only shows a message, and the
                    // invoice is not exported.
                    if (vXml_Type == "XMLTT78")
                    {
                        if (salemanager.CheckPrintsToRelease())
                        {
                            //Tự động và Dùng rồi xuất hóa đơn, ngày hóa đơn khác ngày hiện tại
                            //thì cảnh báo. Chỉ cho khi nào ngày hóa đơn bằng ngày hiện tại
                            if ((DateTime)salemanager.sale.GetValue("VAT_TRAN_DATE") == Functions.GetDateTimeServer(GARRERIAMain).Date)
                            {
                                // A 10-character code is generated again until CheckExitsCode
                                // reports it unused, and then Export receives that code.
                                string code = PrintsExport.GeneratedCode(10);
                                while (PrintsExport.CheckExitsCode(GARRERIAMain, code))
                                {
                                    code = PrintsExport.GeneratedCode(10);
                                }
                                Export(code);
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_INVOICE_ERROR_DATE"));
                            }
                        }
                    }
                    else
                    {
                        // Other template types are exported only when GetSalePrints returns at
                        // least one entry for the invoice date.
                        if (salemanager.GetSalePrints((DateTime)salemanager.sale.GetValue("VAT_TRAN_DATE")).Count > 0)
                        {
                            string code = PrintsExport.GeneratedCode(10);
                            while (PrintsExport.CheckExitsCode(GARRERIAMain, code))
                            {
                                code = PrintsExport.GeneratedCode(10);
                            }
                            Export(code);
                        }
                    }
                    #endregion
                }
            }
            // This line is reached only when nothing above has thrown.
            mOk = true;

            // The notification runs only for a new record in the gas setting, and only when
            // exactly one header row exists.
            if (v_mode == DataMode.NEW.ToString() && GARRERIAMain.IsGas && salemanager.sale.DataTable.Rows.Count == 1)
            {
                #region Tích hợp thông báo qua zalo,tin nhắn (Chỉ áp dụng ngành gas ZNS)
                // Rows.Find needs a primary key on SYS_TRAN. If no row matches TranId, tran_class
                // stays empty.
                var tran = salemanager.DataSet.Tables["SYS_TRAN"].Rows.Find(TranId);
                string tran_class = string.Empty;
                if (tran != null)
                {
                    tran_class = tran["TRAN_CLASS"].ToString();
                }
                var verification_code = string.Empty;
                verification_code = PrintsExport.GetverificationCode(GARRERIAMain, salemanager.sale.DataTable.Rows[0]["prints_id"].ToString(), salemanager.sale.DataTable.Rows[0]["vat_tran_serie"].ToString(),
                    salemanager.sale.DataTable.Rows[0]["vat_tran_no"].ToString());
                // Every value the thread needs is read from row 0 here, before the thread starts,
                // and passed inside ParametersZNS.
                var paramZNS = new ParametersZNS(GARRERIAMain, salemanager.sale.DataTable.Rows[0]["pr_detail_id"].ToString(), salemanager.sale.DataTable.Rows[0]["organization_id"].ToString(),
                   verification_code, tran_class, (Guid)salemanager.sale.DataTable.Rows[0]["pr_key"]);
                // With IsBackground set to false, a pending send keeps the process alive at exit.
                // The save itself does not wait for the send to finish.
                new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(SendZNS)) { IsBackground = false }.Start(paramZNS);
                #endregion
            }

            // This block runs for a saved, non-DRAFT voucher that replaces another one, given by
            // replace_pr_key. It handles the replaced invoice's files and then its purchase entry.
            if (salemanager.sale.GetValue("replace_pr_key").ToString() != Guid.Empty.ToString() && salemanager.sale.GetValue("STATUS").ToString() != "DRAFT"
                && salemanager.sale.DataTable.Rows.Count > 0 && salemanager.sale.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                #region Upload và xóa hóa đơn gốc
                // If the replaced invoice has no stored file row, the upload steps are skipped.
                // DeletePurChase still runs for it.
                DataTable table = PrintsExport.GetTablePdfFile(GARRERIAMain, salemanager.sale.GetValue("replace_pr_key").ToString());
                if (table.Rows.Count > 0)
                {
                    /// Lấy thông tin từ tờ khai
                    ///
                    var tempInfo = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", table.Rows[0]["PRINTS_ID"].ToString());
                    var tempName = string.Empty;
                    var tempTemplateString = string.Empty;
                    var xmt_type = string.Empty;
                    if (tempInfo != null)
                    {
                        tempTemplateString = tempInfo["TEMPLATE_PRINTS"].ToString();
                        xmt_type = tempInfo["XML_TYPE"].ToString();
                    }
                    // With IS_NEW_XML on, the report name stored for the replaced invoice wins. It
                    // falls back to the template's REPORT_NAME when that name is empty.
                    if ((Boolean)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                    {
                        tempName = PrintsExport.GetReportName(GARRERIAMain, salemanager.sale.GetValue("REPLACE_PR_KEY").ToString());
                        if (tempName == string.Empty)
                        {
                            tempName = tempInfo["REPORT_NAME"].ToString();
                        }
                    }
                    else
                    {
                        if (tempInfo != null)
                        {
                            tempName = tempInfo["REPORT_NAME"].ToString();
                        }
                    }

                    /// Xử lý file
                    /// 
                    var filestring = string.Empty;
                    // The content of the replaced invoice's file, read using the resolved report
                    // name, becomes the body of the delete XML.
                    filestring = PrintsExport.ReadFile(GARRERIAMain, salemanager.sale.GetValue("REPLACE_PR_KEY").ToString(), tempName);

                    // A new Guid gives each save its own temporary folder, so concurrent saves do
                    // not overwrite each other's XML.
                    var FolTemp = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
                    PrintsExport.CreateDirectory(FolTemp);
                    // The file name joins number, PRINTS_ID, series and the local machine's date,
                    // with "/" replaced by "_". For example, number 12, PRINTS_ID 01/001 and
                    // series AB give 12_01_001_AB_yyyy-MM-dd.xml.
                    var path = FolTemp + "\\" + table.Rows[0]["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + table.Rows[0]["PRINTS_ID"].ToString().Replace("/", "_")
               + "_" + table.Rows[0]["VAT_TRAN_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                    // Writes the XML that marks the replaced invoice as deleted
                    // (PrintsDeleteType.DELETE) into the path built above, using the template's
                    // XML type.
                    PrintsExport.ExportXmlDelete(GARRERIAMain, table.Rows[0]["VAT_TRAN_NO"].ToString(), table.Rows[0]["PRINTS_ID"].ToString(), table.Rows[0]["VAT_TRAN_SERIE"].ToString(), filestring, path, PrintsDeleteType.DELETE, xmt_type);
                    var verification_code = PrintsExport.GetverificationCode(GARRERIAMain, table.Rows[0]["PRINTS_ID"].ToString(), table.Rows[0]["VAT_TRAN_SERIE"].ToString(), table.Rows[0]["VAT_TRAN_NO"].ToString());

                    // Uploads the delete XML for the replaced invoice, using the original's
                    // number, series, PRINTS_ID, invoice date and template string.
                    PrintsExport.UploadConvert(GARRERIAMain, path, salemanager.sale.GetValue("REPLACE_PR_KEY").ToString(), verification_code,
                        tempName, table.Rows[0]["VAT_TRAN_NO"].ToString(), table.Rows[0]["VAT_TRAN_SERIE"].ToString(), table.Rows[0]["PRINTS_ID"].ToString(), (DateTime)table.Rows[0]["VAT_TRAN_DATE"], tempTemplateString);
                    
                    // Temporary files under the application's GARRERIAFile folder are cleared after
                    // the upload.
                    PrintsExport.DeleteDirectories(AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\");
                    PrintsExport.DeleteFile(AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\");
                }

                //Xóa hóa đơn mua của hóa đơn gốc
                salemanager.DeletePurChase(salemanager.sale.GetValue("replace_pr_key").ToString());
                #endregion
            }
        }
    
        /// <summary>
        /// Runs on the thread started in UpdateRecord. It receives a ParametersZNS and forwards its
        /// fields to PrintsExport.SendZNS.
        /// </summary>
        private void SendZNS(object frm)
        {
            string error_code = string.Empty;
            var obj = frm as ParametersZNS;
            PrintsExport.SendZNS(obj.mGARRERIAMain, obj.prDetailId,obj.org_id,
                   obj.verification_code, obj.pr_key, obj.tranclass_id, ref error_code);
        }
   
        /// <summary>
        /// Opens the invoice-issue dialog only outside READ mode. Row 0 must be valid, PR_KEY must
        /// be non-empty and TRAN_ID_INVOICE must be configured; if any of these fails, the click
        /// does nothing.
        /// </summary>
        private void cmdSelectIssue_Click(object sender, EventArgs e)
        {
            try
            {
                if (Mode != DataMode.READ && salemanager.sale.IsValidRow(0))
                {
                    if (salemanager.sale.GetValue("PR_KEY").ToString() != string.Empty)
                    {
                        if (salemanager.GetConfigValue("TRAN_ID_INVOICE").ToString() != string.Empty)
                        {
                            Form tempForm = new FrmSale_Invoice(GARRERIAMain, salemanager.sale_invoice, salemanager.GetConfigValue("TRAN_ID_INVOICE").ToString(),
                                salemanager.sale.GetValue("PR_DETAIL_ID").ToString(), salemanager.sale.GetValue("PR_KEY"));
                            // ShowDialog blocks until the user closes the dialog. UpdateSaleDetail
                            // then refreshes details from the sale_invoice data that the dialog
                            // worked on.
                            tempForm.ShowDialog();
                            tempForm.Close();

                            salemanager.UpdateSaleDetail();
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Deletion is refused by throwing, and base.DeleteRecord runs only after every check has
        /// passed.
        /// </summary>
        public override void DeleteRecord()
        {
            // For hotel transaction types, a checked-out room or a paid item blocks the delete
            // before the e-invoice check is made.
            if (TranId == TranIDType.HT_XSD || TranId == TranIDType.HT_XNH)
            {
                if (salemanager.HtIsCheckOut())
                {
                    throw new GARRERIAException("ROOM_IS_CHECK_OUT");
                }
                if (salemanager.HtIsPayment())
                {
                    throw new GARRERIAException("ITEM_IS_PAYMENT");
                }
            }

            //Không cho sửa nếu đã có hóa đơn - bao gồm cả vat thuế xnk, vat thuế thu nhập đặc Biệt
            DataRow vPrintsInfo = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", salemanager.sale.GetValue("PRINTS_ID").ToString());
            string vXml_Type = string.Empty;
            if (vPrintsInfo != null)
            {
                vXml_Type = vPrintsInfo["XML_TYPE"].ToString();
            }
            // CheckEInvoice is given the voucher key and the template's XML type. The type is
            // empty when no DM_PRINTS row matches.
            if (salemanager.CheckEInvoice(GARRERIAMain, salemanager.sale.GetValue("PR_KEY").ToString(), vXml_Type))
            {
                throw new GARRERIAException("MSG_DELETE_SALE_NOT_ALLOW");
            }
            base.DeleteRecord();
        }

        /// <summary>
        /// Cancels editing of a grid cell for hotel transactions when the row's folio is checked
        /// out, paid or shared.
        /// </summary>
        private void ViewGrid_ShowingEditor(object sender, CancelEventArgs e)
        {
            ColumnView view = grid.ViewGrid;
            DataRow r = view.GetDataRow(view.FocusedRowHandle);
            // Deleted rows are skipped because reading their columns would throw.
            if (r.RowState != DataRowState.Deleted)
            {
                if (TranId == TranIDType.HT_XSD || TranId == TranIDType.HT_XNH)
                {
                    if (salemanager.HtIsCheckOut(r["PR_KEY_HT_FOLIO"]) || salemanager.HtIsPayment
                        (r["PR_KEY"]) || salemanager.HtIsShared(r["PR_KEY_HT_FOLIO"], r["PR_KEY"]))
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// With e-invoicing on, a voucher in any status except CHECKED can be approved. Without it,
        /// only DRAFT can be. In both cases there must be no unsaved changes.
        /// </summary>
        private void cmdApprove_Click(object sender, EventArgs e)
        {
            try
            {
                if ((Boolean)salemanager.GetConfigValue("USE_EINVOICE"))
                {
                    //Trường hợp sử dụng hóa đơn thì chỉ cho ghi sau
                    if (CheckChanged() != ChangedStatus.Changed)
                    {
                        if (salemanager.sale.GetValue("STATUS").ToString() != "CHECKED")
                        {
                            salemanager.Approve();
                            // UpdateInfo runs after Approve so the form reflects the result of the
                            // status change.
                            UpdateInfo();
                        }
                    }
                }
                else
                {
                    //Trường hợp thông thường, không sử dụng hóa đơn, thì xem ỏ trạng thái nào cũng
                    //ghi sổ được
                    if (CheckChanged() != ChangedStatus.Changed)
                    {
                        if (salemanager.sale.GetValue("STATUS").ToString() == "DRAFT")
                        {
                            salemanager.Approve();
                            UpdateInfo();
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
        /// Only POSTED or CHECKED vouchers with no unsaved changes can be unapproved.
        /// </summary>
        private void cmdUnApprove_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckChanged() != ChangedStatus.Changed)
                {
                    if (salemanager.sale.GetValue("STATUS").ToString() == "POSTED"
                        || salemanager.sale.GetValue("STATUS").ToString() == "CHECKED")
                    {
                        salemanager.UnApprove();
                        UpdateInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// For a DRAFT voucher, this enters edit mode, calls Check and then saves through
        /// UpdateRecord. That save is where the e-invoice steps run, and they require STATUS
        /// CHECKED.
        /// </summary>
        private void cmdCheck_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckChanged() != ChangedStatus.Changed)
                {
                    if (salemanager.sale.GetValue("STATUS").ToString() == "DRAFT")
                    {
                        EditRecord();
                        salemanager.Check();
                        UpdateRecord();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Only visible footer boxes are filled. Amounts are column sums over sale_detail, while
        /// tax ID and discount rate come from the first detail row.
        /// </summary>
        public override void UpdateBottom()
        {
            if (this.txtAmount.Visible)
            {
                this.txtAmount.NumericTextBox.EditValue = this.salemanager.sale_detail.SumColumn("AMOUNT_ORIG");
            }
            if (this.txtVat_Tax.Visible)
            {
                this.txtVat_Tax.txtAmount.EditValue = this.salemanager.sale_detail.SumColumn("VAT_TAX_AMOUNT_ORIG");
                this.txtVat_Tax.txtID.EditValue = this.salemanager.sale_detail.GetFirstRowValue("VAT_TAX_ID");
            }
            if (this.txtDiscount.Visible)
            {
                this.txtDiscount.txtAmount.EditValue = this.salemanager.sale_detail.SumColumn("DISCOUNT_AMOUNT_ORIG");
                this.txtDiscount.txtPercent.EditValue = this.salemanager.sale_detail.GetFirstRowValue("DISCOUNT_RATE");
            }
            if (this.txtCOG_Amount.Visible)
            {
                this.txtCOG_Amount.NumericTextBox.EditValue = this.salemanager.sale_detail.SumColumn("COG_AMOUNT");
            }
            if (this.txtSale_Cost.Visible)
            {
                this.txtSale_Cost.NumericTextBox.EditValue = this.salemanager.sale_detail.SumColumn("SALE_COST_ORIG");
            }
            if (this.txtTotal_Amount_Orig.Visible)
            {
                this.txtTotal_Amount_Orig.NumericTextBox.EditValue = this.salemanager.sale_detail.SumColumn("TOTAL_AMOUNT_ORIG");
            }
            if (this.txtTotal_Amount.Visible)
            {
                this.txtTotal_Amount.NumericTextBox.EditValue = this.salemanager.sale_detail.SumColumn("TOTAL_AMOUNT");
            }
            if (this.txtRemainAmount.Visible)
            {
                // The remaining amount equals the AMOUNT_ORIG sum less the DISCOUNT_AMOUNT_ORIG
                // sum. For example, 1000 minus 100 gives 900.
                this.txtRemainAmount.NumericTextBox.EditValue = (this.salemanager.sale_detail.SumColumn("AMOUNT_ORIG") - this.salemanager.sale_detail.SumColumn("DISCOUNT_AMOUNT_ORIG"));
            }
            if ((this.txtDeposit_Amount.Visible && this.txtToPaidAmount.Visible))
            {
                // The amount to pay equals the TOTAL_AMOUNT sum less the deposit box value. It is
                // computed only when both boxes are visible.
                this.txtToPaidAmount.NumericTextBox.EditValue = (this.salemanager.sale_detail.SumColumn("TOTAL_AMOUNT") - Convert.ToDecimal(this.txtDeposit_Amount.NumericTextBox.EditValue));
            }
        }

        /// <summary>
        /// Runs when a footer box loses focus. The box's control name picks which detail column a
        /// typed total maps to.
        /// </summary>
        private void txtAmountLeave(object sender, EventArgs e)
        {
            try
            {
                string mSum_Column = string.Empty;
                string mSum_Column_orig = string.Empty;
                bool mAmountChanged = false;
                decimal mTotal = 0;
                switch (((Control)sender).Name.ToUpper())
                {
                    case "TXTDISCOUNT":
                        mSum_Column = "DISCOUNT_AMOUNT";
                        mSum_Column_orig = "DISCOUNT_AMOUNT_ORIG";
                        mAmountChanged = this.txtDiscount.IsAmountChanged;
                        mTotal = (decimal)this.txtDiscount.txtAmount.EditValue;
                        break;
                    case "TXTSALE_COST":
                        mSum_Column = "SALE_COST";
                        mSum_Column_orig = "SALE_COST_ORIG";
                        mTotal = Convert.ToDecimal(this.txtSale_Cost.NumericTextBox.EditValue);
                        break;
                    case "TXTEXPORT_TAX":
                        mSum_Column = "EXPORT_TAX_AMOUNT";
                        mSum_Column_orig = "EXPORT_TAX_AMOUNT_ORIG";
                        break;
                    case "TXTLUX_TAX":
                        mSum_Column = "LUX_TAX_AMOUNT";
                        mSum_Column_orig = "LUX_TAX_AMOUNT_ORIG";
                        break;
                    case "TXTVAT_TAX":
                        mSum_Column = "VAT_TAX_AMOUNT";
                        mSum_Column_orig = "VAT_TAX_AMOUNT_ORIG";
                        mAmountChanged = this.txtVat_Tax.IsAmountChanged;
                        mTotal = (decimal)this.txtVat_Tax.txtAmount.EditValue;
                        // A VAT amount without a tax ID is reset to zero, and the change is forced
                        // so the detail rows are cleared too.
                        if (this.txtVat_Tax.txtID.EditValue.ToString() == string.Empty && mTotal != 0)
                        {
                            this.txtVat_Tax.txtAmount.EditValue = 0;
                            mTotal = 0;
                            mAmountChanged = true;
                        }
                        break;
                }
                // Changes are written back only when the box reports a change and a header row
                // exists.
                if (mAmountChanged && salemanager.sale.DataTable.Rows.Count > 0)
                {
                    #region Update giá trị

                    // A discount box with a zero percent clears DISCOUNT_AMOUNT and
                    // DISCOUNT_AMOUNT_ORIG before the difference is applied.
                    if (((Control)sender).Name.ToUpper() == "TXTDISCOUNT" && Convert.ToDecimal(this.txtDiscount.txtPercent.EditValue) == 0)
                    {
                        salemanager.sale_detail.SetValue("DISCOUNT_AMOUNT", 0);
                        salemanager.sale_detail.SetValue("DISCOUNT_AMOUNT_ORIG", 0);
                    }

                    // Foreign-currency vouchers adjust the _ORIG column. Vouchers in the main
                    // currency adjust the base column.
                    if (salemanager.sale.DataTable.Rows[0]["CURRENCY_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                    {
                        // The whole difference goes onto the first detail row. For example, a
                        // footer of 500 against a detail sum of 480 adds 20, taking a first row of
                        // 100 to 120.
                        decimal temp = mTotal - salemanager.sale_detail.SumColumn(mSum_Column_orig);

                        if (temp != 0)
                        {
                            DataRow r = salemanager.sale_detail.GetFirstRow();
                            if (r != null)
                            {
                                salemanager.sale_detail.SetValue(r, mSum_Column_orig, temp + (decimal)r[mSum_Column_orig]);
                                // ColumnValueChanged is called for the edited column and then for
                                // the whole row, so dependent values are recalculated.
                                salemanager.ColumnValueChanged(r, mSum_Column_orig);
                                salemanager.ColumnValueChanged(r);
                            }
                        }
                    }
                    else
                    {
                        decimal temp = mTotal - salemanager.sale_detail.SumColumn(mSum_Column);
                        if (temp != 0)
                        {
                            DataRow r = salemanager.sale_detail.GetFirstRow();
                            if (r != null)
                            {
                                salemanager.sale_detail.SetValue(r, mSum_Column, temp + (decimal)r[mSum_Column]);
                                salemanager.ColumnValueChanged(r, mSum_Column);
                                salemanager.ColumnValueChanged(r);
                            }
                        }
                    }
                    #endregion
                    // The footer is refreshed from the new detail sums after the adjustment.
                    UpdateBottom();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
