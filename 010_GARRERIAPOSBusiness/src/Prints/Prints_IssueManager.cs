/*
 * Runs a prints issue transaction. It owns the header (Prints_Issue) and the detail objects, which
 * share one DataSet with the lookup tables this manager loads. The constructor loads the lookups
 * before creating the objects so that their defaults and checks can find those tables. It then
 * registers both objects in ObjectList, registers default values, and reads the sub-class of the
 * transaction type. While editing, ColumnValueChanged reapplies the configured
 * SYS_TRAN_CALCULATION formulas to detail rows. On save, UpdateOtherData runs inside the
 * transaction: it can rebuild the per-serial print movements, then writes an audit log entry.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.POSBusiness.Prints;
namespace GARRERIA.POSBusiness.Prints
{
    public class Prints_IssueManager : ManagerBase
    {
        /// <summary>
        /// The loop bound for the detail row being expanded in Create_Prints_Warehouse; it is used
        /// nowhere else.
        /// </summary>
        private int count;
        private GARRERIA.ShareBusiness.Prints.Dm_Prints mDm_Prints;
        public Prints_Issue mPrint_Issue;//header
        public Prints_Issue_Detail mPrint_Issue_Detail;//detail
        public PrintsManager printsManager;
        /// <summary>
        /// TRAN_SUB_CLASS of the current TranId, read from the active SYS_TRAN rows. It stays
        /// empty, or keeps its previous value, when the id is not found.
        /// </summary>
        public string SubTranId = string.Empty;
        public Prints_IssueManager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            IsOrganizationFilter = true;
            // Must run before the objects are built, because their defaults and business checks
            // look rows up in these tables.
            LoadDm();
            mPrint_Issue = new Prints_Issue(ftsmain, DataSet, TranId);
            mPrint_Issue.LoadDefaultValue(TranId);
            mPrint_Issue_Detail = new Prints_Issue_Detail(ftsmain, DataSet);
            mPrint_Issue_Detail.LoadDefaultValue(TranId);
            printsManager = new PrintsManager(GARRERIAMain);
            Dm_Prints = new GARRERIA.ShareBusiness.Prints.Dm_Prints(GARRERIAMain, DataSet);
            ObjectList.Add(mPrint_Issue);
            ObjectList.Add(mPrint_Issue_Detail);
            TranDateField = "tran_date";
            TranNoField = "tran_no";
            TranIdField = "tran_id";            
            RegisterDefaultValues();
            // When tran_id is missing from the active SYS_TRAN rows, SubTranId stays empty.
            DataRow dr = DataSet.Tables["SYS_TRAN"].Rows.Find(tran_id);
            if (dr != null)
            {
                SubTranId = dr["TRAN_SUB_CLASS"].ToString();
            }
        }

        public GARRERIA.ShareBusiness.Prints.Dm_Prints Dm_Prints
        {
            get { return mDm_Prints; }
            set { mDm_Prints = value; }
        }

        /// <summary>
        /// Does nothing until the header object exists. It then pushes the new id to the header,
        /// refreshes SubTranId and reloads the header defaults. The formulas are reloaded because
        /// LoadDm filtered them by the old id. Defaults and configuration values are registered
        /// again afterwards.
        /// </summary>
        public override void ChangeTranId()
        {
            if (mPrint_Issue != null)
            {
                mPrint_Issue.TranId = TranId;
                DataRow row = DataSet.Tables["SYS_TRAN"].Rows.Find(TranId);
                if (row != null)
                {
                    SubTranId = row["TRAN_SUB_CLASS"].ToString();
                }
                mPrint_Issue.LoadDefaultValue(TranId);
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
                RegisterDefaultValues();
                LoadConfigValue();
            }
        }
        /// <summary>
        /// Loads each lookup table only when the DataSet does not already have it, so a DataSet
        /// shared with other managers is not reloaded. DM_PRINTS alone gets its primary key set
        /// here, on PRINTS_ID.
        /// </summary>
        public override void LoadDm()
        {
            if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "1=1");
                DataSet.Tables["DM_PRINTS"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_PRINTS"].Columns["PRINTS_ID"] };
            }
            if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,ORGANIZATION_ID", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "*", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_POS_SHIFT_PR_KEY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_POS_SHIFT_PR_KEY", "*", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }
            if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
            {
                // The formulas are filtered by TranId as it is at load time; ChangeTranId
                // reloads them for the new id.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");
            }
        }
        /// <summary>
        /// Reloads the lookups unconditionally, except HR_EMPLOYEE_INFO, which is loaded only when
        /// missing. DM_UNIT is not reloaded here.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,ORGANIZATION_ID", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "*", "1=1");            
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_POS_SHIFT_PR_KEY", "*", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");
            }
        }
        /// <summary>
        /// Recalculates, in one detail row, every field whose formula mentions fieldName, then
        /// recurses on each recalculated field so chains of formulas propagate. Formulas must not
        /// form a cycle, since each recalculated field starts another pass. The row must belong to
        /// the detail table, because the temporary column is added there.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            // No header row means there is nothing to recalculate yet.
            if (mPrint_Issue.DataTable.Rows.Count == 0)
            {
                return;
            }
            var arrFN = new System.Collections.ArrayList();
            // Formulas wrap field names in dots, so LIKE '*.PRICE.*' finds formulas that use
            // PRICE.
            foreach (DataRowView rowFn in new DataView(DataSet.Tables["SYS_TRAN_CALCULATION"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
            {
                // The discount amount keeps its entered value while the rate is zero. The decimal
                // cast needs DISCOUNT_RATE to hold a decimal, not DBNull.
                if ((rowFn["field_id"].ToString() == "DISCOUNT_AMOUNT") && ((decimal)row["DISCOUNT_RATE"] == 0))
                {
                    continue;
                }
                arrFN.Add(rowFn["FIELD_ID"].ToString().Trim());
                // Turns the formula into a DataColumn expression: dots are removed, then colons
                // become decimal points, then SYSTEM.INT32 is corrected back to System.Int32. For
                // example, .QUANTITY.*.PRICE.*1:5 becomes QUANTITY*PRICE*1.5.
                DataColumn calculationColumn = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), rowFn["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                mPrint_Issue_Detail.DataTable.Columns.Add(calculationColumn);
                // The expression column is evaluated for this row when it is read. The column is
                // removed again right after, so CALCULATION must never be a real detail column.
                SetFieldValue(row, rowFn["FIELD_ID"].ToString().Trim(), row["calculation"]);
                row.EndEdit();
                mPrint_Issue_Detail.DataTable.Columns.Remove(calculationColumn);
            }
            // Recursion happens only after the DataView loop has finished, with the field ids
            // collected into arrFN.
            foreach (object fn in arrFN)
            {
                this.ColumnValueChanged(row, fn.ToString());
            }
        }
        /// <summary>
        /// Same propagation as the row overload, but each formula is applied to every non-deleted
        /// detail row, and there is no zero-discount exception.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (mPrint_Issue.DataTable.Rows.Count == 0)
            {
                return;
            }
            var arrFN = new System.Collections.ArrayList();
            foreach (DataRowView rowFn in new DataView(DataSet.Tables["SYS_TRAN_CALCULATION"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
            {
                arrFN.Add(rowFn["FIELD_ID"].ToString().Trim());
                DataColumn calculationColumn = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), rowFn["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                mPrint_Issue_Detail.DataTable.Columns.Add(calculationColumn);
                foreach (DataRow row in mPrint_Issue_Detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, rowFn["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();
                    }
                }
                mPrint_Issue_Detail.DataTable.Columns.Remove(calculationColumn);
            }
            foreach (object fn in arrFN)
            {
                this.ColumnValueChanged(fn.ToString());
            }
        }
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            fieldname.ToUpper();
            row[fieldname] = value;
        }
        /// <summary>
        /// Looks up the rate for converting Main_Unit_Id to the extra unit 'TO', passing null as an
        /// empty string. It returns CONVERSION_RATE from the first matching row. Rows[0] throws
        /// when no row matches.
        /// </summary>
        public object GetUnitConversion(string Main_Unit_Id)
        {
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DM_UNIT_CONVERSION WHERE MAIN_UNIT_ID = @MAIN_UNIT_ID AND EXTRA_UNIT_ID = 'TO'");
            GARRERIAMain.DbMain.AddInParameter(command, "MAIN_UNIT_ID", DbType.String, Main_Unit_Id ?? string.Empty);
            return GARRERIAMain.DbMain.LoadDataTable(command, "DM_UNIT_CONVERSION").Rows[0]["CONVERSION_RATE"];
        }
        
        /// <summary>
        /// Replaces the stored print movements of this transaction inside tran, and does nothing
        /// when the opening-balance setting is on. Header row 0 must exist. For a live header, each
        /// detail row is split into one movement per serial. For example, SERI_START 100 with
        /// SERI_QUANTITY 3 gives serials 100, 101 and 102, each with quantity 1.
        /// </summary>
        private void Create_Prints_Warehouse(DbTransaction tran)
        {
            bool openingBalance = (bool)GetConfigValue("IS_OPENNING_BALANCE");

            if (openingBalance)
            {
                return;
            }
            DataRow rowHeader = mPrint_Issue.DataTable.Rows[0];
            if (rowHeader.RowState != DataRowState.Deleted)
            {
                printsManager.PrintsObjectList.Clear();
                foreach (DataRow rowDetail in mPrint_Issue_Detail.DataTable.Rows)
                {

                    // Deleted detail rows give a count of 0, because their current values cannot
                    // be read. SERI_QUANTITY must hold an int for the cast.
                    count = rowDetail.RowState != DataRowState.Deleted ? (int)rowDetail["SERI_QUANTITY"] : 0;
                    for (int i = 0; i < count; i++)
                    {
                        // Only prints that IsWarehouseBalance accepts in DM_PRINTS produce
                        // movements; the others are skipped serial by serial.
                        if (rowDetail.RowState != DataRowState.Deleted && GARRERIA.ShareBusiness.Prints.Dm_Prints.IsWarehouseBalance(DataSet.Tables["dm_prints"], rowDetail["prints_id"].ToString()))
                        {
                            var PrintsObj = new PrintsObject
                            {
                                Pr_Key_Prints = Guid.NewGuid(),
                                Pr_Key = (Guid)rowHeader["PR_KEY"],
                                Pr_Key_Detail = (Guid)rowDetail["pr_key"],
                                Tran_Id = (string)rowHeader["TRAN_ID"],
                                Tran_Date = Convert.ToDateTime(rowHeader["TRAN_DATE"]),
                                Tran_No = (string)rowHeader["TRAN_NO"],
                                Warehouse_Id = (string)rowHeader["WAREHOUSE_ID"],
                                Organization_Id = (string)rowHeader["ORGANIZATION_ID"],
                                Employee_Id = (string)rowHeader["EMPLOYEE_ID"],
                                Comments = (string)rowHeader["COMMENTS"],
                                Prints_Id = (string)rowDetail["PRINTS_ID"],
                                Batch_No = (string)rowDetail["BATCH_NO"],
                                Seri_Start = Convert.ToInt32(rowDetail["SERI_START"]) + i,
                                Seri_End = Convert.ToInt32(rowDetail["SERI_START"]) + i,
                                Issue_Receive = IssueReceive.ISSUE,
                                Export_Type_Id = (string)rowHeader["EXPORT_TYPE_ID"],
                                Serie_No = (string)rowDetail["SERIE_NO"]
                            };
                            // Start equals End, so the quantity is always 1.
                            PrintsObj.Seri_Quantity = PrintsObj.Seri_End - PrintsObj.Seri_Start + 1;
                            printsManager.Add(PrintsObj.Copy());
                            // A warehouse transfer also records a matching RECEIVE movement for
                            // the same serial, with export type NHAN.
                            if (TranId == GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_WAREHOUSE_TRANSFER").ToString())
                            {
                                PrintsObj = new PrintsObject
                                {
                                    Pr_Key_Prints = Guid.NewGuid(),
                                    Pr_Key = (Guid)rowHeader["PR_KEY"],
                                    Pr_Key_Detail = (Guid)rowDetail["pr_key"],
                                    Tran_Id = (string)rowHeader["TRAN_ID"],
                                    Tran_Date = Convert.ToDateTime(rowHeader["TRAN_DATE"]),
                                    Tran_No = (string)rowHeader["TRAN_NO"],
                                    Warehouse_Id = (string)rowHeader["WAREHOUSE_ID"],
                                    Organization_Id = (string)rowHeader["ORGANIZATION_ID"],
                                    Employee_Id = (string)rowHeader["EMPLOYEE_ID"],
                                    Comments = (string)rowHeader["COMMENTS"],
                                    Prints_Id = (string)rowDetail["PRINTS_ID"],
                                    Batch_No = (string)rowDetail["BATCH_NO"],
                                    Seri_Start = Convert.ToInt32(rowDetail["SERI_START"]) + i,
                                    Seri_End = Convert.ToInt32(rowDetail["SERI_START"]) + i,
                                    Issue_Receive = IssueReceive.RECEIVE,
                                    Export_Type_Id = GARRERIA.ShareBusiness.POS.ExportType.NHAN,
                                    Serie_No = (string)rowDetail["SERIE_NO"]
                                };
                                PrintsObj.Seri_Quantity = PrintsObj.Seri_End - PrintsObj.Seri_Start + 1;
                                printsManager.Add(PrintsObj.Copy());

                            }
                        }
                    }
                }
                // Removing everything stored for this transaction id and header key before Update
                // makes the save a full replacement, so a later edit leaves no stale serials. Both
                // calls run in the same transaction.
                printsManager.RemoveAll((string)rowHeader["Tran_ID"], (Guid)rowHeader["pr_key"], tran);
                printsManager.Update(tran);
            }
            else
            {
                // For a deleted header, the Original row version supplies the keys, and the
                // movements are only removed.
                printsManager.RemoveAll((string)rowHeader["Tran_ID", DataRowVersion.Original], (Guid)rowHeader["pr_key", DataRowVersion.Original], tran);
            }
        }
        /// <summary>
        /// Print movements are rebuilt only when WAREHOUSE_BALANCE is on. Logging is attempted
        /// either way.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran)
        {
            bool warehouseBalance = (bool)GetConfigValue("WAREHOUSE_BALANCE");
            if (warehouseBalance)
            {
                Create_Prints_Warehouse(tran);
            }
            DoLogging();
        }
        /// <summary>
        /// Logs the first header row as TRAN_ID,TRAN_DATE,TRAN_NO. An added row logs ADD and any
        /// other valid row logs EDIT. A row that fails IsValidRow logs DELETE using Original
        /// values, which can still be read after deletion.
        /// </summary>
        private void DoLogging()
        {
            if (!IsLogging)
            {
                return;
            }
            if (mPrint_Issue.DataTable.Rows.Count > 0)
            {
                DataRow row = mPrint_Issue.DataTable.Rows[0];
                if (mPrint_Issue.IsValidRow(row))
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        Logging.Log(GARRERIAMain, ActionType.ADD, row["TRAN_ID"].ToString() + "," + row["TRAN_DATE"].ToString() + "," + row["TRAN_NO"].ToString());
                    }
                    else
                    {
                        Logging.Log(GARRERIAMain, ActionType.EDIT, row["TRAN_ID"].ToString() + "," + row["TRAN_DATE"].ToString() + "," + row["TRAN_NO"].ToString());
                    }
                }
                else
                {
                    Logging.Log(GARRERIAMain, ActionType.DELETE, row["TRAN_ID", DataRowVersion.Original].ToString() + "," + row["TRAN_DATE", DataRowVersion.Original].ToString() + "," + row["TRAN_NO", DataRowVersion.Original].ToString());
                }
            }
        }
        /// <summary>
        /// After the base checks, and only when a live header exists and WAREHOUSE_BALANCE is on,
        /// each valid header row's warehouse must belong to the current organization or one of its
        /// children. A warehouse not found in DM_WAREHOUSE is not checked here.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if ((mPrint_Issue.DataTable.Rows.Count > 0 && mPrint_Issue.DataTable.Rows[0].RowState != DataRowState.Deleted) && (bool)GetConfigValue("WAREHOUSE_BALANCE"))
            {
                int index = 0;
                foreach (DataRow rowM in mPrint_Issue.DataTable.Rows)
                {
                    if (mPrint_Issue.IsValidRow(rowM))
                    {
                        DataRow row = DataSet.Tables["DM_WAREHOUSE"].Rows.Find(rowM["WAREHOUSE_ID"]);
                        if (row != null)
                        {
                            string organizationID = row["ORGANIZATION_ID"].ToString().Trim() ?? "";
                            if (!Functions.InListAbsolute(organizationID, Dm_Organization.GetChildOrganizationList(DataSet.Tables["DM_ORGANIZATION"], GetOrganizationID())))
                            {
                                // With the warehouse on the header, the error points at the field
                                // alone; otherwise it also carries the row index.
                                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                                {
                                    throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", mPrint_Issue.TableName, "WAREHOUSE_ID");
                                }
                                throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", mPrint_Issue.TableName, "WAREHOUSE_ID", index);
                            }
                        }
                    }
                    // Incremented for every header row, valid or not, so index matches the row's
                    // position in the table.
                    index++;
                }
            }
        }

    }
}
