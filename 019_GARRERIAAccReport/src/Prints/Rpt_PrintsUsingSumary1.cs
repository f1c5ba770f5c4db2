using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Tools;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// Sổ kiểm tra việc sử dụng ấn chỉ
    /// </summary>
    [Serializable]
    public class Rpt_PrintsUsingSumary1 : GARRERIAReport
    {
        /// <summary>
        /// When true, CalculateReport adds the parent organization to the filter and limits it to
        /// the warehouse returned by Dm_Organization_Mapping.GetWarehouseID.
        /// </summary>
        private bool mIsBranch;

        /// <summary>
        /// </summary>
        /// <param name="report_id"></param>
        /// <param name="ftsmain"></param>
        /// <param name="isbranch">true chi nhánh, false hội sở hoặc trung tâm</param>
        public Rpt_PrintsUsingSumary1(string report_id, GARRERIAMain ftsmain, bool isbranch)
            : base(report_id, ftsmain)
        {
            // The flag is read only inside CalculateReport, so it takes effect on the next
            // calculation.
            mIsBranch = isbranch;
        }

        /// <summary>
        /// Ghi đè hàm CalculateReport
        /// </summary>
        public override void CalculateReport()
        {
            int batch_quantity;
            int seri_start;
            int seri_end;
            int i;
            int batch_no;
            int j;
            string sql;
            // A local copy is changed below, so the inherited FilterString keeps its value while
            // all four queries in this method share the widened string.
            string filterString = FilterString;

            if (mIsBranch)
            {
                // The parent ID and the warehouse ID are fetched only for a branch; they are used
                // purely to rewrite the filter text.
                string parentOrganizationID = GARRERIA.Base.Business.Dm_Organization.GetParentOrganizationID(this.GARRERIAMain, null, this.GARRERIAMain.UserInfo.OrganizationID);
                string warehouseID = Dm_Organization_Mapping.GetWarehouseID(this.GARRERIAMain);
                // Every occurrence of the user's organization ID in the filter text becomes that
                // ID, a quote, a comma, a quote and the parent ID, so a literal written as 'A'
                // reads 'A','P' afterwards. Single quotes in the parent ID are doubled so the
                // value stays inside its SQL literal.
                filterString = filterString.Replace(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.OrganizationID + "','" + (parentOrganizationID == null ? null : parentOrganizationID.Replace("'", "''")));
                // The warehouse condition is appended with AND, so it narrows every query that
                // uses filterString; quotes in the ID are doubled in the same way.
                filterString = filterString + " AND WAREHOUSE_ID='" + (warehouseID == null ? null : warehouseID.Replace("'", "''")) + "'";
            }

            //tạo sql
            sql = "(SELECT '01' AS DATA_TYPE,ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END FROM PRINTS_BALANCE1_VIEW  WHERE " + filterString + ") UNION ALL (SELECT '01' AS DATA_TYPE,ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END FROM PRINTS  WHERE ISSUE_RECEIVE='N' AND " + filterString + " AND TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayStart) + ") UNION ALL (SELECT '02' AS DATA_TYPE,ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END FROM PRINTS  WHERE ISSUE_RECEIVE='X' AND " + filterString + " AND TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayStart) + ")";

            // The command unions three selects: balance-view rows and PRINTS rows with
            // ISSUE_RECEIVE 'N' dated before the period start, both tagged '01', and PRINTS rows
            // with ISSUE_RECEIVE 'X' dated before the period start, tagged '02'.
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // The union lands in table TMP, which the position columns below extend.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "TMP");

            DataTable table = this.DataSet.Tables["TMP"];

            DataColumn column;

            #region Them cac cot sNhan dien cack so en sercer Cod

            // SERI_n is the cell for position n inside a batch. Its default of 0 stays wherever no
            // serial of the row falls, and twenty such columns are created before the data is
            // inspected.
            column = new DataColumn("SERI_1", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_2", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_3", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_4", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_5", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_6", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_7", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_8", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_9", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_10", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_11", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_12", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_13", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_14", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_15", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_16", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_17", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_18", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_19", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_20", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            // The position columns are widened to the largest BATCH_QUANTITY in TMP. With a batch
            // of 50, SERI_21..SERI_50 are added by the loop below and SERI_1..SERI_20 are skipped
            // because they already exist. The direct int cast requires BATCH_QUANTITY to be a
            // non-null Int32 in every row.
            int maxBatch = 20;
            foreach (DataRow r in table.Rows)
                maxBatch = Math.Max(maxBatch, (int)r["BATCH_QUANTITY"]);
            // seriColumns ends up as SERI_1,SERI_2,...,SERI_maxBatch and is handed to the grouping
            // call as its value columns.
            string seriColumns = "SERI_1";
            for (int k = 2; k <= maxBatch; k++)
            {
                if (!table.Columns.Contains("SERI_" + k.ToString()))
                {
                    column = new DataColumn("SERI_" + k.ToString(), System.Type.GetType("System.Int32"));
                    column.DefaultValue = 0;
                    table.Columns.Add(column);
                }
                seriColumns = seriColumns + ",SERI_" + k.ToString();
            }

            #endregion

            batch_quantity = 0;

            foreach (DataRow row1 in this.DataSet.Tables["TMP"].Rows)
            {

                batch_quantity = (int)row1["BATCH_QUANTITY"];
                // A batch quantity of 0 is treated as 1, so the modulo below never divides by zero
                // and every serial of such a row maps to SERI_1.
                if (batch_quantity == 0)
                {
                    batch_quantity = 1;
                }
                seri_start = (int)row1["SERI_START"];
                seri_end = (int)row1["SERI_END"];
                
                // Both range ends are inclusive. Each serial sets, rather than adds to, its
                // position cell, so within one row a cell holds 0, 1 or -1.
                for (i = seri_start; i <= seri_end; i++)
                {
                    // A remainder of 0 is mapped to the last position. For a batch of 50, serials
                    // 51, 52 and 100 land in SERI_1, SERI_2 and SERI_50.
                    int ik = i % batch_quantity;
                    if (ik == 0)
                    {
                        // Rows tagged '01' write 1 and rows tagged '02' write -1, so receipts and
                        // issues for the same position can be told apart after grouping.
                        if (row1["DATA_TYPE"].ToString().Trim() == "01")
                            row1["SERI_" + batch_quantity.ToString()] = 1;
                        else
                            row1["SERI_" + batch_quantity.ToString()] = -1;

                    }
                    else
                    {
                        if (row1["DATA_TYPE"].ToString().Trim() == "01")
                            row1["SERI_" + ik.ToString()] = 1;
                        else
                            row1["SERI_" + ik.ToString()] = -1;
                    }
                }
            }
            
            // TMP is regrouped into one row per organization, prints, series, warehouse,
            // department, employee, batch number and batch quantity, with the SERI columns as
            // values. The pass below reads each resulting cell as 1 (part of a range), 0 (nothing)
            // or any other value (a single-serial row).
            Functions.GroupTable(this.DataSet, "TMP", "TMP", "ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,BATCH_NO,BATCH_QUANTITY", seriColumns);

            // WHERE 1=0 returns no rows, so TMP1 is created empty but with the needed columns,
            // including SERI_QUANTITY_BEGIN, ready for rows built by hand.
            sql = "SELECT '01' AS DATA_TYPE,ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END,SERI_QUANTITY AS SERI_QUANTITY_BEGIN  FROM PRINTS_BALANCE1_VIEW WHERE 1=0";
            
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "TMP1");

            DataTable table1 = this.DataSet.Tables["TMP1"];

            foreach (DataRow row1 in this.DataSet.Tables["TMP"].Rows)
            {
                batch_no = Convert.ToInt32(row1["BATCH_NO"]);
                batch_quantity = (int)row1["BATCH_QUANTITY"];
                // The same zero-to-one rule as in the marking pass keeps the serial arithmetic
                // consistent with how the cells were filled.
                if (batch_quantity == 0)
                {
                    batch_quantity = 1;
                }
                // A one-item batch has only SERI_1, and its serial number equals batch_no, because
                // (batch_no - 1) * 1 + 1 reduces to batch_no. A cell of 1 gives opening quantity
                // 1, any other nonzero value is carried over as is, and 0 gives no row.
                if (batch_quantity == 1)
                {
                    if (Convert.ToInt32(row1["SERI_1"]) == 1)
                    {

                        DataRow row2 = table1.NewRow();
                        row2["DATA_TYPE"] = "01";
                        row2["ORGANIZATION_ID"] = row1["ORGANIZATION_ID"];
                        row2["PRINTS_ID"] = row1["PRINTS_ID"];
                        row2["PRINTS_SERIE"] = row1["PRINTS_SERIE"];
                        row2["WAREHOUSE_ID"] = row1["WAREHOUSE_ID"];
                        row2["DEPARTMENT_ID"] = row1["DEPARTMENT_ID"];
                        row2["EMPLOYEE_ID"] = row1["EMPLOYEE_ID"];
                        row2["BATCH_NO"] = row1["BATCH_NO"];
                        row2["BATCH_QUANTITY"] = row1["BATCH_QUANTITY"];
                        row2["SERI_START"] = (batch_no - 1) * 1 + 1;
                        row2["SERI_END"] = (batch_no - 1) * 1 + 1;
                        row2["SERI_QUANTITY_BEGIN"] = 1;
                        table1.Rows.Add(row2);
                    }
                    else if (Convert.ToInt32(row1["SERI_1"]) != 0)
                    {

                        // The same single-serial row is built here, but the cell value itself (for
                        // example -1) becomes the opening quantity.
                        DataRow row2 = table1.NewRow();
                        row2["DATA_TYPE"] = "01";
                        row2["ORGANIZATION_ID"] = row1["ORGANIZATION_ID"];
                        row2["PRINTS_ID"] = row1["PRINTS_ID"];
                        row2["PRINTS_SERIE"] = row1["PRINTS_SERIE"];
                        row2["WAREHOUSE_ID"] = row1["WAREHOUSE_ID"];
                        row2["DEPARTMENT_ID"] = row1["DEPARTMENT_ID"];
                        row2["EMPLOYEE_ID"] = row1["EMPLOYEE_ID"];
                        row2["BATCH_NO"] = row1["BATCH_NO"];
                        row2["BATCH_QUANTITY"] = row1["BATCH_QUANTITY"];
                        row2["SERI_START"] = (batch_no - 1) * 1 + 1;
                        row2["SERI_END"] = (batch_no - 1) * 1 + 1;
                        row2["SERI_QUANTITY_BEGIN"] = row1["SERI_1"];
                        table1.Rows.Add(row2);
                    }
                }
                else
                {
                    // A seri_start of 0 means no run is open; this works because positions begin
                    // at 1.
                    seri_start = 0;
                    seri_end = 0;
                    // Positions 1..batch_quantity are scanned in order, collecting runs of
                    // consecutive cells equal to 1 into one output range each.
                    for (j = 1; j <= batch_quantity; j++)
                    {
                        if (Convert.ToInt32(row1["SERI_" + j.ToString()]) == 1)
                        {
                            if (seri_start == 0)
                                seri_start = j;
                            seri_end = j;

                            // A run still open at the last position is written here, since no
                            // later position would close it. Serials are absolute: batch 3 of size
                            // 50 with positions 1..3 set gives 101..103, and the quantity formula
                            // reduces to seri_end - seri_start + 1, here 3.
                            if (j == batch_quantity)
                            {
                                DataRow row2 = table1.NewRow();
                                row2["DATA_TYPE"] = "01";
                                row2["ORGANIZATION_ID"] = row1["ORGANIZATION_ID"];
                                row2["PRINTS_ID"] = row1["PRINTS_ID"];
                                row2["PRINTS_SERIE"] = row1["PRINTS_SERIE"];
                                row2["WAREHOUSE_ID"] = row1["WAREHOUSE_ID"];
                                row2["DEPARTMENT_ID"] = row1["DEPARTMENT_ID"];
                                row2["EMPLOYEE_ID"] = row1["EMPLOYEE_ID"];
                                row2["BATCH_NO"] = row1["BATCH_NO"];
                                row2["BATCH_QUANTITY"] = row1["BATCH_QUANTITY"];
                                row2["SERI_START"] = (batch_no - 1) * batch_quantity + seri_start;
                                row2["SERI_END"] = (batch_no - 1) * batch_quantity + seri_end;
                                row2["SERI_QUANTITY_BEGIN"] = (batch_no - 1) * batch_quantity + seri_end - ((batch_no - 1) * batch_quantity + seri_start) + 1;
                                table1.Rows.Add(row2);
                            }
                        }
                        else if (Convert.ToInt32(row1["SERI_" + j.ToString()]) == 0)
                        {
                            // A 0 closes the open run at the previous position. With positions
                            // 1..3 set and position 4 at 0, the run 1..3 is written when j is 4.
                            if (seri_start > 0)
                            {
                                seri_end = j - 1;
                                DataRow row2 = table1.NewRow();
                                row2["DATA_TYPE"] = "01";
                                row2["ORGANIZATION_ID"] = row1["ORGANIZATION_ID"];
                                row2["PRINTS_ID"] = row1["PRINTS_ID"];
                                row2["PRINTS_SERIE"] = row1["PRINTS_SERIE"];
                                row2["WAREHOUSE_ID"] = row1["WAREHOUSE_ID"];
                                row2["DEPARTMENT_ID"] = row1["DEPARTMENT_ID"];
                                row2["EMPLOYEE_ID"] = row1["EMPLOYEE_ID"];
                                row2["BATCH_NO"] = row1["BATCH_NO"];
                                row2["BATCH_QUANTITY"] = row1["BATCH_QUANTITY"];
                                row2["SERI_START"] = (batch_no - 1) * batch_quantity + seri_start;
                                row2["SERI_END"] = (batch_no - 1) * batch_quantity + seri_end;
                                row2["SERI_QUANTITY_BEGIN"] = (batch_no - 1) * batch_quantity + seri_end - ((batch_no - 1) * batch_quantity + seri_start) + 1;
                                table1.Rows.Add(row2);
                                seri_start = 0;
                            }
                        }
                        else
                        {
                            // Any value other than 0 or 1 (such as 2 or -1) first closes an open
                            // run, then gets a one-serial row of its own below.
                            if (seri_start > 0)
                            {
                                seri_end = j - 1;
                                DataRow row2 = table1.NewRow();
                                row2["DATA_TYPE"] = "01";
                                row2["ORGANIZATION_ID"] = row1["ORGANIZATION_ID"];
                                row2["PRINTS_ID"] = row1["PRINTS_ID"];
                                row2["PRINTS_SERIE"] = row1["PRINTS_SERIE"];
                                row2["WAREHOUSE_ID"] = row1["WAREHOUSE_ID"];
                                row2["DEPARTMENT_ID"] = row1["DEPARTMENT_ID"];
                                row2["EMPLOYEE_ID"] = row1["EMPLOYEE_ID"];
                                row2["BATCH_NO"] = row1["BATCH_NO"];
                                row2["BATCH_QUANTITY"] = row1["BATCH_QUANTITY"];
                                row2["SERI_START"] = (batch_no - 1) * batch_quantity + seri_start;
                                row2["SERI_END"] = (batch_no - 1) * batch_quantity + seri_end;
                                row2["SERI_QUANTITY_BEGIN"] = (batch_no - 1) * batch_quantity + seri_end - ((batch_no - 1) * batch_quantity + seri_start) + 1;
                                table1.Rows.Add(row2);
                                seri_start = 0;
                            }
                            DataRow row3 = table1.NewRow();
                            row3["DATA_TYPE"] = "01";
                            row3["ORGANIZATION_ID"] = row1["ORGANIZATION_ID"];
                            row3["PRINTS_ID"] = row1["PRINTS_ID"];
                            row3["PRINTS_SERIE"] = row1["PRINTS_SERIE"];
                            row3["WAREHOUSE_ID"] = row1["WAREHOUSE_ID"];
                            row3["DEPARTMENT_ID"] = row1["DEPARTMENT_ID"];
                            row3["EMPLOYEE_ID"] = row1["EMPLOYEE_ID"];
                            row3["BATCH_NO"] = row1["BATCH_NO"];
                            row3["BATCH_QUANTITY"] = row1["BATCH_QUANTITY"];
                            row3["SERI_START"] = (batch_no - 1) * batch_quantity + j;
                            row3["SERI_END"] = (batch_no - 1) * batch_quantity + j;
                            // The odd cell value becomes the opening quantity of that single
                            // serial, so it is neither dropped nor merged into a neighbouring run.
                            row3["SERI_QUANTITY_BEGIN"] = row1["SERI_" + j.ToString()];
                            table1.Rows.Add(row3);
                            seri_start = 0;
                        }
                    }
                }
            }

            // The hand-built rows are committed so their RowState is Unchanged before more rows
            // are loaded into TMP1.
            table1.AcceptChanges();

            table = this.DataSet.Tables["TMP"];

            // TMP has served its purpose once its positions are rebuilt as ranges. It is taken out
            // of the DataSet before Functions.ClearTable is run on it.
            this.DataSet.Tables.Remove(table);

            Functions.ClearTable(table);

            table = this.DataSet.Tables["TMP1"];

            // The column is added after the opening rows exist, so they carry 0 receipts by
            // default. The receipt rows loaded next fill it from the query.
            column = new DataColumn("SERI_QUANTITY_IN", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);

            sql = "SELECT '01' AS DATA_TYPE,ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END,SERI_QUANTITY*0 AS SERI_QUANTITY_BEGIN,SERI_QUANTITY AS SERI_QUANTITY_IN FROM PRINTS  WHERE ISSUE_RECEIVE='N' AND EXPORT_TYPE_ID <> 'NHANDOI' AND " + filterString + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " ORDER BY TRAN_DATE";

            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Receipts dated inside the period (both bounds inclusive) are appended to TMP1,
            // excluding EXPORT_TYPE_ID 'NHANDOI'. They are tagged '01', with opening quantity 0
            // through SERI_QUANTITY*0 and SERI_QUANTITY as the receipt quantity.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "TMP1");

            table = this.DataSet.Tables["TMP1"];

            #region Them cac cot the hien tung loai su dung

            // The issue columns default to 0, so the opening and receipt rows already in TMP1 show
            // no issues.
            column = new DataColumn("SERI_QUANTITY_OUT_DOI", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_QUANTITY_OUT_HONG", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_QUANTITY_OUT_HUY", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_QUANTITY_OUT_MAT", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_QUANTITY_OUT_SU_DUNG", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_QUANTITY_OUT_KHAC", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn("SERI_QUANTITY_OUT", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);

            #endregion

            sql = "SELECT '02' AS DATA_TYPE,ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END,SERI_QUANTITY*0 AS SERI_QUANTITY_BEGIN,SERI_QUANTITY*0 AS SERI_QUANTITY_IN, CASE WHEN EXPORT_TYPE_ID='DOI' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END AS SERI_QUANTITY_OUT_DOI, CASE WHEN EXPORT_TYPE_ID='HONG' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END AS SERI_QUANTITY_OUT_HONG, CASE WHEN EXPORT_TYPE_ID='HUY' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END AS SERI_QUANTITY_OUT_HUY, CASE WHEN EXPORT_TYPE_ID='MAT' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END AS SERI_QUANTITY_OUT_MAT, CASE WHEN EXPORT_TYPE_ID='SU_DUNG' THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END AS SERI_QUANTITY_OUT_SU_DUNG, CASE WHEN EXPORT_TYPE_ID NOT IN ('DOI','HONG','HUY','MAT','SU_DUNG') THEN SERI_QUANTITY ELSE SERI_QUANTITY*0 END AS SERI_QUANTITY_OUT_KHAC,  SERI_QUANTITY AS SERI_QUANTITY_OUT  FROM PRINTS  WHERE ISSUE_RECEIVE='X'  AND EXPORT_TYPE_ID <> 'HUYDOI' AND " + filterString + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);

            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Issues dated inside the period, excluding 'HUYDOI', are appended tagged '02' with
            // opening and receipt quantities of 0. SERI_QUANTITY goes into the column matching
            // EXPORT_TYPE_ID ('DOI', 'HONG', 'HUY', 'MAT', 'SU_DUNG') or into
            // SERI_QUANTITY_OUT_KHAC for a type outside that list, and it always goes into
            // SERI_QUANTITY_OUT.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "TMP1");       

            table = this.DataSet.Tables["TMP1"];

            // The closing quantity is left at 0 here; it is computed for each merged row in the
            // loop below.
            column = new DataColumn("SERI_QUANTITY_END", System.Type.GetType("System.Int32"));
            column.DefaultValue = 0;
            table.Columns.Add(column);


            // Clone copies the TMP1 columns without any rows. The copy, named by the inherited
            // Template_Table_Tmp, collects the merged rows and is the table left in the DataSet.
            table = this.DataSet.Tables["TMP1"].Clone();
            table.TableName = Template_Table_Tmp;
            this.DataSet.Tables.Add(table);


            // Sorting by the six key columns, then SERI_START, then DATA_TYPE brings each key's
            // ranges together in serial order. For equal starts it places '01' before '02', so a
            // range exists before issues drawn from it are applied.
            DataView view1 = new DataView(this.DataSet.Tables["TMP1"], "1=1", "ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,SERI_START,DATA_TYPE", DataViewRowState.CurrentRows);

            // row4 is the output row being accumulated. Each incoming row either merges into it or
            // replaces it with a new output row.
            DataRow row4 = null;
            foreach (DataRowView row2 in view1)
            {
                DataRow row3 = row2.Row;
                if (row4 == null)
                {
                    row4 = table.NewRow();
                    // The item array is cloned so the output row starts with every value of its
                    // source row. Its closing quantity is then opening plus receipts minus issues.
                    row4.ItemArray = (object[])row3.ItemArray.Clone();
                    row4["SERI_QUANTITY_END"] = (int)row4["SERI_QUANTITY_BEGIN"] + (int)row4["SERI_QUANTITY_IN"] - (int)row4["SERI_QUANTITY_OUT"];
                    table.Rows.Add(row4);
                }
                else
                {
                    // Opening ranges and receipts ('01') can merge only into an output row that is
                    // not itself tagged '02'.
                    if (row3["DATA_TYPE"].ToString().Trim() != "02")
                    {
                        // For the same key with a start directly after the current end, the range
                        // is extended and the opening and receipt quantities are added. For
                        // example, 101..103 with opening 3 followed by 104..110 with receipt 7
                        // becomes 101..110 with opening 3, receipt 7 and closing 10.
                        if (row4["DATA_TYPE"].ToString().Trim() != "02" && row4["ORGANIZATION_ID"].ToString().Trim() == row3["ORGANIZATION_ID"].ToString().Trim() && row4["PRINTS_ID"].ToString().Trim() == row3["PRINTS_ID"].ToString().Trim() && row4["prints_serie"].ToString().Trim() == row3["prints_serie"].ToString().Trim() && row4["warehouse_id"].ToString().Trim() == row3["warehouse_id"].ToString().Trim() && row4["department_id"].ToString().Trim() == row3["department_id"].ToString().Trim() && row4["employee_id"].ToString().Trim() == row3["employee_id"].ToString().Trim() && (int)row4["SERI_END"] == (int)row3["SERI_START"]-1)
                        {
                            row4["SERI_END"] = row3["SERI_END"];
                            row4["SERI_QUANTITY_BEGIN"] = (int)row4["SERI_QUANTITY_BEGIN"] + (int)row3["SERI_QUANTITY_BEGIN"];
                            row4["SERI_QUANTITY_IN"] = (int)row4["SERI_QUANTITY_IN"] + (int)row3["SERI_QUANTITY_IN"];
                            row4["SERI_QUANTITY_END"] = (int)row4["SERI_QUANTITY_BEGIN"] + (int)row4["SERI_QUANTITY_IN"] - (int)row4["SERI_QUANTITY_OUT"];
                        }
                        else if (row4["DATA_TYPE"].ToString().Trim() != "02" && row4["ORGANIZATION_ID"].ToString().Trim() == row3["ORGANIZATION_ID"].ToString().Trim() && row4["PRINTS_ID"].ToString().Trim() == row3["PRINTS_ID"].ToString().Trim() && row4["prints_serie"].ToString().Trim() == row3["prints_serie"].ToString().Trim() && row4["warehouse_id"].ToString().Trim() == row3["warehouse_id"].ToString().Trim() && row4["department_id"].ToString().Trim() == row3["department_id"].ToString().Trim() && row4["employee_id"].ToString().Trim() == row3["employee_id"].ToString().Trim() && (int)row4["SERI_START"] <= (int)row3["SERI_START"] && (int)row4["SERI_END"] >= (int)row3["SERI_END"])
                        {
                            // This branch handles a range lying inside the current one, for
                            // example 105..106 within 101..110. It adds only its receipt quantity;
                            // the range ends and the opening quantity stay unchanged.
                            row4["SERI_QUANTITY_IN"] = (int)row4["SERI_QUANTITY_IN"] + (int)row3["SERI_QUANTITY_IN"];
                            row4["SERI_QUANTITY_END"] = (int)row4["SERI_QUANTITY_BEGIN"] + (int)row4["SERI_QUANTITY_IN"] - (int)row4["SERI_QUANTITY_OUT"];
                        }
                        else
                        {
                            // Any other case (a different key, a gap, or a partial overlap) starts
                            // a new output row.
                            row4 = table.NewRow();
                            row4.ItemArray = (object[])row3.ItemArray.Clone();
                            row4["SERI_QUANTITY_END"] = (int)row4["SERI_QUANTITY_BEGIN"] + (int)row4["SERI_QUANTITY_IN"] - (int)row4["SERI_QUANTITY_OUT"];
                            table.Rows.Add(row4);
                        }
                    }
                    else
                    {
                        // An issue whose range lies inside the current row's range with the same
                        // key adds all its issue columns there, whatever the current row's tag.
                        // For example, 101..110 closing at 10 with an issue of 4 then closes at 6.
                        if (row4["ORGANIZATION_ID"].ToString().Trim() == row3["ORGANIZATION_ID"].ToString().Trim() && row4["PRINTS_ID"].ToString().Trim() == row3["PRINTS_ID"].ToString().Trim() && row4["prints_serie"].ToString().Trim() == row3["prints_serie"].ToString().Trim() && row4["warehouse_id"].ToString().Trim() == row3["warehouse_id"].ToString().Trim() && row4["department_id"].ToString().Trim() == row3["department_id"].ToString().Trim() && row4["employee_id"].ToString().Trim() == row3["employee_id"].ToString().Trim() && (int)row4["SERI_START"] <= (int)row3["SERI_START"] && (int)row4["SERI_END"] >= (int)row3["SERI_END"])
                        {
                            row4["SERI_QUANTITY_OUT"] = (int)row4["SERI_QUANTITY_OUT"] + (int)row3["SERI_QUANTITY_OUT"];
                            row4["SERI_QUANTITY_OUT_DOI"] = (int)row4["SERI_QUANTITY_OUT_DOI"] + (int)row3["SERI_QUANTITY_OUT_DOI"];
                            row4["SERI_QUANTITY_OUT_HONG"] = (int)row4["SERI_QUANTITY_OUT_HONG"] + (int)row3["SERI_QUANTITY_OUT_HONG"];
                            row4["SERI_QUANTITY_OUT_HUY"] = (int)row4["SERI_QUANTITY_OUT_HUY"] + (int)row3["SERI_QUANTITY_OUT_HUY"];
                            row4["SERI_QUANTITY_OUT_MAT"] = (int)row4["SERI_QUANTITY_OUT_MAT"] + (int)row3["SERI_QUANTITY_OUT_MAT"];
                            row4["SERI_QUANTITY_OUT_SU_DUNG"] = (int)row4["SERI_QUANTITY_OUT_SU_DUNG"] + (int)row3["SERI_QUANTITY_OUT_SU_DUNG"];
                            row4["SERI_QUANTITY_OUT_KHAC"] = (int)row4["SERI_QUANTITY_OUT_KHAC"] + (int)row3["SERI_QUANTITY_OUT_KHAC"];
                            row4["SERI_QUANTITY_END"] = (int)row4["SERI_QUANTITY_BEGIN"] + (int)row4["SERI_QUANTITY_IN"] - (int)row4["SERI_QUANTITY_OUT"];
                        }
                        else
                        {
                            // An issue fitting no current range becomes its own output row. It
                            // keeps tag '02', so its closing quantity is 0 + 0 - out, and later
                            // '01' rows will not merge into it.
                            row4 = table.NewRow();
                            row4.ItemArray = (object[])row3.ItemArray.Clone();
                            row4["SERI_QUANTITY_END"] = (int)row4["SERI_QUANTITY_BEGIN"] + (int)row4["SERI_QUANTITY_IN"] - (int)row4["SERI_QUANTITY_OUT"];
                            table.Rows.Add(row4);
                        }
                    }
                }
            }

            // TMP1 held only the unmerged rows. Removing and clearing it leaves the merged table
            // under Template_Table_Tmp as the result.
            table = this.DataSet.Tables["TMP1"];

            this.DataSet.Tables.Remove(table);

            Functions.ClearTable(table);
        }
    }
}
