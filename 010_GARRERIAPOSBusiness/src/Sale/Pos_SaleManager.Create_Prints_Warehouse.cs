/*
 * Records stock movements of printed invoice forms for the single sale order in mPos_Sale, inside
 * the caller's database transaction. The organization mapping supplies three warehouses and a VAT
 * start date, and only orders whose VAT date is on or after that start date are handled. Orders in
 * POSTED or WAIT status that carry a VAT number get a pair of PrintsObject entries built and added
 * to mPrintManager. Other orders only have existing entries removed. Every handled order then goes
 * through RemoveAll and Update against tran. A deleted order follows the same path on the row's
 * Original values, with the cancel warehouse in place of the receive one.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Sale;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.POSBusiness.Sale
{
    public partial class Pos_SaleManager : ManagerBase
    {
        #region Prints Old
        /// <summary>
        /// Expects mPos_Sale.DataTable to hold at least one row, since Rows[0] throws on an empty
        /// table. The tran argument is passed to every RemoveAll and Update call, so all removals
        /// and writes for the order join the caller's transaction and commit or roll back with it.
        /// </summary>
        private void Create_Prints_Warehouse(DbTransaction tran)
        {
            // The PrintsManager is created on first use and kept in the field, so later calls on
            // the same manager reuse the same instance.
            if (mPrintManager == null)
            {
                mPrintManager = new AccBusiness.Prints.PrintsManager(base.GARRERIAMain);
            }
            int Batch_Quantity;
            string warehouse_psp;
            string warehouse_receive;
            string warehouse_cancel;
            // DateTime.MinValue marks that no VAT start date was found, and the gate further down
            // refuses to act while start_date still holds it.
            DateTime start_date = DateTime.MinValue;
            // The mapping table is searched with Rows.Find, which requires the table to have a
            // primary key; the lookups here pass organization IDs as that key.
            DataTable tbl_org_mapping = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING");
            DataRow row_org_mapping;
            // The three warehouse IDs default to empty strings and stay empty when the user's
            // organization has no mapping row.
            warehouse_psp = string.Empty;
            warehouse_receive = string.Empty;
            warehouse_cancel = string.Empty;
            // The warehouses always come from the logged-in user's organization, while start_date
            // may later be replaced by the date of the order's own organization.
            row_org_mapping = tbl_org_mapping.Rows.Find(this.GARRERIAMain.UserInfo.OrganizationID);
            if (row_org_mapping != null)
            {
                // RELEASE_WAREHOUSE_ID feeds warehouse_receive, USE_WAREHOUSE_ID feeds
                // warehouse_psp and CANCEL_WAREHOUSE_ID feeds warehouse_cancel; ToString turns a
                // DBNull cell into an empty string.
                warehouse_receive = row_org_mapping["RELEASE_WAREHOUSE_ID"].ToString();
                warehouse_psp = row_org_mapping["USE_WAREHOUSE_ID"].ToString();
                warehouse_cancel = row_org_mapping["CANCEL_WAREHOUSE_ID"].ToString();
                // DBNull is checked first because Convert.ToDateTime throws InvalidCastException
                // on DBNull.
                if (row_org_mapping["START_VAT_DATE"] != System.DBNull.Value)
                {
                    start_date = Convert.ToDateTime(row_org_mapping["START_VAT_DATE"]);
                }
            }

            // Only the first row of the sale table is treated as the order; no other row is read
            // here.
            DataRow order = mPos_Sale.DataTable.Rows[0];
            object[] obj = null;
            // Reading current values of a Deleted row throws DeletedRowInaccessibleException, so
            // the else branch reads every column with DataRowVersion.Original instead.
            if (order.RowState != System.Data.DataRowState.Deleted)
            {
                // If the order's organization has a mapping row with a START_VAT_DATE, that date
                // replaces the user's; otherwise the user's date, or MinValue, remains.
                row_org_mapping = tbl_org_mapping.Rows.Find(order["ORGANIZATION_ID"]);
                if (row_org_mapping != null && row_org_mapping["START_VAT_DATE"] != System.DBNull.Value)
                {
                    start_date = Convert.ToDateTime(row_org_mapping["START_VAT_DATE"]);
                }
                // Both conditions must hold: a start date must have been found, and the VAT date
                // must not be earlier than it. For example, if neither mapping row has a
                // START_VAT_DATE, start_date stays MinValue and the method returns without
                // touching any print records. The direct cast also requires VAT_TRAN_DATE to hold
                // a DateTime, not DBNull.
                if (((DateTime)order["VAT_TRAN_DATE"]) >= start_date && start_date != DateTime.MinValue)
                {
                    // The returned array is indexed at 0, 1 and 2 below, so the code relies on a
                    // non-null array with at least three entries. Entries 0 and 1 both being
                    // non-null is the test used throughout. It picks the four-argument RemoveAll
                    // overload and supplies the _Old values copied into each new entry.
                    obj = mPrintManager.CheckExitsPrintsDelete(order["PR_KEY"].ToString());
                    // Orders outside POSTED and WAIT only lose entries. The comparison is exact
                    // and case-sensitive, so a status such as "posted" counts as neither.
                    if (!(order["STATUS"].ToString() == "POSTED" || order["STATUS"].ToString() == "WAIT"))
                    {
                        // A newly Added row skips this removal.
                        if (order.RowState != System.Data.DataRowState.Added)
                        {
                            // The overload with VAT_TRAN_NO is chosen when the array test passes
                            // or CheckExitsPrintsCancel returns true; otherwise only the
                            // transaction ID and key are passed. The same choice is repeated after
                            // this if/else, before Update.
                            if ((obj[0] != null && obj[1] != null) || mPrintManager.CheckExitsPrintsCancel(order["PR_KEY"].ToString()))
                            {
                                mPrintManager.RemoveAll((string)order["Tran_ID"], order["pr_key"], (string)order["VAT_TRAN_NO"], tran);
                            }
                            else
                            {
                                mPrintManager.RemoveAll((string)order["Tran_ID"], order["pr_key"], tran);
                            }
                        }
                    }
                    else
                    {
                        // Emptying the list drops whatever an earlier call left in it before the
                        // two entries for this order are added.
                        mPrintManager.PrintsObjectList.Clear();
                        // An order without a VAT number gets no new entries, though the removal
                        // and Update below still run.
                        if (order["VAT_TRAN_NO"].ToString() != string.Empty)
                        {
                            // The view is sorted by VALID_DATE descending and row 0 is read, so
                            // the batch row for this PRINTS_ID with the latest VALID_DATE supplies
                            // the quantity.
                            DataView dv = new DataView(GetDm("DM_PRINTS_BATCH"), "PRINTS_ID = '" + (string)order["PRINTS_ID"] + "'", "VALID_DATE desc", DataViewRowState.CurrentRows);
                            if (dv.Count > 0)
                            {
                                // The unboxing cast requires BATCH_QUANTITY to hold an Int32;
                                // DBNull or another numeric type throws InvalidCastException. For
                                // example, batch rows of 50 and 100 for the same form give 100
                                // when the 100 row has the later VALID_DATE.
                                Batch_Quantity = (int)dv[0]["BATCH_QUANTITY"];
                            }
                            else
                            {
                                // With no batch row for this PRINTS_ID, the quantity falls back to
                                // 1.
                                Batch_Quantity = 1;
                            }
                            AccBusiness.Prints.PrintsObject po = null;
                            // First entry: an ISSUE of type SU_DUNG from the USE warehouse held in
                            // warehouse_psp.
                            po = new AccBusiness.Prints.PrintsObject();
                            // Each entry gets a fresh Pr_Key_Prints, while Pr_Key and
                            // Pr_Key_Detail both take the order's key. DataRow column lookup
                            // ignores case when no two columns differ only by case, so PR_KEY and
                            // pr_key read the same column.
                            po.Pr_Key_Prints = System.Guid.NewGuid();
                            po.Pr_Key = (Guid)order["PR_KEY"];
                            po.Pr_Key_Detail = (Guid)order["pr_key"];
                            po.Tran_Id = (string)order["TRAN_ID"];
                            po.Tran_Date = Convert.ToDateTime(order["TRAN_DATE"]);
                            po.Tran_No = (string)order["TRAN_NO"];
                            po.Warehouse_Id = warehouse_psp;
                            // The department follows the chosen warehouse, so the two entries can
                            // carry different departments.
                            po.Department_Id = mPrintManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), po.Warehouse_Id);
                            // An order from a sub-organization is booked under its parent
                            // organization ID; any other order keeps its own ORGANIZATION_ID.
                            if (GARRERIA.Base.Business.Dm_Organization.IsSubOrganization(this.GARRERIAMain, GetDm("DM_ORGANIZATION"), order["ORGANIZATION_ID"].ToString()))
                            {
                                po.Organization_Id = GARRERIA.Base.Business.Dm_Organization.GetParentOrganizationID(this.GARRERIAMain, GetDm("DM_ORGANIZATION"), order["ORGANIZATION_ID"].ToString());
                            }
                            else
                            {
                                po.Organization_Id = (string)order["ORGANIZATION_ID"];
                            }
                            po.Dealer_Id = string.Empty;
                            po.Comments = (string)order["COMMENTS"];
                            po.Prints_Id = (string)order["PRINTS_ID"];
                            po.Batch_Quantity = Batch_Quantity;
                            // The VAT number is trimmed and parsed as an integer for both ends of
                            // the serial range, so each entry covers exactly one form. For
                            // VAT_TRAN_NO " 0000123 ", Seri_Start and Seri_End are 123 and
                            // Seri_Quantity is 123 - 123 + 1 = 1. A whitespace-only number becomes
                            // 0, and a non-numeric one makes Convert.ToInt32 throw
                            // FormatException.
                            string start = order["VAT_TRAN_NO"].ToString().Trim();
                            if (start == string.Empty)
                            {
                                start = "0";
                            }
                            po.Seri_Start = Convert.ToInt32(start);
                            po.Seri_End = Convert.ToInt32(start);
                            po.Prints_Serie = (string)order["VAT_TRAN_SERIE"];
                            // Batch_No keeps the untrimmed text, leading zeros included, whereas
                            // the serial fields hold the parsed number.
                            po.Batch_No = (string)order["VAT_TRAN_NO"];
                            po.Seri_Quantity = po.Seri_End - po.Seri_Start + 1;
                            po.Employee_Id = (string)order["Employee_Id"];
                            po.Issue_Receive = GARRERIA.ShareBusiness.Acc.IssueReceive.ISSUE;
                            po.Export_Type_Id = GARRERIA.ShareBusiness.Prints.ExportType.SU_DUNG;
                            po.Account_Id = string.Empty;
                            po.Account_Id_Contra = string.Empty;
                            // Each entry moves one unit at zero price and amount, with empty
                            // account and unit fields.
                            po.Quantity = decimal.One;
                            po.Unit_Id = string.Empty;
                            po.Unit_Price = decimal.Zero;
                            po.Amount = decimal.Zero;
                            // Receipt and validity dates come from the first row GetReceiptDate
                            // returns for this form, serie, warehouse and serial. With no row, all
                            // three fall back to the order's TRAN_DATE.
                            DataView dv2 = mPrintManager.GetReceiptDate(po.Prints_Id, po.Prints_Serie, po.Warehouse_Id, po.Seri_Start, po.Tran_Date);
                            if (dv2.Count > 0)
                            {
                                po.Receipt_Date = Convert.ToDateTime(dv2[0]["RECEIPT_DATE"]);
                                po.Valid_Date_Start = Convert.ToDateTime(dv2[0]["VALID_DATE_START"]);
                                po.Valid_Date_End = Convert.ToDateTime(dv2[0]["VALID_DATE_END"]);
                            }
                            else
                            {
                                po.Receipt_Date = Convert.ToDateTime(order["TRAN_DATE"]);
                                po.Valid_Date_Start = Convert.ToDateTime(order["TRAN_DATE"]);
                                po.Valid_Date_End = Convert.ToDateTime(order["TRAN_DATE"]);
                            }
                            po.Seri_No_Old = 0;
                            po.Prints_Serie_Old = string.Empty;
                            // Item_Id takes this manager's own Prints_Id member, not the order's
                            // PRINTS_ID column that was assigned to po.Prints_Id above.
                            po.Item_Id = Prints_Id;
                            po.Status_Prints = GARRERIA.ShareBusiness.Prints.SalePrintStatus.CHUA_PH;
                            po.Status_Mail = string.Empty;
                            po.Status_SMS = string.Empty;
                            po.Status_Convert = string.Empty;

                            // When the array test passes, entries 0, 1 and 2 become the old batch
                            // number, serie and form ID, replacing the empty Prints_Serie_Old set
                            // just above.
                            if (obj[0] != null && obj[1] != null)
                            {
                                po.Batch_No_Old = obj[0].ToString();
                                po.Prints_Serie_Old = obj[1].ToString();
                                po.Prints_Id_Old = obj[2].ToString();
                            }
                            else
                            {
                                po.Batch_No_Old = string.Empty;
                                po.Prints_Serie_Old = string.Empty;
                                po.Prints_Id_Old = string.Empty;
                            }
                            po.Converter_Name = string.Empty;
                            // Convert_Date is today's local date with the time part at midnight.
                            po.Convert_Date = System.DateTime.Now.Date;
                            po.VERIFICATION_CODE = string.Empty;
                            po.Vat_Tran_Date = Convert.ToDateTime(order["VAT_TRAN_DATE"]);
                            // A copy is added, and po is then pointed at a new object for the
                            // second entry.
                            mPrintManager.Add(po.Copy());

                            // Second entry: a RECEIVE of type XACTHUC into the release warehouse
                            // held in warehouse_receive. Unlike the first entry, its receipt and
                            // validity dates always equal TRAN_DATE, with no GetReceiptDate
                            // lookup.
                            po = new AccBusiness.Prints.PrintsObject();
                            po.Pr_Key_Prints = System.Guid.NewGuid();
                            po.Pr_Key = (Guid)order["PR_KEY"];
                            po.Pr_Key_Detail = (Guid)order["pr_key"];
                            po.Tran_Id = (string)order["TRAN_ID"];
                            po.Tran_Date = Convert.ToDateTime(order["TRAN_DATE"]);
                            po.Tran_No = (string)order["TRAN_NO"];
                            po.Warehouse_Id = warehouse_receive;
                            po.Department_Id = mPrintManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), po.Warehouse_Id);
                            if (GARRERIA.Base.Business.Dm_Organization.IsSubOrganization(this.GARRERIAMain, GetDm("DM_ORGANIZATION"), order["ORGANIZATION_ID"].ToString()))
                            {
                                po.Organization_Id = GARRERIA.Base.Business.Dm_Organization.GetParentOrganizationID(this.GARRERIAMain, GetDm("DM_ORGANIZATION"), order["ORGANIZATION_ID"].ToString());
                            }
                            else
                            {
                                po.Organization_Id = (string)order["ORGANIZATION_ID"];
                            }
                            po.Dealer_Id = string.Empty;
                            po.Comments = (string)order["COMMENTS"];
                            po.Prints_Id = (string)order["PRINTS_ID"];
                            po.Batch_Quantity = Batch_Quantity;
                            // start is recomputed from the same VAT number, so both entries share
                            // one serial.
                            start = order["VAT_TRAN_NO"].ToString().Trim();
                            if (start == string.Empty)
                            {
                                start = "0";
                            }
                            po.Seri_Start = Convert.ToInt32(start);
                            po.Seri_End = Convert.ToInt32(start);
                            po.Prints_Serie = (string)order["VAT_TRAN_SERIE"];
                            po.Batch_No = (string)order["VAT_TRAN_NO"];
                            po.Seri_Quantity = po.Seri_End - po.Seri_Start + 1;
                            po.Employee_Id = (string)order["Employee_Id"];
                            po.Issue_Receive = GARRERIA.ShareBusiness.Acc.IssueReceive.RECEIVE;
                            po.Export_Type_Id = GARRERIA.ShareBusiness.Prints.ExportType.XACTHUC;
                            po.Account_Id = string.Empty;
                            po.Account_Id_Contra = string.Empty;
                            po.Quantity = decimal.One;
                            po.Unit_Id = string.Empty;
                            po.Unit_Price = decimal.Zero;
                            po.Amount = decimal.Zero;
                            po.Receipt_Date = Convert.ToDateTime(order["TRAN_DATE"]);
                            po.Valid_Date_Start = Convert.ToDateTime(order["TRAN_DATE"]);
                            po.Valid_Date_End = Convert.ToDateTime(order["TRAN_DATE"]);
                            po.Seri_No_Old = 0;
                            po.Prints_Serie_Old = string.Empty;
                            po.Item_Id = Prints_Id;
                            po.Status_Prints = GARRERIA.ShareBusiness.Prints.SalePrintStatus.CHUA_PH;
                            po.Status_Mail = string.Empty;
                            po.Status_SMS = string.Empty;
                            po.Status_Convert = string.Empty;
                            if (obj[0] != null && obj[1] != null)
                            {
                                po.Batch_No_Old = obj[0].ToString();
                                po.Prints_Serie_Old = obj[1].ToString();
                                po.Prints_Id_Old = obj[2].ToString();
                            }
                            else
                            {
                                po.Batch_No_Old = string.Empty;
                                po.Prints_Serie_Old = string.Empty;
                                po.Prints_Id_Old = string.Empty;
                            }
                            po.Converter_Name = string.Empty;
                            po.Convert_Date = System.DateTime.Now.Date;
                            po.VERIFICATION_CODE = string.Empty;
                            po.Vat_Tran_Date = Convert.ToDateTime(order["VAT_TRAN_DATE"]);

                            mPrintManager.Add(po.Copy());
                        }
                    }

                    // Runs for every order that passed the VAT-date gate, whatever its status. It
                    // uses the VAT-number overload when the array test passes or a cancel record
                    // is reported, and otherwise the overload with only the transaction ID and the
                    // key, here cast to Guid.
                    if ((obj[0] != null && obj[1] != null) || mPrintManager.CheckExitsPrintsCancel(order["PR_KEY"].ToString()))
                    {
                        mPrintManager.RemoveAll((string)order["Tran_ID"], order["pr_key"], (string)order["VAT_TRAN_NO"], tran);
                    }
                    else
                    {
                        mPrintManager.RemoveAll((string)order["Tran_ID"], (Guid)order["pr_key"], tran);
                    }

                    // Update runs only after the removal, still inside the caller's transaction.
                    mPrintManager.Update(tran);
                }
            }
            else
            {
                // A deleted order takes its organization, and so its START_VAT_DATE, from the
                // Original version of the row.
                row_org_mapping = tbl_org_mapping.Rows.Find(order["ORGANIZATION_ID", System.Data.DataRowVersion.Original]);
                if (row_org_mapping != null && row_org_mapping["START_VAT_DATE"] != System.DBNull.Value)
                {
                    start_date = Convert.ToDateTime(row_org_mapping["START_VAT_DATE"]);
                }
                // Applies the same gate as for live orders, checked against the original VAT date.
                if (((DateTime)order["VAT_TRAN_DATE", System.Data.DataRowVersion.Original]) >= start_date && start_date != DateTime.MinValue)
                {
                    obj = mPrintManager.CheckExitsPrintsDelete(order["PR_KEY", System.Data.DataRowVersion.Original].ToString());

                    // The status test uses the status the row had before it was deleted.
                    if (!(order["STATUS", System.Data.DataRowVersion.Original].ToString() == "POSTED" || order["STATUS", System.Data.DataRowVersion.Original].ToString() == "WAIT"))
                    {
                        // The row is Deleted in this branch, so this RowState test always passes.
                        if (order.RowState != System.Data.DataRowState.Added)
                        {
                            // Unlike the live branch, this choice only checks the array and does
                            // not call CheckExitsPrintsCancel.
                            if (obj[0] != null && obj[1] != null)
                            {
                                mPrintManager.RemoveAll((string)order["Tran_ID", System.Data.DataRowVersion.Original], order["pr_key", System.Data.DataRowVersion.Original], (string)order["VAT_TRAN_NO", System.Data.DataRowVersion.Original], tran);
                            }
                            else
                            {
                                mPrintManager.RemoveAll((string)order["Tran_ID", System.Data.DataRowVersion.Original], order["pr_key", System.Data.DataRowVersion.Original], tran);
                            }
                        }
                    }
                    else
                    {
                        mPrintManager.PrintsObjectList.Clear();
                        if (order["VAT_TRAN_NO", System.Data.DataRowVersion.Original].ToString() != string.Empty)
                        {
                            DataView dv = new DataView(GetDm("DM_PRINTS_BATCH"), "PRINTS_ID = '" + (string)order["PRINTS_ID", System.Data.DataRowVersion.Original] + "'", "VALID_DATE desc", DataViewRowState.CurrentRows);
                            if (dv.Count > 0)
                            {
                                Batch_Quantity = (int)dv[0]["BATCH_QUANTITY"];
                            }
                            else
                            {
                                Batch_Quantity = 1;
                            }
                            AccBusiness.Prints.PrintsObject po = null;
                            // First entry for a deleted order: an ISSUE from warehouse_psp, typed
                            // XACTHUC rather than the SU_DUNG used for live orders.
                            po = new AccBusiness.Prints.PrintsObject();
                            po.Pr_Key_Prints = System.Guid.NewGuid();
                            po.Pr_Key = (Guid)order["PR_KEY", System.Data.DataRowVersion.Original];
                            po.Pr_Key_Detail = (Guid)order["pr_key", System.Data.DataRowVersion.Original];
                            po.Tran_Id = (string)order["TRAN_ID", System.Data.DataRowVersion.Original];
                            po.Tran_Date = Convert.ToDateTime(order["TRAN_DATE", System.Data.DataRowVersion.Original]);
                            po.Tran_No = (string)order["TRAN_NO", System.Data.DataRowVersion.Original];
                            po.Warehouse_Id = warehouse_psp;
                            po.Department_Id = mPrintManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), po.Warehouse_Id);
                            if (GARRERIA.Base.Business.Dm_Organization.IsSubOrganization(this.GARRERIAMain, GetDm("DM_ORGANIZATION"), order["ORGANIZATION_ID", System.Data.DataRowVersion.Original].ToString()))
                            {
                                po.Organization_Id = GARRERIA.Base.Business.Dm_Organization.GetParentOrganizationID(this.GARRERIAMain, GetDm("DM_ORGANIZATION"), order["ORGANIZATION_ID", System.Data.DataRowVersion.Original].ToString());
                            }
                            else
                            {
                                po.Organization_Id = (string)order["ORGANIZATION_ID", System.Data.DataRowVersion.Original];
                            }
                            po.Dealer_Id = string.Empty;
                            po.Comments = (string)order["COMMENTS", System.Data.DataRowVersion.Original];
                            po.Prints_Id = (string)order["PRINTS_ID", System.Data.DataRowVersion.Original];
                            po.Batch_Quantity = Batch_Quantity;
                            // Parsed the same way as for live orders: the trimmed original VAT
                            // number gives a single serial and a Seri_Quantity of 1.
                            string start = order["VAT_TRAN_NO", System.Data.DataRowVersion.Original].ToString().Trim();
                            if (start == string.Empty)
                            {
                                start = "0";
                            }
                            po.Seri_Start = Convert.ToInt32(start);
                            po.Seri_End = Convert.ToInt32(start);
                            po.Prints_Serie = (string)order["VAT_TRAN_SERIE", System.Data.DataRowVersion.Original];
                            po.Batch_No = (string)order["VAT_TRAN_NO", System.Data.DataRowVersion.Original];
                            po.Seri_Quantity = po.Seri_End - po.Seri_Start + 1;
                            po.Employee_Id = (string)order["Employee_Id", System.Data.DataRowVersion.Original];
                            po.Issue_Receive = GARRERIA.ShareBusiness.Acc.IssueReceive.ISSUE;
                            po.Export_Type_Id = GARRERIA.ShareBusiness.Prints.ExportType.XACTHUC;
                            po.Account_Id = string.Empty;
                            po.Account_Id_Contra = string.Empty;
                            po.Quantity = decimal.One;
                            po.Unit_Id = string.Empty;
                            po.Unit_Price = decimal.Zero;
                            po.Amount = decimal.Zero;
                            // Receipt and validity dates use the same lookup as for live orders,
                            // keyed on the original values, with the original TRAN_DATE as
                            // fallback.
                            DataView dv2 = mPrintManager.GetReceiptDate(po.Prints_Id, po.Prints_Serie, po.Warehouse_Id, po.Seri_Start, po.Tran_Date);
                            if (dv2.Count > 0)
                            {
                                po.Receipt_Date = Convert.ToDateTime(dv2[0]["RECEIPT_DATE"]);
                                po.Valid_Date_Start = Convert.ToDateTime(dv2[0]["VALID_DATE_START"]);
                                po.Valid_Date_End = Convert.ToDateTime(dv2[0]["VALID_DATE_END"]);
                            }
                            else
                            {
                                po.Receipt_Date = Convert.ToDateTime(order["TRAN_DATE", System.Data.DataRowVersion.Original]);
                                po.Valid_Date_Start = Convert.ToDateTime(order["TRAN_DATE", System.Data.DataRowVersion.Original]);
                                po.Valid_Date_End = Convert.ToDateTime(order["TRAN_DATE", System.Data.DataRowVersion.Original]);
                            }
                            po.Seri_No_Old = 0;
                            po.Prints_Serie_Old = string.Empty;
                            po.Item_Id = Prints_Id;
                            po.Status_Prints = GARRERIA.ShareBusiness.Prints.SalePrintStatus.CHUA_PH;
                            po.Status_Mail = string.Empty;
                            po.Status_SMS = string.Empty;
                            po.Status_Convert = string.Empty;
                            if (obj[0] != null && obj[1] != null)
                            {
                                po.Batch_No_Old = obj[0].ToString();
                                po.Prints_Serie_Old = obj[1].ToString();
                                po.Prints_Id_Old = obj[2].ToString();
                            }
                            else
                            {
                                po.Batch_No_Old = string.Empty;
                                po.Prints_Serie_Old = string.Empty;
                                po.Prints_Id_Old = string.Empty;
                            }
                            po.Converter_Name = string.Empty;
                            po.Convert_Date = System.DateTime.Now.Date;
                            po.VERIFICATION_CODE = string.Empty;
                            po.Vat_Tran_Date = Convert.ToDateTime(order["VAT_TRAN_DATE", System.Data.DataRowVersion.Original]);
                            mPrintManager.Add(po.Copy());

                            // Second entry: a RECEIVE of type HUY into the cancel warehouse held
                            // in warehouse_cancel rather than the release warehouse; its dates
                            // again equal the original TRAN_DATE.
                            po = new AccBusiness.Prints.PrintsObject();
                            po.Pr_Key_Prints = System.Guid.NewGuid();
                            po.Pr_Key = (Guid)order["PR_KEY", System.Data.DataRowVersion.Original];
                            po.Pr_Key_Detail = (Guid)order["pr_key", System.Data.DataRowVersion.Original];
                            po.Tran_Id = (string)order["TRAN_ID", System.Data.DataRowVersion.Original];
                            po.Tran_Date = Convert.ToDateTime(order["TRAN_DATE", System.Data.DataRowVersion.Original]);
                            po.Tran_No = (string)order["TRAN_NO", System.Data.DataRowVersion.Original];
                            po.Warehouse_Id = warehouse_cancel;
                            po.Department_Id = mPrintManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), po.Warehouse_Id);
                            if (GARRERIA.Base.Business.Dm_Organization.IsSubOrganization(this.GARRERIAMain, GetDm("DM_ORGANIZATION"), order["ORGANIZATION_ID", System.Data.DataRowVersion.Original].ToString()))
                            {
                                po.Organization_Id = GARRERIA.Base.Business.Dm_Organization.GetParentOrganizationID(this.GARRERIAMain, GetDm("DM_ORGANIZATION"), order["ORGANIZATION_ID", System.Data.DataRowVersion.Original].ToString());
                            }
                            else
                            {
                                po.Organization_Id = (string)order["ORGANIZATION_ID", System.Data.DataRowVersion.Original];
                            }
                            po.Dealer_Id = string.Empty;
                            po.Comments = (string)order["COMMENTS", System.Data.DataRowVersion.Original];
                            po.Prints_Id = (string)order["PRINTS_ID", System.Data.DataRowVersion.Original];
                            po.Batch_Quantity = Batch_Quantity;
                            start = order["VAT_TRAN_NO", System.Data.DataRowVersion.Original].ToString().Trim();
                            if (start == string.Empty)
                            {
                                start = "0";
                            }
                            po.Seri_Start = Convert.ToInt32(start);
                            po.Seri_End = Convert.ToInt32(start);
                            po.Prints_Serie = (string)order["VAT_TRAN_SERIE", System.Data.DataRowVersion.Original];
                            po.Batch_No = (string)order["VAT_TRAN_NO", System.Data.DataRowVersion.Original];
                            po.Seri_Quantity = po.Seri_End - po.Seri_Start + 1;
                            po.Employee_Id = (string)order["Employee_Id", System.Data.DataRowVersion.Original];
                            po.Issue_Receive = GARRERIA.ShareBusiness.Acc.IssueReceive.RECEIVE;
                            po.Export_Type_Id = GARRERIA.ShareBusiness.Prints.ExportType.HUY;
                            po.Account_Id = string.Empty;
                            po.Account_Id_Contra = string.Empty;
                            po.Quantity = decimal.One;
                            po.Unit_Id = string.Empty;
                            po.Unit_Price = decimal.Zero;
                            po.Amount = decimal.Zero;
                            po.Receipt_Date = Convert.ToDateTime(order["TRAN_DATE", System.Data.DataRowVersion.Original]);
                            po.Valid_Date_Start = Convert.ToDateTime(order["TRAN_DATE", System.Data.DataRowVersion.Original]);
                            po.Valid_Date_End = Convert.ToDateTime(order["TRAN_DATE", System.Data.DataRowVersion.Original]);
                            po.Seri_No_Old = 0;
                            po.Prints_Serie_Old = string.Empty;
                            po.Item_Id = Prints_Id;
                            po.Status_Prints = GARRERIA.ShareBusiness.Prints.SalePrintStatus.CHUA_PH;
                            po.Status_Mail = string.Empty;
                            po.Status_SMS = string.Empty;
                            po.Status_Convert = string.Empty;
                            if (obj[0] != null && obj[1] != null)
                            {
                                po.Batch_No_Old = obj[0].ToString();
                                po.Prints_Serie_Old = obj[1].ToString();
                                po.Prints_Id_Old = obj[2].ToString();
                            }
                            else
                            {
                                po.Batch_No_Old = string.Empty;
                                po.Prints_Serie_Old = string.Empty;
                                po.Prints_Id_Old = string.Empty;
                            }
                            po.Converter_Name = string.Empty;
                            po.Convert_Date = System.DateTime.Now.Date;
                            po.VERIFICATION_CODE = string.Empty;
                            po.Vat_Tran_Date = Convert.ToDateTime(order["VAT_TRAN_DATE", System.Data.DataRowVersion.Original]);

                            mPrintManager.Add(po.Copy());
                        }
                    }

                    // The final removal keeps the cancel check, but its fallback passes the
                    // original warehouse_id as the third argument instead of VAT_TRAN_NO, so the
                    // sale row needs a warehouse_id column.
                    if ((obj[0] != null && obj[1] != null) || mPrintManager.CheckExitsPrintsCancel(order["PR_KEY", System.Data.DataRowVersion.Original].ToString()))
                    {
                        mPrintManager.RemoveAll((string)order["Tran_ID", System.Data.DataRowVersion.Original], order["pr_key", System.Data.DataRowVersion.Original], (string)order["VAT_TRAN_NO", System.Data.DataRowVersion.Original], tran);
                    }
                    else
                    {
                        mPrintManager.RemoveAll((string)order["Tran_ID", System.Data.DataRowVersion.Original], (Guid)order["pr_key", System.Data.DataRowVersion.Original], (string)order["warehouse_id", System.Data.DataRowVersion.Original], tran);
                    }
                    // Update runs last, after the removal, inside the caller's transaction.
                    mPrintManager.Update(tran);
                }
            }

            return;
        }
        #endregion
    }
}
