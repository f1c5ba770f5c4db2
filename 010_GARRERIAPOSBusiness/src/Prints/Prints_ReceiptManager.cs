/*
 * Coordinates a print-receipt transaction in which a header object and a detail object share this
 * manager's DataSet with the lookup tables from LoadDm. The constructor loads the lookups first,
 * then builds both objects, adds them to ObjectList header first and reads the transaction's
 * sub-class from SYS_TRAN. Field recalculation runs SYS_TRAN_CALCULATION formulas as temporary
 * expression columns on the detail table. CheckBusinessRules limits the number of serials and
 * checks the warehouse's organization. When the config allows it, UpdateOtherData replaces the
 * per-serial warehouse records through PrintsManager in the save transaction and then logs the
 * change.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Data.Common;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.POS;
using Dm_Prints = GARRERIA.ShareBusiness.Prints.Dm_Prints;

namespace GARRERIA.POSBusiness.Prints
{
    public class Prints_ReceiptManager : ManagerBase
    {
        /// <summary>
        /// Holds TRAN_SUB_CLASS of the current transaction; it stays empty when SYS_TRAN has no row
        /// for the id.
        /// </summary>
        public string SubTranId = string.Empty;

        /// <summary>
        /// Scratch counter shared by Create_Prints_Warehouse and CheckBusinessRules; each sets it
        /// from the row's SERI_QUANTITY before use, so no value carries over between rows.
        /// </summary>
        private int count;

        private Dm_Prints mDm_Prints;

        public Prints_Receipt mPrint_Receipt;
        public Prints_Receipt_Detail mPrint_Receipt_Detail;
        public PrintsManager printsManager;


        public Prints_ReceiptManager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            this.IsOrganizationFilter = true;

            // Lookups are loaded first because the SYS_TRAN search at the end of the constructor
            // reads them.
            LoadDm();

            mPrint_Receipt = new Prints_Receipt(ftsmain, this.DataSet, this.TranId);
            mPrint_Receipt.LoadDefaultValue(this.TranId);

            mPrint_Receipt_Detail = new Prints_Receipt_Detail(ftsmain, this.DataSet);
            mPrint_Receipt_Detail.LoadDefaultValue(this.TranId);

            printsManager = new PrintsManager(this.GARRERIAMain);

            Dm_Prints = new Dm_Prints(GARRERIAMain,DataSet);

            // The header is added before the detail.
            this.ObjectList.Add(mPrint_Receipt);
            this.ObjectList.Add(mPrint_Receipt_Detail);

            TranDateField = "tran_date";
            TranNoField = "tran_no";
            TranIdField = "tran_id";
            RegisterDefaultValues();

            // Rows.Find searches by primary key, so SYS_TRAN must be keyed on TRAN_ID. When no row
            // is found, SubTranId keeps its empty start value.
            DataRow tranRow = this.DataSet.Tables["SYS_TRAN"].Rows.Find(tran_id);
            if (tranRow != null)
                this.SubTranId = tranRow["TRAN_SUB_CLASS"].ToString();
        }

        public Dm_Prints Dm_Prints
        {
            get { return mDm_Prints; }
            set { mDm_Prints = value; }
        }


        #region Overrides ManagerBase


        public override void ChangeTranId()
        {
            // Nothing happens until the header object exists.
            if (this.mPrint_Receipt != null)
            {
                mPrint_Receipt.TranId = this.TranId;

                // If the new id has no SYS_TRAN row, SubTranId keeps its previous value.
                DataRow drTran = this.DataSet.Tables["SYS_TRAN"].Rows.Find(this.TranId);
                if (drTran != null) this.SubTranId = drTran["TRAN_SUB_CLASS"].ToString();

                mPrint_Receipt.LoadDefaultValue(this.TranId);

                // The formulas are reloaded for the new id so that recalculation uses them. Single
                // quotes in the id are doubled, so the id O'K becomes TRAN_ID='O''K'.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + (this.TranId ?? string.Empty).Replace("'", "''") + "' and ACTIVE=1");

                RegisterDefaultValues();
                LoadConfigValue();
            }
        }


        public override void LoadDm()
        {
            // Each lookup is loaded only when the DataSet lacks it, so tables that are already
            // present are reused; RefreshDm reloads all of them unconditionally.
            if (this.DataSet.Tables.IndexOf("DM_PRINTS") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PRINTS", "*", "1=1");

            if (this.DataSet.Tables.IndexOf("DM_UNIT") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "1=1");

            if (this.DataSet.Tables.IndexOf("DM_POS_SHIFT_PR_KEY") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_POS_SHIFT_PR_KEY", "*", "1=1");

            if (this.DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,ORGANIZATION_ID", "1=1");

            if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");

            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");

            // The formulas are filtered to the current TranId and active rows, so they go stale
            // when TranId changes unless ChangeTranId reloads them.
            if (this.DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + (this.TranId ?? string.Empty).Replace("'", "''") + "' and ACTIVE=1");

            if (this.DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
        }


        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PRINTS", "*", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_POS_SHIFT_PR_KEY", "*", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,ORGANIZATION_ID", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + (this.TranId ?? string.Empty).Replace("'", "''") + "' and ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
        }


        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            // Nothing is recalculated until a header row exists.
            if (mPrint_Receipt.DataTable.Rows.Count == 0) return;
            ArrayList al_calculatedFields = new ArrayList();

            // Selects the formulas whose text holds the field name between dots; for fieldName
            // "qty" the filter is FORMULA LIKE '*.QTY.*'.
            DataView dv_tranCalculation = new DataView(DataSet.Tables["SYS_TRAN_CALCULATION"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);

            foreach (DataRowView drv_field in dv_tranCalculation)
            {
                // DISCOUNT_AMOUNT is left unchanged while DISCOUNT_RATE is 0, so it also does not
                // start a further round of recalculation.
                if (drv_field["field_id"].ToString() == "DISCOUNT_AMOUNT" && (decimal)row["DISCOUNT_RATE"] == 0)
                    continue;
                al_calculatedFields.Add(drv_field["FIELD_ID"].ToString().Trim());

                // The formula becomes a DataColumn expression: dots are removed, then colons
                // become dots and the type name is restored. For example, ".QTY.*.PRICE." becomes
                // "QTY*PRICE", and "CONVERT(.N., 'SYSTEM:INT32')" becomes "CONVERT(N,
                // 'System.Int32')".
                DataColumn column_value = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), drv_field["formula"].ToString().Replace(".", string.Empty).Replace(":", @".").Replace(@"SYSTEM.INT32", @"System.Int32"));
                // The temporary column goes on the detail table, so the row passed in must belong
                // to that table. It is removed after each formula, which keeps the name
                // CALCULATION free for the next pass.
                mPrint_Receipt_Detail.DataTable.Columns.Add(column_value);

                // Reading the expression column evaluates the formula for this row, and the result
                // is stored in the target field.
                SetFieldValue(row, drv_field["FIELD_ID"].ToString().Trim(), row["calculation"]);
                row.EndEdit();

                mPrint_Receipt_Detail.DataTable.Columns.Remove(column_value);
            }

            // Each field just recalculated is fed back in, so formulas that use it run in turn;
            // the formulas must not form a cycle, or the recursion never ends.
            foreach (Object o_fiel in al_calculatedFields)
                ColumnValueChanged(row, o_fiel.ToString());
        }

        public void ColumnValueChanged(string fieldName)
        {

            if (mPrint_Receipt.DataTable.Rows.Count == 0) return;
            ArrayList al_calculatedFields = new ArrayList();

            DataView dv_tranCalculation = new DataView(DataSet.Tables["SYS_TRAN_CALCULATION"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);

            foreach (DataRowView drv_field in dv_tranCalculation)
            {
                al_calculatedFields.Add(drv_field["FIELD_ID"].ToString().Trim());

                DataColumn column_value = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), drv_field["formula"].ToString().Replace(".", string.Empty).Replace(":", @".").Replace(@"SYSTEM.INT32", @"System.Int32"));
                mPrint_Receipt_Detail.DataTable.Columns.Add(column_value);

                // Unlike the single-row overload, each formula is applied to every detail row that
                // is not deleted, and DISCOUNT_AMOUNT is not skipped.
                foreach (DataRow row in mPrint_Receipt_Detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, drv_field["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();
                    }
                }
                mPrint_Receipt_Detail.DataTable.Columns.Remove(column_value);
            }

            foreach (Object o_fiel in al_calculatedFields)
                ColumnValueChanged(o_fiel.ToString());
        }

        private void SetFieldValue(DataRow row, string fieldname, Object value)
        {
            fieldname = fieldname.ToUpper();
            row[fieldname] = value;
        }

        public Object GetUnitConversion(string Main_Unit_Id)
        {
            // The main unit is bound as a parameter and the extra unit is fixed to 'TO'; a null id
            // is sent as an empty string.
            DbCommand dc = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DM_UNIT_CONVERSION WHERE MAIN_UNIT_ID = " + GARRERIAMain.BuildParameterName("main_unit_id") + " AND EXTRA_UNIT_ID = 'TO'");
            GARRERIAMain.DbMain.AddInParameter(dc, "main_unit_id", DbType.String, Main_Unit_Id ?? string.Empty);
            DataTable dtUnit = GARRERIAMain.DbMain.LoadDataTable(dc, "DM_UNIT_CONVERSION");
            // Returns CONVERSION_RATE from the first matching row; when no row matches, Rows[0]
            // throws.
            return dtUnit.Rows[0]["CONVERSION_RATE"];
        }

        private void Create_Prints_Warehouse(DbTransaction tran)
        {
            // No warehouse history is written while IS_OPENNING_BALANCE is on.
            if ((bool)GetConfigValue("IS_OPENNING_BALANCE"))
                return;

            // The first header row stands for the whole receipt.
            DataRow parentRow = mPrint_Receipt.DataTable.Rows[0];
            PrintsManager printManager = new PrintsManager(GARRERIAMain);

            // For a deleted header only the removal runs, and it uses the Original values because
            // the current values of a deleted row cannot be read.
            if (parentRow.RowState != DataRowState.Deleted)
            {
                foreach (DataRow row in this.mPrint_Receipt_Detail.DataTable.Rows)
                {
                    // Deleted detail rows count as 0 and add nothing.
                    count = row.RowState != DataRowState.Deleted ? (int)row["seri_quantity"] : 0; 

                    // Each serial becomes its own record, but only for prints that
                    // Dm_Prints.IsWarehouseBalance accepts. With SERI_START 100 and SERI_QUANTITY
                    // 3, the loop makes the records 100-100, 101-101 and 102-102, each with
                    // quantity 1.
                    for (int i = 0; i < count; i++)
                    {
                        if (row.RowState != DataRowState.Deleted 
                            && Dm_Prints.IsWarehouseBalance(DataSet.Tables["dm_prints"], row["prints_id"].ToString()))
                        {
                            PrintsObject printObj = new PrintsObject();
                            printObj.Pr_Key_Prints = Guid.NewGuid();
                            // The (string) casts below throw on DBNull, so these header and detail
                            // columns must be filled.
                            printObj.Pr_Key = (Guid)parentRow["PR_KEY"];
                            printObj.Pr_Key_Detail = (Guid)row["pr_key"];
                            printObj.Tran_Id = (string)parentRow["TRAN_ID"];
                            printObj.Tran_Date = Convert.ToDateTime(parentRow["TRAN_DATE"]);
                            printObj.Tran_No = (string)parentRow["TRAN_NO"];
                            printObj.Warehouse_Id = (string)parentRow["WAREHOUSE_ID"];
                            printObj.Organization_Id = (string)parentRow["ORGANIZATION_ID"];
                            printObj.Employee_Id = (string)parentRow["EMPLOYEE_ID"];
                            printObj.Comments = (string)parentRow["COMMENTS"];
                            printObj.Prints_Id = (string)row["PRINTS_ID"];
                            printObj.Batch_No = (string)row["BATCH_NO"];
                            printObj.Seri_Start = Convert.ToInt32(row["SERI_START"]) + i;
                            printObj.Seri_End = Convert.ToInt32(row["SERI_START"]) + i;
                            printObj.Seri_Quantity = printObj.Seri_End - printObj.Seri_Start + 1;
                            printObj.Issue_Receive = IssueReceive.RECEIVE;
                            printObj.Export_Type_Id = ExportType.NHAN;
                            printObj.Serie_No = (string)row["SERIE_NO"];

                            printManager.Add(printObj.Copy());
                        }

                    }
                }

                // Once the loops finish, the records stored for this transaction id and header key
                // are removed and the collected ones are written, both on the caller's
                // transaction.
                printManager.RemoveAll((string)parentRow["Tran_ID"], (Guid)parentRow["pr_key"], tran);
                printManager.Update(tran);
            }
            else
                printManager.RemoveAll((string)parentRow["Tran_ID", DataRowVersion.Original], (Guid)parentRow["pr_key", DataRowVersion.Original], tran);
        }

        protected override void UpdateOtherData(DbTransaction tran)
        {
            // History is rebuilt only when WAREHOUSE_BALANCE is on; logging runs in either case
            // and checks IsLogging itself.
            if ((bool)GetConfigValue("WAREHOUSE_BALANCE"))
                Create_Prints_Warehouse(tran);//Tạo lịch sử số dư tồn kho


            DoLogging();
        }

        private void DoLogging()
        {
            if (!IsLogging)
                return;

            // Only the first header row is logged, as the text "TRAN_ID,TRAN_DATE,TRAN_NO".
            if (mPrint_Receipt.DataTable.Rows.Count > 0)
            {
                DataRow r = mPrint_Receipt.DataTable.Rows[0];

                // A row that IsValidRow accepts is logged as ADD when new and as EDIT otherwise.
                // Any other row is logged as DELETE from its Original values, which stay readable
                // after deletion.
                if (mPrint_Receipt.IsValidRow(r))
                {
                    if (r.RowState == DataRowState.Added)
                        Logging.Log(GARRERIAMain, ActionType.ADD, r["TRAN_ID"].ToString() + "," + r["TRAN_DATE"] + "," + r["TRAN_NO"]);
                    else
                        Logging.Log(GARRERIAMain, ActionType.EDIT, r["TRAN_ID"].ToString() + "," + r["TRAN_DATE"] + "," + r["TRAN_NO"]);
                }
                else
                    Logging.Log(GARRERIAMain, ActionType.DELETE, r["TRAN_ID", DataRowVersion.Original].ToString() + "," + r["TRAN_DATE", DataRowVersion.Original] + "," + r["TRAN_NO", DataRowVersion.Original]);
            }
        }

        protected override void InsertDefaultConfigs()
        {


            // The default cap is 200 serials per receipt, which CheckBusinessRules reads.
            InsertConfigValue("MAX_PRINTS_ACOUNT", "INT", 200);
        }


        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // The checks run only when a header exists and is not deleted.
            if (mPrint_Receipt.DataTable.Rows.Count > 0 && mPrint_Receipt.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                int count_item  = 0;
                // count_item ends as the sum of SERI_QUANTITY over the non-deleted detail rows.
                // Quantities of 150 and 60 give 210, which is above the default 200 and raises
                // MSG_TOO_MANY_PRINTS.
                foreach (DataRow row in this.mPrint_Receipt_Detail.DataTable.Rows)
                {
                    count = row.RowState != DataRowState.Deleted ? (int)row["seri_quantity"] : 0;

                    for (int i = 0; i < count; i++)
                    {
                        count_item++;
                    }
                }
                if (count_item > (int)GetConfigValue("MAX_PRINTS_ACOUNT"))
                    throw new GARRERIAException(null, "MSG_TOO_MANY_PRINTS", this.mPrint_Receipt_Detail.TableName, "SERI_QUANTITY", 0);

                if ((bool)GetConfigValue("WAREHOUSE_BALANCE"))
                {
                    int row_pos = 0;
                    foreach (DataRow row in mPrint_Receipt.DataTable.Rows)
                    {
                        if (mPrint_Receipt.IsValidRow(row))
                        {
                            // A warehouse that is not found raises no error here; Prints_Receipt
                            // reports non-blank codes missing from DM_WAREHOUSE.
                            DataRow drWarehouse = DataSet.Tables["DM_WAREHOUSE"].Rows.Find(row["WAREHOUSE_ID"]);
                            if (drWarehouse != null)
                            {
                                string oid = (drWarehouse["ORGANIZATION_ID"].ToString().Trim()) ?? "";

                                // The warehouse's organization must appear in the list
                                // Dm_Organization.GetChildOrganizationList builds for the current
                                // organization.
                                if (!(Functions.InListAbsolute(oid, Dm_Organization.GetChildOrganizationList(this.DataSet.Tables["DM_ORGANIZATION"], this.GetOrganizationID()))))
                                {
                                    // With the warehouse on the header, the error points at row 0;
                                    // otherwise it points at row_pos, which counts every header
                                    // row, valid or not.
                                    if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                                    {
                                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", mPrint_Receipt.TableName, "WAREHOUSE_ID", 0);
                                    }
                                    else
                                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", mPrint_Receipt.TableName, "WAREHOUSE_ID", row_pos);
                                }
                            }
                        }
                        row_pos++;
                    }
                }
            }
        }
        #endregion

    }
}
