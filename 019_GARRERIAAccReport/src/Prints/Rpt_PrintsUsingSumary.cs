/*
 * Builds a prints stock summary per organization, warehouse, print and series, with the serial
 * ranges held at the start, received in the period, issued, and left at the end. CalculateReport
 * loads balances, receipts and issues with SQL that merges runs of consecutive equal-size batches.
 * It then runs ProgressCaculationBalance twice: first it takes pre-period issues out of the
 * opening ranges and writes the remaining runs back into TEMP. Then it takes period issues out of
 * those runs and the period receipts, and writes issue rows (through InsertSeriOut) and leftover
 * runs into Template_Table_Tmp. The crosstab fields set here are read again by Prepare through
 * UpdateField to lay out one quantity column per crosstab key.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.AccReport.Prints
{
	/// <summary>
	/// Rows are passed between the DataSet tables by positional ItemArray copies, so the column
	/// order built up in CalculateReport must stay the same across TEMP, PRINTS_OUT and
	/// Template_Table_Tmp.
	/// </summary>
	[Serializable]
	public class Rpt_PrintsUsingSumary : GARRERIAReport
	{
		/// <summary>
		/// Name of the key column whose values name the per-key SERI_QUANTITY_OUT_ columns; set in
		/// CalculateReport and read by UpdateField.
		/// </summary>
		string crossidfield;
		/// <summary>
		/// crosstable holds the rows that UpdateField walks to find per-key report fields;
		/// crosstabledata holds the keys CalculateReport used to add columns.
		/// </summary>
		DataTable crosstable, crosstabledata;
		/// <summary>
		/// Value of the CROSS_TAB_TABLE_NAME config; UpdateField uses it to choose between grouped
		/// and ungrouped column layouts.
		/// </summary>
		string crosstablename;
		DataTable mDm_Unit;

		public Rpt_PrintsUsingSumary(string report_id, GARRERIAMain ftsmain)
			: base(report_id, ftsmain)
		{
            // Loaded here and kept as a field; CalculateReport does not read it.
            mDm_Unit = GARRERIAMain.TableManager.LoadTableDefinition("DM_UNIT");
            // Warehouse and employee conditions are not taken from the generic FilterString;
            // CalculateReport reads them from FilterStringTables and adds them only to the queries
            // that need them.
            ExcludedFilterStringTables = "DM_WAREHOUSE,HR_EMPLOYEE_INFO";
		}

		public override void CalculateReport()
		{
			// Loc kho
			string warehouse_filter_string = string.Empty;
			// Both checks are needed: a missing key and a blank condition each leave the warehouse
			// filter empty, so no dangling "and ()" is appended.
			if (FilterStringTables.Contains("DM_WAREHOUSE")
				&& FilterStringTables["DM_WAREHOUSE"].ToString().Trim() != string.Empty)
			{
				// The condition is wrapped in parentheses so any OR inside it stays bound to this
				// clause when it is appended after FilterString.
				warehouse_filter_string = warehouse_filter_string + " and (" + FilterStringTables["DM_WAREHOUSE"].ToString().Trim() + ")";
			}

            string warehouse_class_id_in_use = string.Empty;
            try
            {
                // Any exception from reading the config value, including a null value hitting
                // ToString, propagates out of CalculateReport.
                warehouse_class_id_in_use = Sys_Report_Config.GetConfigValue("WAREHOUSE_CLASS_ID_IN_USE").ToString().Trim();
            }
            catch (Exception) { throw; }
			
			// An empty config leaves warehouse classes unrestricted; otherwise the configured
			// list, passed through Functions.PopulateString, becomes an IN condition on
			// WAREHOUSE_CLASS_ID.
			if (warehouse_class_id_in_use != string.Empty)
			{
				// The warehouse filter built so far is applied only to the period issue query and
				// the HUY_DOI query.
				warehouse_filter_string = warehouse_filter_string + " and WAREHOUSE_CLASS_ID in (" + Functions.PopulateString(warehouse_class_id_in_use) + ")";

			}

			// Loc nhan vien
			string hr_filter_string = string.Empty;
			// The employee filter is applied to the balance and receipt queries, not to the issue
			// queries.
			if (FilterStringTables.Contains("HR_EMPLOYEE_INFO")
				&& FilterStringTables["HR_EMPLOYEE_INFO"].ToString().Trim() != string.Empty)
			{
				hr_filter_string = hr_filter_string + " and (" + FilterStringTables["HR_EMPLOYEE_INFO"].ToString().Trim() + ")";
			}

			//
			// Get beginning balance
			//
			String sqlCommand = @"SELECT  'BEGIN' as DATA_TYPE,'' as EXPORT_TYPE_ID, ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY, MIN(SERI_START) as SERI_START,MAX(SERI_END) as SERI_END,
             MIN(SERI_START) as SERI_START_BEGINNING,MAX(SERI_END) as SERI_END_BEGINNING,
             CONVERT(decimal, 0) as SERI_START_IN,CONVERT(decimal, 0) as SERI_END_IN,CONVERT(decimal, 0) as SERI_START_OUT,CONVERT(decimal, 0) as SERI_END_OUT,sum(SERI_QUANTITY) as SERI_QUANTITY_BEGINNING,
             CONVERT(decimal, 0) as SERI_QUANTITY_IN,CONVERT(decimal, 0) as SERI_QUANTITY_OUT,CONVERT(decimal, 0) as SERI_QUANTITY_ENDDING,CONVERT(decimal, 0) as SERI_START_ENDDING,CONVERT(decimal, 0) as SERI_END_ENDDING
             FROM    ( SELECT    ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY, SERI_START, SERI_END, CONVERT(DECIMAL,SERI_QUANTITY) as SERI_QUANTITY ,
                    SERI_END - (SERI_END - SERI_START + 1 ) * ROW_NUMBER() OVER ( ORDER BY ORGANIZATION_ID , WAREHOUSE_ID , DEPARTMENT_ID , DEPARTMENT_NAME , EMPLOYEE_ID , EMPLOYEE_NAME , PRINTS_ID , PRINTS_NAME , PRINTS_SERIE , BATCH_QUANTITY , SERI_START ) AS leo_doi
                                FROM    PRINTS_BALANCE_VIEW WHERE TRAN_DATE = " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + @" and " + FilterString + hr_filter_string + @") R
            GROUP BY ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,PRINTS_SERIE,BATCH_QUANTITY,leo_doi ";
			// The inner query tags each batch with SERI_END minus its size times its row number,
			// so consecutive batches of the same size share one tag and collapse into one group.
			// Example: batches 1-50 and 51-100 with row numbers 1 and 2 give 50-50*1=0 and
			// 100-50*2=0, so they merge into 1-100 with SERI_QUANTITY summed. This first query
			// reads the balance view at DayStartOfFirstYear.
			var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			// Loading adds rows to an existing table, so rows left by an earlier run are removed
			// first.
			if (DataSet.Tables["TEMP"] != null)
			{
				DataSet.Tables["TEMP"].Clear();
			}
			// The balance rows are the first rows of TEMP; pre-period receipts are appended to
			// them next.
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "TEMP");
			// Loading the same result into Template_Table_Tmp gives it the column layout of the
			// balance query; its rows are cleared further on and only the schema is kept.
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);


            // Get beginning balance
            sqlCommand = @"SELECT  'BEGIN' as DATA_TYPE,'' as EXPORT_TYPE_ID, ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY, MIN(SERI_START) as SERI_START,MAX(SERI_END) as SERI_END,
                  MIN(SERI_START) as SERI_START_BEGINNING,MAX(SERI_END) as SERI_END_BEGINNING,
                  CONVERT(decimal, 0) as SERI_START_IN,CONVERT(decimal, 0) as SERI_END_IN,CONVERT(decimal, 0) as SERI_START_OUT,CONVERT(decimal, 0) as SERI_END_OUT,sum(SERI_QUANTITY) as SERI_QUANTITY_BEGINNING,
                  CONVERT(decimal, 0) as SERI_QUANTITY_IN,CONVERT(decimal, 0) as SERI_QUANTITY_OUT,CONVERT(decimal, 0) as SERI_QUANTITY_ENDDING,CONVERT(decimal, 0) as SERI_START_ENDDING,CONVERT(decimal, 0) as SERI_END_ENDDING                  
                  FROM   ( SELECT    ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY, SERI_START, SERI_END, CONVERT(DECIMAL,SERI_QUANTITY) as SERI_QUANTITY ,
                     SERI_END - (SERI_END - SERI_START + 1 ) * ROW_NUMBER() OVER ( ORDER BY ORGANIZATION_ID , WAREHOUSE_ID , DEPARTMENT_ID , DEPARTMENT_NAME , EMPLOYEE_ID , EMPLOYEE_NAME , PRINTS_ID , PRINTS_NAME , PRINTS_SERIE , BATCH_QUANTITY , SERI_START ) AS leo_doi
                     FROM    PRINTS_RECEIPT_VIEW WHERE STATUS = 'POSTED' AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) + " AND " + FilterString + hr_filter_string + @") R
            GROUP BY ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,PRINTS_SERIE,BATCH_QUANTITY,leo_doi ";
            // Posted receipts from DayStartOfFirstYear up to, but not including,
            // ReportPeriod.DayStart are also tagged BEGIN, so they count as opening stock together
            // with the balance rows.
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Appended to TEMP, so TEMP now holds every range received before the period.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "TEMP");

            // Get issues before the period
            sqlCommand = @"SELECT  'BEGIN' as DATA_TYPE,'' as EXPORT_TYPE_ID, ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY, MIN(SERI_START) as SERI_START,MAX(SERI_END) as SERI_END,
                  0*MIN(SERI_START) as SERI_START_BEGINNING,0*MAX(SERI_END) as SERI_END_BEGINNING,
                  CONVERT(decimal, 0) as SERI_START_IN,CONVERT(decimal, 0) as SERI_END_IN,MIN(SERI_START) as SERI_START_OUT,MAX(SERI_END) as SERI_END_OUT,CONVERT(decimal, 0) as SERI_QUANTITY_BEGINNING,
                  CONVERT(decimal, 0) as SERI_QUANTITY_IN,sum(SERI_QUANTITY) as SERI_QUANTITY_OUT,CONVERT(decimal, 0) as SERI_QUANTITY_ENDDING,CONVERT(decimal, 0) as SERI_START_ENDDING,CONVERT(decimal, 0) as SERI_END_ENDDING,
                  0 as IS_INSERT
            FROM    ( SELECT    ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY, SERI_START, SERI_END, CONVERT(DECIMAL,SERI_QUANTITY) as SERI_QUANTITY ,
                    SERI_END - (SERI_END - SERI_START + 1 ) * ROW_NUMBER() OVER ( ORDER BY ORGANIZATION_ID , WAREHOUSE_ID , DEPARTMENT_ID , DEPARTMENT_NAME , EMPLOYEE_ID , EMPLOYEE_NAME , PRINTS_ID , PRINTS_NAME , PRINTS_SERIE , BATCH_QUANTITY , SERI_START ) AS leo_doi
                    FROM    PRINTS_ISSUE_VIEW
                     WHERE TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) + " AND " + FilterString + @") R
            GROUP BY ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,PRINTS_SERIE,BATCH_QUANTITY,leo_doi ";
            // Issues made before the period have their range in the OUT columns and zeros in the
            // BEGINNING columns. Their IS_INSERT column starts at 0 and is the flag
            // ProgressCaculationBalance sets once an issue has been matched.
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (DataSet.Tables["PRINTS_OUT_BEGINNING"] != null)
			{
				DataSet.Tables["PRINTS_OUT_BEGINNING"].Clear();
			}
            // Pre-period issues are kept apart in PRINTS_OUT_BEGINNING so they can be matched
            // against opening ranges.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "PRINTS_OUT_BEGINNING");
            // Merging this result adds IS_INSERT as the next column of Template_Table_Tmp. That
            // keeps its layout in line with PRINTS_OUT, whose query also ends with IS_INSERT.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

            // Xác định số seri tồn đầu kỳ
            DataSet.Tables[Template_Table_Tmp].Clear();
            // The loop reads from a copy because the same TEMP table is emptied and refilled with
            // the remaining runs while the copy is enumerated.
            DataTable TEMP = DataSet.Tables["TEMP"].Copy();
            DataSet.Tables["TEMP"].Clear();
            // Ranges are visited by ascending SERI_START within organization, warehouse and print.
            // Because matched issues get IS_INSERT = 1, each issue is taken out by the first range
            // that matches it.
            foreach (DataRowView drvIn in new DataView(TEMP, "", "ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,SERI_START,SERI_END desc", DataViewRowState.CurrentRows))
            {
                // The series is normalised to trimmed upper case, the form the SQL produced,
                // before it is used in the filter and copied into output rows.
                drvIn["PRINTS_SERIE"] = drvIn["PRINTS_SERIE"].ToString().Trim().ToUpper(); // Chuyển về chữ in hoa
                // In this opening pass an issue matches when its SERI_START lies inside the range;
                // its end is not checked. Issues already consumed are skipped by IS_INSERT = 0.
                DataView dv_out = new DataView(DataSet.Tables["PRINTS_OUT_BEGINNING"], "ORGANIZATION_ID = '" + drvIn["ORGANIZATION_ID"].ToString()
                                                                                   + "' and WAREHOUSE_ID = '" + drvIn["WAREHOUSE_ID"].ToString()
                                                                                   + "' and PRINTS_ID = '" + drvIn["PRINTS_ID"].ToString()
                                                                                   + "' and PRINTS_SERIE = '" + drvIn["PRINTS_SERIE"].ToString()
                                                                                   + "' and SERI_START>=" + Convert.ToInt32(drvIn["SERI_START"])
                                                                                   + " and SERI_START <= " + Convert.ToInt32(drvIn["SERI_END"])
                                                                                   + " AND IS_INSERT = 0"
                                                                                    , "SERI_START,SERI_END", DataViewRowState.CurrentRows);
                // With is_beginning true, only the runs left after issues are written back into
                // TEMP; the issue rows themselves are not added to the report.
                ProgressCaculationBalance(drvIn, dv_out, DataSet.Tables["TEMP"], true);
            }

			// 
			// GET NHAP TRONG KY
			//
			sqlCommand = @"SELECT  'IN' as DATA_TYPE,'' as EXPORT_TYPE_ID, ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY, MIN(SERI_START) as SERI_START,MAX(SERI_END) as SERI_END,
                  0*MIN(SERI_START) as SERI_START_BEGINNING,0*MAX(SERI_END) as SERI_END_BEGINNING,
                  MIN(SERI_START) as SERI_START_IN,MAX(SERI_END) as SERI_END_IN,CONVERT(decimal, 0) as SERI_START_OUT,CONVERT(decimal, 0) as SERI_END_OUT,CONVERT(decimal, 0) as SERI_QUANTITY_BEGINNING,
                  sum(SERI_QUANTITY) as SERI_QUANTITY_IN,CONVERT(decimal, 0) as SERI_QUANTITY_OUT,CONVERT(decimal, 0) as SERI_QUANTITY_ENDDING,CONVERT(decimal, 0) as SERI_START_ENDDING,CONVERT(decimal, 0) as SERI_END_ENDDING                  
            FROM    ( SELECT    ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY, SERI_START, SERI_END, CONVERT(DECIMAL,SERI_QUANTITY) as SERI_QUANTITY ,
                    SERI_END - (SERI_END - SERI_START + 1 ) * ROW_NUMBER() OVER ( ORDER BY ORGANIZATION_ID , WAREHOUSE_ID , DEPARTMENT_ID , DEPARTMENT_NAME , EMPLOYEE_ID , EMPLOYEE_NAME , PRINTS_ID , PRINTS_NAME , PRINTS_SERIE , BATCH_QUANTITY , SERI_START ) AS leo_doi
                FROM      PRINTS_RECEIPT_VIEW
                      WHERE STATUS = 'POSTED' AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString + hr_filter_string + @") R            
            GROUP BY ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,PRINTS_SERIE,BATCH_QUANTITY,leo_doi ";
			// Posted receipts dated from DayStart through DayEnd inclusive are tagged IN, with
			// their range in the IN columns and zeros in the BEGINNING columns.
			dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			// TEMP now holds the opening runs left after pre-period issues, followed by the period
			// receipts.
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "TEMP");

            // Get xuat trong ky
            sqlCommand = @" SELECT 'OUT' as DATA_TYPE,EXPORT_TYPE_ID, ORGANIZATION_ID, WAREHOUSE_ID,DEPARTMENT_ID,DEPARTMENT_NAME,EMPLOYEE_ID,EMPLOYEE_NAME,PRINTS_ID,PRINTS_NAME,UPPER(PRINTS_SERIE) as PRINTS_SERIE,BATCH_QUANTITY, SERI_START,SERI_END,SERI_START*0 as SERI_START_BEGINNING, SERI_END*0 as SERI_END_BEGINNING,SERI_START*0 as SERI_START_IN, SERI_END*0 as SERI_END_IN,SERI_START as SERI_START_OUT,SERI_END as SERI_END_OUT,0*SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*SERI_QUANTITY as SERI_QUANTITY_IN,SERI_QUANTITY as SERI_QUANTITY_OUT, SERI_QUANTITY*0 as SERI_QUANTITY_ENDDING,SERI_START*0 as SERI_START_ENDDING,SERI_END*0 as SERI_END_ENDDING,0 as IS_INSERT, TRAN_DATE as STATUS_DATE  FROM PRINTS_ISSUE_VIEW   WHERE TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString.Replace("DEPARTMENT_ID", "PRINTS_ISSUE_VIEW.DEPARTMENT_ID")
                                                                + warehouse_filter_string;
            // Period issues are loaded unmerged, one row per issue, with TRAN_DATE as STATUS_DATE.
            // DEPARTMENT_ID in FilterString is qualified with the view name, and the warehouse
            // filter is appended.
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Cleared before loading because loading adds rows to an existing table.
            if (DataSet.Tables["PRINTS_OUT"] != null)
            {
                DataSet.Tables["PRINTS_OUT"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "PRINTS_OUT");

            // HUY_DOI lists the old serial and old series recorded on ISSUE_RECEIVE = 'X' rows in
            // the period; IsExistsHuyDoCapDoi looks single serials up here.
            sqlCommand = @" SELECT SERI_NO_OLD,PRINTS_SERIE_OLD  FROM PRINTS_VIEW WHERE ISSUE_RECEIVE = 'X' and SERI_NO_OLD <> 0 and PRINTS_SERIE_OLD <> '' and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString.Replace("DEPARTMENT_ID", "PRINTS_VIEW.DEPARTMENT_ID")
                                                                + warehouse_filter_string;
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (DataSet.Tables["HUY_DOI"] != null)
            {
                DataSet.Tables["HUY_DOI"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "HUY_DOI");

            DataColumn col;
            // The extra columns are added to Template_Table_Tmp in exactly the order they are
            // added to PRINTS_OUT below. This keeps InsertSeriOut's positional ItemArray copy
            // aligned; STATUS_DATE already comes from the issue query in PRINTS_OUT.
            col = new DataColumn("STATUS_DATE", Type.GetType("System.DateTime"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("FEE_AMOUNT", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("VAT_TAX_AMOUNT", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("USE_TRAN_DATE", Type.GetType("System.DateTime"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("POLICY_DATE", Type.GetType("System.DateTime"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("POLICY_NO", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("POLICY_EMPLOYEE_ID", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("POLICY_EMPLOYEE_NAME", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("USE_SERIE_NO", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);



            // Xuất trong kỳ
            col = new DataColumn("FEE_AMOUNT", Type.GetType("System.Decimal"));
            // Same columns, same order and same defaults as on Template_Table_Tmp above; changing
            // one list without the other shifts every copied value.
            col.DefaultValue = 0;
            DataSet.Tables["PRINTS_OUT"].Columns.Add(col);
            col = new DataColumn("VAT_TAX_AMOUNT", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables["PRINTS_OUT"].Columns.Add(col);
            col = new DataColumn("USE_TRAN_DATE", Type.GetType("System.DateTime"));
            DataSet.Tables["PRINTS_OUT"].Columns.Add(col);
            col = new DataColumn("POLICY_DATE", Type.GetType("System.DateTime"));
            DataSet.Tables["PRINTS_OUT"].Columns.Add(col);
            col = new DataColumn("POLICY_NO", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables["PRINTS_OUT"].Columns.Add(col);

            col = new DataColumn("POLICY_EMPLOYEE_ID", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables["PRINTS_OUT"].Columns.Add(col);

            col = new DataColumn("POLICY_EMPLOYEE_NAME", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables["PRINTS_OUT"].Columns.Add(col);

            col = new DataColumn("USE_SERIE_NO", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables["PRINTS_OUT"].Columns.Add(col);


            // Crosstab
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            // An empty name or DAY, MONTH or QUARTER adds no crosstab columns, and crosstable
            // keeps whatever value it already had.
            if (crosstablename != string.Empty && crosstablename != "DAY" && crosstablename != "MONTH" && crosstablename != "QUARTER")
            {
                // Keys are the distinct organizations of the receiving warehouses on ISSUE_RECEIVE
                // = 'X' rows in the period.
                if (crosstablename == "DM_ORGANIZATION_RECEIPT")
                {
                    crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
                    crosstabledata = new DataTable(crosstablename);
                    crossidfield = "ORGANIZATION_ID";
                    sqlCommand = "select distinct DM_WAREHOUSE.ORGANIZATION_ID as ORGANIZATION_ID from PRINTS_VIEW, DM_WAREHOUSE  WHERE WAREHOUSE_ID_RECEIPT = DM_WAREHOUSE.WAREHOUSE_ID and ISSUE_RECEIVE = 'X' and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString;
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbCommand, crosstablename);

                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        // Each key gets a computed column on PRINTS_OUT that holds
                        // SERI_QUANTITY_OUT when the row's key field equals that key and 0
                        // otherwise. Template_Table_Tmp gets a plain Int32 column of the same name
                        // at the same position, so the ItemArray copy carries the computed value
                        // into it.
                        col = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), Type.GetType("System.Int32"), "iif(" + crossidfield + "='" + row[crossidfield].ToString() + "',SERI_QUANTITY_OUT,0)");
                        DataSet.Tables["PRINTS_OUT"].Columns.Add(col);
                        col = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), Type.GetType("System.Int32"));
                        col.DefaultValue = 0;
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                    }
                    // UpdateField will look for report fields named after these organization keys.
                    crosstable = crosstabledata;
                }
                else if (crosstablename == "EXPORT_TYPE")
                {
                    crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
                    crosstabledata = new DataTable(crosstablename);
                    // Keys come from the export type list rather than the database, leaving out
                    // NHAN, NHANDOI and XUAT_TRA_LAI.
                    crossidfield = "EXPORT_TYPE_ID";
                    col = new DataColumn(crossidfield, Type.GetType("System.String"));
                    col.DefaultValue = string.Empty;
                    crosstabledata.Columns.Add(col);
                    col = new DataColumn("EXPORT_TYPE_NAME", Type.GetType("System.String"));
                    col.DefaultValue = string.Empty;
                    crosstabledata.Columns.Add(col);
                    foreach (ItemCombobox item in ExportType.GetExportTypeList(GARRERIAMain))
                    {
                        if (item.Id.ToString() == ExportType.NHAN || item.Id.ToString() == ExportType.NHANDOI || item.Id.ToString() == ExportType.XUAT_TRA_LAI)
                        {
                            continue;
                        }
                        DataRow row = crosstabledata.NewRow();
                        row[crossidfield] = item.Id;
                        // The display name is taken from the message resource EXPORT_TYPE_ plus
                        // the id.
                        row["EXPORT_TYPE_NAME"] = GARRERIAMain.MsgManager.Localize("EXPORT_TYPE_" + item.Id);

                        crosstabledata.Rows.Add(row);
                    }

                    // An extra key with an empty id produces the column SERI_QUANTITY_OUT_, which
                    // picks up rows whose EXPORT_TYPE_ID is empty.
                    DataRow rowTrungGian = crosstabledata.NewRow();
                    rowTrungGian[crossidfield] = "";
                    rowTrungGian["EXPORT_TYPE_NAME"] = "Xuất bàn giao";
                    crosstabledata.Rows.Add(rowTrungGian);

                    crosstable = crosstabledata;
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        // The columns are added in the order of crosstabledata, so the position of
                        // each key column matches between PRINTS_OUT and Template_Table_Tmp.
                        col = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), Type.GetType("System.Int32"), "iif(" + crossidfield + "='" + row[crossidfield].ToString() + "',SERI_QUANTITY_OUT,0)");
                        DataSet.Tables["PRINTS_OUT"].Columns.Add(col);
                        col = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), Type.GetType("System.Int32"));
                        col.DefaultValue = 0;
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                    }
                }
                else
                {
                    // For any other table name, the key column comes from its table definition,
                    // and the keys are the distinct values of that column on period ISSUE_RECEIVE
                    // = 'X' rows, sorted.
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                    sqlCommand = "select distinct " + crossidfield + " from PRINTS_VIEW  WHERE ISSUE_RECEIVE = 'X' and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString + " order by " + crossidfield;
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbCommand, crosstablename);
                    crosstable = crosstabledata;

                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        col = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), Type.GetType("System.Int32"), "iif(" + crossidfield + "='" + row[crossidfield].ToString() + "',SERI_QUANTITY_OUT,0)");
                        DataSet.Tables["PRINTS_OUT"].Columns.Add(col);
                        col = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), Type.GetType("System.Int32"));
                        col.DefaultValue = 0;
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                    }

                    // After the columns have been added, crosstable is replaced with the loaded
                    // table definition. UpdateField therefore walks that table's rows rather than
                    // only the keys found in the period.
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
            }
            // Xac dinh ton cuoi ky
            foreach (DataRowView drvIn in new DataView(DataSet.Tables["TEMP"], "", "ORGANIZATION_ID,WAREHOUSE_ID,PRINTS_ID,SERI_START,SERI_END desc", DataViewRowState.CurrentRows))
            {
                // This second pass goes over the opening runs and period receipts in the same sort
                // order, and normalises the series again so the filter and the copied rows match
                // PRINTS_OUT.
                drvIn["PRINTS_SERIE"] = drvIn["PRINTS_SERIE"].ToString().Trim().ToUpper(); // Chuyển về chữ in hoa
                // Unlike the opening pass, an issue must lie wholly inside the range (start and
                // end both inside) to match; issues already taken by an earlier range are skipped.
                DataView dv_out = new DataView(DataSet.Tables["PRINTS_OUT"], "ORGANIZATION_ID = '" + drvIn["ORGANIZATION_ID"].ToString()
                                                                                   + "' and WAREHOUSE_ID = '" + drvIn["WAREHOUSE_ID"].ToString()
                                                                                   + "' and PRINTS_ID = '" + drvIn["PRINTS_ID"].ToString()
                                                                                   + "' and PRINTS_SERIE = '" + drvIn["PRINTS_SERIE"].ToString()
                                                                                   + "' and SERI_START>=" + Convert.ToInt32(drvIn["SERI_START"])
                                                                                   + " and SERI_END <= " + Convert.ToInt32(drvIn["SERI_END"])
                                                                                   + " AND IS_INSERT = 0"
                                                                                    , "SERI_START,SERI_END", DataViewRowState.CurrentRows);
                // With is_beginning false, each matched issue is added through InsertSeriOut as
                // well as the leftover runs, all into Template_Table_Tmp.
                ProgressCaculationBalance(drvIn, dv_out, DataSet.Tables[Template_Table_Tmp], false);
            }

            // Marks all result rows unchanged so the report layer receives them as committed rows.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }

        /// <summary>
        /// Adds one report row for an issue matched inside the received or opening range drvIn,
        /// copying the issue row positionally and then writing the range into the columns for the
        /// holding side.
        /// </summary>
        private void InsertSeriOut(DataRowView drvOut, DataRowView drvIn)
        {
            bool is_add_row = true;
            // Only HUY and HUYDOI issues can be left out, and only when they cover a single serial
            // that also appears as an old serial of the same series in HUY_DOI.
            if (drvOut["EXPORT_TYPE_ID"].ToString().Trim() == ExportType.HUY
                        || drvOut["EXPORT_TYPE_ID"].ToString().Trim() == ExportType.HUYDOI)
            {
                if (Convert.ToInt32(drvOut["SERI_START_OUT"]) == Convert.ToInt32(drvOut["SERI_END_OUT"])
                    && IsExistsHuyDoCapDoi(Convert.ToInt32(drvOut["SERI_START_OUT"]), drvOut["PRINTS_SERIE"].ToString().Trim()))
                {
                    is_add_row = false;
                }
            }
            if (is_add_row)
            {
                DataRow DesRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                // Positional copy from PRINTS_OUT; it depends on the matching column order set up
                // in CalculateReport.
                DesRow.ItemArray = drvOut.Row.ItemArray;
                // The serial text is "start-end" for a range and a single number otherwise, for
                // example 5-9 gives "5-9" and 7-7 gives "7".
                if (Convert.ToInt32(drvOut["SERI_START_OUT"]) < Convert.ToInt32(drvOut["SERI_END_OUT"]))
                {
                    DesRow["USE_SERIE_NO"] = Convert.ToString(drvOut["SERI_START_OUT"]) + "-"
                                       + Convert.ToString(drvOut["SERI_END_OUT"]);
                }
                else
                {
                    DesRow["USE_SERIE_NO"] = Convert.ToString(drvOut["SERI_START_OUT"]);
                }
                //----------------------- Them ngay su dung --------------------
                if (drvOut["EXPORT_TYPE_ID"].ToString().Trim() != string.Empty && drvOut["EXPORT_TYPE_ID"].ToString().Trim() != "SU_DUNG")
                {
                    // Rows with a non-empty export type other than SU_DUNG keep the issue date
                    // copied from PRINTS_OUT; the else branch leaves the date empty for SU_DUNG or
                    // untyped issues.
                    DesRow["STATUS_DATE"] = DesRow["STATUS_DATE"];
                }
                else
                {
                    DesRow["STATUS_DATE"] = DBNull.Value;
                }

                // DATA_TYPE was set from the matching range before this call, so a BEGIN range
                // puts the issue into the BEGINNING columns and an IN range into the IN columns,
                // with SERI_QUANTITY_OUT as the quantity.
                DesRow["SERI_START"] = drvOut["SERI_START_OUT"];
                DesRow["SERI_END"] = drvOut["SERI_END_OUT"];
                if (drvOut["DATA_TYPE"].ToString().Trim() == "BEGIN")
                {
                    DesRow["SERI_START_BEGINNING"] = drvOut["SERI_START_OUT"];
                    DesRow["SERI_END_BEGINNING"] = drvOut["SERI_END_OUT"];
                    DesRow["SERI_QUANTITY_BEGINNING"] = DesRow["SERI_QUANTITY_OUT"];
                }
                else
                {
                    DesRow["SERI_START_IN"] = drvOut["SERI_START_OUT"];
                    DesRow["SERI_END_IN"] = drvOut["SERI_END_OUT"];
                    DesRow["SERI_QUANTITY_IN"] = DesRow["SERI_QUANTITY_OUT"];
                }
                // The employee columns show the holder from the received range, and the
                // POLICY_EMPLOYEE columns show the employee on the issue.
                DesRow["EMPLOYEE_NAME"] = drvIn["EMPLOYEE_NAME"];
                DesRow["EMPLOYEE_ID"] = drvIn["EMPLOYEE_ID"];
                DesRow["POLICY_EMPLOYEE_ID"] = drvOut["EMPLOYEE_ID"];
                DesRow["POLICY_EMPLOYEE_NAME"] = drvOut["EMPLOYEE_NAME"];

                DataSet.Tables[Template_Table_Tmp].Rows.Add(DesRow);
            }
        }

		/// <summary>
		/// Sets a temporary primary key on field_id so that Rows.Find works, and removes the key
		/// again at the end.
		/// </summary>
		public override void Prepare()
		{
			base.Prepare();

			//--------------------------------
			sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
			// The casts below need visible stored as Int16 and field_order as Int32; other types
			// fail when unboxed.
			int field_count = 0;
			int field_order_exportqoh = 0;
			DataRow row = sys_reportfield.DataTable.Rows.Find("QUANTITY_OUT");
			if (row != null && (Int16)row["visible"] == 1)
			{
				field_order_exportqoh = (int)row["field_order"];
				field_count = field_count + 1;
			}
            // When both quantity fields are visible, SERI_QUANTITY_OUT is placed right after
            // QUANTITY_OUT. For example, QUANTITY_OUT at order 20 moves SERI_QUANTITY_OUT to 21,
            // and field_count becomes 2.
            row = sys_reportfield.DataTable.Rows.Find("SERI_QUANTITY_OUT");
            if (row != null && (Int16)row["visible"] == 1)
            {
                field_count = field_count + 1;
                if (field_order_exportqoh > 0)
                {
                    field_order_exportqoh = field_order_exportqoh + 1;
                    row["field_order"] = field_order_exportqoh;
                }
                else
                {
                    field_order_exportqoh = (int)row["field_order"];
                }
            }

			bool onlyone = false;
			// onlyone is true only when exactly one of the two quantity fields is visible; it
			// selects the layout UpdateField uses for the crosstab fields.
			if (field_count == 1)
			{
				onlyone = true;
			}

            row = sys_reportfield.DataTable.Rows.Find("QUANTITY_OUT");
            if (row != null)
			{
				UpdateField("QUANTITY_OUT", row, onlyone);
			}
            row = sys_reportfield.DataTable.Rows.Find("SERI_QUANTITY_OUT");
            if (row != null)
            {
                UpdateField("SERI_QUANTITY_OUT", row, onlyone);
            }

			sys_reportfield.DataTable.PrimaryKey = null;
		}

		/// <summary>
		/// For each crosstab key, finds the report field named fieldname_key and gives it the base
		/// field's visibility, width, decimals and summing. It then sets its group, display name
		/// and order, and saves the field table. The loop does nothing while crosstable is null.
		/// </summary>
		private void UpdateField(string fieldname, DataRow row, bool onlyone)
		{
			DataRow brow = sys_reportfield.DataTable.Rows.Find(fieldname);
            for (int i = 0; crosstable != null && i < crosstable.Rows.Count; i++)
            {
                DataRow crossrow = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString());
                if (crossrow != null)
                {
                    if (onlyone)
                    {
                        crossrow["visible"] = row["visible"];
                        crossrow["field_width"] = row["field_width"];
                        crossrow["decimal_digit"] = row["decimal_digit"];
                        crossrow["is_sum"] = row["is_sum"];
                        // In the single-field layout, only generic crosstab tables get the base
                        // field's group, a localized key name and a new order; EXPORT_TYPE and
                        // DM_ORGANIZATION_RECEIPT fields keep those settings.
                        if (crosstablename != "EXPORT_TYPE" && crosstablename != "DM_ORGANIZATION_RECEIPT")
                        {
                            crossrow["field_group_id"] = brow["field_group_id"];
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, crossrow["FIELD_ID"], GARRERIAMain.MsgManager.Localize("EXPORT_TYPE_" + crosstable.Rows[i][crossidfield].ToString()));
                            // The order steps by 6 per key, starting 12 after the base field. For
                            // example, base order 20 gives 32 for key 0 and 38 for key 1.
                            crossrow["field_order"] = (int)row["field_order"] + ((i + 1) * 6 + 6);
                        }
                    }
                    else
                    {
                        crossrow["visible"] = row["visible"];
                        crossrow["field_width"] = row["field_width"];
                        crossrow["decimal_digit"] = row["decimal_digit"];
                        crossrow["is_sum"] = row["is_sum"];
                        // In the multi-field layout each key gets its own group G2, G3 and so on,
                        // titled with the localized key. The field keeps the base field's display
                        // name, so QUANTITY_OUT and SERI_QUANTITY_OUT of one key share one group.
                        crossrow["field_group_id"] = "G" + Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, crossrow["field_group_id"], GARRERIAMain.MsgManager.Localize("EXPORT_TYPE_" + crosstable.Rows[i][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, crossrow["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["field_id"]));
                        crossrow["field_order"] = (int)row["field_order"] + ((i + 1) * 6 + 6);
                    }
                }
            }
            // The changed field rows are saved through sys_reportfield.
            sys_reportfield.UpdateData();
		}

		/// <summary>
		/// Takes the issues in dvOut out of the range in drvIn and writes each remaining run of
		/// consecutive serials as a row in DesTable. If no issue matches, the whole range is copied
		/// as one row. Every matched issue is flagged IS_INSERT = 1 so later ranges skip it.
		/// </summary>
		private void ProgressCaculationBalance(DataRowView drvIn, DataView dvOut, DataTable DesTable, bool is_beginning)
		{
			if (dvOut.Count > 0)
			{
				//------------------------------------------------------------------------------------
				// Tạo table quản lý các Serial Ton (danh sach serial, ban dau ton la tat ca deu con)
				//------------------------------------------------------------------------------------
				Hashtable htSerialTon = new Hashtable();
				// One hashtable entry per serial in the range, so time and memory grow with the
				// range length rather than with the number of issues.
				for (int Serial = Convert.ToInt32(drvIn["SERI_START"]); Serial <= Convert.ToInt32(drvIn["SERI_END"]); Serial++)
				{
                    htSerialTon.Add(Serial, Serial);
				}

				//-------------------------------------
				// Duyệt lần lượt các Serial xuất ra
				//-------------------------------------
				int Serial_end = Convert.ToInt32(drvIn["SERI_END"]);
				// Serials of an issue that lie outside the range are ignored, because only keys
				// that are present are removed.
				foreach (DataRowView drvOut in dvOut)
				{
				    bool is_add_row = true;
					for (int Serial = Convert.ToInt32(drvOut["SERI_START"]); Serial <= Convert.ToInt32(drvOut["SERI_END"]); Serial++)
					{
						// bo serial ton ky
						if (htSerialTon.ContainsKey(Serial))
						{
							htSerialTon.Remove(Serial);
						}
					}
                    // The issue takes the range's DATA_TYPE, which InsertSeriOut uses to choose
                    // BEGINNING or IN columns.
                    drvOut["DATA_TYPE"] = drvIn["DATA_TYPE"];
                    drvOut["IS_INSERT"] = 1; //updated IS_INSERT = 1  khi danh dau
                    if (!is_beginning)
                    {
                        if (is_add_row)
                            InsertSeriOut(drvOut, drvIn);
                    }
                }
                //------------------------------------
                // Tinh cac serial ton
                //------------------------------------
                int seri_start_ton = Convert.ToInt32(drvIn["SERI_START"]); ;
                // If every serial was issued, the hashtable is empty and no leftover rows are
                // written.
                int seri_end_ton = Convert.ToInt32(drvIn["SERI_START"]);
                DataRow DesRow = null;
				if (htSerialTon.Count > 0)
				{
					ArrayList arrayList = new ArrayList(htSerialTon.Keys);
					arrayList.Sort();
					seri_start_ton = Convert.ToInt32(arrayList[0]);
					seri_end_ton = Convert.ToInt32(arrayList[0]);
                    int balance_seri_end = Convert.ToInt32(arrayList[arrayList.Count - 1]);
                    // Each pass re-sorts the remaining serials and removes them up to the first
                    // gap, emitting one run per pass. Example: range 1-10 with issues 3-4 and 7
                    // leaves {1,2,5,6,8,9,10} and gives runs 1-2, 5-6 and 8-10. After the last
                    // run, seri_start_ton passes balance_seri_end and the loop stops.
                    while (seri_start_ton <= balance_seri_end)
                    {
                        ArrayList arrayListSerial = new ArrayList(htSerialTon.Keys);
                        arrayListSerial.Sort();
                        seri_start_ton = Convert.ToInt32(arrayListSerial[0]);
                        seri_end_ton = Convert.ToInt32(arrayListSerial[0]);

                        foreach (int seri_ton in arrayListSerial)
                        {
                            if (htSerialTon.ContainsKey(seri_ton))
                            {
                                seri_end_ton = seri_ton;
                                htSerialTon.Remove(seri_ton);
                            }
                            // lat cat
                            if (!htSerialTon.ContainsKey(seri_ton + 1) || seri_ton == Convert.ToInt32(drvIn["SERI_END"]))
                            {
                                // A run ends at a missing next serial or at the range's own
                                // SERI_END; the row starts as a copy of the range row and is then
                                // narrowed to the run.
                                DesRow = DesTable.NewRow();
                                DesRow.ItemArray = drvIn.Row.ItemArray;
                                DesRow["SERI_START"] = seri_start_ton;
                                DesRow["SERI_END"] = seri_end_ton;
                                if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                                {
                                    DesRow["SERI_START_BEGINNING"] = seri_start_ton;
                                    DesRow["SERI_END_BEGINNING"] = seri_end_ton;
                                    // Quantity is end minus start plus 1, for example 8-10 gives
                                    // 3. The run goes into the BEGINNING or IN columns according
                                    // to the range's DATA_TYPE, and always into the ENDDING
                                    // columns.
                                    DesRow["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(DesRow["SERI_END_BEGINNING"]) - Convert.ToInt32(DesRow["SERI_START_BEGINNING"]) + 1;
                                }
                                else
                                {
                                    DesRow["SERI_START_IN"] = seri_start_ton;
                                    DesRow["SERI_END_IN"] = seri_end_ton;
                                    DesRow["SERI_QUANTITY_IN"] = Convert.ToInt32(DesRow["SERI_END_IN"]) - Convert.ToInt32(DesRow["SERI_START_IN"]) + 1;
                                }

                                DesRow["SERI_START_ENDDING"] = seri_start_ton;
                                DesRow["SERI_END_ENDDING"] = seri_end_ton;
                                DesRow["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(DesRow["SERI_END_ENDDING"]) - Convert.ToInt32(DesRow["SERI_START_ENDDING"]) + 1;

                                DesTable.Rows.Add(DesRow);

                                if (seri_ton == Convert.ToInt32(drvIn["SERI_END"]))
                                {
                                    htSerialTon.Remove(seri_ton);
                                }
                                // The next pass starts after this run's last serial; the break
                                // makes the outer loop re-sort what is left.
                                seri_start_ton = seri_ton + 1;
                                break;
                            }
                        }
                    }
                }
                htSerialTon.Clear();
            }
            else
            {
                //-------------------------------------------
                // Nhap nhung xuat chua phan bo cho seri
                //-------------------------------------------
                DataRow DesRow = DesTable.NewRow();
                // With no matching issue, the ending range equals the BEGINNING or IN range; for
                // example IN 101-150 gives SERI_QUANTITY_ENDDING 50.
                DesRow.ItemArray = drvIn.Row.ItemArray;
                if (drvIn["DATA_TYPE"].ToString().Trim() == "BEGIN")
                {
                    DesRow["SERI_START_ENDDING"] = DesRow["SERI_START_BEGINNING"];
                    DesRow["SERI_END_ENDDING"] = DesRow["SERI_END_BEGINNING"];
                    DesRow["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(DesRow["SERI_END_BEGINNING"]) - Convert.ToInt32(DesRow["SERI_START_BEGINNING"]) + 1;
                }
                else
                {
                    DesRow["SERI_START_ENDDING"] = DesRow["SERI_START_IN"];
                    DesRow["SERI_END_ENDDING"] = DesRow["SERI_END_IN"];
                    DesRow["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(DesRow["SERI_END_IN"]) - Convert.ToInt32(DesRow["SERI_START_IN"]) + 1;
                }
                DesTable.Rows.Add(DesRow);              
			}
		}

        /// <summary>
        /// True when HUY_DOI has a row whose old serial equals serie_no and whose old series equals
        /// prints_serie; the series is compared as passed, already trimmed by the caller.
        /// </summary>
        private bool IsExistsHuyDoCapDoi(int serie_no, string prints_serie)
        {
            DataView dv = new DataView(DataSet.Tables["HUY_DOI"], "SERI_NO_OLD = " + serie_no.ToString() + " and PRINTS_SERIE_OLD = '" + prints_serie + "'", "", DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                return true;
            }

            return false;
        }
    }

}
