/*
 * Builds a serial-range stock report for printed forms. For each form, series, warehouse,
 * department and employee it reports opening stock, period receipts, period issues split by export
 * type, and closing stock. CalculateReport rebuilds opening stock from pre-period data by marking
 * each serial in a per-batch slot column of TMP, then turning runs of marked slots back into
 * ranges in TMP1. Period receipts ('01') and issues ('02') are appended to TMP1. One sorted pass
 * folds them into open rows of the Template_Table_Tmp table and adds zero-quantity detail rows
 * that carry issued serial text. Each step reads columns an earlier step added, so the order
 * matters.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using System.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.Base;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// Report whose CalculateReport fills the DataSet table named by Template_Table_Tmp with
    /// serial-range rows. Its only per-instance state is the branch flag set at construction.
    /// </summary>
    [Serializable]
    public class Rpt_PrintsUsingDetail1 : GARRERIAReport
    {
        #region Constructors
        /// <summary>
        /// Set once by the constructor. When true, the report filter also admits the parent
        /// organization and is narrowed to the warehouse mapped to the user. This affects every
        /// query below, because all of them reuse the same filter string.
        /// </summary>
        private bool mIsBranch;
        /// <summary>
        /// Passes report_id and ftsmain to the base report unchanged; isbranch only decides how
        /// CalculateReport widens and narrows FilterString.
        /// </summary>
        public Rpt_PrintsUsingDetail1(string report_id, GARRERIAMain ftsmain, bool isbranch)
            : base(report_id, ftsmain) 
        {
            mIsBranch = isbranch;
        }
        #endregion

        /// <summary>
        /// Runs in three stages that share DataSet tables by name: opening stock into TMP and then
        /// TMP1, period receipts and issues appended to TMP1, then a merge pass into
        /// Template_Table_Tmp. The (int) unboxing casts used throughout need the quantity and
        /// serial columns to arrive as non-null Int32 values. A DBNull or another numeric type
        /// throws InvalidCastException.
        /// </summary>
        public override void CalculateReport()
        {
            string sql;
            // Every query below splices this string into its WHERE clause as raw SQL. It therefore
            // has to name only columns present in both PRINTS_BALANCE1_VIEW and PRINTS.
            string filter = this.FilterString;
            if (mIsBranch)
            {
                // Each occurrence of the user's organization ID becomes that ID, a closing quote,
                // a comma, an opening quote and the parent ID, so a literal written as 'ORG' turns
                // into 'ORG','PARENT'. Appending "" turns a null parent ID into an empty string
                // before Replace runs. Doubling single quotes keeps the ID inside its literal.
                filter = filter.Replace(GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.OrganizationID + "','" + (Dm_Organization.GetParentOrganizationID(GARRERIAMain, null, GARRERIAMain.UserInfo.OrganizationID) + "").Replace("'", "''"));
                // Branch mode also limits every query to the warehouse mapped to the user. A null
                // mapping becomes an empty literal, giving WAREHOUSE_ID=''.
                filter = filter + " AND WAREHOUSE_ID='" + (Dm_Organization_Mapping.GetWarehouseID(this.GARRERIAMain) + "").Replace("'", "''") + "'";
            }
            // Opening stock comes from three sources: the balance view and pre-period receipts
            // (ISSUE_RECEIVE 'N'), both tagged '01', and pre-period issues (ISSUE_RECEIVE 'X'),
            // tagged '02'. UNION ALL keeps duplicates, so a range found in two sources appears as
            // two rows. BATCH_NO is cast to int because the rebuild loop computes serial numbers
            // from it.
            sql = "(SELECT " +
                                "'01' AS DATA_TYPE," +
                                "PRINTS_ID," +
                                "PRINTS_SERIE," +
                                "WAREHOUSE_ID," +
                                "DEPARTMENT_ID," +
                                "EMPLOYEE_ID," +
                                "cast(BATCH_NO as int) AS BATCH_NO," +
                                "BATCH_QUANTITY," +
                                "SERI_START," +
                                "SERI_END " +                            
                                "FROM PRINTS_BALANCE1_VIEW " +
                                " WHERE " + filter + ")" +                                        
                                " UNION ALL (" +
                                "SELECT " +
                                "'01' AS DATA_TYPE," +
                                "PRINTS_ID," +
                                "PRINTS_SERIE," +
                                "WAREHOUSE_ID," +
                                "DEPARTMENT_ID," +
                                "EMPLOYEE_ID," +
                                "cast(BATCH_NO as int) AS BATCH_NO," +
                                "BATCH_QUANTITY," +
                                "SERI_START," +
                                "SERI_END " +                            
                                "FROM PRINTS " +
                                " WHERE ISSUE_RECEIVE='N' "+
                                " AND " + filter  +
                                " AND TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayStart) + ")" +

                                " UNION ALL (SELECT "+
                                "'02' AS DATA_TYPE," +
                                "PRINTS_ID," +
                                "PRINTS_SERIE," +
                                "WAREHOUSE_ID," +
                                "DEPARTMENT_ID," +
                                "EMPLOYEE_ID," +
                                "cast(BATCH_NO as int) AS BATCH_NO," +
                                "BATCH_QUANTITY," +
                                "SERI_START," +
                                "SERI_END " +                          
                                "FROM PRINTS " +
                                " WHERE ISSUE_RECEIVE='X' "+
                                " AND " + filter +
                                " AND TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayStart) + ")" ;

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // LoadDataSet puts the union into the report's DataSet as TMP; every later step finds
            // it only by that name.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TMP");

            // Twenty integer slot columns, SERI_1 to SERI_20, are added, plus more up to the
            // largest BATCH_QUANTITY. A serial's slot is its position inside its batch.
            DataTable dt = DataSet.Tables["TMP"];
            DataColumn col;
            // The default of 0 means "no serial in this slot". The marking loop only ever writes 1
            // or -1 over it.
            col = new DataColumn("SERI_1", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_2", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_3", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_4", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_5", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_6", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_7", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_8", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_9", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_10", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_11", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_12", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_13", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_14", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_15", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_16", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_17", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_18", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_19", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_20", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            // Starts at 20 so the first twenty slots always exist, then grows to the largest
            // BATCH_QUANTITY in TMP; an empty TMP leaves it at 20. Example: batch quantities 10
            // and 50 give maxBatch 50, so SERI_21 to SERI_50 are added below.
            int maxBatch = 20;
            foreach (DataRow r in dt.Rows)
                maxBatch = Math.Max(maxBatch, (int)r["BATCH_QUANTITY"]);
            // seriColumns lists every slot from SERI_1 to SERI_maxBatch, including the twenty
            // added above, and becomes the value-column list for the grouping step. The Contains
            // check keeps those twenty from being added twice.
            string seriColumns = "SERI_1";
            for (int k = 2; k <= maxBatch; k++)
            {
                if (!dt.Columns.Contains("SERI_" + k.ToString()))
                {
                    col = new DataColumn("SERI_" + k.ToString(), System.Type.GetType("System.Int32"));
                    col.DefaultValue = 0;
                    dt.Columns.Add(col);
                }
                seriColumns = seriColumns + ",SERI_" + k.ToString();
            }

            // TEMP_SERI holds the current row's batch size. A zero BATCH_QUANTITY is treated as 1,
            // which sends every serial to SERI_1 because i % 1 is 0.
            int TEMP_SERI = 0;
            foreach (DataRow row in DataSet.Tables["TMP"].Rows)
            {
                TEMP_SERI = (int)row["BATCH_QUANTITY"];
                if (TEMP_SERI == 0)
                    TEMP_SERI = 1;
                // The range is inclusive at both ends; a row whose SERI_END is below SERI_START
                // marks nothing.
                for (int i = (int)row["SERI_START"]; i <= (int)row["SERI_END"]; i++)
                {
                    // Example: with a batch size of 50, serials 101 to 104 give remainders 1 to 4
                    // and set SERI_1 to SERI_4, while serial 150 gives remainder 0 and sets
                    // SERI_50. Values are assigned, not added, so within one row a slot holds a
                    // single 1 or -1 however many serials land on it.
                    int j = i % (TEMP_SERI);
                    if (j == 0)
                    {
                        // DATA_TYPE is trimmed before comparing; every type other than '01' marks
                        // -1.
                        if (row["DATA_TYPE"].ToString().Trim() == "01")
                            row["SERI_" + TEMP_SERI.ToString()] = 1;
                        else
                            row["SERI_" + TEMP_SERI.ToString()] =-1;
                    }
                    else
                    {
                        if (row["DATA_TYPE"].ToString().Trim() == "01")
                            row["SERI_" + j.ToString()] = 1;
                        else
                            row["SERI_" + j.ToString()] = -1;
                    }
                }
            }

            // gôm dòng
            Functions.GroupTable(DataSet, "TMP", "TMP"
                                                , " PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,BATCH_NO,BATCH_QUANTITY"
                                                , seriColumns);

            // WHERE 1=0 returns no rows. This load therefore only creates TMP1 with the view's
            // column names and types plus SERI_QUANTITY_BEGIN, and the loop below fills it with
            // opening ranges.
            sql = " SELECT '01' AS DATA_TYPE," +
                "PRINTS_ID," +
                "PRINTS_SERIE," +
                "WAREHOUSE_ID," +
                "DEPARTMENT_ID," +
                "EMPLOYEE_ID," +
                "cast(BATCH_NO as int) AS BATCH_NO," +
                "BATCH_QUANTITY," +
                "SERI_START," +
                "SERI_END," +
                "SERI_QUANTITY AS  SERI_QUANTITY_BEGIN  " +
            "FROM PRINTS_BALANCE1_VIEW " +
            "WHERE 1=0";


            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TMP1");
            dt = DataSet.Tables["TMP1"];

            // Each grouped TMP row is one batch for one key; the key list passed to GroupTable
            // leaves out DATA_TYPE. Its slots are turned back into serial ranges, all tagged '01'
            // as opening stock. A slot reading 1 counts as on hand and 0 as absent. Any other
            // value is written as its own one-serial row with that value as its quantity.
            foreach (DataRow row in DataSet.Tables["TMP"].Rows)
            {
                // Serial numbers are rebuilt as (BATCH_NO - 1) * batch size + slot, the inverse of
                // the modulo marking. This only round-trips when a batch's serials run from
                // (BATCH_NO - 1) * size + 1 to BATCH_NO * size.
                int BILLNO = Convert.ToInt32(row["BATCH_NO"]);
                TEMP_SERI = (int)row["BATCH_QUANTITY"];
                if (TEMP_SERI == 0)
                    TEMP_SERI = 1;
                // With a batch size of 1, including a zero BATCH_QUANTITY, the serial equals the
                // batch number, since (BILLNO - 1) + 1 is BILLNO. Example: BATCH_NO 7 with SERI_1
                // = 1 yields the range 7-7 with opening quantity 1.
                if (TEMP_SERI == 1)
                {
                    if (Convert.ToInt32(row["SERI_1"]) == 1)
                    {
                        var newRows = dt.NewRow();
                        newRows["DATA_TYPE"] = "01";
                        newRows["PRINTS_ID"] = row["PRINTS_ID"];
                        newRows["PRINTS_SERIE"] = row["PRINTS_SERIE"];
                        newRows["WAREHOUSE_ID"] = row["WAREHOUSE_ID"];
                        newRows["DEPARTMENT_ID"] = row["DEPARTMENT_ID"];
                        newRows["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                        newRows["BATCH_NO"] = row["BATCH_NO"];
                        newRows["BATCH_QUANTITY"] = row["BATCH_QUANTITY"];
                        newRows["SERI_START"] = (BILLNO - 1) + 1;
                        newRows["SERI_END"] = (BILLNO - 1) + 1;
                        newRows["SERI_QUANTITY_BEGIN"] = 1;
                        dt.Rows.Add(newRows);
                    }
                    else if (Convert.ToInt32(row["SERI_1"]) != 0)
                    {
                        var newRows = dt.NewRow();
                        newRows["DATA_TYPE"] = "01";
                        newRows["PRINTS_ID"] = row["PRINTS_ID"];
                        newRows["PRINTS_SERIE"] = row["PRINTS_SERIE"];
                        newRows["WAREHOUSE_ID"] = row["WAREHOUSE_ID"];
                        newRows["DEPARTMENT_ID"] = row["DEPARTMENT_ID"];
                        newRows["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                        newRows["BATCH_NO"] = row["BATCH_NO"];
                        newRows["BATCH_QUANTITY"] = row["BATCH_QUANTITY"];
                        newRows["SERI_START"] = (BILLNO - 1) + 1;
                        newRows["SERI_END"] = (BILLNO - 1) + 1;
                        newRows["SERI_QUANTITY_BEGIN"] = row["SERI_1"];
                        dt.Rows.Add(newRows);
                    }
                }
                else
                {
                    // I_SERI_START is 0 while no run is open; slots start at 1, so 0 is never a
                    // real start. I_SERI_END tracks the last slot of the current run.
                    int I_SERI_START = 0;
                    int I_SERI_END = 0;
                    // Only this row's own batch size is scanned. Higher slot columns created for
                    // larger batches are ignored, even if set.
                    for (int i = 1; i <= TEMP_SERI; i++)
                    {
                        if (Convert.ToInt32(row["SERI_" + i.ToString()]) == 1)
                        {
                            if (I_SERI_START == 0)
                                I_SERI_START = i;
                            I_SERI_END = i;
                            // A run that reaches the last slot has no later slot to close it, so
                            // it is written here. Example: batch 3 of size 50 with slots 48 to 50
                            // set gives serials 148 to 150 and quantity 3.
                            if (i == TEMP_SERI)
                            {
                                var newRows = dt.NewRow();
                                newRows["DATA_TYPE"] = "01";
                                newRows["PRINTS_ID"] = row["PRINTS_ID"];
                                newRows["PRINTS_SERIE"] = row["PRINTS_SERIE"];
                                newRows["WAREHOUSE_ID"] = row["WAREHOUSE_ID"];
                                newRows["DEPARTMENT_ID"] = row["DEPARTMENT_ID"];
                                newRows["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                                newRows["BATCH_NO"] = row["BATCH_NO"];
                                newRows["BATCH_QUANTITY"] = row["BATCH_QUANTITY"];
                                newRows["SERI_START"] = ((BILLNO - 1) * TEMP_SERI) + I_SERI_START;
                                newRows["SERI_END"] = ((BILLNO - 1) * TEMP_SERI) + I_SERI_END;
                                // The batch offset cancels, so the quantity is I_SERI_END -
                                // I_SERI_START + 1.
                                newRows["SERI_QUANTITY_BEGIN"] = ((BILLNO - 1) * TEMP_SERI) + I_SERI_END - (((BILLNO - 1) * TEMP_SERI) + I_SERI_START) + 1;
                                dt.Rows.Add(newRows);
                            }
                        }
                        else if (Convert.ToInt32(row["SERI_" + i.ToString()]) == 0)
                        {
                            // A 0 slot ends any open run at the previous slot. Example: batch 3 of
                            // size 50 with slots 1 to 4 set and slot 5 clear gives the range
                            // 101-104 with quantity 4.
                            if (I_SERI_START > 0)
                            {
                                I_SERI_END = i - 1;
                                var newRows = dt.NewRow();
                                newRows["DATA_TYPE"] = "01";
                                newRows["PRINTS_ID"] = row["PRINTS_ID"];
                                newRows["PRINTS_SERIE"] = row["PRINTS_SERIE"];
                                newRows["WAREHOUSE_ID"] = row["WAREHOUSE_ID"];
                                newRows["DEPARTMENT_ID"] = row["DEPARTMENT_ID"];
                                newRows["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                                newRows["BATCH_NO"] = row["BATCH_NO"];
                                newRows["BATCH_QUANTITY"] = row["BATCH_QUANTITY"];
                                newRows["SERI_START"] = ((BILLNO - 1) * TEMP_SERI) + I_SERI_START;
                                newRows["SERI_END"] = ((BILLNO - 1) * TEMP_SERI) + I_SERI_END;
                                newRows["SERI_QUANTITY_BEGIN"] = ((BILLNO - 1) * TEMP_SERI) + I_SERI_END - (((BILLNO - 1) * TEMP_SERI) + I_SERI_START) + 1;
                                dt.Rows.Add(newRows);
                                // Clearing the start lets the next slot holding 1 open a fresh
                                // run.
                                I_SERI_START = 0;
                            }
                        }
                        else 
                        {
                            // A slot holding neither 0 nor 1 first closes any open run, then
                            // becomes its own single-serial row whose quantity is the slot value.
                            // Example: batch 1 of size 50 with slots 1 and 2 at 1 and slot 3 at -1
                            // gives 1-2 with quantity 2 and 3-3 with quantity -1.
                            if (I_SERI_START > 0)
                            {
                                I_SERI_END = i - 1;
                                var newRows = dt.NewRow();
                                newRows["DATA_TYPE"] = "01";
                                newRows["PRINTS_ID"] = row["PRINTS_ID"];
                                newRows["PRINTS_SERIE"] = row["PRINTS_SERIE"];
                                newRows["WAREHOUSE_ID"] = row["WAREHOUSE_ID"];
                                newRows["DEPARTMENT_ID"] = row["DEPARTMENT_ID"];
                                newRows["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                                newRows["BATCH_NO"] = row["BATCH_NO"];
                                newRows["BATCH_QUANTITY"] = row["BATCH_QUANTITY"];
                                newRows["SERI_START"] = ((BILLNO - 1) * TEMP_SERI) + I_SERI_START;
                                newRows["SERI_END"] = ((BILLNO - 1) * TEMP_SERI) + I_SERI_END;
                                newRows["SERI_QUANTITY_BEGIN"] = ((BILLNO - 1) * TEMP_SERI) + I_SERI_END - (((BILLNO - 1) * TEMP_SERI) + I_SERI_START) + 1;
                                dt.Rows.Add(newRows);
                                I_SERI_START = 0;
                            }
                            var newRows1 = dt.NewRow();
                            newRows1["DATA_TYPE"] = "01";
                            newRows1["PRINTS_ID"] = row["PRINTS_ID"];
                            newRows1["PRINTS_SERIE"] = row["PRINTS_SERIE"];
                            newRows1["WAREHOUSE_ID"] = row["WAREHOUSE_ID"];
                            newRows1["DEPARTMENT_ID"] = row["DEPARTMENT_ID"];
                            newRows1["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                            newRows1["BATCH_NO"] = row["BATCH_NO"];
                            newRows1["BATCH_QUANTITY"] = row["BATCH_QUANTITY"];
                            newRows1["SERI_START"] = ((BILLNO - 1) * TEMP_SERI) + i;
                            newRows1["SERI_END"] = ((BILLNO - 1) * TEMP_SERI) + i;
                            newRows1["SERI_QUANTITY_BEGIN"] = row["SERI_" + i.ToString()];
                            dt.Rows.Add(newRows1);
                            I_SERI_START = 0;
                        }
                    }
                }
                
            }
            // Commits the added opening rows so they are Unchanged. The DataView later reads
            // CurrentRows, which still includes them.
            dt.AcceptChanges();


            // TMP is not read again once its slots have become ranges. It is detached from DataSet
            // before ClearTable empties it.
            dt = DataSet.Tables["TMP"];
            DataSet.Tables.Remove(dt);
            Functions.ClearTable(dt);

           dt= DataSet.Tables["TMP1"];
            // Tính số lượng tồn đầu
            col = new DataColumn("SERI_QUANTITY_IN", System.Type.GetType("System.Int32"));
            // Adding the column with a default before the receipts load gives every opening row
            // SERI_QUANTITY_IN = 0 instead of DBNull, which the (int) casts in the merge pass
            // need.
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            // Period receipts are ISSUE_RECEIVE 'N' rows dated DayStart to DayEnd. They are tagged
            // '01' with zero opening quantity and their SERI_QUANTITY as SERI_QUANTITY_IN. The
            // test EXPORT_TYPE_ID <> 'NHANDOI' also drops rows with a NULL EXPORT_TYPE_ID, since a
            // comparison with NULL is not true in SQL. ORDER BY only affects load order, because
            // the merge pass re-sorts.
            sql = " SELECT '01' AS DATA_TYPE," +
                    "PRINTS_ID," +
                    "PRINTS_SERIE," +
                    "WAREHOUSE_ID," +
                    "DEPARTMENT_ID," +
                    "EMPLOYEE_ID," +
                    "cast(BATCH_NO as int) AS BATCH_NO," +
                    "BATCH_QUANTITY," +
                    "SERI_START," +
                    "SERI_END," +
                    "SERI_QUANTITY*0 AS  SERI_QUANTITY_BEGIN, " +
                    "SERI_QUANTITY AS  SERI_QUANTITY_IN " +
                "FROM PRINTS " +
                "WHERE ISSUE_RECEIVE='N' "+
                " AND EXPORT_TYPE_ID <> 'NHANDOI' " +
                " AND " + filter  +
                " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + 
                " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " ORDER BY TRAN_DATE ";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // These rows go into the same TMP1 table that already holds the opening ranges.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TMP1");
            dt = DataSet.Tables["TMP1"];
            // Tính số lượng phát sinh giảm
            col = new DataColumn("SERI_QUANTITY_OUT_DOI", System.Type.GetType("System.Int32"));
            // Every issue-side column is added with a default, so opening and receipt rows already
            // in TMP1 read 0 or an empty string instead of DBNull. STATUS_DATE, USE_TRAN_DATE and
            // POLICY_DATE have no default and stay DBNull for those rows.
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_QUANTITY_OUT_HONG", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_QUANTITY_OUT_HUY", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_QUANTITY_OUT_MAT", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("SERI_QUANTITY_OUT_SU_DUNG", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);
            col = new DataColumn("SERI_QUANTITY_OUT_KHAC", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            // SERI_QUANTITY_OUT is the total issued, and it is what the closing balance subtracts.
            // For one issue row the six category columns are split out of that same quantity, so
            // they add up to it.
            col = new DataColumn("SERI_QUANTITY_OUT", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);


            col = new DataColumn("STATUS_DATE", System.Type.GetType("System.DateTime"));
            dt.Columns.Add(col);

            // The issue query sets both amounts to 0 and earlier rows take the default, so every
            // TMP1 row carries zero here.
            col = new DataColumn("FEE_AMOUNT", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("VAT_TAX_AMOUNT", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            col = new DataColumn("USE_TRAN_DATE", System.Type.GetType("System.DateTime"));
            dt.Columns.Add(col);
            col = new DataColumn("POLICY_DATE", System.Type.GetType("System.DateTime"));
            dt.Columns.Add(col);
            col = new DataColumn("POLICY_NO", System.Type.GetType("System.String"));
            col.DefaultValue = "";
            dt.Columns.Add(col);
            col = new DataColumn("POLICY_EMPLOYEE_ID", System.Type.GetType("System.String"));
            col.DefaultValue = "";
            dt.Columns.Add(col);
            col = new DataColumn("POLICY_EMPLOYEE_NAME", System.Type.GetType("System.String"));
            col.DefaultValue = "";
            dt.Columns.Add(col);

            // SERIE_NO_SU_DUNG is the only serial-text column in TMP1. The DOI, HONG, HUY and MAT
            // text columns exist only in the output table.
            col = new DataColumn("SERIE_NO_SU_DUNG", System.Type.GetType("System.String"));
            col.DefaultValue = "";
            dt.Columns.Add(col);

            col = new DataColumn("EMPLOYEE_NAME", System.Type.GetType("System.String"));
            col.DefaultValue = "";
            dt.Columns.Add(col);

            // Period issues are ISSUE_RECEIVE 'X' rows in the same date range, excluding
            // EXPORT_TYPE_ID 'HUYDOI' and, by the same SQL rule, NULL. They are tagged '02'. Each
            // row's quantity lands in exactly one category column: the named type's column, or
            // SERI_QUANTITY_OUT_KHAC for any other type. Example: type 'HONG' with quantity 5
            // gives OUT_HONG 5, OUT 5 and zero elsewhere. The select lists every TMP1 column so
            // appended rows line up by name.
            sql = " SELECT '02' AS DATA_TYPE," +
                    "PRINTS_ID," +
                    "PRINTS_SERIE," +
                    "WAREHOUSE_ID," +
                    "DEPARTMENT_ID," +
                    "EMPLOYEE_ID," +
                    "cast(BATCH_NO as int) AS BATCH_NO," +
                    "BATCH_QUANTITY," +
                    "SERI_START," +
                    "SERI_END," +
                    "SERI_QUANTITY*0 AS  SERI_QUANTITY_BEGIN, " +
                    "SERI_QUANTITY*0 AS  SERI_QUANTITY_IN, " +
                    "case when export_type_id='DOI' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END  AS  SERI_QUANTITY_OUT_DOI, " +
                    "case when export_type_id='HONG' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END  AS  SERI_QUANTITY_OUT_HONG, " +
                    "case when export_type_id='HUY' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END  AS  SERI_QUANTITY_OUT_HUY, " +
                    "case when export_type_id='MAT' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END  AS  SERI_QUANTITY_OUT_MAT, " +
                    "case when export_type_id='SU_DUNG' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END  AS  SERI_QUANTITY_OUT_SU_DUNG, " +
                    "case when export_type_id NOT IN ('DOI','HONG','HUY','MAT','SU_DUNG') THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END  AS  SERI_QUANTITY_OUT_KHAC, " +
                    "SERI_QUANTITY AS  SERI_QUANTITY_OUT, " +
                    "TRAN_DATE as STATUS_DATE," +
                    "0 AS FEE_AMOUNT," +
                    "0 AS VAT_TAX_AMOUNT," +
                    "TRAN_DATE AS USE_TRAN_DATE," +
                    "NULL AS POLICY_DATE," +
                    "'' AS POLICY_NO," +
                    "'' AS POLICY_EMPLOYEE_ID," +
                    "'' AS POLICY_EMPLOYEE_NAME," +
                    "''  AS SERIE_NO_SU_DUNG,"+
                    "'' as EMPLOYEE_NAME " +
                "FROM PRINTS " +
                "WHERE ISSUE_RECEIVE='X' "+
                " AND EXPORT_TYPE_ID <> 'HUYDOI' " +
                " AND " + filter  +
                " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + 
                " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TMP1");

            dt = DataSet.Tables["TMP1"];
            // Added after all loads, so every TMP1 row starts at 0. The merge pass computes it as
            // SERI_QUANTITY_BEGIN + SERI_QUANTITY_IN - SERI_QUANTITY_OUT.
            col = new DataColumn("SERI_QUANTITY_END", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dt.Columns.Add(col);

            // Clone copies TMP1's columns in the same order but no rows. This clone, named by
            // Template_Table_Tmp, receives all output rows and is the table left in DataSet at the
            // end.
            dt = DataSet.Tables["TMP1"].Clone();
            dt.TableName = Template_Table_Tmp;
            DataSet.Tables.Add(dt);

            // These four text columns follow the cloned columns. A copied TMP1 ItemArray is
            // shorter and does not cover them, so they start empty unless a detail row sets one.
            col = new DataColumn("SERIE_NO_DOI", System.Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            dt.Columns.Add(col);
            col = new DataColumn("SERIE_NO_HONG", System.Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            dt.Columns.Add(col);
            col = new DataColumn("SERIE_NO_HUY", System.Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            dt.Columns.Add(col);
            col = new DataColumn("SERIE_NO_MAT", System.Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            dt.Columns.Add(col);
            
            // Employee names are looked up with Rows.Find, which needs this table to have a
            // primary key on EMPLOYEE_ID. An unknown employee leaves EMPLOYEE_NAME empty.
            DataTable dtempl = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");

            // The sort groups rows of the same form, series, warehouse, department and employee in
            // ascending SERI_START order. For equal starts, '01' comes before '02' because
            // DATA_TYPE sorts as text. The merge pass depends on this order: a range is already
            // the open row when an issue starting at the same serial arrives.
            DataView dview = new DataView(DataSet.Tables["TMP1"] ,"1=1","PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,SERI_START,DATA_TYPE,SERIE_NO_SU_DUNG",DataViewRowState.CurrentRows);
            // RowInsert is the open output row that later rows with the same key fold into;
            // RowInsert1 is a detail row written beside it. Both are added to dt at once, so later
            // updates to RowInsert change the output in place.
            DataRow RowInsert = null;
            DataRow RowInsert1 = null;
            DataRow rowempl = null;
            // Holds the issued range as text, for example 101 for a single serial or 101-104 for a
            // range.
            string serie_no_temp = string.Empty;

            foreach (DataRowView rowView in dview)
            {
                DataRow row = rowView.Row;

                // lần đâu tiền
                if (RowInsert == null)
                {
                    // The first row in sort order always opens an output row, whatever its
                    // DATA_TYPE. An issue opening the table gets a negative SERI_QUANTITY_END.
                    RowInsert = dt.NewRow();
                    // The copy works by position: the clone's leading columns match TMP1's columns
                    // in the same order.
                    RowInsert.ItemArray = (object[])row.ItemArray.Clone();
                    RowInsert["SERI_QUANTITY_END"] = (int)RowInsert["SERI_QUANTITY_BEGIN"] + (int)RowInsert["SERI_QUANTITY_IN"] - (int)RowInsert["SERI_QUANTITY_OUT"];
                    rowempl = dtempl.Rows.Find(RowInsert["EMPLOYEE_ID"]);
                    if (rowempl != null)
                    {
                        RowInsert["EMPLOYEE_NAME"] = rowempl["EMPLOYEE_NAME"];
                    }
                     dt.Rows.Add(RowInsert);

                     // A detail row is added only when one of the five named categories is
                     // positive. An issue counted only under SERI_QUANTITY_OUT_KHAC gets none.
                     if ((int)row["SERI_QUANTITY_OUT_SU_DUNG"] > 0 || (int)row["SERI_QUANTITY_OUT_DOI"] > 0 || (int)row["SERI_QUANTITY_OUT_HONG"] > 0 || (int)row["SERI_QUANTITY_OUT_HUY"] > 0 || (int)row["SERI_QUANTITY_OUT_MAT"] > 0)
                     {
                         // The detail row copies the issue row, then zeroes its serial bounds and
                         // every OUT quantity. Its BEGIN, IN and END were already 0, so it adds
                         // nothing to totals and carries only dates, employee and serial text.
                         RowInsert1 = dt.NewRow();
                         RowInsert1.ItemArray = (object[])row.ItemArray.Clone();
                         RowInsert1["SERI_QUANTITY_OUT"] = 0;
                         RowInsert1["SERI_QUANTITY_OUT_DOI"] = 0;
                         RowInsert1["SERI_QUANTITY_OUT_HONG"] = 0;
                         RowInsert1["SERI_QUANTITY_OUT_HUY"] = 0;
                         RowInsert1["SERI_QUANTITY_OUT_MAT"] = 0;
                         RowInsert1["SERI_QUANTITY_OUT_SU_DUNG"] = 0;
                         RowInsert1["SERI_QUANTITY_OUT_KHAC"] = 0;
                         RowInsert1["SERI_START"] = 0;
                         RowInsert1["SERI_END"] = 0;

                         serie_no_temp = row["SERI_START"].ToString().Trim().Trim();
                         if ((int)row["SERI_END"] != (int)row["SERI_START"])
                         {
                             serie_no_temp = serie_no_temp + "-" + row["SERI_END"].ToString().Trim().Trim();
                         }
                         // The text goes into the column of the first positive category, in the
                         // order DOI, HONG, HUY, MAT, SU_DUNG. An issue row has quantity in only
                         // one category, so exactly one column is filled. Example: issue 101-104
                         // under HONG sets SERIE_NO_HONG to 101-104.
                         if ((int)row["SERI_QUANTITY_OUT_DOI"] > 0)
                         {
                             RowInsert1["SERIE_NO_DOI"] = serie_no_temp;
                         }else
                             if ((int)row["SERI_QUANTITY_OUT_HONG"] > 0)
                             {
                                 RowInsert1["SERIE_NO_HONG"] = serie_no_temp;
                             }
                             else
                                 if ((int)row["SERI_QUANTITY_OUT_HUY"] > 0)
                                 {
                                     RowInsert1["SERIE_NO_HUY"] = serie_no_temp;
                                 }
                                 else
                                     if ((int)row["SERI_QUANTITY_OUT_MAT"] > 0)
                                     {
                                         RowInsert1["SERIE_NO_MAT"] = serie_no_temp;
                                     }
                                     else
                                         if ((int)row["SERI_QUANTITY_OUT_SU_DUNG"] > 0)
                                         {
                                             RowInsert1["SERIE_NO_SU_DUNG"] = serie_no_temp;
                                         }
                             rowempl = dtempl.Rows.Find(RowInsert1["EMPLOYEE_ID"]);
                             if (rowempl != null)
                             {
                                 RowInsert1["EMPLOYEE_NAME"] = rowempl["EMPLOYEE_NAME"];
                             }
                         dt.Rows.Add(RowInsert1);
                     }
                }
                    // sau này
                else
                {
                    // Rows that are neither '02' nor '03' are openings or receipts. They can only
                    // join an open row that is also neither '02' nor '03' and has the same five
                    // key values, compared after trimming.
                    if (row["DATA_TYPE"].ToString().Trim() != "02"  && row["DATA_TYPE"].ToString().Trim() != "03"  )
                    {
                        // In the contiguous case the open row ends one serial before this row
                        // starts, so its range is extended and both opening and receipt quantities
                        // are added. Example: open 101-104 with BEGIN 4, then receipt 105-110 with
                        // IN 6, gives 101-110, BEGIN 4, IN 6, END 10.
                        if (RowInsert["DATA_TYPE"].ToString().Trim() != "02" && RowInsert["DATA_TYPE"].ToString().Trim() != "03" && RowInsert["PRINTS_ID"].ToString().Trim() == row["PRINTS_ID"].ToString().Trim() && RowInsert["prints_serie"].ToString().Trim() == row["prints_serie"].ToString().Trim() && RowInsert["warehouse_id"].ToString().Trim() == row["warehouse_id"].ToString().Trim() && RowInsert["department_id"].ToString().Trim() == row["department_id"].ToString().Trim() && RowInsert["employee_id"].ToString().Trim() == row["employee_id"].ToString().Trim() && (int)RowInsert["SERI_END"] == (int)row["SERI_START"] - 1)
                        {
                            RowInsert["SERI_END"] = row["SERI_END"];
                            RowInsert["SERI_QUANTITY_BEGIN"] = (int)RowInsert["SERI_QUANTITY_BEGIN"] + (int)row["SERI_QUANTITY_BEGIN"];
                            RowInsert["SERI_QUANTITY_IN"] = (int)RowInsert["SERI_QUANTITY_IN"] + (int)row["SERI_QUANTITY_IN"];
                            RowInsert["SERI_QUANTITY_END"] = (int)RowInsert["SERI_QUANTITY_BEGIN"] + (int)RowInsert["SERI_QUANTITY_IN"] - (int)RowInsert["SERI_QUANTITY_OUT"];
                        }
                        else
                            if (RowInsert["DATA_TYPE"].ToString().Trim() != "02" && RowInsert["DATA_TYPE"].ToString().Trim() != "03" && RowInsert["PRINTS_ID"].ToString().Trim() == row["PRINTS_ID"].ToString().Trim() && RowInsert["prints_serie"].ToString().Trim() == row["prints_serie"].ToString().Trim() && RowInsert["warehouse_id"].ToString().Trim() == row["warehouse_id"].ToString().Trim() && RowInsert["department_id"].ToString().Trim() == row["department_id"].ToString().Trim() && RowInsert["employee_id"].ToString().Trim() == row["employee_id"].ToString().Trim() && (int)RowInsert["SERI_START"] <= (int)row["SERI_START"] && (int)RowInsert["SERI_END"] >= (int)row["SERI_END"])
                            {
                                // In the contained case the row lies inside the open range, so
                                // only its SERI_QUANTITY_IN is added and the range is unchanged;
                                // its SERI_QUANTITY_BEGIN is not added. Example: open 101-110 with
                                // IN 6 plus receipt 103-105 with IN 3 gives IN 9.
                                RowInsert["SERI_QUANTITY_IN"] = (int)RowInsert["SERI_QUANTITY_IN"] + (int)row["SERI_QUANTITY_IN"];
                                RowInsert["SERI_QUANTITY_END"] = (int)RowInsert["SERI_QUANTITY_BEGIN"] + (int)RowInsert["SERI_QUANTITY_IN"] - (int)RowInsert["SERI_QUANTITY_OUT"];
                            }
                        else
                        {
                            // Any other opening or receipt row starts a new open output row. This
                            // includes one that overlaps the open range without lying inside it.
                            RowInsert = dt.NewRow();
                            RowInsert.ItemArray = (object[])row.ItemArray.Clone();
                            RowInsert["SERI_QUANTITY_END"] = (int)RowInsert["SERI_QUANTITY_BEGIN"] + (int)RowInsert["SERI_QUANTITY_IN"] - (int)RowInsert["SERI_QUANTITY_OUT"];
                            rowempl = dtempl.Rows.Find(RowInsert["EMPLOYEE_ID"]);
                            if (rowempl != null)
                            {
                                RowInsert["EMPLOYEE_NAME"] = rowempl["EMPLOYEE_NAME"];
                            }
                            dt.Rows.Add(RowInsert);
                        }
                    }
                    else
                    if (row["DATA_TYPE"].ToString().Trim() == "02")
                    {
                        // An issue folds into the open row when the keys match and its range lies
                        // inside the open range. Unlike the receipt cases, the open row may be of
                        // any DATA_TYPE here. Example: open 101-110 with END 10 and an issue
                        // 103-104 of 2 under SU_DUNG gives OUT 2, OUT_SU_DUNG 2 and END 8.
                        if (RowInsert["PRINTS_ID"].ToString().Trim() == row["PRINTS_ID"].ToString().Trim() && RowInsert["prints_serie"].ToString().Trim() == row["prints_serie"].ToString().Trim() && RowInsert["warehouse_id"].ToString().Trim() == row["warehouse_id"].ToString().Trim() && RowInsert["department_id"].ToString().Trim() == row["department_id"].ToString().Trim() && RowInsert["employee_id"].ToString().Trim() == row["employee_id"].ToString().Trim() && (int)RowInsert["SERI_START"] <= (int)row["SERI_START"] && (int)RowInsert["SERI_END"] >= (int)row["SERI_END"])
                        {
                            RowInsert["SERI_QUANTITY_OUT"] = (int)RowInsert["SERI_QUANTITY_OUT"] + (int)row["SERI_QUANTITY_OUT"];
                            RowInsert["SERI_QUANTITY_OUT_DOI"] = (int)RowInsert["SERI_QUANTITY_OUT_DOI"] + (int)row["SERI_QUANTITY_OUT_DOI"];
                            RowInsert["SERI_QUANTITY_OUT_HONG"] = (int)RowInsert["SERI_QUANTITY_OUT_HONG"] + (int)row["SERI_QUANTITY_OUT_HONG"];
                            RowInsert["SERI_QUANTITY_OUT_HUY"] = (int)RowInsert["SERI_QUANTITY_OUT_HUY"] + (int)row["SERI_QUANTITY_OUT_HUY"];
                            RowInsert["SERI_QUANTITY_OUT_MAT"] = (int)RowInsert["SERI_QUANTITY_OUT_MAT"] + (int)row["SERI_QUANTITY_OUT_MAT"];
                            RowInsert["SERI_QUANTITY_OUT_SU_DUNG"] = (int)RowInsert["SERI_QUANTITY_OUT_SU_DUNG"] + (int)row["SERI_QUANTITY_OUT_SU_DUNG"];
                            // OUT_KHAC is accumulated like the named categories but never triggers
                            // a detail row below.
                            RowInsert["SERI_QUANTITY_OUT_KHAC"] = (int)RowInsert["SERI_QUANTITY_OUT_KHAC"] + (int)row["SERI_QUANTITY_OUT_KHAC"];
                            RowInsert["SERI_QUANTITY_END"] = (int)RowInsert["SERI_QUANTITY_BEGIN"] + (int)RowInsert["SERI_QUANTITY_IN"] - (int)RowInsert["SERI_QUANTITY_OUT"];

                            // The same detail-row rule as for the first row applies after folding.
                            if ((int)row["SERI_QUANTITY_OUT_SU_DUNG"] > 0 || (int)row["SERI_QUANTITY_OUT_DOI"] > 0 || (int)row["SERI_QUANTITY_OUT_HONG"] > 0 || (int)row["SERI_QUANTITY_OUT_HUY"] > 0 || (int)row["SERI_QUANTITY_OUT_MAT"] > 0)
                            {
                                RowInsert1 = dt.NewRow();
                                RowInsert1.ItemArray = (object[])row.ItemArray.Clone();
                                RowInsert1["SERI_QUANTITY_OUT"] = 0;
                                RowInsert1["SERI_QUANTITY_OUT_DOI"] = 0;
                                RowInsert1["SERI_QUANTITY_OUT_HONG"] = 0;
                                RowInsert1["SERI_QUANTITY_OUT_HUY"] = 0;
                                RowInsert1["SERI_QUANTITY_OUT_MAT"] = 0;
                                RowInsert1["SERI_QUANTITY_OUT_SU_DUNG"] = 0;
                                RowInsert1["SERI_QUANTITY_OUT_KHAC"] = 0;
                                RowInsert1["SERI_START"] = 0;
                                RowInsert1["SERI_END"] = 0;

                                serie_no_temp = row["SERI_START"].ToString().Trim().Trim();
                                if ((int)row["SERI_END"] != (int)row["SERI_START"])
                                {
                                    serie_no_temp = serie_no_temp + "-" + row["SERI_END"].ToString().Trim().Trim();
                                }
                                if ((int)row["SERI_QUANTITY_OUT_DOI"] > 0)
                                {
                                    RowInsert1["SERIE_NO_DOI"] = serie_no_temp;
                                }
                                else
                                    if ((int)row["SERI_QUANTITY_OUT_HONG"] > 0)
                                    {
                                        RowInsert1["SERIE_NO_HONG"] = serie_no_temp;
                                    }
                                    else
                                        if ((int)row["SERI_QUANTITY_OUT_HUY"] > 0)
                                        {
                                            RowInsert1["SERIE_NO_HUY"] = serie_no_temp;
                                        }
                                        else
                                            if ((int)row["SERI_QUANTITY_OUT_MAT"] > 0)
                                            {
                                                RowInsert1["SERIE_NO_MAT"] = serie_no_temp;
                                            }
                                            else
                                                if ((int)row["SERI_QUANTITY_OUT_SU_DUNG"] > 0)
                                                {
                                                    RowInsert1["SERIE_NO_SU_DUNG"] = serie_no_temp;
                                                }
                                rowempl = dtempl.Rows.Find(RowInsert1["EMPLOYEE_ID"]);
                                if (rowempl != null)
                                {
                                    RowInsert1["EMPLOYEE_NAME"] = rowempl["EMPLOYEE_NAME"];
                                }
                                dt.Rows.Add(RowInsert1);
                            }
                        }
                        else
                        {
                            // An issue that does not fit inside the open range starts its own open
                            // row with zero opening and receipt quantities. Its SERI_QUANTITY_END
                            // is therefore the negative of the issued quantity, for example -3 for
                            // an issue of 3.
                            RowInsert = dt.NewRow();
                            RowInsert.ItemArray = (object[])row.ItemArray.Clone();
                            RowInsert["SERI_QUANTITY_END"] = (int)RowInsert["SERI_QUANTITY_BEGIN"] + (int)RowInsert["SERI_QUANTITY_IN"] - (int)RowInsert["SERI_QUANTITY_OUT"];
                            rowempl = dtempl.Rows.Find(RowInsert["EMPLOYEE_ID"]);
                            if (rowempl != null)
                            {
                                RowInsert["EMPLOYEE_NAME"] = rowempl["EMPLOYEE_NAME"];
                            }
                            dt.Rows.Add(RowInsert);

                            // A positive named category again adds a detail row right after the
                            // new open row.
                            if ((int)row["SERI_QUANTITY_OUT_SU_DUNG"] > 0 || (int)row["SERI_QUANTITY_OUT_DOI"] > 0 || (int)row["SERI_QUANTITY_OUT_HONG"] > 0 || (int)row["SERI_QUANTITY_OUT_HUY"] > 0 || (int)row["SERI_QUANTITY_OUT_MAT"] > 0)
                            {
                                RowInsert1 = dt.NewRow();
                                RowInsert1.ItemArray = (object[])row.ItemArray.Clone();
                                RowInsert1["SERI_QUANTITY_OUT"] = 0;
                                RowInsert1["SERI_QUANTITY_OUT_DOI"] = 0;
                                RowInsert1["SERI_QUANTITY_OUT_HONG"] = 0;
                                RowInsert1["SERI_QUANTITY_OUT_HUY"] = 0;
                                RowInsert1["SERI_QUANTITY_OUT_MAT"] = 0;
                                RowInsert1["SERI_QUANTITY_OUT_SU_DUNG"] = 0;
                                RowInsert1["SERI_QUANTITY_OUT_KHAC"] = 0;
                                RowInsert1["SERI_START"] = 0;
                                RowInsert1["SERI_END"] = 0;

                                serie_no_temp = row["SERI_START"].ToString().Trim().Trim();
                                if ((int)row["SERI_END"] != (int)row["SERI_START"])
                                {
                                    serie_no_temp = serie_no_temp + "-" + row["SERI_END"].ToString().Trim().Trim();
                                }
                                if ((int)row["SERI_QUANTITY_OUT_DOI"] > 0)
                                {
                                    RowInsert1["SERIE_NO_DOI"] = serie_no_temp;
                                }
                                else
                                    if ((int)row["SERI_QUANTITY_OUT_HONG"] > 0)
                                    {
                                        RowInsert1["SERIE_NO_HONG"] = serie_no_temp;
                                    }
                                    else
                                        if ((int)row["SERI_QUANTITY_OUT_HUY"] > 0)
                                        {
                                            RowInsert1["SERIE_NO_HUY"] = serie_no_temp;
                                        }
                                        else
                                            if ((int)row["SERI_QUANTITY_OUT_MAT"] > 0)
                                            {
                                                RowInsert1["SERIE_NO_MAT"] = serie_no_temp;
                                            }
                                            else
                                                if ((int)row["SERI_QUANTITY_OUT_SU_DUNG"] > 0)
                                                {
                                                    RowInsert1["SERIE_NO_SU_DUNG"] = serie_no_temp;
                                                }
                                rowempl = dtempl.Rows.Find(RowInsert1["EMPLOYEE_ID"]);
                                if (rowempl != null)
                                {
                                    RowInsert1["EMPLOYEE_NAME"] = rowempl["EMPLOYEE_NAME"];
                                }
                                dt.Rows.Add(RowInsert1);
                            }
                        }
                    }
                    else
                    {
                        if (RowInsert["PRINTS_ID"].ToString().Trim() == row["PRINTS_ID"].ToString().Trim() && RowInsert["prints_serie"].ToString().Trim() == row["prints_serie"].ToString().Trim() && RowInsert["warehouse_id"].ToString().Trim() == row["warehouse_id"].ToString().Trim() && RowInsert["department_id"].ToString().Trim() == row["department_id"].ToString().Trim() && RowInsert["employee_id"].ToString().Trim() == row["employee_id"].ToString().Trim() && (int)RowInsert["SERI_START"] <= (int)row["SERI_START"] && (int)RowInsert["SERI_END"] >= (int)row["SERI_END"])
                        {
                            RowInsert["SERI_QUANTITY_OUT"] = (int)RowInsert["SERI_QUANTITY_OUT"] + (int)row["SERI_QUANTITY_OUT"];
                            RowInsert["SERI_QUANTITY_OUT_DOI"] = (int)RowInsert["SERI_QUANTITY_OUT_DOI"] + (int)row["SERI_QUANTITY_OUT_DOI"];
                            RowInsert["SERI_QUANTITY_OUT_HONG"] = (int)RowInsert["SERI_QUANTITY_OUT_HONG"] + (int)row["SERI_QUANTITY_OUT_HONG"];
                            RowInsert["SERI_QUANTITY_OUT_HUY"] = (int)RowInsert["SERI_QUANTITY_OUT_HUY"] + (int)row["SERI_QUANTITY_OUT_HUY"];
                            RowInsert["SERI_QUANTITY_OUT_MAT"] = (int)RowInsert["SERI_QUANTITY_OUT_MAT"] + (int)row["SERI_QUANTITY_OUT_MAT"];
                            RowInsert["SERI_QUANTITY_OUT_SU_DUNG"] = (int)RowInsert["SERI_QUANTITY_OUT_SU_DUNG"] + (int)row["SERI_QUANTITY_OUT_SU_DUNG"];
                            RowInsert["SERI_QUANTITY_OUT_KHAC"] = (int)RowInsert["SERI_QUANTITY_OUT_KHAC"] + (int)row["SERI_QUANTITY_OUT_KHAC"];
                            RowInsert["SERI_QUANTITY_END"] = (int)RowInsert["SERI_QUANTITY_BEGIN"] + (int)RowInsert["SERI_QUANTITY_IN"] - (int)RowInsert["SERI_QUANTITY_OUT"];

                            RowInsert1 = dt.NewRow();
                            RowInsert1.ItemArray = (object[])row.ItemArray.Clone();
                            RowInsert1["SERI_QUANTITY_OUT"] = 0;
                            RowInsert1["SERI_QUANTITY_OUT_SU_DUNG"] = 0;
                            RowInsert1["SERI_START"] = 0;
                            RowInsert1["SERI_END"] = 0;

                            rowempl = dtempl.Rows.Find(RowInsert1["EMPLOYEE_ID"]);
                            if (rowempl != null)
                            {
                                RowInsert1["EMPLOYEE_NAME"] = rowempl["EMPLOYEE_NAME"];
                            }
                            dt.Rows.Add(RowInsert1);

                        }
                        else
                        {
                            RowInsert = dt.NewRow();
                            RowInsert.ItemArray = (object[])row.ItemArray.Clone();
                            RowInsert["SERI_QUANTITY_END"] = (int)RowInsert["SERI_QUANTITY_BEGIN"] + (int)RowInsert["SERI_QUANTITY_IN"] - (int)RowInsert["SERI_QUANTITY_OUT"];
                            rowempl = dtempl.Rows.Find(RowInsert["EMPLOYEE_ID"]);
                            if (rowempl != null)
                            {
                                RowInsert["EMPLOYEE_NAME"] = rowempl["EMPLOYEE_NAME"];
                            }
                            dt.Rows.Add(RowInsert);

                            RowInsert1 = dt.NewRow();
                            RowInsert1.ItemArray = (object[])row.ItemArray.Clone();
                            RowInsert1["SERI_QUANTITY_END"] = 0;
                            RowInsert1["SERI_QUANTITY_OUT"] = 0;
                            RowInsert1["SERI_QUANTITY_OUT_SU_DUNG"] = 0;
                            RowInsert1["SERI_START"] = 0;
                            RowInsert1["SERI_END"] = 0;
                            rowempl = dtempl.Rows.Find(RowInsert1["EMPLOYEE_ID"]);
                            if (rowempl != null)
                            {
                                RowInsert["EMPLOYEE_NAME"] = rowempl["EMPLOYEE_NAME"];
                            }
                            dt.Rows.Add(RowInsert1);

                        }
                    }
                }
            }

            // TMP1 has been fully copied into the output table. It is detached and cleared,
            // leaving Template_Table_Tmp as this method's result in DataSet.
            dt = DataSet.Tables["TMP1"];
            DataSet.Tables.Remove(dt);
            Functions.ClearTable(dt);
        }
        
    }
}
