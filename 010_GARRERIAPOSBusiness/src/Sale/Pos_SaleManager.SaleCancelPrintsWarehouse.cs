/*
 * Records e-invoice release and cancellation for the first row of mPos_Sale as print-warehouse
 * movements. It does this through a PrintsManager held in mPrintManager, which all three methods
 * create on first use and then share. Each method reads a release or cancel warehouse for the
 * user's organization from DM_ORGANIZATION_MAPPING, clears the manager's object list, fills
 * PrintsObject entries from the sale row's VAT and transaction fields and calls Update. Release
 * for the XMLTT78 print type skips the PrintsObject step and updates existing PRINTS rows in
 * place. Release then writes the verification code into PRINTS and VAT_TRANSACTION, marks the sale
 * POSTED and saves it through UpdateData. Cancellation builds an issue out of the release
 * warehouse and a receipt into the cancel warehouse, while the issue-cancel method builds one
 * issue out of the cancel warehouse and flags the PRINTS rows as cancelled.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
namespace GARRERIA.POSBusiness.Sale
{
	/// <summary>
	/// Pos_SaleManager
	/// </summary>
	public partial class Pos_SaleManager : ManagerBase
	{
		#region Transaction Methods		

		/// <summary>
		/// Tao phat hanh hoa don
		/// </summary>
		public override void Create_Sale_Prints_Warehouse(string code)
		{
            // Chooses between two release paths. When the sale's PRINTS_ID row in DM_PRINTS has
            // XML_TYPE "XMLTT78", existing PRINTS rows are updated in place and no PrintsObject is
            // built. Any other type takes the else branch that creates a new release movement, and
            // so does a PRINTS_ID with no DM_PRINTS row, because PrintType then stays empty. Each
            // path that reaches its end sets STATUS to POSTED and saves the sale through
            // UpdateData.
            string PrintType = string.Empty;
            // Only the first row of mPos_Sale's table is used, so the sale must be loaded; Rows[0]
            // on an empty table throws IndexOutOfRangeException.
            DataRow dr = mPos_Sale.DataTable.Rows[0];
            // mPrintManager is created on first use and kept in the field, so later calls of any
            // of the three methods reuse the same PrintsManager.
            if (mPrintManager == null)
            {
                mPrintManager = new GARRERIA.AccBusiness.Prints.PrintsManager(GARRERIAMain);
            }
            // Looks up the print template by the sale's PRINTS_ID; when no row is found PrintType
            // stays empty.
            DataRow DmPrints = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PRINTS", "PRINTS_ID", dr["PRINTS_ID"].ToString());
            if (DmPrints != null)
            {
                PrintType = DmPrints["XML_TYPE"].ToString();
            }
            // The comparison is exact and case-sensitive, so only the literal "XMLTT78" selects
            // the in-place update path.
            if (PrintType == "XMLTT78")
            {
                object[] PrintsId = null;
                string strUpdatePrints = string.Empty;
                // Looked up by the row's REPLACE_PR_KEY value. Entries 0, 1 and 2 of the result
                // are written as old batch number, old serie and old PRINTS_ID. The branch that
                // writes them is taken only when entries 0 and 1 are both non-null.
                PrintsId = mPrintManager.CheckExitsPrintsDelete(dr["REPLACE_PR_KEY"].ToString());
                if (PrintsId[0] != null && PrintsId[1] != null)
                {

                    // The direct SQL runs only for a sale with a non-empty PR_KEY. Rows are
                    // matched on PR_KEY_EINVOICE, PRINTS_ID and SERI_START equal to VAT_TRAN_NO as
                    // an integer, so for VAT_TRAN_NO "0000123" SERI_START must be 123. Besides the
                    // release status fields, this branch also stores the old batch, serie and
                    // PRINTS_ID taken from PrintsId.
                    if ((Guid)dr["PR_KEY"] != Guid.Empty)
                    {
                        strUpdatePrints = "UPDATE PRINTS SET EXPORT_TYPE_ID = '" + GARRERIA.ShareBusiness.Prints.ExportType.XACTHUC + "',"
                                        + "VERIFICATION_CODE = @VERIFICATION_CODE ,"
                                        + "STATUS_PRINTS  ='" + GARRERIA.ShareBusiness.Prints.SalePrintStatus.DA_PH + "', "
                                        + "STATUS_MAIL= '" + GARRERIA.ShareBusiness.Prints.PrintMailStatus.DRAFT + "' , "
                                        + "STATUS_CONVERT = '" + GARRERIA.ShareBusiness.Prints.PrintConvertStatus.DRAFT + "', "
                                        + "Batch_No_Old = @BATCH_NO_OLD,"
                                        + "Prints_Serie_Old = @PRINTS_SERIE_OLD, "
                                        + "Prints_Id_Old = @PRINTS_ID_OLD  "
                                        + "WHERE PR_KEY_EINVOICE='" + dr["PR_KEY"] + "' "
                                        + "AND PRINTS_ID = @PRINTS_ID "
                                        + "AND SERI_START = " + Convert.ToInt32(dr["VAT_TRAN_NO"]) + " ";
                        DbCommand cmdUpdatePrints = GARRERIAMain.DbMain.GetSqlStringCommand(strUpdatePrints);
                        // A null code is stored as an empty string in the database, while the
                        // SetValue call further down passes code unchanged.
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@VERIFICATION_CODE", DbType.String, code ?? string.Empty);
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@BATCH_NO_OLD", DbType.String, PrintsId[0].ToString());
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@PRINTS_SERIE_OLD", DbType.String, PrintsId[1].ToString());
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@PRINTS_ID_OLD", DbType.String, PrintsId[2].ToString());
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@PRINTS_ID", DbType.String, dr["PRINTS_ID"].ToString());
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmdUpdatePrints);

                        // The same verification code goes to VAT_TRANSACTION as Vat_Tracking_Code
                        // on every row whose PR_KEY_ORIG is this sale's key.
                        strUpdatePrints = "UPDATE VAT_TRANSACTION SET Vat_Tracking_Code = @VERIFICATION_CODE "
                                        + "WHERE PR_KEY_ORIG='" + dr["PR_KEY"] + "'";
                        cmdUpdatePrints = GARRERIAMain.DbMain.GetSqlStringCommand(strUpdatePrints);
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@VERIFICATION_CODE", DbType.String, code ?? string.Empty);
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmdUpdatePrints);
                    }
                    // STATUS and VERIFICATION_CODE are set on the in-memory sale before
                    // UpdateData, so the save carries both values.
                    Pos_Sale.SetValue("STATUS", "POSTED");
                    Pos_Sale.SetValue("VERIFICATION_CODE", code);
                    // UpdateData is tried up to three times, with a 10 second Thread.Sleep before
                    // the second and third tries. If the third try also fails, its exception is
                    // rethrown unchanged. The SQL updates above are not part of these retries, so
                    // they run once whatever the outcome of the save.
                    try
                    {
                        UpdateData();
                    }
                    catch (Exception)
                    {
                        try
                        {
                            System.Threading.Thread.Sleep(10000);
                            UpdateData();
                        }
                        catch (Exception)
                        {
                            try
                            {
                                System.Threading.Thread.Sleep(10000);
                                UpdateData();
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                        }
                    }
                }
                else
                {
                    // Without replacement data from CheckExitsPrintsDelete, the same PRINTS and
                    // VAT_TRANSACTION updates run, but the old batch, serie and PRINTS_ID columns
                    // are left untouched.
                    if ((Guid)dr["PR_KEY"] != Guid.Empty)
                    {
                        strUpdatePrints = "UPDATE PRINTS SET EXPORT_TYPE_ID = '" + GARRERIA.ShareBusiness.Prints.ExportType.XACTHUC + "',"
                                        + "VERIFICATION_CODE = @VERIFICATION_CODE ,"
                                        + "STATUS_PRINTS  ='" + GARRERIA.ShareBusiness.Prints.SalePrintStatus.DA_PH + "', "
                                        + "STATUS_MAIL= '" + GARRERIA.ShareBusiness.Prints.PrintMailStatus.DRAFT + "' , "
                                        + "STATUS_CONVERT = '" + GARRERIA.ShareBusiness.Prints.PrintConvertStatus.DRAFT + "' "
                                        + "WHERE PR_KEY_EINVOICE='" + dr["PR_KEY"] + "' "
                                        + "AND PRINTS_ID = @PRINTS_ID "
                                        + "AND SERI_START = " + Convert.ToInt32(dr["VAT_TRAN_NO"]) + " ";
                        DbCommand cmdUpdatePrints = GARRERIAMain.DbMain.GetSqlStringCommand(strUpdatePrints);
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@VERIFICATION_CODE", DbType.String, code ?? string.Empty);
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@PRINTS_ID", DbType.String, dr["PRINTS_ID"].ToString());
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmdUpdatePrints);

                        strUpdatePrints = "UPDATE VAT_TRANSACTION SET Vat_Tracking_Code = @VERIFICATION_CODE "
                                        + "WHERE PR_KEY_ORIG='" + dr["PR_KEY"] + "'";
                        cmdUpdatePrints = GARRERIAMain.DbMain.GetSqlStringCommand(strUpdatePrints);
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@VERIFICATION_CODE", DbType.String, code ?? string.Empty);
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmdUpdatePrints);
                    }
                    // UpdateDataReleaseInvoice receives the code and the POSTED status before the
                    // row's own fields are set. This call is made only on this path, not when
                    // replacement data was found.
                    UpdateDataReleaseInvoice(code, "POSTED");

                    Pos_Sale.SetValue("VERIFICATION_CODE", code);
                    Pos_Sale.SetValue("STATUS", "POSTED");
                    // The same three tries with 10 second waits apply here. On this path the last
                    // failure is replaced by a GARRERIAException keyed
                    // "MSG_ERROR_UPDATE_INVOICE_RELEASED", so the original exception is lost.
                    try
                    {
                        UpdateData();
                    }
                    catch (Exception)
                    {
                        try
                        {
                            System.Threading.Thread.Sleep(10000);
                            UpdateData();
                        }
                        catch (Exception)
                        {
                            try
                            {
                                System.Threading.Thread.Sleep(10000);
                                UpdateData();
                            }
                            catch (Exception)
                            {
                                throw new GARRERIA.Base.Systems.GARRERIAException("MSG_ERROR_UPDATE_INVOICE_RELEASED");
                            }
                        }
                    }
                }
            }
            else
            {
                if (mPrintManager == null)
                {
                    mPrintManager = new GARRERIA.AccBusiness.Prints.PrintsManager(GARRERIAMain);
                }
                int intBatchQuantity;
                string strReleaseWarehouseId = string.Empty;

                // The release warehouse comes from the DM_ORGANIZATION_MAPPING row keyed by the
                // logged-in user's OrganizationID, not by the sale's ORGANIZATION_ID. Without a
                // mapping row the warehouse id stays empty, and the department lookup and
                // receipt-date search then run with an empty warehouse.
                DataRow drMap = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);
                if (drMap != null)
                {
                    strReleaseWarehouseId = drMap["RELEASE_WAREHOUSE_ID"].ToString();
                }
                dr = mPos_Sale.DataTable.Rows[0];
                // A sale row marked Deleted gets no movement, no SQL updates and no UpdateData
                // call; the method simply returns.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // The list is cleared first, so only the object built in this call is in it
                    // when Update runs. When VAT_TRAN_NO is empty, nothing is added and Update is
                    // still called on the empty list.
                    mPrintManager.PrintsObjectList.Clear();
                    object[] PrintsId = null;
                    PrintsId = mPrintManager.CheckExitsPrintsDelete(dr["REPLACE_PR_KEY"].ToString());

                    if (dr["VAT_TRAN_NO"].ToString() != string.Empty)
                    {
                        // Batch quantity comes from the DM_PRINTS_BATCH row for this PRINTS_ID
                        // with the latest VALID_DATE, because the view sorts descending and the
                        // first row is taken. With no matching row it defaults to 1.
                        DataView dv = new DataView(GetDm("DM_PRINTS_BATCH"), "PRINTS_ID = '"
                           + (string)dr["PRINTS_ID"] + "'", "VALID_DATE desc", DataViewRowState.CurrentRows);
                        if (dv.Count > 0)
                        {
                            intBatchQuantity = (int)dv[0]["BATCH_QUANTITY"];
                        }
                        else
                        {
                            intBatchQuantity = 1;
                        }

                        GARRERIA.AccBusiness.Prints.PrintsObject drPrints = null;
                        drPrints = new GARRERIA.AccBusiness.Prints.PrintsObject();
                        // Each movement gets a fresh Pr_Key_Prints, while Pr_Key and Pr_Key_Detail
                        // both take the sale's key. dr["pr_key"] finds the PR_KEY column because
                        // DataRow column lookup falls back to case-insensitive matching.
                        drPrints.Pr_Key_Prints = Guid.NewGuid();
                        drPrints.Pr_Key = (Guid)dr["PR_KEY"];
                        drPrints.Pr_Key_Detail = (Guid)dr["pr_key"];

                        drPrints.Tran_Id = (string)dr["TRAN_ID"];
                        drPrints.Tran_Date = Convert.ToDateTime(dr["TRAN_DATE"]);
                        drPrints.Tran_No = (string)dr["TRAN_NO"];
                        drPrints.Warehouse_Id = strReleaseWarehouseId;
                        // The department is derived from the chosen warehouse through
                        // DM_WAREHOUSE, so it follows whatever warehouse the mapping supplied.
                        drPrints.Department_Id = mPrintManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), drPrints.Warehouse_Id);
                        // A sale from a sub-organization is booked under its parent organization;
                        // otherwise the sale's own ORGANIZATION_ID is used.
                        if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), dr["ORGANIZATION_ID"].ToString()))
                        {
                            drPrints.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), dr["ORGANIZATION_ID"].ToString());
                        }
                        else
                        {
                            drPrints.Organization_Id = (string)dr["ORGANIZATION_ID"];
                        }

                        drPrints.Dealer_Id = string.Empty;
                        drPrints.Comments = (string)dr["COMMENTS"];
                        drPrints.Prints_Id = (string)dr["PRINTS_ID"];
                        drPrints.Batch_Quantity = intBatchQuantity;
                        // VAT_TRAN_NO is already known to be non-empty here, but a value of only
                        // spaces trims to empty and becomes "0". Example: "0000123" gives
                        // Seri_Start = Seri_End = 123 and Seri_Quantity = 123 - 123 + 1 = 1, while
                        // Batch_No keeps the text "0000123". A non-numeric number makes
                        // Convert.ToInt32 throw a FormatException.
                        string vatTranNo = dr["VAT_TRAN_NO"].ToString().Trim();
                        if (vatTranNo == string.Empty)
                        {
                            vatTranNo = "0";
                        }
                        drPrints.Seri_Start = Convert.ToInt32(vatTranNo);
                        drPrints.Seri_End = Convert.ToInt32(vatTranNo);
                        drPrints.Prints_Serie = (string)dr["VAT_TRAN_SERIE"];
                        drPrints.Batch_No = (string)dr["VAT_TRAN_NO"];
                        drPrints.Seri_Quantity = drPrints.Seri_End - drPrints.Seri_Start + 1;
                        drPrints.Employee_Id = (string)dr["Employee_Id"];
                        drPrints.Issue_Receive = GARRERIA.ShareBusiness.Acc.IssueReceive.ISSUE;
                        drPrints.Export_Type_Id = GARRERIA.ShareBusiness.Prints.ExportType.XACTHUC;
                        drPrints.Account_Id = string.Empty;
                        drPrints.Account_Id_Contra = string.Empty;
                        drPrints.Quantity = 1;
                        drPrints.Unit_Id = string.Empty;
                        drPrints.Unit_Price = 0;
                        drPrints.Amount = 0;
                        // Receipt and validity dates come from the first row that GetReceiptDate
                        // returns for this template, serie, warehouse, start number and
                        // transaction date. When it returns none, all three dates fall back to
                        // TRAN_DATE.
                        DataView dvReceiptDate = mPrintManager.GetReceiptDate(drPrints.Prints_Id, drPrints.Prints_Serie, drPrints.Warehouse_Id, drPrints.Seri_Start, drPrints.Tran_Date);
                        if (dvReceiptDate.Count > 0)
                        {
                            drPrints.Receipt_Date = Convert.ToDateTime(dvReceiptDate[0]["RECEIPT_DATE"]);
                            drPrints.Valid_Date_Start = Convert.ToDateTime(dvReceiptDate[0]["VALID_DATE_START"]);
                            drPrints.Valid_Date_End = Convert.ToDateTime(dvReceiptDate[0]["VALID_DATE_END"]);
                        }
                        else
                        {
                            drPrints.Receipt_Date = Convert.ToDateTime(dr["TRAN_DATE"]);
                            drPrints.Valid_Date_Start = Convert.ToDateTime(dr["TRAN_DATE"]);
                            drPrints.Valid_Date_End = Convert.ToDateTime(dr["TRAN_DATE"]);
                        }

                        drPrints.Seri_No_Old = 0;
                        drPrints.Prints_Serie_Old = string.Empty;
                        // Item_Id takes this manager's Prints_Id member, not the row's PRINTS_ID
                        // column used for Prints_Id above.
                        drPrints.Item_Id = Prints_Id;
                        // A release movement carries the DA_PH status with mail, SMS and convert
                        // statuses at DRAFT, the same status values the direct PRINTS update below
                        // writes.
                        drPrints.Status_Prints = GARRERIA.ShareBusiness.Prints.SalePrintStatus.DA_PH;
                        drPrints.Status_Mail = GARRERIA.ShareBusiness.Prints.PrintMailStatus.DRAFT;
                        drPrints.Status_SMS = GARRERIA.ShareBusiness.Prints.PrintSMSStatus.DRAFT;
                        drPrints.Status_Convert = GARRERIA.ShareBusiness.Prints.PrintConvertStatus.DRAFT;
                        // Old batch, serie and PRINTS_ID are filled only when
                        // CheckExitsPrintsDelete returned non-null entries 0 and 1; otherwise all
                        // three are empty strings.
                        if (PrintsId[0] != null && PrintsId[1] != null)
                        {
                            drPrints.Batch_No_Old = PrintsId[0].ToString();
                            drPrints.Prints_Serie_Old = PrintsId[1].ToString();
                            drPrints.Prints_Id_Old = PrintsId[2].ToString();
                        }
                        else
                        {
                            drPrints.Batch_No_Old = string.Empty;
                            drPrints.Prints_Serie_Old = string.Empty;
                            drPrints.Prints_Id_Old = string.Empty;
                        }
                       
                        drPrints.Converter_Name = string.Empty;
                        // Convert_Date is today's date from the machine clock with the time cut
                        // off, not a date taken from the sale.
                        drPrints.Convert_Date = DateTime.Now.Date;
                        // The code passed in by the caller becomes the verification code here,
                        // unlike the cancel methods, which look it up with GetverificationCode.
                        drPrints.VERIFICATION_CODE = code;
                        drPrints.Vat_Tran_Date = Convert.ToDateTime(dr["VAT_TRAN_DATE"]);

                        mPrintManager.Add(drPrints.Copy());
                    }
                    mPrintManager.Update();



                    // Unlike the XMLTT78 path, PRINTS rows are matched on PR_KEY, PRINTS_ID and
                    // BATCH_NO equal to the VAT_TRAN_NO text. As a result, "0000123" matches only
                    // a BATCH_NO stored with the same leading zeros. These updates run after
                    // Update.
                    if ((Guid)dr["PR_KEY"] != Guid.Empty)
                    {
                        string strUpdatePrints = "UPDATE PRINTS SET VERIFICATION_CODE = @VERIFICATION_CODE ,"
                                        + "STATUS_PRINTS  ='" + GARRERIA.ShareBusiness.Prints.SalePrintStatus.DA_PH + "', "
                                        + "STATUS_MAIL= '" + GARRERIA.ShareBusiness.Prints.PrintMailStatus.DRAFT + "' , "
                                        + "STATUS_CONVERT = '" + GARRERIA.ShareBusiness.Prints.PrintConvertStatus.DRAFT + "' "
                                        + "WHERE PR_KEY='" + dr["PR_KEY"] + "' "
                                        + "AND PRINTS_ID = @PRINTS_ID "
                                        + "AND BATCH_NO = @BATCH_NO";
                        DbCommand cmdUpdatePrints = GARRERIAMain.DbMain.GetSqlStringCommand(strUpdatePrints);
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@VERIFICATION_CODE", DbType.String, code ?? string.Empty);
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@PRINTS_ID", DbType.String, dr["PRINTS_ID"].ToString());
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@BATCH_NO", DbType.String, (string)dr["VAT_TRAN_NO"]);
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmdUpdatePrints);

                        // This is the only place on this path that stores the code in POS_SALE;
                        // the row saved by UpdateData below is given STATUS only.
                        strUpdatePrints = "UPDATE POS_SALE SET VERIFICATION_CODE = @VERIFICATION_CODE "
                                        + "WHERE PR_KEY='" + dr["PR_KEY"] + "'";
                        cmdUpdatePrints = GARRERIAMain.DbMain.GetSqlStringCommand(strUpdatePrints);
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@VERIFICATION_CODE", DbType.String, code ?? string.Empty);
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmdUpdatePrints);

                        strUpdatePrints = "UPDATE VAT_TRANSACTION SET Vat_Tracking_Code = @VERIFICATION_CODE "
                                        + "WHERE PR_KEY_ORIG='" + dr["PR_KEY"] + "'";
                        cmdUpdatePrints = GARRERIAMain.DbMain.GetSqlStringCommand(strUpdatePrints);
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@VERIFICATION_CODE", DbType.String, code ?? string.Empty);
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmdUpdatePrints);
                    }

                    // Unlike the XMLTT78 path, the save here is tried once. A failure propagates
                    // after the print movement and the SQL updates have already been applied.
                    Pos_Sale.SetValue("STATUS", "POSTED");
                    UpdateData();

                }
            }
		}


        /// <summary>
        /// tao phieu huy phat hanh hoa don
        /// </summary>
        public override void Create_Cancel_Prints_Warehouse()
        {
            // Builds a pair of movements for one invoice number. The first is an ISSUE of type
            // XACTHUC out of the release warehouse, and the second is a RECEIVE of type HUY into
            // the cancel warehouse; both have status HUY_HD. It only calls Update on the print
            // manager; it runs no direct SQL and does not change or save the sale row.
            if (mPrintManager == null)
            {
                mPrintManager = new GARRERIA.AccBusiness.Prints.PrintsManager(GARRERIAMain);
            }

            int intBatchQuantity;
            string strReleaseWarehouseId = string.Empty;
            string strCancelWarehouseId = string.Empty;

            // Both warehouses come from the same mapping row of the user's organization. With no
            // row, both stay empty, and the two movements then differ only in direction and export
            // type.
            DataRow drMap = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);
            if (drMap != null)
            {
                strReleaseWarehouseId = drMap["RELEASE_WAREHOUSE_ID"].ToString();
                strCancelWarehouseId = drMap["CANCEL_WAREHOUSE_ID"].ToString();
            }

            DataRow dr = mPos_Sale.DataTable.Rows[0];
            if (dr.RowState != DataRowState.Deleted)
            {
                mPrintManager.PrintsObjectList.Clear();
                object[] PrintsId = null;
                // Unlike release, the lookup here uses the sale's own PR_KEY rather than
                // REPLACE_PR_KEY.
                PrintsId = mPrintManager.CheckExitsPrintsDelete(dr["PR_KEY"].ToString());


                // With an empty VAT_TRAN_NO neither movement is built, and Update runs on the
                // cleared, empty list.
                if (dr["VAT_TRAN_NO"].ToString() != string.Empty)
                {
                    DataView dv = new DataView(GetDm("DM_PRINTS_BATCH"), "PRINTS_ID = '"
                       + (string)dr["PRINTS_ID"] + "'", "VALID_DATE desc", DataViewRowState.CurrentRows);
                    if (dv.Count > 0)
                    {
                        intBatchQuantity = (int)dv[0]["BATCH_QUANTITY"];
                    }
                    else
                    {
                        intBatchQuantity = 1;
                    }

                    GARRERIA.AccBusiness.Prints.PrintsObject drPrints = null;
                    drPrints = new GARRERIA.AccBusiness.Prints.PrintsObject();
                    drPrints.Pr_Key_Prints = Guid.NewGuid();
                    drPrints.Pr_Key = (Guid)dr["PR_KEY"];
                    drPrints.Pr_Key_Detail = (Guid)dr["pr_key"];

                    drPrints.Tran_Id = (string)dr["TRAN_ID"];
                    drPrints.Tran_Date = Convert.ToDateTime(dr["TRAN_DATE"]);
                    drPrints.Tran_No = (string)dr["TRAN_NO"];
                    // The first movement is booked against the release warehouse.
                    drPrints.Warehouse_Id = strReleaseWarehouseId;
                    drPrints.Department_Id = mPrintManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), drPrints.Warehouse_Id);
                    if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), dr["ORGANIZATION_ID"].ToString()))
                    {
                        drPrints.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), dr["ORGANIZATION_ID"].ToString());
                    }
                    else
                    {
                        drPrints.Organization_Id = (string)dr["ORGANIZATION_ID"];
                    }
                    drPrints.Dealer_Id = string.Empty;
                    drPrints.Comments = (string)dr["COMMENTS"];
                    drPrints.Prints_Id = (string)dr["PRINTS_ID"];
                    drPrints.Batch_Quantity = intBatchQuantity;
                    string vatTranNo = dr["VAT_TRAN_NO"].ToString().Trim();
                    if (vatTranNo == string.Empty)
                    {
                        vatTranNo = "0";
                    }
                    drPrints.Seri_Start = Convert.ToInt32(vatTranNo);
                    drPrints.Seri_End = Convert.ToInt32(vatTranNo);
                    drPrints.Prints_Serie = (string)dr["VAT_TRAN_SERIE"];
                    drPrints.Batch_No = (string)dr["VAT_TRAN_NO"];
                    drPrints.Seri_Quantity = drPrints.Seri_End - drPrints.Seri_Start + 1;
                    drPrints.Employee_Id = (string)dr["Employee_Id"];
                    drPrints.Issue_Receive = GARRERIA.ShareBusiness.Acc.IssueReceive.ISSUE;
                    drPrints.Export_Type_Id = GARRERIA.ShareBusiness.Prints.ExportType.XACTHUC;
                    drPrints.Account_Id = string.Empty;
                    drPrints.Account_Id_Contra = string.Empty;
                    drPrints.Quantity = 1;
                    drPrints.Unit_Id = string.Empty;
                    drPrints.Unit_Price = 0;
                    drPrints.Amount = 0;
                    DataView dvReceiptDate = mPrintManager.GetReceiptDate(drPrints.Prints_Id, drPrints.Prints_Serie, drPrints.Warehouse_Id, drPrints.Seri_Start, drPrints.Tran_Date);
                    if (dvReceiptDate.Count > 0)
                    {
                        drPrints.Receipt_Date = Convert.ToDateTime(dvReceiptDate[0]["RECEIPT_DATE"]);
                        drPrints.Valid_Date_Start = Convert.ToDateTime(dvReceiptDate[0]["VALID_DATE_START"]);
                        drPrints.Valid_Date_End = Convert.ToDateTime(dvReceiptDate[0]["VALID_DATE_END"]);
                    }
                    else
                    {
                        drPrints.Receipt_Date = Convert.ToDateTime(dr["TRAN_DATE"]);
                        drPrints.Valid_Date_Start = Convert.ToDateTime(dr["TRAN_DATE"]);
                        drPrints.Valid_Date_End = Convert.ToDateTime(dr["TRAN_DATE"]);
                    }
                    drPrints.Seri_No_Old = 0;
                    drPrints.Prints_Serie_Old = string.Empty;
                    drPrints.Item_Id = Prints_Id;
                    // HUY_HD is set on both movements, while the mail, SMS and convert statuses
                    // are empty strings rather than DRAFT.
                    drPrints.Status_Prints = GARRERIA.ShareBusiness.Prints.SalePrintStatus.HUY_HD;
                    drPrints.Status_Mail = string.Empty;
                    drPrints.Status_SMS = string.Empty;
                    drPrints.Status_Convert = string.Empty;
                    if (PrintsId[0] != null && PrintsId[1] != null)
                    {
                        drPrints.Batch_No_Old = PrintsId[0].ToString();
                        drPrints.Prints_Serie_Old = PrintsId[1].ToString();
                        drPrints.Prints_Id_Old = PrintsId[2].ToString();
                    }
                    else
                    {
                        drPrints.Batch_No_Old = string.Empty;
                        drPrints.Prints_Serie_Old = string.Empty;
                        drPrints.Prints_Id_Old = string.Empty;
                    }

                    drPrints.Converter_Name = string.Empty;
                    drPrints.Convert_Date = DateTime.Now.Date;
                    // The verification code is read once from the print manager by Prints_Id,
                    // VAT_TRAN_SERIE and VAT_TRAN_NO. It is reused for the second movement, so
                    // both rows carry the same code.
                    string VERIFICATION_CODE = mPrintManager.GetverificationCode(Prints_Id, (string)dr["VAT_TRAN_SERIE"], (string)dr["VAT_TRAN_NO"]);
                    drPrints.VERIFICATION_CODE = VERIFICATION_CODE;
                    drPrints.Vat_Tran_Date = Convert.ToDateTime(dr["VAT_TRAN_DATE"]);

                    mPrintManager.Add(drPrints.Copy());

                    // drPrints is replaced by a new object for the receipt leg, and every field is
                    // set again from the sale row. Only the warehouse and the values derived from
                    // it, plus Issue_Receive and Export_Type_Id, differ from the first movement.
                    drPrints = new GARRERIA.AccBusiness.Prints.PrintsObject();
                    drPrints.Pr_Key_Prints = Guid.NewGuid();
                    drPrints.Pr_Key = (Guid)dr["PR_KEY"];
                    drPrints.Pr_Key_Detail = (Guid)dr["pr_key"];

                    drPrints.Tran_Id = (string)dr["TRAN_ID"];
                    drPrints.Tran_Date = Convert.ToDateTime(dr["TRAN_DATE"]);
                    drPrints.Tran_No = (string)dr["TRAN_NO"];
                    drPrints.Warehouse_Id = strCancelWarehouseId;
                    drPrints.Department_Id = mPrintManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), drPrints.Warehouse_Id);
                    if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), dr["ORGANIZATION_ID"].ToString()))
                    {
                        drPrints.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), dr["ORGANIZATION_ID"].ToString());
                    }
                    else
                    {
                        drPrints.Organization_Id = (string)dr["ORGANIZATION_ID"];
                    }

                    drPrints.Dealer_Id = string.Empty;
                    drPrints.Comments = (string)dr["COMMENTS"];
                    drPrints.Prints_Id = (string)dr["PRINTS_ID"];
                    drPrints.Batch_Quantity = intBatchQuantity;
                    // vatTranNo is recomputed the same way, so both movements get the same
                    // Seri_Start and Seri_End and a Seri_Quantity of 1.
                    vatTranNo = dr["VAT_TRAN_NO"].ToString().Trim();
                    if (vatTranNo == string.Empty)
                    {
                        vatTranNo = "0";
                    }
                    drPrints.Seri_Start = Convert.ToInt32(vatTranNo);
                    drPrints.Seri_End = Convert.ToInt32(vatTranNo);
                    drPrints.Prints_Serie = (string)dr["VAT_TRAN_SERIE"];
                    drPrints.Batch_No = (string)dr["VAT_TRAN_NO"];
                    drPrints.Seri_Quantity = drPrints.Seri_End - drPrints.Seri_Start + 1;
                    drPrints.Employee_Id = (string)dr["Employee_Id"];
                    drPrints.Issue_Receive = GARRERIA.ShareBusiness.Acc.IssueReceive.RECEIVE;
                    drPrints.Export_Type_Id = GARRERIA.ShareBusiness.Prints.ExportType.HUY;
                    drPrints.Account_Id = string.Empty;
                    drPrints.Account_Id_Contra = string.Empty;
                    drPrints.Quantity = 1;
                    drPrints.Unit_Id = string.Empty;
                    drPrints.Unit_Price = 0;
                    drPrints.Amount = 0;
                    // The receipt-date lookup is repeated because it depends on the warehouse,
                    // which is now the cancel warehouse.
                    dvReceiptDate = mPrintManager.GetReceiptDate(drPrints.Prints_Id, drPrints.Prints_Serie, drPrints.Warehouse_Id, drPrints.Seri_Start, drPrints.Tran_Date);
                    if (dvReceiptDate.Count > 0)
                    {
                        drPrints.Receipt_Date = Convert.ToDateTime(dvReceiptDate[0]["RECEIPT_DATE"]);
                        drPrints.Valid_Date_Start = Convert.ToDateTime(dvReceiptDate[0]["VALID_DATE_START"]);
                        drPrints.Valid_Date_End = Convert.ToDateTime(dvReceiptDate[0]["VALID_DATE_END"]);
                    }
                    else
                    {
                        drPrints.Receipt_Date = Convert.ToDateTime(dr["TRAN_DATE"]);
                        drPrints.Valid_Date_Start = Convert.ToDateTime(dr["TRAN_DATE"]);
                        drPrints.Valid_Date_End = Convert.ToDateTime(dr["TRAN_DATE"]);
                    }
                    drPrints.Seri_No_Old = 0;
                    drPrints.Prints_Serie_Old = string.Empty;
                    drPrints.Item_Id = Prints_Id;
                    drPrints.Status_Prints = GARRERIA.ShareBusiness.Prints.SalePrintStatus.HUY_HD;
                    drPrints.Status_Mail = string.Empty;
                    drPrints.Status_SMS = string.Empty;
                    drPrints.Status_Convert = string.Empty;
                    if (PrintsId[0] != null && PrintsId[1] != null)
                    {
                        drPrints.Batch_No_Old = PrintsId[0].ToString();
                        drPrints.Prints_Serie_Old = PrintsId[1].ToString();
                        drPrints.Prints_Id_Old = PrintsId[2].ToString();
                    }
                    else
                    {
                        drPrints.Batch_No_Old = string.Empty;
                        drPrints.Prints_Serie_Old = string.Empty;
                        drPrints.Prints_Id_Old = string.Empty;
                    }
                    drPrints.Converter_Name = string.Empty;
                    drPrints.Convert_Date = DateTime.Now.Date;
                    drPrints.VERIFICATION_CODE = VERIFICATION_CODE;
                    drPrints.Vat_Tran_Date = Convert.ToDateTime(dr["VAT_TRAN_DATE"]);
                    mPrintManager.Add(drPrints.Copy());
                }
                // When Update is called, the list holds the two movements, issue first and then
                // receipt.
                mPrintManager.Update();
            }
        }

        /// <summary>
        /// Tạo phiếu xuất huỷ hợp lệ
        /// </summary>
        public override void Create_Issue_Cancel_Prints_Warehouse()
        {
                // Builds one ISSUE movement of type HUY out of the cancel warehouse with status
                // HUY_HD, calls Update, and then sets STATUS_PRINTS to HUY_HD on the matching
                // PRINTS rows. The sale row itself is neither changed nor saved here.
                if (mPrintManager == null)
                {
                    mPrintManager = new GARRERIA.AccBusiness.Prints.PrintsManager(GARRERIAMain);
                }

                int intBatchQuantity;
                string strCancelWarehouseId = string.Empty;

                // Only CANCEL_WAREHOUSE_ID is read from the mapping; without a row for the user's
                // organization, the movement has an empty warehouse.
                DataRow drMap = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);
                if (drMap != null)
                {
                    strCancelWarehouseId = drMap["CANCEL_WAREHOUSE_ID"].ToString();
                }

                DataRow dr = mPos_Sale.DataTable.Rows[0];
                if (dr.RowState != DataRowState.Deleted)
                {
                    mPrintManager.PrintsObjectList.Clear();
                    object[] PrintsId = null;
                    // As in the cancel method, the lookup uses the sale's own PR_KEY.
                    PrintsId = mPrintManager.CheckExitsPrintsDelete(dr["PR_KEY"].ToString());

                    // With an empty VAT_TRAN_NO no movement is built and Update runs on the
                    // cleared list, but the PRINTS status update below still runs.
                    if (dr["VAT_TRAN_NO"].ToString() != string.Empty)
                    {
                        DataView dv = new DataView(GetDm("DM_PRINTS_BATCH"), "PRINTS_ID = '"
                           + (string)dr["PRINTS_ID"] + "'", "VALID_DATE desc", DataViewRowState.CurrentRows);
                        if (dv.Count > 0)
                        {
                            intBatchQuantity = (int)dv[0]["BATCH_QUANTITY"];
                        }
                        else
                        {
                            intBatchQuantity = 1;
                        }

                        GARRERIA.AccBusiness.Prints.PrintsObject drPrints = null;
                        drPrints = new GARRERIA.AccBusiness.Prints.PrintsObject();
                        drPrints.Pr_Key_Prints = Guid.NewGuid();
                        drPrints.Pr_Key = (Guid)dr["PR_KEY"];
                        drPrints.Pr_Key_Detail = (Guid)dr["pr_key"];

                        drPrints.Tran_Id = (string)dr["TRAN_ID"];
                        drPrints.Tran_Date = Convert.ToDateTime(dr["TRAN_DATE"]);
                        drPrints.Tran_No = (string)dr["TRAN_NO"];
                        drPrints.Warehouse_Id = strCancelWarehouseId;
                        drPrints.Department_Id = mPrintManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), drPrints.Warehouse_Id);
                        if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), dr["ORGANIZATION_ID"].ToString()))
                        {
                            drPrints.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), dr["ORGANIZATION_ID"].ToString());
                        }
                        else
                        {
                            drPrints.Organization_Id = (string)dr["ORGANIZATION_ID"];
                        }
                        drPrints.Dealer_Id = string.Empty;
                        drPrints.Comments = (string)dr["COMMENTS"];
                        drPrints.Prints_Id = (string)dr["PRINTS_ID"];
                        drPrints.Batch_Quantity = intBatchQuantity;
                        string vatTranNo = dr["VAT_TRAN_NO"].ToString().Trim();
                        if (vatTranNo == string.Empty)
                        {
                            vatTranNo = "0";
                        }
                        drPrints.Seri_Start = Convert.ToInt32(vatTranNo);
                        drPrints.Seri_End = Convert.ToInt32(vatTranNo);
                        drPrints.Prints_Serie = (string)dr["VAT_TRAN_SERIE"];
                        drPrints.Batch_No = (string)dr["VAT_TRAN_NO"];
                        drPrints.Seri_Quantity = drPrints.Seri_End - drPrints.Seri_Start + 1;
                        drPrints.Employee_Id = (string)dr["Employee_Id"];
                        // Compared with the cancel pair, this single movement is an ISSUE out of
                        // the cancel warehouse, not a RECEIVE into it.
                        drPrints.Issue_Receive = GARRERIA.ShareBusiness.Acc.IssueReceive.ISSUE;
                        drPrints.Export_Type_Id = GARRERIA.ShareBusiness.Prints.ExportType.HUY;
                        drPrints.Account_Id = string.Empty;
                        drPrints.Account_Id_Contra = string.Empty;
                        drPrints.Quantity = 1;
                        drPrints.Unit_Id = string.Empty;
                        drPrints.Unit_Price = 0;
                        drPrints.Amount = 0;
                        DataView dvReceiptDate = mPrintManager.GetReceiptDate(drPrints.Prints_Id, drPrints.Prints_Serie, drPrints.Warehouse_Id, drPrints.Seri_Start, drPrints.Tran_Date);
                        if (dvReceiptDate.Count > 0)
                        {
                            drPrints.Receipt_Date = Convert.ToDateTime(dvReceiptDate[0]["RECEIPT_DATE"]);
                            drPrints.Valid_Date_Start = Convert.ToDateTime(dvReceiptDate[0]["VALID_DATE_START"]);
                            drPrints.Valid_Date_End = Convert.ToDateTime(dvReceiptDate[0]["VALID_DATE_END"]);
                        }
                        else
                        {
                            drPrints.Receipt_Date = Convert.ToDateTime(dr["TRAN_DATE"]);
                            drPrints.Valid_Date_Start = Convert.ToDateTime(dr["TRAN_DATE"]);
                            drPrints.Valid_Date_End = Convert.ToDateTime(dr["TRAN_DATE"]);
                        }
                        drPrints.Seri_No_Old = 0;
                        drPrints.Prints_Serie_Old = string.Empty;
                        drPrints.Item_Id = Prints_Id;
                        drPrints.Status_Prints = GARRERIA.ShareBusiness.Prints.SalePrintStatus.HUY_HD;
                        drPrints.Status_Mail = string.Empty;
                        drPrints.Status_SMS = string.Empty;
                        drPrints.Status_Convert = string.Empty;
                        if (PrintsId[0] != null && PrintsId[1] != null)
                        {
                            drPrints.Batch_No_Old = PrintsId[0].ToString();
                            drPrints.Prints_Serie_Old = PrintsId[1].ToString();
                            drPrints.Prints_Id_Old = PrintsId[2].ToString();
                        }
                        else
                        {
                            drPrints.Batch_No_Old = string.Empty;
                            drPrints.Prints_Serie_Old = string.Empty;
                            drPrints.Prints_Id_Old = string.Empty;
                        }

                        drPrints.Converter_Name = string.Empty;
                        drPrints.Convert_Date = DateTime.Now.Date;
                        // The verification code is looked up the same way as in the cancel method,
                        // not passed in by the caller.
                        string VERIFICATION_CODE = mPrintManager.GetverificationCode(Prints_Id, (string)dr["VAT_TRAN_SERIE"], (string)dr["VAT_TRAN_NO"]);
                        drPrints.VERIFICATION_CODE = VERIFICATION_CODE;
                        drPrints.Vat_Tran_Date = Convert.ToDateTime(dr["VAT_TRAN_DATE"]);

                        mPrintManager.Add(drPrints.Copy());
                    }
                    mPrintManager.Update();

                    // After Update, only STATUS_PRINTS is changed, on PRINTS rows matching PR_KEY,
                    // PRINTS_ID and BATCH_NO equal to the VAT_TRAN_NO text. The verification code
                    // and the other statuses are left as they are. This block does not depend on
                    // whether a movement was built above, only on PR_KEY being non-empty.
                    if ((Guid)dr["PR_KEY"] != Guid.Empty)
                    {
                        string strUpdatePrints = "UPDATE PRINTS SET STATUS_PRINTS  ='" + GARRERIA.ShareBusiness.Prints.SalePrintStatus.HUY_HD + "' "
                                        + "WHERE PR_KEY='" + dr["PR_KEY"] + "' "
                                        + "AND PRINTS_ID = @PRINTS_ID "
                                        + "AND BATCH_NO = @BATCH_NO";
                        DbCommand cmdUpdatePrints = GARRERIAMain.DbMain.GetSqlStringCommand(strUpdatePrints);
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@PRINTS_ID", DbType.String, dr["PRINTS_ID"].ToString());
                        GARRERIAMain.DbMain.AddInParameter(cmdUpdatePrints, "@BATCH_NO", DbType.String, (string)dr["VAT_TRAN_NO"]);
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmdUpdatePrints);
                    }
                }
            
        }
		#endregion

	}
}
