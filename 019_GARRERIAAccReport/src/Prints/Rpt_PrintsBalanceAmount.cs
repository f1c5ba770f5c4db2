using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// <para><b>Mục Đích :</b> Kế thừa lớp GARRERIAReport, 
    /// thiết lập báo cáo Tổng hợp số lượng, số tiền theo số của từng loại ấn chỉ đầu kỳ + phát sinh trong kỳ.</para>
    /// </summary>
    [Serializable]
    public class Rpt_PrintsBalanceAmount : GARRERIAReport
    {
        private bool mByBatchNo;
        private bool mIsAdjustment; //Lấy trên báo cáo phát sinh. Loại trừ các giao dịch điều chỉnh có tran_id là tran_id_print_adjuxtment
        /// <summary>
        /// Contructor chỉ rõ báo cáo nào, chế độ cấu hình nào
        /// </summary>
        /// <param name="report_id">Mã báo cáo</param>
        /// <param name="ftsmain">Chế độ chạy</param>
        public Rpt_PrintsBalanceAmount(string report_id, GARRERIAMain ftsmain, bool bybatchno, bool adjustment)
            : base(report_id, ftsmain)
        {
            mByBatchNo = bybatchno;
            mIsAdjustment = adjustment;
        }

        /// <summary>
        /// Báo cáo Tổng hợp số lượng, số tiền theo số của từng loại
        /// ấn chỉ đầu kỳ + phát sinh trong kỳ.
        /// </summary>
        public override void CalculateReport()
        {
            string strSQL;
            string pre_filter_string = this.FilterString;
            // Only warehouses of class '01' are included in every branch of the union.
            pre_filter_string += " AND WAREHOUSE_CLASS_ID='01'";
            // Read in both modes, but only bound as a parameter when adjustments are excluded.
            string tran_id_adjustment_print = this.GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_PRINT_ADJUSTMENT").ToString().Trim(); // Tran_Id Điều chỉnh
            if (mIsAdjustment)
            {
                // Opening balance plus receipts ('N', QUANTITY +1) minus issues ('X', QUANTITY -1,
                // AMOUNT negated). Transactions before DayEnd are all kept; on DayEnd itself only
                // those whose TRAN_ID differs from the adjustment id are kept.
                strSQL = @"(SELECT ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END, cast( 1 as INT) AS QUANTITY,UNIT_PRICE,AMOUNT FROM PRINTS_BALANCE1_VIEW  WHERE " + pre_filter_string + @")
                UNION ALL (SELECT ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END, cast( 1 as INT) AS QUANTITY,UNIT_PRICE,AMOUNT FROM PRINTS_VIEW  WHERE ISSUE_RECEIVE='N' AND " + pre_filter_string + @" AND (TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @" or (TRAN_DATE = " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @" AND TRAN_ID <> @TRAN_ID_ADJUSTMENT)))
                UNION ALL (SELECT ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END, cast( -1 as INT) AS QUANTITY,UNIT_PRICE,AMOUNT*-1 AS AMOUNT FROM PRINTS_VIEW  WHERE ISSUE_RECEIVE='X' AND " + pre_filter_string + @" AND (TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @" or (TRAN_DATE = " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @" AND TRAN_ID <> @TRAN_ID_ADJUSTMENT)))";
            }
            else
            {
                // Without exclusion, every receipt and issue up to and including DayEnd counts.
                strSQL = @"(SELECT ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END, cast( 1 as INT) AS QUANTITY,UNIT_PRICE,AMOUNT FROM PRINTS_BALANCE1_VIEW  WHERE " + pre_filter_string + @")
                UNION ALL (SELECT ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END, cast( 1 as INT) AS QUANTITY,UNIT_PRICE,AMOUNT FROM PRINTS_VIEW  WHERE ISSUE_RECEIVE='N' AND " + pre_filter_string + @" AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @")
                UNION ALL (SELECT ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END, cast( -1 as INT) AS QUANTITY,UNIT_PRICE,AMOUNT *-1 AS AMOUNT FROM PRINTS_VIEW  WHERE ISSUE_RECEIVE='X' AND " + pre_filter_string + @" AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @")";
            }
            DbCommand oCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // @TRAN_ID_ADJUSTMENT appears only in the adjustment query, so the parameter is added
            // only then.
            if (mIsAdjustment)
            {
                this.GARRERIAMain.DbMain.AddInParameter(oCmd, "@TRAN_ID_ADJUSTMENT", DbType.String, tran_id_adjustment_print);
            }
            this.GARRERIAMain.DbMain.LoadDataSet(oCmd, this.DataSet, "TMP1");
            System.Data.DataTable tmptable = this.DataSet.Tables["TMP1"];

            //Nhom du lieu
            Functions.GroupTable(this.DataSet, "TMP1", "TMP1", "ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END,UNIT_PRICE", "QUANTITY,AMOUNT");

            //Tach lot nho ra
            if (!mByBatchNo)
            {
                tmptable = this.DataSet.Tables["TMP1"].Clone();
                tmptable.TableName = Template_Table_Tmp;
                this.DataSet.Tables.Add(tmptable);
                // Sorting by the four keys and then SERI_START is what lets a single pass merge
                // ranges, since only the last open row is compared with each next row.
                DataView oView = new DataView(this.DataSet.Tables["TMP1"], "1=1", "ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,SERI_START", DataViewRowState.CurrentRows);
                DataRow oNewRow = null;
                foreach (DataRowView rowView in oView)
                {
                    DataRow row = rowView.Row;
                    // The first row opens the first range.
                    if (oNewRow == null)
                    {
                        oNewRow = tmptable.NewRow();
                        oNewRow.ItemArray = (object[])row.ItemArray.Clone();
                        tmptable.Rows.Add(oNewRow);
                        continue;
                    }
                    // A row joins the open range only when the four keys match and its SERI_START
                    // follows the open SERI_END directly; e.g. open 1..50 and row 51..100 become
                    // 1..100 with quantities and amounts summed. The casts need SERI_START,
                    // SERI_END and QUANTITY to be int and AMOUNT to be decimal, and a null value
                    // throws.
                    if (oNewRow["PRINTS_ID"].ToString().Trim() == row["PRINTS_ID"].ToString().Trim() && oNewRow["ORGANIZATION_ID"].ToString().Trim() == row["ORGANIZATION_ID"].ToString().Trim() && oNewRow["prints_serie"].ToString().Trim() == row["prints_serie"].ToString().Trim() && oNewRow["warehouse_id"].ToString().Trim() == row["warehouse_id"].ToString().Trim() && (int)oNewRow["SERI_END"] == (int)row["SERI_START"] - 1)
                    {
                        oNewRow["QUANTITY"] = ((int)oNewRow["QUANTITY"] + (int)row["QUANTITY"]);
                        oNewRow["AMOUNT"] = ((decimal)oNewRow["AMOUNT"] + (decimal)row["AMOUNT"]);
                        oNewRow["SERI_END"] = row["SERI_END"];
                        continue;
                    }
                    // A row whose serial range lies wholly inside the open range has its quantity
                    // and amount added to the open range; any other row, including one with a
                    // gap or a partial overlap, starts a new range.
                    if (oNewRow["PRINTS_ID"].ToString().Trim() == row["PRINTS_ID"].ToString().Trim() && oNewRow["ORGANIZATION_ID"].ToString().Trim() == row["ORGANIZATION_ID"].ToString().Trim() && oNewRow["prints_serie"].ToString().Trim() == row["prints_serie"].ToString().Trim() && oNewRow["warehouse_id"].ToString().Trim() == row["warehouse_id"].ToString().Trim() && (int)oNewRow["SERI_START"] <= (int)row["SERI_START"] && (int)oNewRow["SERI_END"] >= (int)row["SERI_END"])
                    {
                        oNewRow["QUANTITY"] = ((int)oNewRow["QUANTITY"] + (int)row["QUANTITY"]);
                        oNewRow["AMOUNT"] = ((decimal)oNewRow["AMOUNT"] + (decimal)row["AMOUNT"]);
                        continue;
                    }
                    else
                    {
                        // Copying the whole ItemArray keeps every column of the row that starts
                        // the new range.
                        oNewRow = tmptable.NewRow();
                        oNewRow.ItemArray = (object[])row.ItemArray.Clone();
                        tmptable.Rows.Add(oNewRow);
                    }
                }

            }
            else
            {
                // With batch numbers kept, rows are copied unmerged into the template table.
                tmptable = this.DataSet.Tables["TMP1"].Copy();
                tmptable.TableName = Template_Table_Tmp;
                this.DataSet.Tables.Add(tmptable);
            }
            // TMP1 is removed from the dataset once its rows have been moved into the template
            // table.
            tmptable = this.DataSet.Tables["TMP1"];
            this.DataSet.Tables.Remove(tmptable);
            Functions.ClearTable(tmptable);     //Xóa bảng tạm khỏi dataset

        }
    }
}
