/*
 * Builds the prints adjustment report for one day by loading PRINTS_ADJUSTMENT rows dated
 * ReportPeriod.DayEnd into a scratch table, TMP1. With isgroup false, TMP1 is copied unchanged
 * into the template table. With isgroup true, rows are grouped and then sorted, and runs of
 * consecutive serial numbers for the same PRINTS_ID, PRINTS_SERIE and WAREHOUSE_ID are merged into
 * one row. Each merged row copies its BOOK values into ACTUAL_* and sets DIFF_* to zero or empty.
 * Either way TMP1 is removed from the DataSet at the end.
 */
using System;
using System.Data;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Prints
{
    [Serializable()]
    public  class Rpt_PrintsAdjustment : GARRERIAReport
    {
        /// <summary>
        /// Set once by the constructor; it chooses between the merge path and the plain copy.
        /// </summary>
        bool mIsGroup;
        public Rpt_PrintsAdjustment(string report_id, GARRERIAMain ftsmain, bool isgroup)
            : base(report_id, ftsmain)
        {
            mIsGroup = isgroup;
        }

         public override void CalculateReport()
         {
             string sql = "SELECT * FROM PRINTS_ADJUSTMENT WHERE ADJUSTMENT_DATE=" + GARRERIAMain.BuildParameterName("ADJUSTMENT_DATE") + " AND " + FilterString;
             System.Data.Common.DbCommand ncmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
             // Only DayEnd is used, and the filter is an equality, so the report covers a single
             // date.
             GARRERIAMain.DbMain.AddInParameter(ncmd, "ADJUSTMENT_DATE", System.Data.DbType.Date, ReportPeriod.DayEnd);
             GARRERIAMain.DbMain.LoadDataSet(ncmd, DataSet, "TMP1");

             if (mIsGroup)
             {
                 // GroupTable is called with TMP1 as both source and target, the serial and price
                 // key columns, and BOOK_QUANTITY,BOOK_AMOUNT.
                 Functions.GroupTable(DataSet, "TMP1", "TMP1",
                     " PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,BATCH_NO,BATCH_QUANTITY,BOOK_SERI_START,BOOK_SERI_END,UNIT_PRICE",
                     "BOOK_QUANTITY,BOOK_AMOUNT");
                 // Clone copies only the schema, so the output table starts empty.
                 DataTable tblMain = DataSet.Tables["TMP1"].Clone();
                 tblMain.TableName = Template_Table_Tmp;
                 DataSet.Tables.Add(tblMain);
                 // The merge below compares each row only with the last output row, so this sort
                 // puts rows with the same prints, serie and warehouse next to each other in
                 // ascending start-serial order.
                 DataView dv1 = new DataView(DataSet.Tables["TMP1"], "1=1", "PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,BOOK_SERI_START", DataViewRowState.CurrentRows);
                 // Holds the output row that is still open and can be extended.
                 DataRow row = null;
                 foreach (DataRowView drv in dv1)
                 {
                     DataRow svrow = drv.Row;
                     if (row == null)
                     {
                         row = tblMain.NewRow();
                         row.ItemArray = (object[])svrow.ItemArray.Clone();
                         row["ACTUAL_QUANTITY"] = row["BOOK_QUANTITY"];
                         row["ACTUAL_AMOUNT"] = row["BOOK_AMOUNT"];
                         // ACTUAL_SERI is a single number or "start-end"; BOOK_SERI_START 101 and
                         // BOOK_SERI_END 150 give "101-150". The int casts require both serial
                         // columns to be non-null Int32.
                         if ((int)row["BOOK_SERI_START"] == (int)row["BOOK_SERI_END"])
                             row["ACTUAL_SERI"] = row["BOOK_SERI_START"];
                         else
                             row["ACTUAL_SERI"] = row["BOOK_SERI_START"] + "-" + row["BOOK_SERI_END"];
                         row["DIFF_QUANTITY"] = 0;
                         row["DIFF_AMOUNT"] = 0;
                         row["DIFF_SERI"] = string.Empty;
                         tblMain.Rows.Add(row);
                     }
                     else if (row["PRINTS_ID"].ToString() == svrow["PRINTS_ID"].ToString()
                         && row["prints_serie"].ToString() == svrow["prints_serie"].ToString()
                    && row["warehouse_id"].ToString() == svrow["warehouse_id"].ToString()
                    && (int)row["BOOK_SERI_END"] == (int)svrow["BOOK_SERI_START"] - 1)
                     {
                         // Reached when the key matches and this row starts one past the open
                         // row's end; open 1-50 and next 51-100 become 1-100 with quantities and
                         // amounts summed. The open row is already in tblMain, so it is not added
                         // again.
                         row["BOOK_QUANTITY"] = (int)row["BOOK_QUANTITY"] + (int)svrow["BOOK_QUANTITY"];
                         row["BOOK_AMOUNT"] = (decimal)row["BOOK_AMOUNT"] + (decimal)svrow["BOOK_AMOUNT"];
                         row["BOOK_SERI_END"] = svrow["BOOK_SERI_END"];
                         row["ACTUAL_QUANTITY"] = row["BOOK_QUANTITY"];
                         row["ACTUAL_AMOUNT"] = row["BOOK_AMOUNT"];
                         if ((int)row["BOOK_SERI_START"] == (int)row["BOOK_SERI_END"])
                             row["ACTUAL_SERI"] = row["BOOK_SERI_START"];
                         else
                             row["ACTUAL_SERI"] = row["BOOK_SERI_START"] + "-" + row["BOOK_SERI_END"];
                         row["DIFF_QUANTITY"] = 0;
                         row["DIFF_AMOUNT"] = 0;
                         row["DIFF_SERI"] = string.Empty;
                     }
                     else if (!(row["PRINTS_ID"].ToString() == svrow["PRINTS_ID"].ToString())
                  || !(row["prints_serie"].ToString() == svrow["prints_serie"].ToString())
                  || !(row["warehouse_id"].ToString() == svrow["warehouse_id"].ToString())
                    || ((int)row["BOOK_SERI_START"] > (int)svrow["BOOK_SERI_START"])
                    || ((int)row["BOOK_SERI_END"] < (int)svrow["BOOK_SERI_END"])
                    )
                     {
                         // Opens a new output row when the key changes or the serials leave a gap;
                         // open 1-50 then 60-70 qualifies because 50 < 70. A row lying wholly
                         // inside the open range, such as 10-20, meets no branch and is skipped.
                         row = tblMain.NewRow();
                         row.ItemArray = (object[])svrow.ItemArray.Clone();
                         row["ACTUAL_QUANTITY"] = row["BOOK_QUANTITY"];
                         row["ACTUAL_AMOUNT"] = row["BOOK_AMOUNT"];
                         if ((int)row["BOOK_SERI_START"] == (int)row["BOOK_SERI_END"])
                             row["ACTUAL_SERI"] = row["BOOK_SERI_START"];
                         else
                             row["ACTUAL_SERI"] = row["BOOK_SERI_START"] + "-" + row["BOOK_SERI_END"];
                         row["DIFF_QUANTITY"] = 0;
                         row["DIFF_AMOUNT"] = 0;
                         row["DIFF_SERI"] = string.Empty;
                         tblMain.Rows.Add(row);
                     }
                 }
             }
             else
             {
                 // Copy brings both the schema and the rows, unlike Clone above.
                 DataTable tblMain = DataSet.Tables["TMP1"].Copy();
                 tblMain.TableName = Template_Table_Tmp;
                 DataSet.Tables.Add(tblMain);
             }
             // TMP1 is removed and then cleared, so only the template table remains in the
             // DataSet.
             DataTable dtbxoa = DataSet.Tables["TMP1"];
             this.DataSet.Tables.Remove(dtbxoa);
             Functions.ClearTable(dtbxoa);
         }
    }
}
