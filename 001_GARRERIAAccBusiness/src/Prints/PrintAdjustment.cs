/*
 * Keeps a sheet of prints adjustment rows in Prints_Adjustment for one date and one warehouse, and
 * turns their differences into PrintsObject records. SetParameter fixes that date and warehouse
 * first, and loading, filling, creating and deleting all read them through mDate and mWarehouseId.
 * FillData or FillDataAmount merge a report table into the sheet: they add the missing rows with
 * actual equal to book and drop sheet rows the report no longer has. DataChanged recomputes a row
 * from the serials typed into DIFF_SERI. CreatePrintAdjustment then passes the rows with a nonzero
 * difference to a PrintsManager inside one transaction, and DeletePrintAdjustment runs only the
 * removal; both rely on the DM_WAREHOUSE and DM_ORGANIZATION tables that LoadOtherDm adds to the
 * DataSet.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Prints;
using System.Collections;
using System.Collections.Generic;


namespace GARRERIA.AccBusiness.Prints
{
    public class PrintAdjustment : ObjectBase
    {
        /// <summary>
        /// Adjustment date set by SetParameter. LoadData formats it into the SQL text, it becomes
        /// ADJUSTMENT_DATE of rows added by the fill methods, and it is the Tran_Date of each
        /// posted record.
        /// </summary>
        private DateTime mDate;
        /// <summary>
        /// Warehouse set by SetParameter. LoadData passes it as the WAREHOUSE_ID parameter,
        /// FillData uses it in its match key, and the create and delete methods return at once when
        /// it equals string.Empty.
        /// </summary>
        private string mWarehouseId;
        /// <summary>
        /// Read from the TRAN_ID_PRINT_ADJUSTMENT system variable. It is written into TRAN_ID of
        /// rows added by the fill methods and is given to PrintsManager.RemoveAll, while posted
        /// records take Tran_Id from each row's own TRAN_ID column.
        /// </summary>
        string mTranId;
        public PrintAdjustment(GARRERIAMain ftsmain)
            : base(ftsmain, "Prints_Adjustment")
        {
            LoadFields();
            mTranId = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_PRINT_ADJUSTMENT").ToString(); ;
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Only PR_KEY passes true as the last argument. The DbTypes here match the casts used
            // later, such as (int) on DIFF_QUANTITY and BATCH_QUANTITY.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUSTMENT_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_SERIE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BATCH_NO", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOK_QUANTITY", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOK_SERI_START", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOK_SERI_END", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_QUANTITY", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_SERI", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIFF_QUANTITY", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIFF_SERI", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOK_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIFF_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BATCH_QUANTITY", DbType.Int32, false));
            // PRINTS_NAME is read through the DM_PRINTS join in LoadData and LoadEmptyData, and
            // the fill methods set it on the rows they add.
            ExcludedFieldList = "PRINTS_NAME";

        }
        public override void LoadData()
        {
            // Selects every column of the table for the chosen date and warehouse, plus
            // PRINTS_NAME from DM_PRINTS. The LEFT JOIN keeps rows whose PRINTS_ID has no
            // DM_PRINTS entry, with a null name. The date goes into the text and the warehouse
            // goes through a named parameter, so SetParameter must run first.
            string sql = "select " + TableNameOrig + ".*,DM_PRINTS.PRINTS_NAME " +
                         " from " + TableNameOrig + " LEFT JOIN DM_PRINTS ON " + TableNameOrig + ".PRINTS_ID=DM_PRINTS.PRINTS_ID " +
                         "WHERE ADJUSTMENT_DATE = " + Functions.ParseDate(mDate) + " AND WAREHOUSE_ID=" + GARRERIAMain.BuildParameterName("WAREHOUSE_ID");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, mWarehouseId);
            LoadDataByCommand(cmd);
        }
        public override void LoadEmptyData()
        {
            // Uses the same select and join as LoadData, but with WHERE 1=0. The table gets the
            // full column set, PRINTS_NAME included, and no rows, ready for the fill methods to
            // add to.
            string sql = "select "+TableNameOrig + ".*,DM_PRINTS.PRINTS_NAME " +
                         " from " + TableNameOrig + " LEFT JOIN DM_PRINTS ON " + TableNameOrig + ".PRINTS_ID=DM_PRINTS.PRINTS_ID " +
                         "WHERE 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmd);

        }
        override public void LoadOtherDm()
        {
            // A lookup table is loaded only when the DataSet does not hold it yet, so repeated
            // calls add no duplicate tables. DM_WAREHOUSE brings WAREHOUSE_CLASS_ID, which
            // CreatePrintAdjustment needs to pick the serial mode. Its ACTIVE=1 filter leaves
            // inactive warehouses out of that lookup.
            if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,WAREHOUSE_CLASS_ID", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_EMPLOYEE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            }
            if (DataSet.Tables.IndexOf("DM_DEPARTMENT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DEPARTMENT", "DEPARTMENT_ID,DEPARTMENT_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                // DM_ORGANIZATION and DM_WAREHOUSE are both handed to PrintsManager by the create
                // and delete methods.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }


        }
        /// <summary>
        /// Sets the date and warehouse used by loading, filling, creating and deleting. None of
        /// those takes them as arguments, so call this first.
        /// </summary>
        public void SetParameter(DateTime date,string warehouseid)
        {
            mDate = date;
            mWarehouseId = warehouseid;

        }

        public void CreatePrintAdjustment()
        {
            // Only an empty warehouse id stops here, and then nothing is posted or removed.
            if (mWarehouseId == string.Empty)
            {
                return;
            }
            // Rows.Find needs DM_WAREHOUSE to have a primary key on WAREHOUSE_ID. An id missing
            // from the loaded warehouses ends the method before any database work.
            DataRow warehouse = DataSet.Tables["DM_WAREHOUSE"].Rows.Find(mWarehouseId);
            bool isserial = false;
            if (warehouse == null)
            {
                return;
            }
            else
            {
                // Serial mode is on when InListAbsolute finds the warehouse's class id in the
                // trimmed WAREHOUSE_CLASS_ID_IN_USE value. The mode decides below whether
                // DIFF_SERI is expanded serial by serial or the book range is posted as one
                // record.
                isserial = Functions.InListAbsolute(warehouse["WAREHOUSE_CLASS_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_CLASS_ID_IN_USE").ToString().Trim());
            }
            PrintsManager manager = new PrintsManager(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], DataSet.Tables["DM_WAREHOUSE"]);
            DbTransaction tr = null;
            try
            {
                // Offline, the method opens its own connection and transaction and passes tr to
                // each PrintsManager call. Online, DbMain holds the transaction and tr stays null,
                // so the manager calls receive null.
                using (DbConnection cn = GARRERIAMain.DbMain.CreateConnection())
                {
                    if (GARRERIAMain.DbMain.WorkingMode != WorkingMode.Online)
                    {
                        cn.Open();
                        tr = cn.BeginTransaction();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }
                    foreach (DataRow row in DataTable.Rows)
                    {
                        // Rows that fail IsValidRow post nothing, and so do rows whose
                        // DIFF_QUANTITY is 0. The direct casts below assume the columns are not
                        // DBNull, because casting DBNull to int or string throws
                        // InvalidCastException.
                        if (IsValidRow(row) && ((int)row["DIFF_QUANTITY"] != 0))
                        {

                            // One PrintsObject takes the values the row shares and is then reused.
                            // The branches below change its serial and quantity fields and add a
                            // Copy of it each time.
                            PrintsObject detail = new PrintsObject();
                            detail.Pr_Key = (Guid)row["pr_key"];
                            detail.Pr_Key_Detail = (Guid)row["pr_key"];
                            detail.Organization_Id = (string)row["Organization_ID"];
                            detail.Tran_Id = (string)row["Tran_ID"];
                            detail.Tran_Date = mDate;
                            detail.Tran_No = "ADJUST";
                            detail.Comments = (string)row["Comments"];
                            detail.Prints_Id = (string)row["Prints_ID"];
                            detail.Prints_Serie = (string)row["Prints_Serie"];
                            detail.Warehouse_Id = (string)row["Warehouse_Id"];
                            detail.Department_Id = (string)row["Department_Id"];
                            detail.Employee_Id = (string)row["Employee_Id"];
                            detail.Batch_Quantity = (int)row["BATCH_QUANTITY"];
                            detail.Batch_No = row["Batch_No"].ToString();
                            detail.Status_Prints = string.Empty;
                            detail.Status_Mail = string.Empty;
                            detail.Status_SMS = string.Empty;
                            detail.Status_Convert = string.Empty;
                            detail.Batch_No_Old = string.Empty;
                            // A positive difference, meaning book above actual as DataChanged
                            // computes DIFF_QUANTITY, posts an ISSUE of export type MAT. A
                            // negative one posts a RECEIVE of type NHAN.
                            if ((int)row["DIFF_QUANTITY"] > 0)
                            {
                                detail.Issue_Receive = IssueReceive.ISSUE;
                                detail.Export_Type_Id = ExportType.MAT;
                            }
                            else
                            {
                                detail.Issue_Receive = IssueReceive.RECEIVE;
                                detail.Export_Type_Id = ExportType.NHAN;
                            }
                            if (isserial)
                            {
                                // Each comma-separated item becomes one record per serial. For
                                // example, DIFF_SERI "5,8-10" yields serials 5, 8, 9 and 10, which
                                // is four records of quantity 1, all with the issue or receive
                                // direction set above.
                                string[] serilist = row["DIFF_SERI"].ToString().Split(new char[] { ',' });
                                for (int i = 0; i < serilist.Length; i++)
                                {
                                    // An item may be a range in the "start-end" form that
                                    // DataChanged takes, and then stands for each serial in it.
                                    int seri = 0;
                                    int last = 0;
                                    try
                                    {
                                        // A single number gives one bound, so seri and last are
                                        // equal. An item that fails to parse leaves seri at 0 or
                                        // last below seri, and the loop below then adds nothing
                                        // for it.
                                        string[] bounds = serilist[i].Split(new char[] { '-' });
                                        seri = Convert.ToInt32(bounds[0]);
                                        last = Convert.ToInt32(bounds[bounds.Length - 1]);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    // seri > 0 skips zero and negative starts. A reversed item
                                    // such as "10-8" gives an empty range.
                                    for (; seri > 0 && seri <= last; seri++)
                                    {
                                        detail.Seri_Start = seri;
                                        detail.Seri_End = seri;
                                        detail.Seri_Quantity = 1;
                                        detail.Quantity = 1;
                                        manager.Add(detail.Copy());
                                    }


                                }
                            }
                            else
                            {
                                // Outside serial mode only a positive difference is posted, as one
                                // record with the row's whole book range, batch quantity, unit
                                // price and book amount. A negative difference adds nothing here.
                                if ((int)row["DIFF_QUANTITY"] > 0)
                                {
                                    detail.Seri_Start = (int)row["BOOK_SERI_START"];
                                    detail.Seri_End = (int)row["BOOK_SERI_END"];
                                    detail.Seri_Quantity = (int)row["BATCH_QUANTITY"];
                                    detail.Quantity = 1;
                                    detail.Unit_Price = (decimal)row["Unit_Price"];
                                    detail.Amount = (decimal)row["BOOK_Amount"];
                                    manager.Add(detail.Copy());


                                }

                            }

                        }
                    }
                    // RemoveAll gets the transaction id, date and warehouse that key this
                    // adjustment. It runs before Update in the same transaction, so both commit or
                    // roll back together. It runs even when no row produced a record.
                    manager.RemoveAll(mTranId, mDate, mWarehouseId,tr);
                    manager.Update(tr);
                    if (GARRERIAMain.DbMain.WorkingMode != WorkingMode.Online)
                    {
                        tr.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
            }
            catch (Exception)
            {
                // In online mode the transaction held by DbMain is rolled back. The rethrow keeps
                // the original error either way.
                try
                {
                    // Offline, tr is still null if the failure came before BeginTransaction, for
                    // example when cn.Open threw. The NullReferenceException from Rollback is then
                    // dropped by the inner catch.
                    if (GARRERIAMain.DbMain.WorkingMode != WorkingMode.Online)
                    {
                        tr.Rollback();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                    }
                }
                catch (Exception)
                {
                }
                throw;
            }

        }
        /// <summary>
        /// Calls only PrintsManager.RemoveAll for mTranId, mDate and mWarehouseId. It uses the same
        /// offline and online transaction handling as CreatePrintAdjustment, and the same rollback
        /// followed by a rethrow. It does no warehouse lookup, so DM_WAREHOUSE and DM_ORGANIZATION
        /// serve only as PrintsManager arguments here.
        /// </summary>
        public void DeletePrintAdjustment()
        {
            if (mWarehouseId == string.Empty)
            {
                return;
            }

            PrintsManager manager = new PrintsManager(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], DataSet.Tables["DM_WAREHOUSE"]);
            DbTransaction tr = null;
            try
            {
                using (DbConnection cn = GARRERIAMain.DbMain.CreateConnection())
                {
                    if (GARRERIAMain.DbMain.WorkingMode != WorkingMode.Online)
                    {
                        cn.Open();
                        tr = cn.BeginTransaction();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }
                    manager.RemoveAll(mTranId, mDate, mWarehouseId, tr);
                    if (GARRERIAMain.DbMain.WorkingMode != WorkingMode.Online)
                    {
                        tr.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
            }
            catch (Exception)
            {
                // Dropping a rollback failure keeps the original exception for the rethrow.
                // Offline with tr still null, the NullReferenceException also ends here.
                try
                {
                    if (GARRERIAMain.DbMain.WorkingMode != WorkingMode.Online)
                    {
                        tr.Rollback();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                    }
                }
                catch (Exception)
                {
                }
                throw;
            }

        }
        /// <summary>
        /// Merges a report table into the sheet in two passes. First, report rows without a
        /// matching sheet row become new rows. Second, sheet rows without a matching report row are
        /// deleted. Rows that already match keep their actual values and DIFF_SERI as they were.
        /// </summary>
        public void FillData(DataTable reportdata)
        {
            // A temporary nine-column key lets Rows.Find match report rows. Setting it throws if
            // two sheet rows share all nine values or if any of these columns holds null.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["ORGANIZATION_ID"], DataTable.Columns["DEPARTMENT_ID"], DataTable.Columns["EMPLOYEE_ID"], DataTable.Columns["WAREHOUSE_ID"], DataTable.Columns["PRINTS_ID"], DataTable.Columns["PRINTS_SERIE"], DataTable.Columns["BATCH_NO"], DataTable.Columns["BOOK_SERI_START"], DataTable.Columns["BOOK_SERI_END"] };
            foreach (DataRow row in reportdata.Rows)
            {
                // The organization comes from UserInfo and the warehouse from mWarehouseId, not
                // from the report row. The report's SERI_START and SERI_END are matched against
                // BOOK_SERI_START and BOOK_SERI_END.
                DataRow rowfind = DataTable.Rows.Find(new object[] { GARRERIAMain.UserInfo.OrganizationID, row["DEPARTMENT_ID"], row["EMPLOYEE_ID"], mWarehouseId, row["PRINTS_ID"], row["PRINTS_SERIE"], row["BATCH_NO"], row["SERI_START"], row["SERI_END"] });
                if (rowfind == null)
                {
                    rowfind = AddNew();
                    rowfind["TRAN_ID"] = mTranId;
                    rowfind["WAREHOUSE_ID"] = mWarehouseId;
                    rowfind["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
                    rowfind["DEPARTMENT_ID"] = row["DEPARTMENT_ID"];
                    rowfind["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];

                    rowfind["ADJUSTMENT_DATE"] = mDate;
                    rowfind["PRINTS_ID"] = row["PRINTS_ID"];
                    rowfind["PRINTS_SERIE"] = row["PRINTS_SERIE"];
                    rowfind["BATCH_NO"] = row["BATCH_NO"];
                    rowfind["PRINTS_NAME"] = GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_PRINTS"], "DM_PRINTS", row["PRINTS_ID"].ToString());

                    // A new row starts with actual equal to book, so it shows no difference until
                    // DataChanged processes typed serials. ACTUAL_SERI is written as "start-end",
                    // so 101 and 150 give "101-150", or as just "101" when both ends are equal.
                    rowfind["BOOK_QUANTITY"] = row["SERI_QUANTITY_BEGIN"];
                    rowfind["BOOK_SERI_START"] = row["SERI_START"];
                    rowfind["BOOK_SERI_END"] = row["SERI_END"];
                    // With BATCH_QUANTITY fixed at 1, DataChanged counts each remaining serial as
                    // one unit for these rows.
                    rowfind["BATCH_QUANTITY"] = 1;

                    rowfind["ACTUAL_QUANTITY"] = row["SERI_QUANTITY_BEGIN"];
                    if ((int)row["SERI_START"] != (int)row["SERI_END"])
                    {
                        rowfind["ACTUAL_SERI"] = row["SERI_START"] + "-" + row["SERI_END"];
                    }
                    else
                    {
                        rowfind["ACTUAL_SERI"] = row["SERI_START"].ToString();
                    }

                    // Price and amounts start at zero here. FillDataAmount takes them from the
                    // report instead.
                    rowfind["UNIT_PRICE"] = 0;
                    rowfind["BOOK_AMOUNT"] = 0;
                    rowfind["ACTUAL_AMOUNT"] = 0;
                    rowfind["DIFF_AMOUNT"] = 0;
                }
                rowfind.EndEdit();
            }
            // The key is removed again so no constraint stays on the table between calls.
            // FillDataAmount sets a different key on the same table.
            DataTable.PrimaryKey = null;

            // Matches on the seven columns that the first pass read from the report rows;
            // organization and warehouse are left out.
            reportdata.PrimaryKey = new DataColumn[] { reportdata.Columns["DEPARTMENT_ID"], reportdata.Columns["EMPLOYEE_ID"], reportdata.Columns["PRINTS_ID"], reportdata.Columns["PRINTS_SERIE"], reportdata.Columns["BATCH_NO"], reportdata.Columns["SERI_START"], reportdata.Columns["SERI_END"] };
            // Rows to drop are gathered first and deleted after the loop. Delete on a newly added
            // row removes it from Rows, which would break the running foreach.
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in DataTable.Rows)
            {
                if (reportdata.Rows.Find(new object[] { row["DEPARTMENT_ID"], row["EMPLOYEE_ID"], row["PRINTS_ID"], row["PRINTS_SERIE"], row["BATCH_NO"], row["BOOK_SERI_START"], row["BOOK_SERI_END"] }) == null)
                {
                    rows.Add(row);
                }
            }
            foreach (DataRow row in rows)
            {
                row.Delete();
            }
            reportdata.PrimaryKey = null;

        }
        /// <summary>
        /// Runs the same two-pass merge as FillData, but matches on prints id, serie, batch and
        /// book range only. It takes quantity, batch quantity, unit price and amount from the
        /// report.
        /// </summary>
        public void FillDataAmount(DataTable reportdata)
        {
            // This five-column key ignores organization, department, employee and warehouse.
            // Report rows that differ only in those all match the first sheet row made for them.
            DataTable.PrimaryKey = new DataColumn[] {DataTable.Columns["PRINTS_ID"], DataTable.Columns["PRINTS_SERIE"], DataTable.Columns["BATCH_NO"], DataTable.Columns["BOOK_SERI_START"], DataTable.Columns["BOOK_SERI_END"] };
            foreach (DataRow row in reportdata.Rows)
            {
                DataRow rowfind = DataTable.Rows.Find(new object[] { row["PRINTS_ID"], row["PRINTS_SERIE"], row["BATCH_NO"], row["SERI_START"], row["SERI_END"] });
                if (rowfind == null)
                {
                    rowfind = AddNew();
                    rowfind["TRAN_ID"] = mTranId;
                    rowfind["WAREHOUSE_ID"] = mWarehouseId;
                    rowfind["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
                    rowfind["ADJUSTMENT_DATE"] = mDate;
                    rowfind["PRINTS_ID"] = row["PRINTS_ID"];
                    rowfind["PRINTS_SERIE"] = row["PRINTS_SERIE"];
                    rowfind["BATCH_NO"] = row["BATCH_NO"];
                    rowfind["PRINTS_NAME"] = GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_PRINTS"], "DM_PRINTS", row["PRINTS_ID"].ToString());

                    // BOOK_QUANTITY and ACTUAL_QUANTITY both take the report's QUANTITY.
                    // BATCH_QUANTITY comes from the report instead of being 1 as in FillData.
                    rowfind["BOOK_QUANTITY"] = row["QUANTITY"];
                    rowfind["BOOK_SERI_START"] = row["SERI_START"];
                    rowfind["BOOK_SERI_END"] = row["SERI_END"];
                    rowfind["ACTUAL_QUANTITY"] = row["QUANTITY"];
                    rowfind["BATCH_QUANTITY"] = row["BATCH_QUANTITY"];
                    if ((int)row["SERI_START"] != (int)row["SERI_END"])
                    {
                        rowfind["ACTUAL_SERI"] = row["SERI_START"] + "-" + row["SERI_END"];
                    }
                    else
                    {
                        rowfind["ACTUAL_SERI"] = row["SERI_START"].ToString();
                    }

                    rowfind["UNIT_PRICE"] = row["UNIT_PRICE"];
                    rowfind["BOOK_AMOUNT"] = row["AMOUNT"];
                    // Actual amount is unit price times actual quantity, so a UNIT_PRICE of 2.5
                    // with ACTUAL_QUANTITY 4 gives 10.
                    rowfind["ACTUAL_AMOUNT"] = (decimal)rowfind["UNIT_PRICE"] * Convert.ToDecimal(rowfind["ACTUAL_QUANTITY"]);
                    rowfind["DIFF_AMOUNT"] = (decimal)rowfind["UNIT_PRICE"] * Convert.ToDecimal(rowfind["DIFF_QUANTITY"]);
                }
                rowfind.EndEdit();
            }
            DataTable.PrimaryKey = null;

            reportdata.PrimaryKey = new DataColumn[] { reportdata.Columns["PRINTS_ID"], reportdata.Columns["PRINTS_SERIE"], reportdata.Columns["BATCH_NO"], reportdata.Columns["SERI_START"], reportdata.Columns["SERI_END"] };
            // As in FillData, rows without a report match are listed first and deleted only after
            // the scan.
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in DataTable.Rows)
            {
                if (reportdata.Rows.Find(new object[] { row["PRINTS_ID"], row["PRINTS_SERIE"], row["BATCH_NO"], row["BOOK_SERI_START"], row["BOOK_SERI_END"] }) == null)
                {
                    rows.Add(row);
                }
            }
            foreach (DataRow row in rows)
            {
                row.Delete();
            }
            reportdata.PrimaryKey = null;

        }
        /// <summary>
        /// Recomputes a row after DIFF_SERI is edited. The book range is expanded into a list of
        /// serials, and each serial named in DIFF_SERI is toggled: removed if present, added if
        /// absent. ACTUAL_QUANTITY, DIFF_QUANTITY, ACTUAL_SERI and both amounts are then derived
        /// from what is left.
        /// </summary>
        public void DataChanged(DataRow row)
        {
            ArrayList seris = new ArrayList();
            // A book range of 101 to 110 gives ten serials. With the start above the end the list
            // stays empty.
            for (int i = (int)row["BOOK_SERI_START"]; i <= (int)row["BOOK_SERI_END"]; i++)
            {
                seris.Add(i);
            }
            // Any hyphen makes the whole value one range split at the first hyphen, so "3-5"
            // toggles 3, 4 and 5. A value that mixes commas and a hyphen, such as "3,5-7", throws
            // a FormatException in Convert.ToInt32.
            if (row["DIFF_SERI"].ToString().IndexOf("-") >= 0)
            {
                int start = Convert.ToInt32(row["DIFF_SERI"].ToString().Substring(0, row["DIFF_SERI"].ToString().IndexOf("-")));
                int end = Convert.ToInt32(row["DIFF_SERI"].ToString().Substring(row["DIFF_SERI"].ToString().IndexOf("-") + 1));
                for (int i = start; i <= end; i++)
                {
                    if (seris.Contains(i))
                    {
                        seris.Remove(i);
                    }
                    else
                    {
                        seris.Add(i);
                    }
                }
            }
            else
            {
                // Without a hyphen the value is a comma list. An item that does not parse, or is
                // zero or negative, is ignored. A serial listed twice is toggled twice and so
                // cancels out.
                string[] sericol = row["DIFF_SERI"].ToString().Split(new char[] { ',' });
                for (int i = 0; i < sericol.Length; i++)
                {
                    int seri = 0;
                    try
                    {
                        seri = Convert.ToInt32(sericol[i]);
                    }
                    catch (Exception)
                    {
                    }
                    if (seri > 0)
                    {
                        if (seris.Contains(seri))
                        {
                            seris.Remove(seri);
                        }
                        else
                        {
                            seris.Add(seri);
                        }
                    }
                }
            }

            // Integer division, so 25 serials at 10 per batch give 2, and a BATCH_QUANTITY of 0
            // throws DivideByZeroException. Example: book 1 to 10, batch 1 and DIFF_SERI "3,4,12"
            // remove 3 and 4 and add 12, which leaves 9 serials. With BOOK_QUANTITY 10,
            // DIFF_QUANTITY is then 1.
            row["ACTUAL_QUANTITY"] = Convert.ToInt32(seris.Count / (int)row["BATCH_QUANTITY"]);
            row["DIFF_QUANTITY"] = (int)row["BOOK_QUANTITY"] - (int)row["ACTUAL_QUANTITY"];
            string actual=string.Empty;
            // The serials are joined with a leading comma, as in ",1,2,5", which MergePrints
            // strips before it sorts them.
            for (int i = 0; i < seris.Count; i++)
            {
                actual = actual + "," + seris[i].ToString();
            }
            if (actual != string.Empty)
            {
                // For the example above, serials 1, 2, 5 to 10 and 12 become "1-2,5-10,12".
                row["ACTUAL_SERI"] = MergePrints(actual);
            }
            else
            {
                row["ACTUAL_SERI"] = string.Empty;
            }
            // Both amounts scale by UNIT_PRICE, so a row that FillData added with price 0 gets
            // zero amounts.
            row["ACTUAL_AMOUNT"] = (decimal)row["UNIT_PRICE"] * Convert.ToDecimal(row["ACTUAL_QUANTITY"]);
            row["DIFF_AMOUNT"] = (decimal)row["UNIT_PRICE"] * Convert.ToDecimal(row["DIFF_QUANTITY"]);
            row.EndEdit();
        }
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.PRINTS_ADJUSTMENT;
        }
        /// <summary>
        /// Turns a comma list of serials into sorted, compressed text in which each run of
        /// consecutive values becomes "start-end" and single values stay alone.
        /// </summary>
        private string MergePrints(string printslist)
        {
            string[] array;
            // One leading comma is dropped. Empty items and items that fail to parse are skipped.
            if (printslist.Length > 0 && printslist.Substring(0, 1) == ",")
            {
                array = printslist.Substring(1).Split(new char[] { ',' });
            }
            else
            {
                array = printslist.Split(new char[] { ',' });
            }
            System.Collections.ArrayList series = new System.Collections.ArrayList();
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] != string.Empty)
                {
                    try
                    {
                        series.Add(Convert.ToInt32(array[i]));
                    }
                    catch (Exception)
                    {
                    }

                }
            }
            // Sorting lets the loop find runs by comparing each value with prior + 1. Since prior
            // starts at -1 and zeros are skipped, the first value always opens a new group.
            series.Sort();
            string rel = string.Empty;
            int prior = -1;
            // hyphene marks that the last value opened a group, so a consecutive value next
            // appends "-". hasval marks an open run whose end, held in prior, is not written yet.
            bool hyphene = false;
            bool hasval = false;
            for (int i = 0; i < series.Count; i++)
            {
                // Zero entries are skipped entirely, though the end-of-list check below still runs
                // for them.
                if ((int)series[i] != 0)
                {
                    if ((int)series[i] != prior + 1)
                    {
                        if (prior == -1)
                        {
                            rel = series[i].ToString();
                        }
                        else if (hasval)
                        {
                            // A gap after an open run writes the run's end first and then the new
                            // value. With prior 2 and next 5, "1-" becomes "1-2,5".
                            rel = rel + prior.ToString() + "," + series[i]?.ToString();
                        }
                        else
                        {
                            // A gap after a single value only appends the new one, so "3" followed
                            // by 7 gives "3,7".
                            rel = rel + "," + series[i]?.ToString();
                        }
                        hyphene = true;
                        hasval = false;
                    }
                    else
                    {
                        if (hyphene)
                        {
                            rel = rel + "-";
                            hasval = true;
                        }
                        hyphene = false;
                    }
                    prior = (int)series[i];
                }
                // After the last element an open run still lacks its end, so prior is appended.
                // For [5,6,7] the text goes "5", then "5-", then "5-7".
                if (i == series.Count - 1)
                {
                    if (hasval)
                    {
                        rel = rel + prior.ToString();
                    }
                }

            }
            // An empty list, or one with no valid numbers, returns string.Empty.
            return rel;
        }
    }
}
