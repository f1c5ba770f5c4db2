/*
 * Builds a serial-number stock report for printed forms. It covers opening stock, receipts, issues
 * and closing stock per organization, warehouse, department, employee, form and series.
 * CalculateReport loads opening balances, earlier receipts and earlier issues, then removes the
 * issued serial ranges from each held range with ProgressCaculationBalance. It repeats that step
 * with the period's receipts and issues, writing leftover ranges and matched issue rows into
 * Template_Table_Tmp. InsertSeriOut copies issue rows into that table by position, so both tables
 * must keep the same column order. CalculateReport also stores the cross-tab table and key column,
 * which Prepare and UpdateField later read to lay out the per-key quantity fields.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.ShareBusiness.Prints;
using System.Data.Common;

namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// The cross-tab fields below are set inside CalculateReport and read by UpdateField, so the
    /// per-key layout work in Prepare only finds keys after a calculation has stored them.
    /// </summary>
    public class Rpt_PrintsUsing2 : GARRERIAReport
    {
        /// <summary>
        /// Column the cross-tab splits on: ORGANIZATION_ID, EXPORT_TYPE_ID, or the key column the
        /// table manager reports for the configured table.
        /// </summary>
        private string crossidfield;
        /// <summary>
        /// Rows UpdateField walks to find per-key report fields; while it is null, UpdateField
        /// changes no per-key field.
        /// </summary>
        private DataTable crosstable;
        /// <summary>
        /// Key values for which a SERI_QUANTITY_OUT_&lt;key&gt; column pair is added to PRINTS_OUT
        /// and Template_Table_Tmp.
        /// </summary>
        private DataTable crosstabledata;
        /// <summary>
        /// Value of the CROSS_TAB_TABLE_NAME config; empty, DAY, MONTH and QUARTER add no cross-tab
        /// columns.
        /// </summary>
        private string crosstablename;
        /// <summary>
        /// Definition of DM_UNIT, loaded once in the constructor.
        /// </summary>
        private DataTable mDm_Unit;

        public Rpt_PrintsUsing2(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {            
            mDm_Unit = GARRERIAMain.TableManager.LoadTableDefinition("DM_UNIT");
            // Names the two tables whose filter conditions CalculateReport reads from
            // FilterStringTables and appends by itself as WareHouseFilter and EmployeeFilter.
            this.ExcludedFilterStringTables = "DM_WAREHOUSE,HR_EMPLOYEE_INFO";
        }

        /// <summary>
        /// Steps must run in this order. Opening stock is first reduced by earlier issues into
        /// TEMP. Period receipts are then added to TEMP. Finally every TEMP range is reduced by
        /// period issues into Template_Table_Tmp, after both target tables have received matching
        /// extra and cross-tab columns.
        /// </summary>
        public override void CalculateReport()
        {
            String WareHouseFilter = string.Empty;
            string list_warehouse_class = string.Empty;
            // Each fragment starts with " and (", so it can be appended straight after
            // FilterString in the WHERE clauses below.
            if (FilterStringTables.Contains("DM_WAREHOUSE") && FilterStringTables["DM_WAREHOUSE"].ToString().Trim() != string.Empty)
            {
                WareHouseFilter += " and (" + FilterStringTables["DM_WAREHOUSE"].ToString().Trim() + ")";
            }
          
            try
            {
                list_warehouse_class = Sys_Report_Config.GetConfigValue("WAREHOUSE_CLASS_ID_IN_USE").ToString().Trim();
            }
            catch (Exception)
            {
                throw;
            }

            // A non-empty WAREHOUSE_CLASS_ID_IN_USE config value limits the warehouses to the
            // listed classes, turned into an IN list by Functions.PopulateString.
            if (list_warehouse_class != string.Empty)
            {
                WareHouseFilter += " and WAREHOUSE_CLASS_ID in (" + Functions.PopulateString(list_warehouse_class) + ")";
            }

            string EmployeeFilter = string.Empty;
            if (FilterStringTables.Contains("HR_EMPLOYEE_INFO") && FilterStringTables["HR_EMPLOYEE_INFO"].ToString().Trim() != string.Empty)
            {
                EmployeeFilter += " and (" + FilterStringTables["HR_EMPLOYEE_INFO"].ToString().Trim() + ")";
            }

            //Tồn đầu:
            string strSQL = "SELECT 'BEGIN' as DATA_TYPE,PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,EMPLOYEE_NAME,DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_SERIE,PRINTS_NAME,'' as EXPORT_TYPE_ID,TRAN_DATE,RECEIPT_DATE,0 as IS_INSERT,MIN(SERI_START) as SERI_START,MAX(SERI_END) as SERI_END,MIN(SERI_START) as SERI_START_BEGINNING,MAX(SERI_END) as SERI_END_BEGINNING,sum(SERI_QUANTITY) as SERI_QUANTITY_BEGINNING,\r\n                 CONVERT(decimal, 0) as SERI_START_IN,CONVERT(decimal, 0) as SERI_END_IN,CONVERT(decimal, 0) as SERI_QUANTITY_IN,CONVERT(decimal, 0) as SERI_START_OUT,CONVERT(decimal, 0) as SERI_END_OUT,CONVERT(decimal, 0) as SERI_QUANTITY_OUT,\r\n                 CONVERT(decimal, 0) as SERI_START_ENDDING,CONVERT(decimal, 0) as SERI_END_ENDDING,CONVERT(decimal, 0) as SERI_QUANTITY_ENDDING               \r\n            FROM    ( SELECT    PRINTS_ID, PRINTS_BALANCE_VIEW.WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_BALANCE_VIEW.DEPARTMENT_ID,DEPARTMENT_NAME,PRINTS_SERIE,PRINTS_NAME,TRAN_DATE,RECEIPT_DATE, SERI_START, SERI_END, CONVERT(DECIMAL,SERI_QUANTITY) as SERI_QUANTITY ,\r\n                    (SERI_END - (SERI_END - SERI_START + 1 )) * ROW_NUMBER() OVER ( ORDER BY ORGANIZATION_ID , WAREHOUSE_ID , DEPARTMENT_ID , DEPARTMENT_NAME , EMPLOYEE_ID , EMPLOYEE_NAME , PRINTS_ID , PRINTS_NAME , PRINTS_SERIE , TRAN_DATE, RECEIPT_DATE , SERI_START ) AS leo_doi\r\n                                FROM    PRINTS_BALANCE_VIEW WHERE TRAN_DATE = " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " and " + FilterString + WareHouseFilter + EmployeeFilter + ") R\r\n            GROUP BY ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,PRINTS_SERIE,TRAN_DATE,RECEIPT_DATE,leo_doi ";
            // Opening balances are the PRINTS_BALANCE_VIEW rows dated on the first day of the
            // first year, marked BEGIN with zero IN, OUT and ENDDING columns. leo_doi equals
            // (SERI_START - 1) times the row number; for example, start 101 in row 3 gives 300.
            // Because leo_doi is part of GROUP BY, rows with equal keys but different leo_doi
            // values stay separate instead of collapsing into one MIN/MAX range.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // TEMP is emptied first so that a repeated calculation does not stack rows on the
            // previous result.
            if (DataSet.Tables["TEMP"] != null)
            {
                DataSet.Tables["TEMP"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TEMP");


            //Đã sử dụng đầu kỳ:
            strSQL = "SELECT 'BEGIN' as DATA_TYPE,PRINTS_ID, PRINTS_VIEW.WAREHOUSE_ID,ORGANIZATION_ID,PRINTS_VIEW.EMPLOYEE_ID,HR_EMPLOYEE_INFO.EMPLOYEE_NAME,PRINTS_VIEW.DEPARTMENT_ID,DM_DEPARTMENT.DEPARTMENT_NAME,PRINTS_SERIE,PRINTS_NAME,'' as EXPORT_TYPE_ID,TRAN_DATE,TRAN_DATE as RECEIPT_DATE,0 as IS_INSERT, SERI_START,SERI_END,SERI_START as SERI_START_BEGINNING, SERI_END as SERI_END_BEGINNING,SERI_QUANTITY as SERI_QUANTITY_BEGINNING,SERI_START*0 as SERI_START_IN, SERI_END*0 as SERI_END_IN, SERI_QUANTITY*0 as SERI_QUANTITY_IN,SERI_QUANTITY*0 as SERI_START_OUT,SERI_QUANTITY*0 as SERI_END_OUT,SERI_QUANTITY*0 as SERI_QUANTITY_OUT,SERI_START*0 as SERI_START_ENDDING,SERI_END*0 as SERI_END_ENDDING, SERI_QUANTITY*0 as SERI_QUANTITY_ENDDING  FROM PRINTS_VIEW left outer join HR_EMPLOYEE_INFO on HR_EMPLOYEE_INFO.EMPLOYEE_ID = PRINTS_VIEW.EMPLOYEE_ID  left outer join DM_DEPARTMENT on DM_DEPARTMENT.DEPARTMENT_ID = PRINTS_VIEW.DEPARTMENT_ID  WHERE ISSUE_RECEIVE = 'N' and TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " and TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) + " and " + FilterString.Replace("DEPARTMENT_ID", "PRINTS_VIEW.DEPARTMENT_ID") + WareHouseFilter + EmployeeFilter.Replace("EMPLOYEE_ID", "PRINTS_VIEW.EMPLOYEE_ID"); ;
            // Receipts ('N') from the first year's start up to the day before the period start
            // also count as BEGIN stock. The filters are rewritten to PRINTS_VIEW.DEPARTMENT_ID
            // and PRINTS_VIEW.EMPLOYEE_ID because the joined tables carry columns with the same
            // names.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TEMP");


            //Đã sử dụng đầu kỳ cho các hình thức xuất đặc biệt như: Xuất bàn giao, Xuất hủy, Xuất hủy đổi quyển, Xuất hủy đổi cấp đổi:
            strSQL = " SELECT 'BEGIN' as DATA_TYPE,PRINTS_ID, PRINTS_VIEW.WAREHOUSE_ID,ORGANIZATION_ID,PRINTS_VIEW.EMPLOYEE_ID,HR_EMPLOYEE_INFO.EMPLOYEE_NAME,PRINTS_VIEW.DEPARTMENT_ID,DM_DEPARTMENT.DEPARTMENT_NAME,PRINTS_SERIE,PRINTS_NAME,EXPORT_TYPE_ID,TRAN_DATE,RECEIPT_DATE,0 as IS_INSERT, SERI_START,SERI_END,SERI_START as SERI_START_BEGINNING, SERI_END as SERI_END_BEGINNING,(-1)*SERI_QUANTITY as SERI_QUANTITY_BEGINNING,SERI_START*0 as SERI_START_IN, SERI_END*0 as SERI_END_IN, SERI_QUANTITY*0 as SERI_QUANTITY_IN,SERI_QUANTITY*0 as SERI_START_OUT,SERI_QUANTITY*0 as SERI_END_OUT,SERI_QUANTITY*0 as SERI_QUANTITY_OUT,SERI_START*0 as SERI_START_ENDDING,SERI_END*0 as SERI_END_ENDDING, SERI_QUANTITY*0 as SERI_QUANTITY_ENDDING  FROM PRINTS_VIEW left outer join HR_EMPLOYEE_INFO on HR_EMPLOYEE_INFO.EMPLOYEE_ID = PRINTS_VIEW.EMPLOYEE_ID  left outer join DM_DEPARTMENT on DM_DEPARTMENT.DEPARTMENT_ID = PRINTS_VIEW.DEPARTMENT_ID  WHERE ISSUE_RECEIVE = 'X' and TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " and TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) + " and " + FilterString.Replace("DEPARTMENT_ID", "PRINTS_VIEW.DEPARTMENT_ID") + WareHouseFilter.Replace("EMPLOYEE_ID", "PRINTS_VIEW.EMPLOYEE_ID"); 
            // Issues ('X') in that same earlier span go to PRINTS_OUT_BEGINNING with a negated
            // SERI_QUANTITY_BEGINNING; they are the ranges removed from opening stock below.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (DataSet.Tables["PRINTS_OUT_BEGINNING"] != null)
            {
                DataSet.Tables["PRINTS_OUT_BEGINNING"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "PRINTS_OUT_BEGINNING");           
            PrintsManager pm = new PrintsManager(GARRERIAMain);            
            // The same issue query is loaded into Template_Table_Tmp and the table is cleared on
            // the next step, which leaves it with the issue query's columns and no rows. The
            // positional copies later depend on that column order.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet,Template_Table_Tmp);

            DataSet.Tables[Template_Table_Tmp].Clear();
            // TEMP is copied and emptied because the subtraction below writes the leftover ranges
            // back into TEMP; walking the copy keeps the rows being read apart from the rows being
            // added.
            DataTable dt = DataSet.Tables["TEMP"].Copy();
            DataSet.Tables["TEMP"].Clear();

            foreach (DataRowView drv in new DataView(dt, "", "TRAN_DATE", DataViewRowState.CurrentRows))
            {
                //Because convert from Oracle to SQL, prints_serie must be converted to cap character
                drv["PRINTS_SERIE"] = drv["PRINTS_SERIE"].ToString().Trim().ToUpper();

                // Matches issues with the same organization, warehouse, form and series whose
                // whole range lies inside this held range and that no earlier range has claimed
                // (IS_INSERT = 0). For a held range 101-150, an issue of 120-125 matches, but an
                // issue of 140-160 does not.
                string filter = "ORGANIZATION_ID = '" + drv["ORGANIZATION_ID"] + "' and WAREHOUSE_ID = '" + drv["WAREHOUSE_ID"] + "' and PRINTS_ID = '" + drv["PRINTS_ID"] + "' and PRINTS_SERIE = '" + drv["PRINTS_SERIE"] + "' and SERI_START>=" + Convert.ToInt32(drv["SERI_START"]) + " and SERI_END <= " + Convert.ToInt32(drv["SERI_END"]) + " AND IS_INSERT = 0";
                DataView dvPrints_Out = new DataView(DataSet.Tables["PRINTS_OUT_BEGINNING"], filter, "TRAN_DATE,SERI_START,SERI_END", DataViewRowState.CurrentRows);
                // With is_beginning true, only the leftover ranges are written to TEMP, and the
                // issued pieces produce no rows.
                ProgressCaculationBalance(drv,dvPrints_Out,DataSet.Tables["TEMP"],true);
            }


            //Nhập trong kỳ:
            strSQL = " SELECT 'IN' as DATA_TYPE,PRINTS_ID, PRINTS_VIEW.WAREHOUSE_ID,ORGANIZATION_ID,PRINTS_VIEW.EMPLOYEE_ID,HR_EMPLOYEE_INFO.EMPLOYEE_NAME,PRINTS_VIEW.DEPARTMENT_ID,DM_DEPARTMENT.DEPARTMENT_NAME,PRINTS_SERIE,PRINTS_NAME,'' as EXPORT_TYPE_ID,TRAN_DATE,TRAN_DATE as RECEIPT_DATE,0 as IS_INSERT, SERI_START,SERI_END,SERI_START*0 as SERI_START_BEGINNING, SERI_END*0 as SERI_END_BEGINNING,SERI_QUANTITY*0 as SERI_QUANTITY_BEGINNING,SERI_START as SERI_START_IN, SERI_END as SERI_END_IN, SERI_QUANTITY as SERI_QUANTITY_IN,SERI_START*0 as SERI_START_OUT, SERI_END*0 as SERI_END_OUT,SERI_QUANTITY*0 as SERI_QUANTITY_OUT,SERI_START*0 as SERI_START_ENDDING,SERI_END*0 as SERI_END_ENDDING, SERI_QUANTITY*0 as SERI_QUANTITY_ENDDING  FROM PRINTS_VIEW left outer join HR_EMPLOYEE_INFO on HR_EMPLOYEE_INFO.EMPLOYEE_ID = PRINTS_VIEW.EMPLOYEE_ID  left outer join DM_DEPARTMENT on DM_DEPARTMENT.DEPARTMENT_ID = PRINTS_VIEW.DEPARTMENT_ID  WHERE ISSUE_RECEIVE = 'N' and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString.Replace("DEPARTMENT_ID", "PRINTS_VIEW.DEPARTMENT_ID") + WareHouseFilter + EmployeeFilter.Replace("EMPLOYEE_ID", "PRINTS_VIEW.EMPLOYEE_ID"); 
            // Receipts inside the report period are appended to TEMP as IN rows, next to the
            // reduced opening stock, so the second pass handles both kinds together.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TEMP");

            //Xuất trong kỳ:
            strSQL = " SELECT 'OUT' as DATA_TYPE,PRINTS_ID, PRINTS_VIEW.WAREHOUSE_ID,ORGANIZATION_ID,PRINTS_VIEW.EMPLOYEE_ID,HR_EMPLOYEE_INFO.EMPLOYEE_NAME,PRINTS_VIEW.DEPARTMENT_ID,DM_DEPARTMENT.DEPARTMENT_NAME,PRINTS_SERIE,PRINTS_NAME,EXPORT_TYPE_ID,TRAN_DATE,RECEIPT_DATE,0 as IS_INSERT, SERI_START,SERI_END,SERI_START*0 as SERI_START_BEGINNING, SERI_END*0 as SERI_END_BEGINNING,0*SERI_QUANTITY as SERI_QUANTITY_BEGINNING,SERI_START*0 as SERI_START_IN, SERI_END*0 as SERI_END_IN, 0*SERI_QUANTITY as SERI_QUANTITY_IN,SERI_START as SERI_START_OUT,SERI_END as SERI_END_OUT,SERI_QUANTITY as SERI_QUANTITY_OUT,SERI_START*0 as SERI_START_ENDDING,SERI_END*0 as SERI_END_ENDDING, SERI_QUANTITY*0 as SERI_QUANTITY_ENDDING, TRAN_DATE as STATUS_DATE  FROM PRINTS_VIEW left outer join HR_EMPLOYEE_INFO on HR_EMPLOYEE_INFO.EMPLOYEE_ID = PRINTS_VIEW.EMPLOYEE_ID  left outer join DM_DEPARTMENT on DM_DEPARTMENT.DEPARTMENT_ID = PRINTS_VIEW.DEPARTMENT_ID  WHERE ISSUE_RECEIVE = 'X' and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString.Replace("DEPARTMENT_ID", "PRINTS_VIEW.DEPARTMENT_ID") + WareHouseFilter ; ;
            // Issues inside the period, carrying TRAN_DATE as STATUS_DATE, are the only OUT rows
            // used by the second pass.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand (strSQL);
            if (DataSet.Tables["PRINTS_OUT"] != null)
            {
                DataSet.Tables["PRINTS_OUT"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "PRINTS_OUT");

            //Chi tiết các vụ huy, doi
            strSQL = " SELECT SERI_NO_OLD,PRINTS_SERIE_OLD  FROM PRINTS_VIEW WHERE ISSUE_RECEIVE = 'X' and SERI_NO_OLD <> 0 and PRINTS_SERIE_OLD <> '' and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString.Replace("DEPARTMENT_ID", "PRINTS_VIEW.DEPARTMENT_ID") + WareHouseFilter;
            // Old serial numbers and old series recorded on issues in the period;
            // IsExistsHuyDoCapDoi looks up single cancelled serials in this table.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (DataSet.Tables["HUY_DOI"] != null)
            {
                DataSet.Tables["HUY_DOI"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HUY_DOI");
            DataColumn dtCol;
            // STATUS_DATE is added to Template_Table_Tmp first because PRINTS_OUT already has it
            // from its query. After the additions below, both tables have the same columns in the
            // same order, which the ItemArray copy in InsertSeriOut relies on.
            dtCol = new DataColumn("STATUS_DATE", Type.GetType("System.DateTime"));  
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtCol);
            // New rows get 0 or an empty string in these decimal and string columns, while the
            // date columns default to null.
            dtCol = new DataColumn("FEE_AMOUNT", Type.GetType("System.Decimal"));
            dtCol.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtCol);
            dtCol = new DataColumn("VAT_TAX_AMOUNT", Type.GetType("System.Decimal"));
            dtCol.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtCol);
            dtCol = new DataColumn("USE_TRAN_DATE", Type.GetType("System.DateTime"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtCol);
            dtCol = new DataColumn("POLICY_DATE", Type.GetType("System.DateTime"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtCol);
            dtCol = new DataColumn("POLICY_NO", Type.GetType("System.String"));
            dtCol.DefaultValue = "";
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtCol);
            dtCol = new DataColumn("POLICY_EMPLOYEE_ID", Type.GetType("System.String"));
            dtCol.DefaultValue = "";
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtCol);
            dtCol = new DataColumn("POLICY_EMPLOYEE_NAME", Type.GetType("System.String"));
            dtCol.DefaultValue = "";
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtCol);
            dtCol = new DataColumn("USE_SERIE_NO", Type.GetType("System.String"));
            dtCol.DefaultValue = "";
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtCol);

            //Additional new columns
            dtCol = new DataColumn("FEE_AMOUNT", Type.GetType("System.Decimal"));
            // The same columns, in the same order, are added to PRINTS_OUT so that its rows line
            // up position by position with Template_Table_Tmp.
            dtCol.DefaultValue = 0;
            DataSet.Tables["PRINTS_OUT"].Columns.Add(dtCol);
            dtCol = new DataColumn("VAT_TAX_AMOUNT", Type.GetType("System.Decimal"));
            dtCol.DefaultValue = 0;
            DataSet.Tables["PRINTS_OUT"].Columns.Add(dtCol);
            dtCol = new DataColumn("USE_TRAN_DATE", Type.GetType("System.DateTime"));
            DataSet.Tables["PRINTS_OUT"].Columns.Add(dtCol);
            dtCol = new DataColumn("POLICY_DATE", Type.GetType("System.DateTime"));
            DataSet.Tables["PRINTS_OUT"].Columns.Add(dtCol);
            dtCol = new DataColumn("POLICY_NO", Type.GetType("System.String"));
            dtCol.DefaultValue = "";
            DataSet.Tables["PRINTS_OUT"].Columns.Add(dtCol);
            dtCol = new DataColumn("POLICY_EMPLOYEE_ID", Type.GetType("System.String"));
            dtCol.DefaultValue = "";
            DataSet.Tables["PRINTS_OUT"].Columns.Add(dtCol);
            dtCol = new DataColumn("POLICY_EMPLOYEE_NAME", Type.GetType("System.String"));
            dtCol.DefaultValue = "";
            DataSet.Tables["PRINTS_OUT"].Columns.Add(dtCol);
            dtCol = new DataColumn("USE_SERIE_NO", Type.GetType("System.String"));
            dtCol.DefaultValue = "";
            DataSet.Tables["PRINTS_OUT"].Columns.Add(dtCol);


            //CROSS_TAB:
            this.crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();           
            // Cross-tab columns are built only for a table name; an empty value or one of the
            // period words DAY, MONTH or QUARTER skips this section.
            if (this.crosstablename != String.Empty && (!this.crosstablename.Equals("DAY")) && (!this.crosstablename.Equals("MONTH")) && (!this.crosstablename.Equals("QUARTER")))
            {
                if (this.crosstablename == "DM_ORGANIZATION_RECEIPT")
                {
                    this.crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
                    this.crosstabledata = new DataTable(this.crosstablename);
                    this.crossidfield = "ORGANIZATION_ID";
                    // Keys are the distinct organizations that own the receiving warehouse of the
                    // period's issues.
                    strSQL = "select distinct DM_WAREHOUSE.ORGANIZATION_ID as ORGANIZATION_ID from PRINTS_VIEW, DM_WAREHOUSE  WHERE WAREHOUSE_ID_RECEIPT = DM_WAREHOUSE.WAREHOUSE_ID and ISSUE_RECEIVE = 'X' and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString;
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    this.crosstabledata = GARRERIAMain.DbMain.LoadDataTable(cmd, this.crosstablename);
                    foreach (DataRow dr in this.crosstabledata.Rows)
                    {
                        // For each key, PRINTS_OUT gets an expression column
                        // SERI_QUANTITY_OUT_<key> equal to iif(<field> = '<key>',
                        // SERI_QUANTITY_OUT, 0), and Template_Table_Tmp gets a stored Int32 column
                        // with the same name. InsertSeriOut's positional copy moves the computed
                        // value into the stored column. For key K1, a row with K1 and quantity 25
                        // puts 25 in SERI_QUANTITY_OUT_K1 and 0 in every other key's column.
                        dtCol = new DataColumn("SERI_QUANTITY_OUT_" + dr[this.crossidfield], Type.GetType("System.Int32"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield] + "',SERI_QUANTITY_OUT,0)");
                        DataSet.Tables["PRINTS_OUT"].Columns.Add(dtCol);
                        dtCol = new DataColumn("SERI_QUANTITY_OUT_" + dr[this.crossidfield], Type.GetType("System.Int32"));
                        dtCol.DefaultValue = 0;
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dtCol);
                    }
                    // UpdateField walks this same key list.
                    this.crosstable = this.crosstabledata;
                }
                else if (this.crosstablename == "EXPORT_TYPE")
                {
                    this.crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
                    this.crosstabledata = new DataTable(this.crosstablename);
                    // The export-type keys are built in memory from the export type list instead
                    // of being queried.
                    this.crossidfield = "EXPORT_TYPE_ID";
                    dtCol = new DataColumn(this.crossidfield, Type.GetType("System.String"));
                    dtCol.DefaultValue = string.Empty;
                    crosstabledata.Columns.Add(dtCol);
                    dtCol = new DataColumn("EXPORT_TYPE_NAME", Type.GetType("System.String"));
                    dtCol.DefaultValue = string.Empty;
                    crosstabledata.Columns.Add(dtCol);

                    foreach (ItemCombobox ic in ExportType.GetExportTypeList(this.GARRERIAMain))
                    {
                        // The NHAN, NHANDOI and XUAT_TRA_LAI types get no column.
                        if (ic.Id.ToString() != ExportType.NHAN && ic.Id.ToString() != ExportType.NHANDOI && ic.Id.ToString() != ExportType.XUAT_TRA_LAI)
                        {
                            DataRow nrw = crosstabledata.NewRow();
                            nrw[crossidfield] = ic.Id;
                            nrw["EXPORT_TYPE_NAME"] = GARRERIAMain.MsgManager.Localize("EXPORT_TYPE_" + ic.Id);
                            crosstabledata.Rows.Add(nrw);
                        }                        
                    }

                    //Add thêm dòng dữ liệu Xuất bàn giao
                    DataRow nr = crosstabledata.NewRow();
                    // This extra row has an empty id, so its column is named just
                    // SERI_QUANTITY_OUT_ and picks up issues whose EXPORT_TYPE_ID is an empty
                    // string.
                    nr[crossidfield] = "";
                    nr["EXPORT_TYPE_NAME"] = "Xuất bàn giao";
                    crosstabledata.Rows.Add(nr);
                    this.crosstable = this.crosstabledata;

                    foreach (DataRow dr in this.crosstabledata.Rows)
                    {
                        dtCol = new DataColumn("SERI_QUANTITY_OUT_" + dr[this.crossidfield], Type.GetType("System.Int32"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield] + "',SERI_QUANTITY_OUT,0)");
                        DataSet.Tables["PRINTS_OUT"].Columns.Add(dtCol);
                        dtCol = new DataColumn("SERI_QUANTITY_OUT_" + dr[this.crossidfield], Type.GetType("System.Int32"));
                        dtCol.DefaultValue = 0;
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dtCol);
                    }

                }
                else
                {
                    // For any other table, the key column comes from the table manager, and keys
                    // are the sorted distinct values of that column among the period's issues.
                    this.crossidfield = GARRERIAMain.TableManager.GetKeyColumn(this.crosstablename);

                    strSQL = "select distinct " + this.crossidfield + " from PRINTS_VIEW  WHERE ISSUE_RECEIVE = 'X' and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString + " order by " + crossidfield;                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    this.crosstabledata = GARRERIAMain.DbMain.LoadDataTable(cmd, this.crosstablename);
                    this.crosstable = this.crosstabledata;
                    foreach (DataRow dr in this.crosstabledata.Rows)
                    {
                        dtCol = new DataColumn("SERI_QUANTITY_OUT_" + dr[this.crossidfield], Type.GetType("System.Int32"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield] + "',SERI_QUANTITY_OUT,0)");
                        DataSet.Tables["PRINTS_OUT"].Columns.Add(dtCol);
                        dtCol = new DataColumn("SERI_QUANTITY_OUT_" + dr[this.crossidfield], Type.GetType("System.Int32"));
                        dtCol.DefaultValue = 0;
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dtCol);                              
                    }
                    // After the columns are built, crosstable is replaced by LoadTableDefinition's
                    // result, so UpdateField iterates that table's rows rather than the distinct
                    // keys.
                    this.crosstable = GARRERIAMain.TableManager.LoadTableDefinition(this.crosstablename);
                    
                }
            }

            // Second pass: every row now in TEMP (reduced opening stock plus period receipts) has
            // the period's issues removed, and both leftover ranges and issued pieces go to
            // Template_Table_Tmp.
            foreach (DataRowView drv in new DataView(DataSet.Tables["TEMP"],"", "TRAN_DATE", DataViewRowState.CurrentRows))
            {
                //Because convert from Oracle to SQL, prints_serie must be converted to cap character
                drv["PRINTS_SERIE"] = drv["PRINTS_SERIE"].ToString().Trim().ToUpper();

                // Same matching rule as the first pass. IS_INSERT = 0 stops an issue claimed by
                // one range from being claimed again by another range that also contains it.
                string filter = "ORGANIZATION_ID = '" + drv["ORGANIZATION_ID"] + "' and WAREHOUSE_ID = '" + drv["WAREHOUSE_ID"] + "' and PRINTS_ID = '" + drv["PRINTS_ID"] + "' and PRINTS_SERIE = '" + drv["PRINTS_SERIE"] + "' and SERI_START>=" + Convert.ToInt32(drv["SERI_START"]) + " and SERI_END <= " + Convert.ToInt32(drv["SERI_END"]) + " AND IS_INSERT = 0";
                DataView dvPrints_Out = new DataView(DataSet.Tables["PRINTS_OUT"], filter, "TRAN_DATE,SERI_START,SERI_END", DataViewRowState.CurrentRows);
                // With is_beginning false, issues lying wholly inside the range are also written
                // as rows through InsertSeriOut.
                ProgressCaculationBalance(drv, dvPrints_Out, DataSet.Tables[Template_Table_Tmp],false);
            
            }

            // All built rows are marked unchanged once the calculation is finished.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }


        /// <summary>
        /// Adds one issued range to Template_Table_Tmp, unless it is a single HUY or HUYDOI serial
        /// listed as an old number in HUY_DOI. The issue row is copied by position, then its range
        /// is placed in the BEGIN or IN columns according to the DATA_TYPE taken from the holding
        /// range, and the employee fields are split between holder and issuer.
        /// </summary>
        private void InsertSeriOut(DataRowView drvOut, DataRowView drvIn)
        {
            bool is_insert = true;
            //Nếu là xuất hủy hoặc xuất hủy đổi quyển hoặc xuất hủy cho cấp đổi
            if (drvOut["EXPORT_TYPE_ID"].ToString().Trim() == ExportType.HUY || drvOut["EXPORT_TYPE_ID"].ToString().Trim() == ExportType.HUYDOI)
            {
                // Only single-serial cancellations are checked. Start and end must be equal, for
                // example 205-205, and the pair (205, series) must appear in HUY_DOI.
                if (Convert.ToInt32(drvOut["SERI_START_OUT"]) == Convert.ToInt32(drvOut["SERI_END_OUT"])
                    && IsExistsHuyDoCapDoi(Convert.ToInt32(drvOut["SERI_START_OUT"]), drvOut["PRINTS_SERIE"].ToString().Trim()))
                {
                    is_insert = false;    
                }                
            }

            if (is_insert)
            {
                DataRow nrw = DataSet.Tables[Template_Table_Tmp].NewRow();
                // This positional copy lines up only because PRINTS_OUT and Template_Table_Tmp
                // have identical column order, cross-tab columns included.
                nrw.ItemArray = (object[])drvOut.Row.ItemArray.Clone();
                // Start 201 and end 205 give "201-205", while 201 and 201 give "201".
                if (Convert.ToInt32(drvOut["SERI_START_OUT"]) < Convert.ToInt32(drvOut["SERI_END_OUT"]))
                    nrw["USE_SERIE_NO"] = Convert.ToString(drvOut["SERI_START_OUT"]) + "-" + Convert.ToString(drvOut["SERI_END_OUT"]);
                else
                    nrw["USE_SERIE_NO"] = Convert.ToString(drvOut["SERI_START_OUT"]);

                // Typed issues other than SU_DUNG keep the copied issue date as STATUS_DATE; rows
                // with an empty type or SU_DUNG get a null status date.
                if (drvOut["EXPORT_TYPE_ID"].ToString().Trim() != String.Empty && drvOut["EXPORT_TYPE_ID"].ToString().Trim() != "SU_DUNG")
                {
                    nrw["STATUS_DATE"] = nrw["STATUS_DATE"];
                }               
                else
                {
                    nrw["STATUS_DATE"] = System.DBNull.Value;
                }

                //Lại các giá trị bắt đầu và kết thúc
                nrw["SERI_START"] = drvOut["SERI_START_OUT"];
                // The output row's main range becomes the issued range instead of the holder's
                // range.
                nrw["SERI_END"] = drvOut["SERI_END_OUT"];
                // DATA_TYPE was set from the holding range in ProgressCaculationBalance. BEGIN
                // puts the issued range under opening stock, and any other value puts it under
                // receipts, with SERI_QUANTITY_OUT as the quantity. The ENDDING columns keep the
                // zeros copied from the issue query, so an issued piece adds nothing to closing
                // stock.
                if (drvOut["DATA_TYPE"].ToString().Trim() == "BEGIN")
                {
                    nrw["SERI_START_BEGINNING"] = drvOut["SERI_START_OUT"];
                    nrw["SERI_END_BEGINNING"] = drvOut["SERI_END_OUT"];
                    nrw["SERI_QUANTITY_BEGINNING"] = nrw["SERI_QUANTITY_OUT"];
                }
                else
                {
                    nrw["SERI_START_IN"] = drvOut["SERI_START_OUT"];
                    nrw["SERI_END_IN"] = drvOut["SERI_END_OUT"];
                    nrw["SERI_QUANTITY_IN"] = nrw["SERI_QUANTITY_OUT"];
                }
                

                // EMPLOYEE_ID and EMPLOYEE_NAME come from the holding range, while the issuing
                // row's employee moves into POLICY_EMPLOYEE_ID and POLICY_EMPLOYEE_NAME.
                nrw["EMPLOYEE_NAME"] = drvIn["EMPLOYEE_NAME"];
                nrw["EMPLOYEE_ID"] = drvIn["EMPLOYEE_ID"];
                nrw["POLICY_EMPLOYEE_ID"] = drvOut["EMPLOYEE_ID"];                
                nrw["POLICY_EMPLOYEE_NAME"] = drvOut["EMPLOYEE_NAME"];
               
                DataSet.Tables[Template_Table_Tmp].Rows.Add(nrw);
            }        
        }

        public override void Prepare()
        {
            base.Prepare();

            // field_id is made the primary key only so that Rows.Find works below; the key is
            // removed again at the end of Prepare.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { 
                sys_reportfield.DataTable.Columns["field_id"] };

            int visibleQuantityFields = 0;
            int orderNum = 0;

            // visible is unboxed as short and field_order as int, so a stored value of any other
            // type makes these casts throw.
            DataRow drCheck = sys_reportfield.DataTable.Rows.Find("QUANTITY_OUT");
            if (drCheck != null && (short)drCheck["visible"] == 1)
            {
                orderNum = (int)drCheck["field_order"];
                visibleQuantityFields++;
            }
            drCheck = sys_reportfield.DataTable.Rows.Find("SERI_QUANTITY_OUT");
            if (drCheck != null && (short)drCheck["visible"] == 1)
            {
                visibleQuantityFields++;
                // When both fields are visible and QUANTITY_OUT has a positive order,
                // SERI_QUANTITY_OUT moves right after it, so order 40 gives 41. If QUANTITY_OUT is
                // hidden or has order 0, SERI_QUANTITY_OUT keeps its own order.
                if (orderNum > 0)
                {
                    orderNum++;
                    drCheck["field_order"] = orderNum;
                }
                else
                {
                    orderNum = (int)drCheck["field_order"];
                }
            }
            bool onlyone = false;
            // onlyone is true only when exactly one of the two fields is visible; with both
            // visible or neither, UpdateField uses the grouped layout.
            if (visibleQuantityFields == 1)
            {
                onlyone = true;
            }

            // Each base field that exists is passed to UpdateField, and a missing one is skipped.
            drCheck = sys_reportfield.DataTable.Rows.Find("QUANTITY_OUT");
            if (drCheck != null)
            {
                UpdateField("QUANTITY_OUT", drCheck, onlyone);
            }
            drCheck = sys_reportfield.DataTable.Rows.Find("SERI_QUANTITY_OUT");
            if (drCheck != null)
            {
                UpdateField("SERI_QUANTITY_OUT", drCheck, onlyone);
            }

            sys_reportfield.DataTable.PrimaryKey = null;


        }

        /// <summary>
        /// For each row of crosstable, finds the report field &lt;fieldname&gt;_&lt;key&gt; and
        /// copies visibility, width, decimals and the sum flag from the base field. Per-key fields
        /// absent from the report field table are skipped.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            DataRow QUANTITY_OUT_ROW = sys_reportfield.DataTable.Rows.Find(fieldname);

            for (int i = 0; crosstable != null && i < crosstable.Rows.Count; i++)
            {
                DataRow drOut = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][this.crossidfield]);
                if (drOut != null)
                {
                    if (onlyone)
                    {
                        drOut["visible"] = row["visible"];
                        drOut["field_width"] = row["field_width"];
                        drOut["decimal_digit"] = row["decimal_digit"];
                        drOut["is_sum"] = row["is_sum"];
                        // Single-field layout, applied only when the cross-tab is neither
                        // EXPORT_TYPE nor DM_ORGANIZATION_RECEIPT. The per-key field joins the
                        // base field's group and takes the localized name EXPORT_TYPE_<key>. Its
                        // order is base + 6*(i+1) + 6, so base 40 gives 52, 58 and 64. The other
                        // two tables keep their stored group, name and order.
                        if (crosstablename != "EXPORT_TYPE" && crosstablename != "DM_ORGANIZATION_RECEIPT")
                        {
                            drOut["field_group_id"] = QUANTITY_OUT_ROW["field_group_id"];
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, drOut["FIELD_ID"], GARRERIAMain.MsgManager.Localize("EXPORT_TYPE_" + crosstable.Rows[i][this.crossidfield]));
                            drOut["field_order"] = (int)row["field_order"] + ((i + 1) * 6) + 6;
                        }                        
                    }
                    else
                    {
                        drOut["visible"] = row["visible"];
                        drOut["field_width"] = row["field_width"];
                        drOut["decimal_digit"] = row["decimal_digit"];
                        drOut["is_sum"] = row["is_sum"];
                        // Grouped layout: each key gets group G<i+2>, so the first key gets G2 and
                        // the second G3, and the group is named after the localized
                        // EXPORT_TYPE_<key>. The field takes the base field's display name. With
                        // QUANTITY_OUT at 40 and SERI_QUANTITY_OUT at 41, the first key's pair
                        // lands at 52 and 53 in G2.
                        drOut["field_group_id"] = "G" + Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, drOut["field_group_id"], GARRERIAMain.MsgManager.Localize("EXPORT_TYPE_" + crosstable.Rows[i][this.crossidfield]));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, drOut["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["field_id"]));
                        drOut["field_order"] = (int)row["field_order"] + ((i + 1) * 6) + 6;                    
                    }                    
                }
            }
            // Runs once per call, after the loop, including when crosstable is null.
            this.sys_reportfield.UpdateData();
        }        

        /// <summary>
        /// Removes issues from one held range, drvIn. Each issue in dvOut takes its serials out of
        /// a set built from the range. Whatever remains is written to DesTable as contiguous runs,
        /// each counted in the BEGIN or IN columns and as closing stock. When dvOut is empty, the
        /// held row is copied whole.
        /// </summary>
        private void ProgressCaculationBalance(DataRowView drvIn, DataView dvOut, DataTable DesTable, bool is_beginning)
        {
            if (dvOut.Count > 0)
            {
                // ht holds one entry per serial from SERI_START to SERI_END inclusive, with the
                // serial as both key and value.
                Hashtable ht = new Hashtable();

                for (int i = Convert.ToInt32(drvIn["SERI_START"]); i <= Convert.ToInt32(drvIn["SERI_END"]); i++)
                {
                    ht.Add(i, i);
                }

                foreach (DataRowView drvout in dvOut)
                {
                    bool allserinoinside = true;

                    // A serial missing from ht (outside the range, or already removed by an
                    // earlier issue in this view) sets allserinoinside to false, but the serials
                    // that were present are still removed.
                    for (int i = Convert.ToInt32(drvout["SERI_START"]); i <= Convert.ToInt32(drvout["SERI_END"]); i++)
                    {
                        if (ht.ContainsKey(i))
                        {
                            ht.Remove(i);
                        }
                        else
                        {
                            allserinoinside = false;
                        }
                    }

                    //Because this query can put data to IN part war run search multiple in parameter, set State here
                    drvout["DATA_TYPE"] = drvIn["DATA_TYPE"];                    

                    // Claimed issues get IS_INSERT = 1, so the IS_INSERT = 0 filter used for later
                    // ranges no longer matches them.
                    if (allserinoinside)
                    {
                        drvout["IS_INSERT"] = 1;
                    }

                  
                    // Only the period pass writes fully contained issues out as rows.
                    if (!is_beginning)
                    {
                        if (allserinoinside)
                        {
                            InsertSeriOut(drvout, drvIn);
                        }
                    }
                    
                }                
                int rowstart = Convert.ToInt32(drvIn["SERI_START"]);
                int rowend = Convert.ToInt32(drvIn["SERI_START"]);
                DataRow row = null;
                // If every serial was issued, ht is empty and no leftover row is added.
                if (ht.Count > 0)
                {
                    ArrayList al1 = new ArrayList(ht.Keys);
                    al1.Sort();
                    rowstart = Convert.ToInt32(al1[0]);
                    rowend = Convert.ToInt32(al1[0]);
                    int maxvalue = Convert.ToInt32(al1[al1.Count - 1]);
                    // Each outer pass takes the smallest remaining serial, walks upward removing
                    // serials until the next one is missing, writes that run and starts again.
                    // Example: range 101-110 minus issue 103-105 leaves {101, 102, 106-110}. The
                    // first pass writes 101-102 with quantity 2, the second writes 106-110 with
                    // quantity 5, and rowstart becomes 111, which passes maxvalue and ends the
                    // loop.
                    while (rowstart <= maxvalue)
                    {
                        ArrayList al = new ArrayList(ht.Keys);
                        al.Sort();
                        rowstart = Convert.ToInt32(al[0]);
                        rowend = Convert.ToInt32(al[0]);
                        foreach (int i in al)
                        {
                            if (ht.ContainsKey(i))
                            {
                                rowend = i;
                                ht.Remove(i);
                            }
                            // A run closes when the next serial is absent or the end of the held
                            // range is reached.
                            if (!ht.ContainsKey(i+1) || i == Convert.ToInt32(drvIn["SERI_END"]))
                            {
                                row = DesTable.NewRow();
                                row.ItemArray = (object[])drvIn.Row.ItemArray.Clone();
                                row["SERI_START"] = rowstart;
                                row["SERI_END"] = rowend;
                                // BEGIN rows get the run in the opening columns and other rows in
                                // the IN columns, with quantity end - start + 1.
                                if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                                {
                                    row["SERI_START_BEGINNING"] = rowstart;
                                    row["SERI_END_BEGINNING"] = rowend;
                                    row["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(row["SERI_END_BEGINNING"]) - Convert.ToInt32(row["SERI_START_BEGINNING"]) + 1;
                                }
                                else
                                {
                                    row["SERI_START_IN"] = rowstart;
                                    row["SERI_END_IN"] = rowend;
                                    row["SERI_QUANTITY_IN"] = Convert.ToInt32(row["SERI_END_IN"]) - Convert.ToInt32(row["SERI_START_IN"]) + 1;
                                }
                                
                                // Every leftover run also counts as closing stock.
                                row["SERI_START_ENDDING"] = rowstart;
                                row["SERI_END_ENDDING"] = rowend;
                                row["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(row["SERI_END_ENDDING"]) - Convert.ToInt32(row["SERI_START_ENDDING"]) + 1;

                                DesTable.Rows.Add(row);
                                if (i == Convert.ToInt32(drvIn["SERI_END"]))
                                    ht.Remove(i);
                                rowstart = i + 1;
                                // The break makes the next outer pass re-sort the remaining keys
                                // and start a new run.
                                break;
                            }
                        }
                    }
                }
                ht.Clear();
            }
            else
            {
                //No matching issues: the whole range remains in stock
                DataRow drowin = DesTable.NewRow();
                // The whole range stays in stock: closing stock copies the BEGIN or IN range with
                // quantity end - start + 1, so 101-150 gives 50.
                drowin.ItemArray = (object[])drvIn.Row.ItemArray.Clone();

                if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                {
                    drowin["SERI_START_ENDDING"] = drowin["SERI_START_BEGINNING"];
                    drowin["SERI_END_ENDDING"] = drowin["SERI_END_BEGINNING"];
                    drowin["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(drowin["SERI_END_BEGINNING"]) - Convert.ToInt32(drowin["SERI_START_BEGINNING"]) + 1;
                }
                else
                {
                    drowin["SERI_START_ENDDING"] = drowin["SERI_START_IN"];
                    drowin["SERI_END_ENDDING"] = drowin["SERI_END_IN"];
                    drowin["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(drowin["SERI_END_IN"]) - Convert.ToInt32(drowin["SERI_START_IN"]) + 1;
                }
                                
                DesTable.Rows.Add(drowin);
            }
        }

        private bool IsExistsHuyDoCapDoi(int serie_no,string prints_serie)
        {
            // Returns true when HUY_DOI has a row with this old serial number and exactly this old
            // series string.
            DataView dv = new DataView(DataSet.Tables["HUY_DOI"], "SERI_NO_OLD = " + serie_no + " and PRINTS_SERIE_OLD = '" + prints_serie + "'", "", DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                return true;
            }
            else
                return false;
        }


    }
}
