/*
 * Builds a warehouse balance of serial-numbered prints with one row per stocked or received serial
 * range, showing opening balance, receipts, issues and closing balance, and splits issued serial
 * counts into per-value columns chosen by the CROSS_TAB_TABLE_NAME report setting. CalculateReport
 * first loads opening balances and earlier receipts into the template table. It then subtracts
 * earlier issues, held in PRINTS_OUT_BEGINNING, to find the range still in stock at the start of
 * the period. Next it appends the period's receipts and matches the period's issues from
 * PRINTS_OUT against each row to fill the out and ending columns. Rows and issues are matched on
 * organization, warehouse, prints id and serie, with the issue's SERI_START falling inside the
 * row's current range. Prepare then arranges the per-value report fields from the crosstable and
 * crossidfield that CalculateReport leaves behind, so CalculateReport has to run before it.
 */
using System;
using GARRERIA.Base;
using GARRERIA.Base.Utilities;
using System.Data;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using System.Windows.Forms;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// Overrides CalculateReport and Prepare of GARRERIAReport; the fields below carry the crosstab
    /// choice from the first method to the second.
    /// </summary>
    [Serializable]
    public class Rpt_PrintsWarehouseBalanceCrossTab: GARRERIAReport
    {
        /// <summary>
        /// Holds the CROSS_TAB_TABLE_NAME setting. CalculateReport and UpdateField both compare it
        /// with literal names such as EXPORT_TYPE and DM_ORGANIZATION_RECEIPT to pick a branch.
        /// </summary>
        string crosstablename;
        /// <summary>
        /// Rows listing the crosstab values, either loaded from the database or built in memory
        /// from the export type list.
        /// </summary>
        private DataTable crosstabledata;
        /// <summary>
        /// Table whose rows are walked to form the SERI_QUANTITY_OUT_&lt;value&gt; column and field
        /// names. It stays an empty table when no per-value crosstab applies, which makes every
        /// per-row totals array zero-length.
        /// </summary>
        private DataTable crosstable;
        /// <summary>
        /// Name of the crosstable column whose value is appended to SERI_QUANTITY_OUT_ to make each
        /// per-value column name.
        /// </summary>
        private string crossidfield;
        /// <summary>
        /// Unit definitions used to replace each row's UNIT_ID with its UNIT_NAME at the end of
        /// CalculateReport.
        /// </summary>
        private DataTable mDm_Unit;

        /// <summary>
        /// Loads the unit definitions once per report instance. Nothing crosstab-related is set
        /// here, so crosstable stays null until CalculateReport assigns it.
        /// </summary>
        public Rpt_PrintsWarehouseBalanceCrossTab(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
            mDm_Unit = GARRERIAMain.TableManager.LoadTableDefinition("DM_UNIT");
        }

        /// <summary>
        /// The order of steps matters. Earlier issues must be subtracted from the opening rows
        /// before the period receipts are appended, because that loop rewrites SERI_START and
        /// SERI_END of every row present at that moment, and the period receipts must keep their
        /// own full ranges.
        /// </summary>
        public override void CalculateReport()
        {

            //Lay so du dau ky
            string strSQL = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,'' AS DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,'' as DEALER_NAME,DEPARTMENT_NAME,BATCH_NO,PRINTS_SERIE,PRINTS_NAME,'' as EXPORT_TYPE_ID,RECEIPT_DATE,TRAN_DATE,SERI_START,SERI_END,UNIT_ID,UNIT_ID_WH,QUANTITY as QUANTITY_BEGINNING,SERI_START as SERI_START_BEGINNING,SERI_END as SERI_END_BEGINNING, 0*AMOUNT as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, 0*AMOUNT as  QUANTITY_OUT,0*SERI_START as SERI_START_OUT,0*SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*AMOUNT as SERI_QUANTITY_IN,0*AMOUNT as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,SERI_START as SERI_START_ENDDING,SERI_END as SERI_END_ENDDING, AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN, 0*AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING " +
                " FROM PRINTS_BALANCE_VIEW " +
                " WHERE TRAN_DATE = " + GARRERIAMain.DayStartOfFirstYear.ParseDate() + " and " + this.FilterString;
            // Opening balance as of the first day of the first year. The beginning columns carry
            // the stored values, the in, out and ending columns are set to numeric zeros by
            // multiplying by 0, and the ending range starts equal to the row's own range.
            DbCommand cmdSQL = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Template_Table_Tmp is the table the report prints. The next query loads earlier
            // receipts into it with the same column list, so both sets of rows have the same
            // shape.
            GARRERIAMain.DbMain.LoadDataSet(cmdSQL, this.DataSet, Template_Table_Tmp);
            //So nhap

            strSQL = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,BATCH_NO,PRINTS_SERIE,PRINTS_NAME,'' as EXPORT_TYPE_ID,RECEIPT_DATE,TRAN_DATE,SERI_START,SERI_END,UNIT_ID,UNIT_ID_WH,QUANTITY as QUANTITY_BEGINNING,SERI_START as SERI_START_BEGINNING,SERI_END as SERI_END_BEGINNING, 0*AMOUNT as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, 0*AMOUNT as  QUANTITY_OUT,0*SERI_START as SERI_START_OUT,0*SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*AMOUNT as SERI_QUANTITY_IN,0*AMOUNT as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,SERI_START as SERI_START_ENDDING,SERI_END as SERI_END_ENDDING, AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN, 0*AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING " +
               " FROM PRINTS_VIEW " +
               " WHERE ISSUE_RECEIVE = 'N' and TRAN_DATE >= " + GARRERIAMain.DayStartOfFirstYear.ParseDate() + " and TRAN_DATE < " + this.ReportPeriod.DayStart.ParseDate() + " and " + this.FilterString;
            // Receipts (ISSUE_RECEIVE = 'N') from the first year's start up to, but not including,
            // the period start also count as opening stock.
            cmdSQL = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmdSQL, this.DataSet, Template_Table_Tmp);

            //So xuat
            //Lay thong tin so xuat dau ky va cac cac so phat sinh
            strSQL = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,BATCH_NO,PRINTS_SERIE,PRINTS_NAME,'' as EXPORT_TYPE_ID,RECEIPT_DATE,TRAN_DATE,SERI_START,SERI_END,UNIT_ID,UNIT_ID_WH,QUANTITY as QUANTITY_BEGINNING,SERI_START as SERI_START_BEGINNING,SERI_END as SERI_END_BEGINNING, 0*AMOUNT as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, 0*AMOUNT as  QUANTITY_OUT,0*SERI_START as SERI_START_OUT,0*SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,(-1)*SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*AMOUNT as SERI_QUANTITY_IN,0*AMOUNT as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,SERI_START as SERI_START_ENDDING,SERI_END as SERI_END_ENDDING, (-1)*AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN, 0*AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING " +
                " FROM PRINTS_VIEW " +
                " WHERE ISSUE_RECEIVE = 'X' and TRAN_DATE >= " + GARRERIAMain.DayStartOfFirstYear.ParseDate() + " and TRAN_DATE < " + this.ReportPeriod.DayStart.ParseDate() + " and " + this.FilterString;
            
            // Earlier issues ('X') go into a separate table with SERI_QUANTITY and AMOUNT negated,
            // so adding them to an opening row subtracts what has already left the warehouse.
            cmdSQL = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Clearing the table first keeps rows from a previous run out of the matching below.
            if (DataSet.Tables["PRINTS_OUT_BEGINNING"] != null)
                DataSet.Tables["PRINTS_OUT_BEGINNING"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmdSQL, this.DataSet, "PRINTS_OUT_BEGINNING");
            //Tinh so du cua so xuat sau moi lan xuat
            DataColumn col;
            // For each opening row, finds the earlier issues with the same organization,
            // warehouse, prints id and serie whose SERI_START lies inside the row's range. They
            // are sorted by SERI_START and SERI_END, so the first and last entries give the lowest
            // issued start and the highest issued end.
            foreach (DataRow tmprow1 in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                string strFilter = "ORGANIZATION_ID = '" + tmprow1["ORGANIZATION_ID"].ToString() + "' and WAREHOUSE_ID = '" +
                    tmprow1["WAREHOUSE_ID"].ToString() + "' and PRINTS_ID = '" + tmprow1["PRINTS_ID"].ToString() + "' and PRINTS_SERIE = '" + tmprow1["PRINTS_SERIE"].ToString() + "' and SERI_START >= " + tmprow1["SERI_START"].ToString() + " and SERI_START <= " + tmprow1["SERI_END"].ToString();
                DataView dvtmp = new DataView(DataSet.Tables["PRINTS_OUT_BEGINNING"], strFilter, "SERI_START,SERI_END", DataViewRowState.CurrentRows);
                // Starts from the row's own amount, range and count. When no issue matches, the
                // row's beginning values are left as the query loaded them.
                decimal dAmmount = Convert.ToDecimal(tmprow1["AMOUNT_BEGINNING"]);
                int serstart = Convert.ToInt32(tmprow1["SERI_START"]);
                int serend = Convert.ToInt32(tmprow1["SERI_END"]);
                int serquan = Convert.ToInt32(tmprow1["SERI_QUANTITY_BEGINNING"]);
                if (dvtmp.Count > 0)
                {
                    // serstart and serend span from the first issued start to the last issued end.
                    // This span is taken from every matched issue, including ones the sum below
                    // skips.
                    serstart = Convert.ToInt32(dvtmp[0]["SERI_START_BEGINNING"]);
                    serend = Convert.ToInt32(dvtmp[dvtmp.Count - 1]["SERI_END_BEGINNING"]);
                    foreach (DataRowView dv in dvtmp)
                    {
                        // Issues that run past the row's SERI_END are left out of the count and
                        // amount.
                        if (Convert.ToInt32(dv["SERI_END"]) <= Convert.ToInt32(tmprow1["SERI_END"]))
                        {
                            serquan += Convert.ToInt32(dv["SERI_QUANTITY_BEGINNING"]);
                            dAmmount += Convert.ToDecimal(dv["AMOUNT_BEGINNING"]);
                        }
                    }
                    // Example: a range 1 to 100 with SERI_QUANTITY 100 and one earlier issue 1 to
                    // 30 (stored as -30) gives serquan 70 and serend 30. The beginning range then
                    // becomes 31 to 100 with QUANTITY_BEGINNING 1.
                    tmprow1["SERI_QUANTITY_BEGINNING"] = serquan;
                    tmprow1["AMOUNT_BEGINNING"] = dAmmount;
                    tmprow1["SERI_START_BEGINNING"] = serstart;
                    tmprow1["SERI_END_BEGINNING"] = serend;
                    // A fully issued range keeps no beginning range and no beginning quantity.
                    if (Convert.ToDecimal(tmprow1["SERI_QUANTITY_BEGINNING"]) == 0)
                    {
                        tmprow1["SERI_START_BEGINNING"] = 0;
                        tmprow1["SERI_END_BEGINNING"] = 0;
                        tmprow1["QUANTITY_BEGINNING"] = 0;
                    }
                    else
                    {
                        // Only a positive remainder moves the range past the last issued serial. A
                        // negative one keeps the issued span computed above.
                        if (Convert.ToInt32(tmprow1["SERI_QUANTITY_BEGINNING"]) > 0)
                        {
                            tmprow1["SERI_START_BEGINNING"] = serend + 1;
                            tmprow1["SERI_END_BEGINNING"] = tmprow1["SERI_END"];
                        }
                        // QUANTITY_BEGINNING works as a flag here: 1 for any non-zero remainder,
                        // however many serials remain.
                        tmprow1["QUANTITY_BEGINNING"] = 1;
                    }
                }
                // The row's own range is replaced by what remains. This narrows the later matching
                // against PRINTS_OUT, which filters on SERI_START and SERI_END.
                tmprow1["SERI_START"] = tmprow1["SERI_START_BEGINNING"];
                tmprow1["SERI_END"] = tmprow1["SERI_END_BEGINNING"];

                // The ending columns start equal to the beginning ones; the issue loop overwrites
                // them when issues match.
                tmprow1["SERI_START_ENDDING"] = tmprow1["SERI_START_BEGINNING"];
                tmprow1["SERI_END_ENDDING"] = tmprow1["SERI_END_BEGINNING"];
                tmprow1["SERI_QUANTITY_ENDDING"] = tmprow1["SERI_QUANTITY_BEGINNING"];
                tmprow1["QUANTITY_ENDDING"] = tmprow1["QUANTITY_BEGINNING"];
            }
            // Lay so du phat sinh trong ky
            strSQL = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,BATCH_NO,PRINTS_SERIE,PRINTS_NAME,'' as EXPORT_TYPE_ID,RECEIPT_DATE,TRAN_DATE,SERI_START,SERI_END,UNIT_ID,UNIT_ID_WH,0*AMOUNT as QUANTITY_BEGINNING,0*SERI_START as SERI_START_BEGINNING,0*SERI_END as SERI_END_BEGINNING, QUANTITY as QUANTITY_IN,SERI_START as SERI_START_IN,SERI_END as SERI_END_IN, 0*AMOUNT as  QUANTITY_OUT,0*SERI_START as SERI_START_OUT,0*SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,0*SERI_QUANTITY as SERI_QUANTITY_BEGINNING, SERI_QUANTITY as SERI_QUANTITY_IN,0*AMOUNT as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,SERI_START as SERI_START_ENDDING,SERI_END as SERI_END_ENDDING, 0*AMOUNT as AMOUNT_BEGINNING, AMOUNT as AMOUNT_IN, 0*AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING " +
               " FROM PRINTS_VIEW " +
               " WHERE ISSUE_RECEIVE = 'N' and TRAN_DATE >= " + this.ReportPeriod.DayStart.ParseDate() + " AND TRAN_DATE <= " + this.ReportPeriod.DayEnd.ParseDate() + " AND " + this.FilterString;
            
            // Period receipts fill the _IN columns with the beginning columns zeroed. They are
            // appended after the loop above, so earlier issues never shrink their ranges.
            cmdSQL = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmdSQL, this.DataSet, Template_Table_Tmp);

            // PRINTS_OUT rows carry these three date columns too. When the issue loop adds a row,
            // it copies every template column from an issue row, so each template column must also
            // exist in PRINTS_OUT.
            col = new DataColumn("USE_DATE", System.Type.GetType("System.DateTime"));
            col.DefaultValue = DBNull.Value;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("POLICY_DATE", System.Type.GetType("System.DateTime"));
            col.DefaultValue = DBNull.Value;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("STATUS_DATE", System.Type.GetType("System.DateTime"));
            col.DefaultValue = DBNull.Value;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            //so xuat trong ky
            strSQL = @" SELECT PRINTS_VIEW.PRINTS_ID ,
                    PRINTS_VIEW.WAREHOUSE_ID ,
                    PRINTS_VIEW.ORGANIZATION_ID ,
                    PRINTS_VIEW.EMPLOYEE_ID ,
                    PRINTS_VIEW.DEALER_ID ,
                    PRINTS_VIEW.DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME ,
                    PRINTS_VIEW.BATCH_NO ,
                    PRINTS_VIEW.PRINTS_SERIE ,
                    PRINTS_VIEW.PRINTS_NAME ,
                    PRINTS_VIEW.EXPORT_TYPE_ID,PRINTS_VIEW.RECEIPT_DATE,PRINTS_VIEW.TRAN_DATE ,
                    PRINTS_VIEW.SERI_START ,
                    PRINTS_VIEW.SERI_END ,
                    PRINTS_VIEW.UNIT_ID ,
                    PRINTS_VIEW.UNIT_ID_WH ,
                    0 * PRINTS_VIEW.AMOUNT AS QUANTITY_BEGINNING ,
                    0 * PRINTS_VIEW.SERI_START AS SERI_START_BEGINNING ,
                    0 * PRINTS_VIEW.SERI_END AS SERI_END_BEGINNING ,
                    0 * PRINTS_VIEW.AMOUNT AS QUANTITY_IN ,
                    0 * PRINTS_VIEW.SERI_START AS SERI_START_IN ,
                    0 * PRINTS_VIEW.SERI_END AS SERI_END_IN ,
                    PRINTS_VIEW.QUANTITY AS QUANTITY_OUT ,
                    PRINTS_VIEW.SERI_START AS SERI_START_OUT ,
                    PRINTS_VIEW.SERI_END AS SERI_END_OUT ,
                    0 * PRINTS_VIEW.AMOUNT AS QUANTITY_ENDDING ,
                    0 * PRINTS_VIEW.SERI_QUANTITY AS SERI_QUANTITY_BEGINNING ,
                    0 * PRINTS_VIEW.SERI_QUANTITY AS SERI_QUANTITY_IN ,
                    PRINTS_VIEW.SERI_QUANTITY AS SERI_QUANTITY_OUT ,
                    0 * PRINTS_VIEW.AMOUNT AS SERI_QUANTITY_ENDDING ,
                    0 * PRINTS_VIEW.SERI_START AS SERI_START_ENDDING ,
                    0 * PRINTS_VIEW.SERI_END AS SERI_END_ENDDING ,
                    0 * PRINTS_VIEW.AMOUNT AS AMOUNT_BEGINNING ,
                    0 * PRINTS_VIEW.AMOUNT AS AMOUNT_IN ,
                    PRINTS_VIEW.AMOUNT AS AMOUNT_OUT ,
                    0 * PRINTS_VIEW.AMOUNT AS AMOUNT_ENDDING ,
                    DM_WAREHOUSE.ORGANIZATION_ID AS ORGANIZATION_ID_RECEIPT,
                    0 as IS_INSERT, case when EXPORT_TYPE_ID = '" + ExportType.SU_DUNG + @"' then PRINTS_VIEW.TRAN_DATE else null end AS USE_DATE,
                    GETDATE() as POLICY_DATE, case when EXPORT_TYPE_ID != '' and EXPORT_TYPE_ID != '" + ExportType.SU_DUNG + @"' then PRINTS_VIEW.TRAN_DATE else null end AS STATUS_DATE
             FROM   PRINTS_VIEW
                    LEFT OUTER JOIN (SELECT TRAN_ID,PR_KEY,RECEIVE_WAREHOUSE_ID FROM prints_issue WHERE RECEIVE_WAREHOUSE_ID <> '' and PRINTS_ISSUE.TRAN_DATE >= " + this.ReportPeriod.DayStart.ParseDate() + " and PRINTS_ISSUE.TRAN_DATE <= " + this.ReportPeriod.DayEnd.ParseDate() + @") A ON A.TRAN_ID = PRINTS_VIEW.TRAN_ID
                                                    AND A.PR_KEY = PRINTS_VIEW.PR_KEY
                    LEFT OUTER JOIN DM_WAREHOUSE ON DM_WAREHOUSE.WAREHOUSE_ID = A.RECEIVE_WAREHOUSE_ID";
            
            // Period issues come with the organization that owns the receiving warehouse, which is
            // null when the issue has no matching receiving warehouse. IS_INSERT starts at 0,
            // USE_DATE is filled for the SU_DUNG export type, and STATUS_DATE for any other
            // non-empty export type. Filter columns get the PRINTS_VIEW prefix because
            // DM_WAREHOUSE also has ORGANIZATION_ID and WAREHOUSE_ID.
            strSQL += " WHERE ISSUE_RECEIVE = 'X' and PRINTS_VIEW.TRAN_DATE >= " + this.ReportPeriod.DayStart.ParseDate() +
                " AND PRINTS_VIEW.TRAN_DATE <= " + this.ReportPeriod.DayEnd.ParseDate() + @" AND " + this.FilterString.Replace("ORGANIZATION_ID", "PRINTS_VIEW.ORGANIZATION_ID").
                Replace("WAREHOUSE_ID", "PRINTS_VIEW.WAREHOUSE_ID").
                Replace("PR_DETAIL_ID", "PRINTS_VIEW.PR_DETAIL_ID").
                Replace("EMPLOYEE_ID", "PRINTS_VIEW.EMPLOYEE_ID").
                Replace("DEPARTMENT_ID", "PRINTS_VIEW.DEPARTMENT_ID").
                Replace("DEALER_ID", "PRINTS_VIEW.DEALER_ID").
                Replace("PRINTS_ID", "PRINTS_VIEW.PRINTS_ID");

            cmdSQL = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // The table is cleared, not recreated, so per-value columns added in an earlier run
            // remain. The Contains checks below exist so those columns are not added twice.
            if (DataSet.Tables["PRINTS_OUT"] != null)
                DataSet.Tables["PRINTS_OUT"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmdSQL, this.DataSet, "PRINTS_OUT");
            //Lay cottab
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            // Empty placeholder that keeps crosstable non-null for the Rows.Count reads in the
            // issue loop and in UpdateField.
            this.crosstable = new DataTable(crosstablename);
            // DAY, MONTH and QUARTER are excluded from the per-value crosstab columns, and so is
            // an empty setting. crosstable then stays an empty table, so the issue loop reads no
            // per-value columns.
            if (crosstablename != string.Empty && crosstablename.ToString() != "DAY" && crosstablename.ToString() != "MONTH" && crosstablename.ToString() != "QUARTER")
            {
                // Crosstab by receiving organization: one value per distinct organization owning a
                // warehouse that received prints during the period.
                if (crosstablename == "DM_ORGANIZATION_RECEIPT")
                {
                    crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
                    crosstabledata = new DataTable(crosstablename);
                    crossidfield = "ORGANIZATION_ID";


                    strSQL = "select distinct DM_WAREHOUSE.ORGANIZATION_ID as ORGANIZATION_ID, DM_ORGANIZATION.ORGANIZATION_NAME from PRINTS_ISSUE_VIEW,"
                     + " DM_WAREHOUSE,DM_ORGANIZATION  WHERE DM_WAREHOUSE.ORGANIZATION_ID = DM_ORGANIZATION.ORGANIZATION_ID AND PRINTS_ISSUE_VIEW.RECEIVE_WAREHOUSE_ID = DM_WAREHOUSE.WAREHOUSE_ID and TRAN_DATE >= " + this.ReportPeriod.DayStart.ParseDate() + " AND TRAN_DATE <= " + this.ReportPeriod.DayEnd.ParseDate() + " AND " +
                     this.FilterString.Replace("ORGANIZATION_ID", "PRINTS_ISSUE_VIEW.ORGANIZATION_ID").Replace("WAREHOUSE_ID", "PRINTS_ISSUE_VIEW.WAREHOUSE_ID").Replace("PR_DETAIL_ID", "PRINTS_ISSUE_VIEW.PR_DETAIL_ID");
                    cmdSQL = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(cmdSQL, crosstablename);
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        // PRINTS_OUT gets a computed column, e.g. for organization X:
                        // iif(ORGANIZATION_ID_RECEIPT = 'X', SERI_QUANTITY_OUT, 0). The template
                        // gets a plain Int32 column of the same name, default 0, to receive the
                        // summed value.
                        col = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), System.Type.GetType("System.Int32"),
                            "iif(" + crossidfield + "_RECEIPT = '" + row[crossidfield].ToString() + "',SERI_QUANTITY_OUT,0)");
                        if (!DataSet.Tables["PRINTS_OUT"].Columns.Contains(col.ColumnName))
                            DataSet.Tables["PRINTS_OUT"].Columns.Add(col);

                        col = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), System.Type.GetType("System.Int32"));
                        col.DefaultValue = 0;
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                    }
                    // The table is renamed DM_ORGANIZATION and keyed by ORGANIZATION_ID so its
                    // rows can be found by id. UpdateField maps the configured name to
                    // DM_ORGANIZATION the same way when it looks up display names.
                    this.crosstable = crosstabledata;
                    this.crosstable.TableName = "DM_ORGANIZATION";
                    this.crosstable.PrimaryKey = new DataColumn[] { this.crosstable.Columns["ORGANIZATION_ID"] };

                    
                }
                else if (crosstablename == "EXPORT_TYPE")
                {
                    // Crosstab by export type: the values come from ExportType.GetExportTypeList,
                    // not from the database, and each carries its localized EXPORT_TYPE_<id> name.
                    crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
                    crosstabledata = new DataTable(crosstablename);
                    crossidfield = "EXPORT_TYPE_ID";
                    col = new DataColumn(crossidfield, System.Type.GetType("System.String"));
                    col.DefaultValue = string.Empty;
                    crosstabledata.Columns.Add(col);

                    col = new DataColumn("EXPORT_TYPE_NAME", System.Type.GetType("System.String"));
                    col.DefaultValue = string.Empty;
                    crosstabledata.Columns.Add(col);

                    foreach (ItemCombobox item in ExportType.GetExportTypeList(GARRERIAMain))
                    {
                        // The NHAN, NHANDOI and XUAT_TRA_LAI types get no column.
                        if(item.Id.ToString().Trim() == ExportType.NHAN || item.Id.ToString().Trim() == ExportType.NHANDOI || item.Id.ToString().Trim() == ExportType.XUAT_TRA_LAI)
                            continue;
                        DataRow newrow = crosstabledata.NewRow();
                        newrow[crossidfield] = item.Id;
                        newrow["EXPORT_TYPE_NAME"] = GARRERIAMain.MsgManager.Localize("EXPORT_TYPE_" + item.Id);
                        crosstabledata.Rows.Add(newrow);
                    }
                    // An extra value with an empty id covers issues without an export type. Its
                    // column is named SERI_QUANTITY_OUT_ with nothing appended, and its expression
                    // tests EXPORT_TYPE_ID=''.
                    DataRow row1 = crosstabledata.NewRow();
                    row1[crossidfield] = "";
                    row1["EXPORT_TYPE_NAME"] = "Xuất bàn giao";
                    crosstabledata.Rows.Add(row1);

                    
                    this.crosstable = crosstabledata;
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        col = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), System.Type.GetType("System.Int32"),
                            "iif(" + crossidfield + "='" + row[crossidfield].ToString() + "',SERI_QUANTITY_OUT,0)");
                        if (!DataSet.Tables["PRINTS_OUT"].Columns.Contains(col.ColumnName))
                            DataSet.Tables["PRINTS_OUT"].Columns.Add(col);

                        col = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), System.Type.GetType("System.Int32"));
                        col.DefaultValue = 0;
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                    }
                }
                else
                {
                    // Any other table: the values are the distinct key-column values found among
                    // the period's issues, in key order.
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                    strSQL = "select distinct " + crossidfield +
                    " from PRINTS_VIEW " +
                    " WHERE ISSUE_RECEIVE = 'X' and TRAN_DATE >= " + this.ReportPeriod.DayStart.ParseDate() + " AND TRAN_DATE <= " + this.ReportPeriod.DayEnd.ParseDate() + " AND " + this.FilterString +
                    " order by " + crossidfield;
                    cmdSQL = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(cmdSQL, crosstablename);

                    this.crosstable = crosstabledata;
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        col = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), System.Type.GetType("System.Int32"),
                            "iif(" + crossidfield + "='" + row[crossidfield].ToString() + "',SERI_QUANTITY_OUT,0)");
                        if (!DataSet.Tables["PRINTS_OUT"].Columns.Contains(col.ColumnName))
                            DataSet.Tables["PRINTS_OUT"].Columns.Add(col);

                        col = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), System.Type.GetType("System.Int32"));
                        col.DefaultValue = 0;
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                    }

                    // crosstable is then replaced by the table definition, so the later loops walk
                    // its rows rather than the distinct values. Values that have no per-value
                    // column are skipped by the Contains checks.
                    this.crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
                


            }
            // Walks the template rows newest TRAN_DATE first. This matters in EXPORT_TYPE mode,
            // where a matched issue is flagged IS_INSERT = 1 and no longer matches any later row.
            DataView prints_in = new DataView(DataSet.Tables[Template_Table_Tmp], "", "TRAN_DATE desc", DataViewRowState.CurrentRows);
            DataRow rowNew = null;
            foreach (DataRowView row in prints_in)
            {
                //Tinh toan va bo sung so xuat
                string strFilter = "ORGANIZATION_ID = '" + row["ORGANIZATION_ID"].ToString() + "' and WAREHOUSE_ID = '" +
                       row["WAREHOUSE_ID"].ToString() + "' and PRINTS_ID = '" + row["PRINTS_ID"].ToString() + "' and PRINTS_SERIE = '" + row["PRINTS_SERIE"].ToString() + "' and SERI_START >= " + row["SERI_START"].ToString() + " and SERI_START <= " + row["SERI_END"].ToString() + " AND IS_INSERT = 0 AND RECEIPT_DATE >= " + Functions.ParseDateFilter((DateTime)row["RECEIPT_DATE"]);
                // Matches period issues on the same keys, within the row's current range, not yet
                // flagged, and with RECEIPT_DATE on or after the row's. The row's RECEIPT_DATE
                // must be non-null for the DateTime cast.
                DataView dv = new DataView(DataSet.Tables["PRINTS_OUT"], strFilter, "SERI_START,SERI_END,RECEIPT_DATE", DataViewRowState.CurrentRows);
                int iQuan = Convert.ToInt32(row["QUANTITY_OUT"]);
                int serstart = 0;
                int serend = 0;
                int serquan = 0;
                // One running total per crosstable row, in crosstable order; the array has length
                // 0 when crosstable is empty.
                int[] serquancross = new int[crosstable.Rows.Count];
                decimal dAmmount = 0;
                if (dv.Count > 0)
                {
                    serstart = Convert.ToInt32(dv[0]["SERI_START_OUT"]);
                    serend = Convert.ToInt32(dv[dv.Count - 1]["SERI_END_OUT"]);
                    foreach (DataRowView dv1 in dv)
                    {
                        // Only issues ending within the row's range add to the totals, but the
                        // assignments below still run for every matched issue.
                        if (Convert.ToInt32(dv1["SERI_END"]) <= Convert.ToInt32(row["SERI_END"]))
                        {
                            serquan += Convert.ToInt32(dv1["SERI_QUANTITY_OUT"]);
                            dAmmount += Convert.ToDecimal(dv1["AMOUNT_OUT"]);
                            for (int i = 0; i < crosstable.Rows.Count; i++)
                            {
                                // Reads each value's computed column on the issue row. For
                                // example, an issue of 20 serials received by organization X adds
                                // 20 to X's slot and 0 to every other slot.
                                if (DataSet.Tables["PRINTS_OUT"].Columns.Contains("SERI_QUANTITY_OUT_" + crosstable.Rows[i][crossidfield].ToString()))
                                    serquancross[i] += Convert.ToInt32(dv1["SERI_QUANTITY_OUT_" + crosstable.Rows[i][crossidfield].ToString()]);
                            }

                        }
                        // These fields are rewritten after every matched issue, so after the last
                        // one the row holds the full totals. QUANTITY_OUT is a 1 flag, like
                        // QUANTITY_BEGINNING.
                        row["QUANTITY_OUT"] = 1;
                        row["SERI_QUANTITY_OUT"] = serquan;
                        row["AMOUNT_OUT"] = dAmmount;
                        row["SERI_START_OUT"] = serstart;
                        row["SERI_END_OUT"] = serend;

                        // When serials were issued, the ending range starts after the highest
                        // issued serial. For example, range 31 to 100 with issues up to 50 ends as
                        // 51 to 100.
                        if (Convert.ToInt32(row["SERI_QUANTITY_OUT"]) > 0)
                        {
                            row["SERI_START_ENDDING"] = serend + 1;
                            row["SERI_END_ENDDING"] = row["SERI_END"];
                        }
                        // Outside EXPORT_TYPE mode, the per-value totals are copied to the row
                        // only for columns the template actually has.
                        if (crosstablename != "EXPORT_TYPE")
                        {
                            for (int i = 0; i < crosstable.Rows.Count; i++)
                            {
                                if (DataSet.Tables[Template_Table_Tmp].Columns.Contains("SERI_QUANTITY_OUT_" + crosstable.Rows[i][crossidfield].ToString()))
                                    row["SERI_QUANTITY_OUT_" + crosstable.Rows[i][crossidfield].ToString()] = serquancross[i];
                            }
                        }
                        else
                        {
                            // In EXPORT_TYPE mode, an issue without an export type puts the
                            // running totals on the balance row itself. A typed issue instead
                            // becomes a separate row below.
                            if (dv1["EXPORT_TYPE_ID"].ToString().Trim() == string.Empty)
                            {
                                for (int i = 0; i < crosstable.Rows.Count; i++)
                                {
                                    row["SERI_QUANTITY_OUT_" + crosstable.Rows[i][crossidfield].ToString()] = serquancross[i];
                                }
                            }
                            else
                            {
                                // The new row copies the issue row and shows the issued range. It
                                // zeroes every quantity and amount so it adds nothing to the
                                // balance totals, and fills only the column for its own export
                                // type.
                                rowNew = DataSet.Tables[Template_Table_Tmp].NewRow();
                                foreach (DataColumn col1 in DataSet.Tables[Template_Table_Tmp].Columns)
                                {
                                    rowNew[col1.ColumnName] = dv1[col1.ColumnName];
                                }
                                rowNew["SERI_START"] = dv1["SERI_START_OUT"];
                                rowNew["SERI_END"] = dv1["SERI_END_OUT"];

                                rowNew["SERI_QUANTITY_BEGINNING"] = 0;
                                rowNew["SERI_QUANTITY_IN"] = 0;
                                rowNew["SERI_QUANTITY_OUT"] = 0;
                                rowNew["SERI_QUANTITY_ENDDING"] = 0;
                                rowNew["QUANTITY_BEGINNING"] = 0;
                                rowNew["QUANTITY_IN"] = 0;
                                rowNew["QUANTITY_OUT"] = 0;
                                rowNew["QUANTITY_ENDDING"] = 0;
                                rowNew["AMOUNT_BEGINNING"] = 0;
                                rowNew["AMOUNT_IN"] = 0;
                                rowNew["AMOUNT_OUT"] = 0;
                                rowNew["AMOUNT_ENDDING"] = 0;
                                rowNew["SERI_QUANTITY_OUT_" + dv1["EXPORT_TYPE_ID"].ToString()] = dv1["SERI_QUANTITY_OUT_" + dv1["EXPORT_TYPE_ID"].ToString()];
                                rowNew["EMPLOYEE_ID"] = dv1["EMPLOYEE_ID"];
                                // UNIT_ID is replaced by the unit name when mDm_Unit has a row for
                                // it; otherwise the id is kept.
                                rowNew["UNIT_ID"] = mDm_Unit.Rows.Find(rowNew["UNIT_ID"]) != null ? mDm_Unit.Rows.Find(rowNew["UNIT_ID"])["UNIT_NAME"] : rowNew["UNIT_ID"];
                                DataSet.Tables[Template_Table_Tmp].Rows.Add(rowNew);
                            }
                            // Every issue handled in EXPORT_TYPE mode is flagged here. The
                            // IS_INSERT = 0 filter then skips it for every later row, so it is not
                            // listed twice.
                            dv1["IS_INSERT"] = 1;
                            
                        }

                    }
                }
                // Closing balance is beginning plus in minus out, for both the amount and the
                // serial count. For example, 70 + 0 - 20 gives 50.
                row["AMOUNT_ENDDING"] = Convert.ToDecimal(row["AMOUNT_BEGINNING"]) + Convert.ToDecimal(row["AMOUNT_IN"]) - Convert.ToDecimal(row["AMOUNT_OUT"]);
                row["SERI_QUANTITY_ENDDING"] = Convert.ToDecimal(row["SERI_QUANTITY_BEGINNING"]) + Convert.ToDecimal(row["SERI_QUANTITY_IN"]) - Convert.ToDecimal(row["SERI_QUANTITY_OUT"]);
                // A zero closing count clears the ending range and flag; any other count sets
                // QUANTITY_ENDDING to 1.
                if (Convert.ToDecimal(row["SERI_QUANTITY_ENDDING"]) == 0)
                {
                    row["SERI_START_ENDDING"] = 0;
                    row["SERI_END_ENDDING"] = 0;
                    row["QUANTITY_ENDDING"] = 0;
                }
                else
                {
                    row["QUANTITY_ENDDING"] = 1;
                }
                
                // Runs for every row, so UNIT_ID prints as a unit name wherever mDm_Unit knows it.
                row["UNIT_ID"] = mDm_Unit.Rows.Find(row["UNIT_ID"]) != null ? mDm_Unit.Rows.Find(row["UNIT_ID"])["UNIT_NAME"] : row["UNIT_ID"];
            }
            // Commits all edits so the template rows report no pending changes.
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            this.DataSet.AcceptChanges();
        }

        /// <summary>
        /// After the base preparation, checks whether exactly one of QUANTITY_OUT and
        /// SERI_QUANTITY_OUT is visible and lays out the SERI_QUANTITY_OUT_&lt;value&gt; fields
        /// accordingly through UpdateField.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // A temporary primary key on field_id lets Rows.Find look up fields by id; the key is
            // removed again at the end.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            int count = 0;
            int order = 0;
            
            DataRow row = sys_reportfield.DataTable.Rows.Find("QUANTITY_OUT");
            // The casts require visible to be stored as Int16 and field_order as Int32.
            if(row != null && (Int16)row["visible"] == 1)
            {
                order = (int)row["field_order"];
                count ++;
            }
            row = sys_reportfield.DataTable.Rows.Find("SERI_QUANTITY_OUT");
            if (row != null && (Int16)row["visible"] == 1)
            {
                count++;
                // When both fields are visible, SERI_QUANTITY_OUT is placed right after
                // QUANTITY_OUT, e.g. order 10 gives 11. If QUANTITY_OUT was hidden, or had order
                // 0, SERI_QUANTITY_OUT keeps its own order.
                if (order > 0)
                {
                    order++;
                    row["field_order"] = order;
                }
                else
                {
                    order = (int)row["field_order"];
                }
            }

            bool bOnlyone = false;
            // With both fields visible, or neither, bOnlyone stays false and UpdateField uses its
            // grouped layout.
            if (count == 1)
            {
                bOnlyone = true;
            }
            row = sys_reportfield.DataTable.Rows.Find("QUANTITY_OUT");
            if (row != null)
            {
                // Each parent field is processed only if it exists in the field list.
                UpdateField("QUANTITY_OUT", row, bOnlyone);
            }
            row = sys_reportfield.DataTable.Rows.Find("SERI_QUANTITY_OUT");
            if (row != null)
            {
                UpdateField("SERI_QUANTITY_OUT", row, bOnlyone);
            }
            // Removing the key restores the table to how the base class left it.
            sys_reportfield.DataTable.PrimaryKey = null;
        }

        /// <summary>
        /// For every crosstable value, finds the report field fieldname_&lt;value&gt; and copies
        /// visibility, width, decimals and summing from the parent field row; fields that do not
        /// exist are skipped. It reads crosstable and crossidfield, which only CalculateReport
        /// assigns.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // When called from Prepare, gr is the same field as row; its field_group_id is reused
            // in EXPORT_TYPE mode.
            DataRow gr = sys_reportfield.DataTable.Rows.Find(fieldname);
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow row1 = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString());
                if (row1 != null)
                {
                    if (onlyone)
                    {
                        row1["visible"] = row["visible"];
                        row1["field_width"] = row["field_width"];
                        row1["decimal_digit"] = row["decimal_digit"];
                        row1["is_sum"] = row["is_sum"];
                        // In EXPORT_TYPE mode, each per-value field joins the parent's group at
                        // the parent's order.
                        if (crosstablename == "EXPORT_TYPE")
                        {
                            row1["field_group_id"] = gr["field_group_id"];
                            row1["field_order"] = (int)row["field_order"];
                        }
                        else if (crosstablename == "DM_ORGANIZATION_RECEIPT")
                        {
                            // The display name is the organization name from crosstable, looked up
                            // under the DM_ORGANIZATION name that CalculateReport gave it.
                            this.GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, fieldname + "_" + crosstable.Rows[i][crossidfield].ToString(),
                                this.GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename.Replace("DM_ORGANIZATION_RECEIPT", "DM_ORGANIZATION"), crosstable.Rows[i][crossidfield].ToString()));
                            row1["field_order"] = (int)row["field_order"];
                        }
                        else
                        {
                            this.GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, row1["FIELD_ID"],
                               this.GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstable.Rows[i][crossidfield].ToString()));
                            // Per-value fields are spaced six apart: values 0, 1 and 2 get orders
                            // 12, 18 and 24.
                            row1["field_order"] = (i + 1) * 6 + 6;
                        }
                    }
                    else
                    {
                        // Grouped layout: value i goes into group G(i+2), e.g. the first value
                        // into G2. Each group is captioned with the localized EXPORT_TYPE_<value>
                        // text, while the field keeps the parent's display name.
                        row1["visible"] = row["visible"];
                        row1["field_width"] = row["field_width"];
                        row1["decimal_digit"] = row["decimal_digit"];
                        row1["is_sum"] = row["is_sum"];
                        row1["field_group_id"] = "G" + Convert.ToString(i + 2);
                        this.GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(this.Report_ID, row1["field_group_id"],
                            this.GARRERIAMain.MsgManager.Localize("EXPORT_TYPE_" + crosstable.Rows[i][crossidfield].ToString()));
                        this.GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, row1["field_id"],
                            this.GARRERIAMain.ResourceManager.GetFieldDisplayName(this.Report_ID, row["field_id"]));
                        // The order is offset from the parent's: for example, parent order 10 and
                        // i = 0 gives 10 + 12 = 22.
                        row1["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                }
            }
            // Saves the field changes once per call, after every value has been handled.
            sys_reportfield.UpdateData();
        }
        
    }
}
