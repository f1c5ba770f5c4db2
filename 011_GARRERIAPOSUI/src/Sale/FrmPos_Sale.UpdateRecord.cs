/*
 * Saves a point-of-sale invoice and then handles its electronic VAT invoice. Before saving, the
 * user may be asked to confirm when the customer and organization prefixes differ, or when the
 * customer already has an e-invoice. After base.UpdateRecord, and when releasing together is
 * switched on, a checked record with no VAT_TRAN_NO is given a number and date from
 * mPos_SaleManager, written back with retries, and then released through Export with a fresh
 * unused code. A record that began as NEW in gas mode then starts SMS and ZNS sender threads and
 * rebuilds the customer's item list. A record that replaces another, once past draft, ends by
 * writing and uploading a cancel XML for the replaced invoice.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.AccUI.Prints;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.POSUI.Sale
{
    public partial class FrmPos_Sale : FrmBase2
    {
        public override void UpdateRecord()
        {
            // Captured before the save, so the NEW test near the end uses the mode the save began
            // in, whatever the base save does to Mode.
            String modeString = Mode.ToString();
            // Kiểm tra khớp đối tượng vs phiếu PX
            string prDetailId = this.mPos_SaleManager.Pos_Sale.GetValue("PR_DETAIL_ID").ToString();
            // For example, "KH0012345" becomes "KH0012".
            prDetailId = prDetailId.Substring(0, Math.Min(6, prDetailId.Length));
            // Only the first six characters of customer and organization are compared. A value
            // shorter than six characters is compared whole.
            string orgId = this.mPos_SaleManager.Pos_Sale.GetValue("ORGANIZATION_ID").ToString();
            orgId = orgId.Substring(0, Math.Min(6, orgId.Length));
            // The prompt appears only when the config flag is on and the prefixes differ. Any
            // answer but Yes returns before base.UpdateRecord, so nothing is saved.
            if ((bool)mPos_SaleManager.GetConfigValue("IS_MATCHING_PR_DETAIL_ID") && prDetailId != orgId)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("MSG_SAVE_TRANSACTION_CONFIRM")) != DialogResult.Yes)
                    return;
            }
            // The warning uses only the first row returned. An empty table skips it.
            DataTable einvPr = mPos_SaleManager.GetEinvPr(GARRERIAMain);
            if (einvPr.Rows.Count > 0 && (bool)mPos_SaleManager.GetConfigValue("WRN_PR_DETAIL_EINV"))
            {
                // The prompt names that row's VAT_TRAN_NO and PRINTS_ID and asks whether to save
                // anyway. Any answer but Yes returns without saving.
                if (GARRERIAMessageBox.ShowYesNoMessage(("Khách hàng này đã mua hàng hóa đơn số " + (einvPr.Rows[0]["VAT_TRAN_NO"].ToString() + (", mã hóa đơn " + (einvPr.Rows[0]["PRINTS_ID"].ToString() + ". Có lưu lại không?"))))) != DialogResult.Yes)
                    return;
            }
            // The save runs only after both confirmations have passed. Every step below works on
            // the record as saved.
            base.UpdateRecord();
            // The release work runs only when the system variable is on and the header has a first
            // row that is not Deleted. Reading the current values of a Deleted DataRow would
            // throw.
            if (((bool)(GARRERIAMain.SystemVars.GetSystemVar("IS_ADD_RELEASE_TOGETHER")) && ((this.mPos_SaleManager.Pos_Sale.DataTable.Rows.Count > 0) && (this.mPos_SaleManager.Pos_Sale.DataTable.Rows[0].RowState != DataRowState.Deleted))))
            {
                // Called for its effect. Nothing is read back from it here.
                mPos_SaleManager.CheckDuplicateTranNo();
                // Numbering happens only for e-invoicing, an empty VAT_TRAN_NO and STATUS
                // "CHECKED". A record that already has a number goes straight to the release check
                // further down.
                if (((bool)(mPos_SaleManager.GetConfigValue("USE_EINVOICE")) && (Convert.ToString(mPos_SaleManager.Pos_Sale.GetValue("VAT_TRAN_NO")) == string.Empty)) && (Convert.ToString(mPos_SaleManager.Pos_Sale.GetValue("STATUS")) == "CHECKED"))
                {
                    // The date rule applies only to a record that replaces nothing, meaning
                    // REPLACE_PR_KEY equals Guid.Empty.
                    if (((bool)(mPos_SaleManager.GetConfigValue("CHECK_VAT_TRAN_DATE_EQUAL_TRAN_DATE")) && (Convert.ToString(this.mPos_SaleManager.Pos_Sale.GetValue("REPLACE_PR_KEY")) == Guid.Empty.ToString())))
                    {
                        // The check throws unless TRAN_DATE equals VAT_TRAN_DATE and also equals
                        // the server's date. DateTime.Compare includes the time of day, so a
                        // TRAN_DATE of 10:30 against the server date at midnight gives a nonzero
                        // result and throws.
                        if (((DateTime.Compare(Convert.ToDateTime(mPos_SaleManager.Pos_Sale.GetValue("TRAN_DATE")), Convert.ToDateTime(mPos_SaleManager.Pos_Sale.GetValue("VAT_TRAN_DATE"))) != 0) || (DateTime.Compare(Convert.ToDateTime(mPos_SaleManager.Pos_Sale.GetValue("TRAN_DATE")), GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date) != 0)))
                        {
                            // The exception leaves UpdateRecord, so mOk is not set to true.
                            throw (new GARRERIAException(null, "MSG_VAT_TRAN_DATE_NOT_EQUAL_TRAN_DATE", mPos_SaleManager.Pos_Sale.TableName, "VAT_TRAN_DATE"));
                        }
                    }
                    // IS_ATTACH_TAX records get up to three UpdateDataAddTax attempts with pauses.
                    // Other records are numbered only when WAREHOUSE_BALANCE is false, with two
                    // attempts. When both flags say no, no number is assigned here.
                    if (Convert.ToBoolean(mPos_SaleManager.Pos_Sale.GetValue("IS_ATTACH_TAX")))
                    {
                        string vatTranNo = string.Empty;
                        // result[0] holds the number and result[1] a value later cast to DateTime.
                        // Both are read only when vatTranNo ends up non-empty.
                        object[] result = new object[2];
                        try
                        {
                            // An empty PRINTS_ID raises NOT_EMPTY_PRINTS_ID, which the catch below
                            // reports. vatTranNo then stays empty and the numbering steps are
                            // skipped.
                            if (this.mPos_SaleManager.Pos_Sale.GetValue("PRINTS_ID").ToString() != string.Empty)
                            {
                                result = mPos_SaleManager.GetEVATTranNo();
                                vatTranNo = result[0].ToString();
                            }
                            else
                                throw new GARRERIAException("NOT_EMPTY_PRINTS_ID");
                        }
                        catch (Exception excep)
                        {
                            // Reported, not rethrown, so the method carries on without a number.
                            GARRERIAMain.ExceptionManager.ProcessException(excep);
                        }
                        if (vatTranNo != string.Empty)
                        {
                            try
                            {
                                mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_NO", vatTranNo);
                                // When the returned date falls on the server's today, the server
                                // date is stored. Otherwise the returned date is stored. In both
                                // cases only the date part is kept, with the time dropped.
                                if (((DateTime)result[1]).Date == GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date)
                                {
                                    mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_DATE", GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date);
                                    if ((Guid)mPos_SaleManager.Pos_Sale.GetValue("REPLACE_PR_KEY") == Guid.Empty)
                                        mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_DATE", GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date);
                                }
                                else
                                {
                                    mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_DATE", ((DateTime)result[1]).Date);
                                    if ((Guid)mPos_SaleManager.Pos_Sale.GetValue("REPLACE_PR_KEY") == Guid.Empty)
                                        mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_DATE", ((DateTime)result[1]).Date);
                                }
                                try
                                {
                                    // The VAT_TRAN_DATE written just above is passed on with the
                                    // number.
                                    mPos_SaleManager.UpdateDataAddTax(vatTranNo, (DateTime)mPos_SaleManager.Pos_Sale.GetValue("VAT_TRAN_DATE"));
                                }
                                catch (System.Exception)
                                {
                                    // On failure the call waits 10 seconds and retries, then waits
                                    // 10 more and tries a third time. Thread.Sleep blocks the
                                    // calling thread, so this can hold it for 20 seconds. The
                                    // third failure goes to the outer catch.
                                    try
                                    {
                                        System.Threading.Thread.Sleep(10000);
                                        mPos_SaleManager.UpdateDataAddTax(vatTranNo, (DateTime)mPos_SaleManager.Pos_Sale.GetValue("VAT_TRAN_DATE"));
                                    }
                                    catch (System.Exception)
                                    {
                                        try
                                        {
                                            System.Threading.Thread.Sleep(10000);
                                            mPos_SaleManager.UpdateDataAddTax(vatTranNo, (DateTime)mPos_SaleManager.Pos_Sale.GetValue("VAT_TRAN_DATE"));
                                        }
                                        catch (Exception ex6)
                                        {
                                            throw ex6;
                                        }
                                    }

                                }
                                // Reached only after an UpdateDataAddTax call succeeds. If all
                                // attempts fail, the values set above are not accepted.
                                mPos_SaleManager.AcceptChanges();
                            }
                            catch (Exception exep)
                            {
                                // Reported, not rethrown. VAT_TRAN_NO has already been set on
                                // Pos_Sale, so the release check below still sees a number.
                                GARRERIAMain.ExceptionManager.ProcessException(exep);
                            }
                        }
                    }
                    else if (!(bool)mPos_SaleManager.GetConfigValue("WAREHOUSE_BALANCE"))
                    {
                        // The same steps as the IS_ATTACH_TAX branch, except for the retry rule
                        // below.
                        string vatTranNo = string.Empty;
                        object[] result = new object[2];
                        try
                        {
                            if (this.mPos_SaleManager.Pos_Sale.GetValue("PRINTS_ID").ToString() != string.Empty)
                            {
                                result = mPos_SaleManager.GetEVATTranNo();
                                vatTranNo = result[0].ToString();
                            }
                            else
                                throw new GARRERIAException("NOT_EMPTY_PRINTS_ID");
                        }
                        catch (Exception excep)
                        {
                            GARRERIAMain.ExceptionManager.ProcessException(excep);
                        }
                        if (vatTranNo != string.Empty)
                        {
                            try
                            {
                                mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_NO", vatTranNo);
                                if (((DateTime)result[1]).Date == GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date)
                                {
                                    mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_DATE", GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date);
                                    if ((Guid)mPos_SaleManager.Pos_Sale.GetValue("REPLACE_PR_KEY") == Guid.Empty)
                                        mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_DATE", GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date);
                                }
                                else
                                {
                                    mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_DATE", ((DateTime)result[1]).Date);
                                    if ((Guid)mPos_SaleManager.Pos_Sale.GetValue("REPLACE_PR_KEY") == Guid.Empty)
                                        mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_DATE", ((DateTime)result[1]).Date);
                                }
                                try
                                {
                                    mPos_SaleManager.UpdateDataAddTax(vatTranNo, (DateTime)mPos_SaleManager.Pos_Sale.GetValue("VAT_TRAN_DATE"));
                                }
                                catch (System.Exception)
                                {
                                    // Here there is one immediate retry with no pause. A second
                                    // failure goes to the outer catch.
                                    try
                                    {
                                        mPos_SaleManager.UpdateDataAddTax(vatTranNo, (DateTime)mPos_SaleManager.Pos_Sale.GetValue("VAT_TRAN_DATE"));
                                    }
                                    catch (Exception ex6)
                                    {
                                        throw ex6;
                                    }
                                }
                                mPos_SaleManager.AcceptChanges();
                            }
                            catch (Exception exep)
                            {
                                // Reported, not rethrown, as in the branch above.
                                GARRERIAMain.ExceptionManager.ProcessException(exep);
                            }
                        }
                    }
                }
                // VAT_TRAN_NO is read again here, so release covers both a number assigned above
                // and one the record already had.
                if (((bool)mPos_SaleManager.GetConfigValue("USE_EINVOICE") && (Convert.ToString(mPos_SaleManager.Pos_Sale.GetValue("VAT_TRAN_NO")) != string.Empty)) && (Convert.ToString(mPos_SaleManager.Pos_Sale.GetValue("STATUS")) == "CHECKED"))
                {
                    string xmlType = string.Empty;
                    // The template row is looked up by PRINTS_ID. If no row is found, xmlType
                    // stays empty and the else branch is taken.
                    DataRow prints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["PRINTS_ID"].ToString());
                    if (prints != null) { xmlType = prints["XML_TYPE"].ToString(); }

                    // For "XMLTT78" templates, release needs CheckPrintsToRelease to pass and
                    // VAT_TRAN_DATE to equal the server's today. Any other template releases when
                    // GetSalePrints returns any entries for VAT_TRAN_DATE.
                    if (xmlType == "XMLTT78")
                    {
                        if (mPos_SaleManager.CheckPrintsToRelease())
                        {
                            // The comparison includes the time of day. A VAT_TRAN_DATE assigned
                            // above is date-only, so it matches when it was assigned today.
                            if ((DateTime)mPos_SaleManager.Pos_Sale.GetValue("VAT_TRAN_DATE") == GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date)
                            {
                                // The loop keeps drawing 10-character codes until CheckExitsCode
                                // reports one unused. That code is handed to Export.
                                String krySerial = PrintsExport.GeneratedCode(10);
                                while (PrintsExport.CheckExitsCode(GARRERIAMain, krySerial))
                                {
                                    krySerial = PrintsExport.GeneratedCode(10);

                                }
                                Export(krySerial);
                            }
                            else
                            {
                                // Release is skipped. The record stays saved with its number.
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_INVOICE_ERROR_DATE"));
                            }
                        }
                    }
                    else
                    {
                        if (mPos_SaleManager.GetSalePrints((DateTime)mPos_SaleManager.Pos_Sale.GetValue("VAT_TRAN_DATE")).Count > 0)
                        {
                            String krySerial = PrintsExport.GeneratedCode(10);
                            while (PrintsExport.CheckExitsCode(GARRERIAMain, krySerial))
                            {
                                krySerial = PrintsExport.GeneratedCode(10);

                            }
                            Export(krySerial);
                        }
                    }
                }
            }
            // Reached only when nothing above threw. The confirmation cancels return before this
            // line.
            mOk = true;
            // Runs only for a record that began as NEW, in gas mode, with exactly one header row.
            if (modeString == DataMode.NEW.ToString() && GARRERIAMain.IsGas && mPos_SaleManager.Pos_Sale.DataTable.Rows.Count == 1)
            {
                var param = new ParametersSms(GARRERIAMain,
                       mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["PR_KEY"].ToString(),
                       mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["ORGANIZATION_ID"].ToString(),
                      string.Empty, mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["TRAN_ID"].ToString());
              // Foreground threads keep the process alive until they finish. UpdateRecord does not
              // wait for them.
              System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(SendSms));
                thread.IsBackground = false;
                thread.Start(param);

                // The transaction class is read with the form's TranId as a bound parameter. It is
                // passed to the ZNS sender.
                DbCommand tranClassCommand = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT TRAN_CLASS FROM SYS_TRAN WHERE TRAN_ID=@TRAN_ID");
                GARRERIAMain.DbMain.AddInParameter(tranClassCommand, "@TRAN_ID", DbType.String, TranId);
                string TRAN_CLASS = (GARRERIAMain.DbMain.ExecuteScalar(tranClassCommand)).ToString();
                string verificationCode = string.Empty;
                // The verification code is looked up from the saved PRINTS_ID, VAT_TRAN_SERIE and
                // VAT_TRAN_NO. The SMS sender got ORGANIZATION_ID and TRAN_ID, while ZNS gets
                // PR_DETAIL_ID, this code and the class.
                verificationCode = PrintsExport.GetverificationCode(
                       GARRERIAMain,
                       mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["PRINTS_ID"].ToString(),
                       mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["VAT_TRAN_SERIE"].ToString(),
                       mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["VAT_TRAN_NO"].ToString());


                var param2 = new ParametersZNS(GARRERIAMain,
                       mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["PR_DETAIL_ID"].ToString(),
                       mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["ORGANIZATION_ID"].ToString(),
                      verificationCode, TRAN_CLASS, (Guid)mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["PR_KEY"]);
                System.Threading.Thread thread2 = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(SendZNS));
                thread2.IsBackground = false;
                thread2.Start(param2);

                DataView viewSaleDetail = new DataView(mPos_SaleManager.Pos_Sale_Detail.DataTable);
                // The filter keeps lines whose ITEM_ID starts with "12" and whose ITEM_OP_ID
                // starts with "1".
                viewSaleDetail.RowFilter = "ITEM_ID LIKE '12%' and ITEM_OP_ID LIKE '1%'";
                if (viewSaleDetail.Count > 0)
                {
                    // The hashtable records which ITEM_IDs have been added, so each item is added
                    // once. The first line's DESCRIPTION becomes ITEM_NAME.
                    Hashtable ColumnBanch = new Hashtable();
                    Pr_Detail_Item pr_DetailItem = new Pr_Detail_Item(GARRERIAMain, true);
                    pr_DetailItem.LoadDataByPrDetailID(txtPr_Detail_Id.txtID.EditValue.ToString());
                    pr_DetailItem.DeleteAll();
                    for (int i = 0; i < viewSaleDetail.Count; i++)
                        if (!ColumnBanch.ContainsKey(viewSaleDetail[i]["ITEM_ID"].ToString()))
                        {
                            ColumnBanch.Add(viewSaleDetail[i]["ITEM_ID"].ToString().Trim(), viewSaleDetail[i]["DESCRIPTION"].ToString());

                            DataRow row = pr_DetailItem.AddNew();
                            row["ITEM_ID"] = viewSaleDetail[i]["ITEM_ID"].ToString().Trim();
                            row["PR_DETAIL_ID"] = txtPr_Detail_Id.txtID.EditValue.ToString();
                            row["ITEM_NAME"] = viewSaleDetail[i]["DESCRIPTION"].ToString();
                            row.EndEdit();
                        }
                    pr_DetailItem.UpdateData();
                }
            }

            // Runs in any mode and whether or not the release block ran. It needs a replaced key
            // and a STATUS other than "DRAFT".
            if (Convert.ToString(mPos_SaleManager.Pos_Sale.GetValue("replace_pr_key")) != Guid.Empty.ToString() && Convert.ToString(mPos_SaleManager.Pos_Sale.GetValue("STATUS")) != "DRAFT")
            {
                //Kiểm tra phát hành hóa đơn thay thế
                DataTable amdocs = PrintsExport.GetTablePdfFile(GARRERIAMain, Convert.ToString(mPos_SaleManager.Pos_Sale.GetValue("replace_pr_key")));
                // TEMPLATE_PRINTS supplies the workflow passed to UploadConvert. If no template
                // row is found, workFlow, xmlType and reportName stay empty.
                DataRow prints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", mPos_SaleManager.Pos_Sale.GetValue("PRINTS_ID").ToString());
                string reportName = string.Empty;
                string workFlow = string.Empty;
                string xmlType = string.Empty;
                if (prints != null)
                {
                    workFlow = prints["TEMPLATE_PRINTS"].ToString();
                    xmlType = prints["XML_TYPE"].ToString();
                }


                // With IS_NEW_XML on, the replaced record's report name is preferred, falling back
                // to the template's REPORT_NAME.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                {
                    reportName = PrintsExport.GetReportName(GARRERIAMain, mPos_SaleManager.Pos_Sale.GetValue("REPLACE_PR_KEY").ToString());
                    if (reportName == string.Empty && prints != null)
                    {
                        reportName = prints["REPORT_NAME"].ToString();
                    }
                }
                else
                {
                    if (prints != null)
                    {
                        reportName = prints["REPORT_NAME"].ToString();
                    }
                }

                // The cancel step runs only when the replaced key has file rows. Its first row
                // supplies the number, code, serie and date used below.
                if (amdocs.Rows.Count > 0)
                {
                    // The code is read from the replaced invoice's file, not newly generated.
                    String krySerial = PrintsExport.ReadFile(GARRERIAMain, Convert.ToString(mPos_SaleManager.Pos_Sale.GetValue("REPLACE_PR_KEY")), reportName);

                    // create XML data
                    string forderPath = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
                    PrintsExport.CreateDirectory(forderPath);
                    // The file name is number_code_serie_date.xml, with the date taken from the
                    // local clock as yyyy-MM-dd. Every "/" becomes "_" so no part adds a folder,
                    // so code "1/001" becomes "1_001".
                    string pathXml = forderPath + "\\" + amdocs.Rows[0]["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + amdocs.Rows[0]["PRINTS_ID"].ToString().Replace("/", "_") + "_" + amdocs.Rows[0]["VAT_TRAN_SERIE"].ToString().Replace("/", "_") + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                    // cancel
                    PrintsExport.ExportXmlDelete(GARRERIAMain,
                        amdocs.Rows[0]["VAT_TRAN_NO"].ToString(),
                        amdocs.Rows[0]["PRINTS_ID"].ToString(),
                        amdocs.Rows[0]["VAT_TRAN_SERIE"].ToString(),
                        krySerial, pathXml, PrintsDeleteType.DELETE, xmlType);
                    // This is the replaced invoice's verification code. The cancel XML is uploaded
                    // under the replaced key with the chosen report name and workflow.
                    var verificationCode = PrintsExport.GetverificationCode(GARRERIAMain, amdocs.Rows[0]["PRINTS_ID"].ToString(), amdocs.Rows[0]["VAT_TRAN_SERIE"].ToString(), amdocs.Rows[0]["VAT_TRAN_NO"].ToString());
                    PrintsExport.UploadConvert(GARRERIAMain, pathXml, Convert.ToString(mPos_SaleManager.Pos_Sale.GetValue("REPLACE_PR_KEY")), verificationCode, reportName,
                        amdocs.Rows[0]["VAT_TRAN_NO"].ToString(), amdocs.Rows[0]["VAT_TRAN_SERIE"].ToString(), amdocs.Rows[0]["PRINTS_ID"].ToString(),
                        (DateTime)amdocs.Rows[0]["VAT_TRAN_DATE"], workFlow);
                }
            }
        }
    }
}
