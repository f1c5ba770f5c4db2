/*
 * Builds a job-level collection report. CalculateReport fills the Template_Table_Tmp table in
 * DataSet through ProcessData, and Prepare then uses that table's columns to decide which report
 * fields are shown. ProcessData passes Functions.GetTablePivot a grouped job query plus the
 * SUM(AMOUNT) and ACCOUNT_ID_INCOME arguments, then totals every non-key column of each result row
 * into SUM_AMOUNT. Prepare reads DataSet.Tables[Template_Table_Tmp], so CalculateReport must run
 * before it.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccReport.Sale
{
    [Serializable]
    public class Rpt_Bcth_Thutien : GARRERIAReport
    {
        public Rpt_Bcth_Thutien(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }

        public override void CalculateReport()
        {
            ProcessData(Template_Table_Tmp);
        }

        public void ProcessData(string tablename)
        {
            string sql = "";
            // The queried view filters on ACCOUNT_ID_INCOME, so conditions written against
            // ACCOUNT_ID are renamed before the filter is put into the SQL.
            FilterString = FilterString.Replace("ACCOUNT_ID", "ACCOUNT_ID_INCOME");
           
              // SUM_AMOUNT starts at 0 in every grouped row so the loop below can add into it.
              sql = "select JOB_CLASS_ID,JOB_ID,JOB_NAME,0 SUM_AMOUNT " +
                           "FROM SALE_VIEW where JOB_CLASS_ID is not null and  TRAN_DATE>=" + Functions.ParseDate(ReportPeriod.DayStart) + " and  TRAN_DATE<=" + Functions.ParseDate(ReportPeriod.DayEnd)  +
                           " and " + FilterString + " GROUP BY JOB_CLASS_ID,JOB_ID,JOB_NAME";

              DataTable tableData = Functions.GetTablePivot(GARRERIAMain, sql, "SUM(AMOUNT)", "ACCOUNT_ID_INCOME", "SALE_VIEW",Template_Table_Tmp);

              if (tableData != null)
              {
                  foreach (DataRow row in tableData.Rows)
                  {
                      // Every column other than the three job keys and SUM_AMOUNT is treated as an
                      // amount. For example, a row whose two extra columns hold 100 and 50 ends
                      // with SUM_AMOUNT 150.
                      foreach (DataColumn column in tableData.Columns)
                          if (column.ColumnName != "JOB_CLASS_ID" && column.ColumnName != "JOB_ID" && column.ColumnName !="JOB_NAME"
                              && column.ColumnName != "SUM_AMOUNT")
                          {
                              row["SUM_AMOUNT"] = Convert.ToDecimal(row["SUM_AMOUNT"])+ Convert.ToDecimal(row[tableData.Columns[column.ColumnName]]);
                          }
                      row.EndEdit();
                  }

                  // The result table is added to DataSet; Prepare later looks it up by
                  // Template_Table_Tmp.
                  DataSet.Tables.Add(tableData);
              }
              else
              {
                // The where 1=0 condition returns no rows, so this only creates an empty table
                // with the query's columns under Template_Table_Tmp. Prepare then still finds a
                // table to read.
                sql = " select JOB_CLASS_ID,SUM(AMOUNT) as HOCPHI,0 as RENBEVAN_AN,0 as RENBEVAN_OTO  " +
                         "FROM    SALE_VIEW where 1=0 and  TRAN_DATE>=" + Functions.ParseDate(ReportPeriod.DayStart) + " and  TRAN_DATE<=" + Functions.ParseDate(ReportPeriod.DayEnd) +
                         " and " + FilterString + " GROUP BY JOB_CLASS_ID";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
              }
        }

        public override void Prepare()
        {
            base.Prepare();

            // Counting starts at 3, so the first shown amount column gets field order 4.
            int fieldOrder = 3;

            foreach (DataColumn cl in DataSet.Tables[Template_Table_Tmp].Columns)
            {
                // Rows.Find searches by primary key, so report-field rows are keyed by column
                // name; columns without a field row are left untouched.
                DataRow rf = sys_reportfield.DataTable.Rows.Find(cl.ColumnName);

                if (rf != null && cl.ColumnName != "JOB_CLASS_ID" && cl.ColumnName != "JOB_ID" && cl.ColumnName != "JOB_NAME")
                {
                    
                    // A column is shown and summed only when its name occurs in FilterString at an
                    // index above 0; otherwise it is hidden. For example, two matching columns get
                    // orders 4 and 5.
                    if (FilterString.IndexOf(cl.ColumnName) > 0)
                    {
                        fieldOrder++;

                        rf["visible"] = 1;
                        rf["is_sum"] = 1;
                        rf["field_order"] = fieldOrder;
                    }
                    else
                    {
                      rf["visible"] = 0;
                    }
                }
            }

            // When its field row exists, SUM_AMOUNT is set after the loop, so it ends visible and
            // summed one place past the last shown column (6 in the example above), replacing
            // anything the loop set for it.
            DataRow r = sys_reportfield.DataTable.Rows.Find("SUM_AMOUNT");
            if (r != null)
            {
                r["visible"] = 1;
                r["is_sum"] = 1;
                r["field_order"] = fieldOrder + 1;
            }

            // Commits the field edits so the field table holds no pending changes.
            sys_reportfield.DataTable.AcceptChanges();
        }
    }

}
