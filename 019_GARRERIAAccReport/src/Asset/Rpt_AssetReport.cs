/*
 * Builds a fixed-asset report for one transaction id that sets book quantities beside physical
 * count quantities for each asset. CalculateReport stacks five asset_view queries into the shared
 * template table, each filling one quantity column while the others are zeroed. It loads opening
 * and in-period count adjustments into two side tables, groups the rows, and adds one column per
 * configured operation and one per configured count status. Prepare then labels those added
 * columns using the id lists and table names that CalculateReport stored in fields, so
 * CalculateReport has to run first.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.Tools;


namespace GARRERIA.AccReport.Asset
{
    [Serializable()]
    public class Rpt_AssetReport : GARRERIAReport
    {
        /// <summary>
        /// Filled only by the constructor that takes no report code; the other constructor leaves
        /// it null.
        /// </summary>
        private DataTable asset_view;
        /// <summary>
        /// Lookup table named by TABLE_NAME2; Prepare takes the display names for the status
        /// columns from it.
        /// </summary>
        private string tablename2;
        /// <summary>
        /// Definition of the table named by tablename, loaded in CalculateReport and read in
        /// Prepare for operation column names.
        /// </summary>
        DataTable table;
        /// <summary>
        /// Definition of the table named by tablename2, used the same way for status column names.
        /// </summary>
        DataTable table2;
        /// <summary>
        /// Comma-separated operation ids from COLUMN_NAME; each one becomes a QTY_ASC_ or a
        /// QTY_DESC_ column.
        /// </summary>
        private string colname;
        /// <summary>
        /// Comma-separated count status ids from COLUMN_NAME2; each one becomes an
        /// ACTUAL_QUANTITY_ENDING_ column.
        /// </summary>
        private string colname2;
        private string tablename;
        /// <summary>
        /// Compared in Prepare against 10, 25 and 39 to choose Num_File_Report.
        /// </summary>
        private int numfield;
        /// <summary>
        /// Transaction id that every query filters on; the adjustment queries match it with
        /// 'ADJUSTMENT_' put in front.
        /// </summary>
        private string mTranID = string.Empty;


        /// <summary>
        /// Stores the transaction id and loads nothing; the caller supplies the report code.
        /// </summary>
        public Rpt_AssetReport(String ma_baocao, GARRERIAMain garreriaMain, string tranid)
            : base(ma_baocao, garreriaMain)
        {
            mTranID = tranid;
        }
        /// <summary>
        /// Uses the fixed report code RPT_ASSETJOURNAL and also loads that transaction's asset_view
        /// rows into the DataSet table Asset_View.
        /// </summary>
        public Rpt_AssetReport(GARRERIAMain garreriaMain, string tranid)
            : base("RPT_ASSETJOURNAL", garreriaMain)
        {
            mTranID = tranid;
            string sql = "select * from asset_view where TRAN_ID='" + SqlLiteral(mTranID) + "'";
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, "Asset_View");
            asset_view = DataSet.Tables["Asset_View"];
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each quote, so ab'c
        /// becomes ab''c; null gives an empty string instead of an exception.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        public override void CalculateReport()
        {
            // All four config values are kept in fields because Prepare splits colname and
            // colname2 and reads both table names later.
            colname = Sys_Report_Config.GetConfigValue("COLUMN_NAME").ToString();
            tablename = Sys_Report_Config.GetConfigValue("TABLE_NAME").ToString();
            colname2 = Sys_Report_Config.GetConfigValue("COLUMN_NAME2").ToString();
            tablename2 = Sys_Report_Config.GetConfigValue("TABLE_NAME2").ToString();
            /// Lấy dữ liệu trước năm báo cáo
            String sql = @" select FA_OPERATION_ID, PR_KEY_CTU as PR_KEY_FA, asset_view.ASSET_NO, asset_view.ASSET_ID, asset_view.DESCRIPTION, asset_view.MANU_YEAR, asset_view.USE_DATE, YEAR(asset_view.USE_DATE) AS USE_YEAR, asset_view.PR_DETAIL_ID, asset_view.PR_DETAIL_NAME,  asset_view.MANU_COUNTRY, asset_view.UNIT, asset_view.QUANTITY_DETAIL as BOOK_QUANTITY_BEGINNING,  asset_view.QUANTITY*0 as BOOK_QUANTITY_INCREASE,asset_view.QUANTITY*0 as BOOK_QUANTITY_DECREASE,  asset_view.QUANTITY*0 AS QTY,  asset_view.QUANTITY*0 as ACTUAL_QUANTITY_BEGINNING, asset_view.QUANTITY*0 as ACTUAL_QUANTITY_ENDING,'' AS NOTE1, '' AS NOTE2, '' AS FA_FREQUENCY_NAME    from asset_view  WHERE " + FilterString.Replace("ORGANIZATION_ID", "asset_view.ORGANIZATION_ID") + " AND dbo.ASSET_VIEW.TRAN_ID='" + SqlLiteral(mTranID) + "' AND EFFECTIVE_DATE < " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + @" ";

            // Opening book balance, part one: each row effective before the first day of the
            // report year adds its QUANTITY_DETAIL to BOOK_QUANTITY_BEGINNING. The other quantity
            // columns come back as QUANTITY*0, and all five queries share one column list, so
            // their rows fit into the same table.
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Each load into Template_Table_Tmp adds rows to that same table, so the five queries
            // stack up before grouping.
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            //Lấy dữ liệu trong 1 năm báo cáo  - tăng trước báo cáo             
            sql = @" select FA_OPERATION_ID,PR_KEY_CTU as PR_KEY_FA, asset_view.ASSET_NO, asset_view.ASSET_ID, asset_view.DESCRIPTION, asset_view.MANU_YEAR,  asset_view.USE_DATE, YEAR(asset_view.USE_DATE) AS USE_YEAR,  asset_view.PR_DETAIL_ID, asset_view.PR_DETAIL_NAME, asset_view.MANU_COUNTRY, asset_view.UNIT, QUANTITY_INCREASE as BOOK_QUANTITY_BEGINNING,  asset_view.QUANTITY*0 as BOOK_QUANTITY_INCREASE,asset_view.QUANTITY*0 as BOOK_QUANTITY_DECREASE, asset_view.QUANTITY*0 AS QTY,  asset_view.QUANTITY*0 as ACTUAL_QUANTITY_BEGINNING, asset_view.QUANTITY*0 as ACTUAL_QUANTITY_ENDING,'' AS NOTE1, '' AS NOTE2, '' AS FA_FREQUENCY_NAME   from asset_view  WHERE " + FilterString.Replace("ORGANIZATION_ID", "asset_view.ORGANIZATION_ID") + " AND dbo.ASSET_VIEW.TRAN_ID='" + SqlLiteral(mTranID) + "' AND EFFECTIVE_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " AND EFFECTIVE_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) + @"";

            // Part two: rows effective from the start of the year up to, but not including, the
            // period start add QUANTITY_INCREASE to the opening balance. For a period starting in
            // April, the January to March entries land here.
            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            // Lấy dữ liệu trong 1 năm báo cáo - giảm trước báo cáo
            sql = @" select FA_OPERATION_ID,PR_KEY_CTU as PR_KEY_FA, asset_view.ASSET_NO, asset_view.ASSET_ID, asset_view.DESCRIPTION, asset_view.MANU_YEAR,  asset_view.USE_DATE, YEAR(asset_view.USE_DATE) AS USE_YEAR,  asset_view.PR_DETAIL_ID, asset_view.PR_DETAIL_NAME, asset_view.MANU_COUNTRY, asset_view.UNIT, QUANTITY_DETAIL * (-1) as BOOK_QUANTITY_BEGINNING,  asset_view.QUANTITY*0 as BOOK_QUANTITY_INCREASE,asset_view.QUANTITY*0 as BOOK_QUANTITY_DECREASE,  asset_view.QUANTITY*0 AS QTY,  asset_view.QUANTITY*0 as ACTUAL_QUANTITY_BEGINNING, asset_view.QUANTITY*0 as ACTUAL_QUANTITY_ENDING,'' AS NOTE1, '' AS NOTE2, '' AS FA_FREQUENCY_NAME   from asset_view  WHERE " + FilterString.Replace("ORGANIZATION_ID", "asset_view.ORGANIZATION_ID") + " AND dbo.ASSET_VIEW.TRAN_ID='" + SqlLiteral(mTranID) + "' AND END_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " AND END_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) + " AND LIQUID_DATE IS NOT NULL AND END_DATE = LIQUID_DATE ";

            // Part three: a liquidated asset whose END_DATE equals LIQUID_DATE and falls between
            // year start and period start takes its QUANTITY_DETAIL, negated, off the opening
            // balance.
            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            
            /// Chi tiết tăng trong kỳ
            sql = @" select FA_OPERATION_ID,PR_KEY_CTU as PR_KEY_FA, asset_view.ASSET_NO, asset_view.ASSET_ID, asset_view.DESCRIPTION, asset_view.MANU_YEAR,  asset_view.USE_DATE, YEAR(asset_view.USE_DATE) AS USE_YEAR,  asset_view.PR_DETAIL_ID, asset_view.PR_DETAIL_NAME, asset_view.MANU_COUNTRY, asset_view.UNIT, QUANTITY * 0 as BOOK_QUANTITY_BEGINNING,  asset_view.QUANTITY_INCREASE as BOOK_QUANTITY_INCREASE,asset_view.QUANTITY*0 as BOOK_QUANTITY_DECREASE, asset_view.QUANTITY*0 AS QTY,  asset_view.QUANTITY*0 as ACTUAL_QUANTITY_BEGINNING, asset_view.QUANTITY*0 as ACTUAL_QUANTITY_ENDING,'' AS NOTE1, '' AS NOTE2, '' AS FA_FREQUENCY_NAME   from asset_view  WHERE " + FilterString.Replace("ORGANIZATION_ID", "asset_view.ORGANIZATION_ID") + " AND dbo.ASSET_VIEW.TRAN_ID='" + SqlLiteral(mTranID) + "' AND EFFECTIVE_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND EFFECTIVE_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND INC_DEC = 1";

            // In-period entries with INC_DEC = 1 fill BOOK_QUANTITY_INCREASE. Both bounds are
            // inclusive here, unlike the strict < in the earlier ranges, so DayStart belongs to
            // the period and not to the opening balance.
            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            // Chi tiết giảm trong kỳ
            sql = @" select FA_OPERATION_ID,PR_KEY_CTU as PR_KEY_FA, asset_view.ASSET_NO, asset_view.ASSET_ID, asset_view.DESCRIPTION, asset_view.MANU_YEAR,  asset_view.USE_DATE, YEAR(asset_view.USE_DATE) AS USE_YEAR,  asset_view.PR_DETAIL_ID, asset_view.PR_DETAIL_NAME, asset_view.MANU_COUNTRY, asset_view.UNIT, QUANTITY * 0 as BOOK_QUANTITY_BEGINNING,  asset_view.QUANTITY_INCREASE*0 as BOOK_QUANTITY_INCREASE,asset_view.QUANTITY_INCREASE * (-1) as BOOK_QUANTITY_DECREASE, asset_view.QUANTITY*0 AS QTY,  asset_view.QUANTITY*0 as ACTUAL_QUANTITY_BEGINNING, asset_view.QUANTITY*0 as ACTUAL_QUANTITY_ENDING,'' AS NOTE1, '' AS NOTE2, '' AS FA_FREQUENCY_NAME   from asset_view  WHERE " + FilterString.Replace("ORGANIZATION_ID", "asset_view.ORGANIZATION_ID") + " AND dbo.ASSET_VIEW.TRAN_ID='" + SqlLiteral(mTranID) + "' AND EFFECTIVE_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND EFFECTIVE_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND INC_DEC = 0";
            // Entries with INC_DEC = 0 in the same range fill BOOK_QUANTITY_DECREASE with
            // QUANTITY_INCREASE multiplied by -1.
            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            /// Chi tiết phần kiểm kê hồi đầu kỳ
            sql = @" select PR_KEY_FA as PR_KEY_FA, ADJUSTMENT_ASSET.ASSET_NO, ADJUSTMENT_ASSET.ASSET_ID,ADJUSTMENT_DATE,  ADJUSTMENT_ASSET.ACTUAL_QUANTITY as ACTUAL_QUANTITY_BEGINNING, ADJUSTMENT_ASSET.ACTUAL_QUANTITY*0 as ACTUAL_QUANTITY_ENDING   from ADJUSTMENT_ASSET  WHERE TRAN_ID = 'ADJUSTMENT_' + '" + SqlLiteral(mTranID) + "' and ADJUSTMENT_DATE <= " + Functions.ParseDate(ReportPeriod.DayStart.AddDays(-1));
            
            // Opening counts: adjustments dated up to the day before the period starts go to the
            // side table ADJUSTMENT_DK, with the counted quantity as ACTUAL_QUANTITY_BEGINNING.
            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, "ADJUSTMENT_DK");

            /// Chi tiết phần kiểm kê cuối kỳ
            sql = @" select PR_KEY_FA as PR_KEY_FA, ADJUSTMENT_ASSET.ADJUSTMENT_STATUS_ID, ADJUSTMENT_ASSET.ASSET_NO, ADJUSTMENT_ASSET.ASSET_ID, ADJUSTMENT_DATE, NOTE1, NOTE2, ADJUSTMENT_ASSET.FA_FREQUENCY_ID,DM_FA_FREQUENCY.FA_FREQUENCY_NAME, ADJUSTMENT_ASSET.ACTUAL_QUANTITY*0 as ACTUAL_QUANTITY_BEGINNING, ADJUSTMENT_ASSET.ACTUAL_QUANTITY as ACTUAL_QUANTITY_ENDING   from ADJUSTMENT_ASSET LEFT JOIN DM_FA_FREQUENCY ON ADJUSTMENT_ASSET.FA_FREQUENCY_ID = DM_FA_FREQUENCY.FA_FREQUENCY_ID   WHERE TRAN_ID = 'ADJUSTMENT_' + '" + SqlLiteral(mTranID) + "' and ADJUSTMENT_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and ADJUSTMENT_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart);

            // Closing counts: adjustments inside the period go to ADJUSTMENT_CK with status, notes
            // and frequency name. The LEFT JOIN keeps adjustments that have no matching frequency
            // row, with a null name.
            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, "ADJUSTMENT_CK");


            // Tổng hợp lại báo cáo           
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "PR_KEY_FA,FA_OPERATION_ID", "BOOK_QUANTITY_BEGINNING,BOOK_QUANTITY_INCREASE,BOOK_QUANTITY_DECREASE,QTY,ACTUAL_QUANTITY_BEGINNING");
            
            // Tạo column phòng
            DataColumn columnQuan3 = new DataColumn("BOOK_QUANTITY_ENDING", System.Type.GetType("System.Decimal"));
            // After the first GroupTable call over PR_KEY_FA and FA_OPERATION_ID, a decimal column
            // for the ending book balance is added; it is filled only after the second grouping
            // below.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(columnQuan3);
            DataView dv = null;

            table = GARRERIAMain.TableManager.LoadTableDefinition(tablename);
            table2 = GARRERIAMain.TableManager.LoadTableDefinition(tablename2); 
            string[] operationIds;
            string[] statusIds;
            // Splitting an empty config value gives one empty id, so the loop below always runs at
            // least once and filed_tmp always has a leading comma to drop.
            operationIds = colname.Split(',');
            statusIds = colname2.Split(',');
            // Declared outside the loop. When the INC_DEC lookup returns no row or null, the
            // previous id's value is kept, and 0 (a decrease column) applies for the first id.
            short inc_tranid = 0;

            // Gathers ",QTY_ASC_x" or ",QTY_DESC_x" for each id; the list is passed to the second
            // grouping so that the new columns are summed.
            string filed_tmp = "";

            // One pass per configured operation: its INC_DEC decides whether its column is an
            // increase (ASC) or a decrease (DESC) column. Adding the same column name twice
            // throws, so duplicate ids in the config fail here.
            foreach (var item in operationIds)
            {
                sql = @"SELECT INC_DEC FROM DM_FA_OPERATION where FA_OPERATION_ID = '" + SqlLiteral(item) + "'";


                command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                object res = GARRERIAMain.DbMain.ExecuteScalar(command);
                if (res != null && res != DBNull.Value)
                {
                    inc_tranid = Convert.ToInt16(res);
                }

                if (inc_tranid == 1)
                {
                    DataColumn columnQuan = new DataColumn("QTY_ASC_" + item, System.Type.GetType("System.Decimal"));
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(columnQuan);
                    filed_tmp = filed_tmp + ",QTY_ASC_" + item;
                }
                else
                {
                    DataColumn columnQuan = new DataColumn("QTY_DESC_" + item, System.Type.GetType("System.Decimal"));
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(columnQuan);
                    filed_tmp = filed_tmp + ",QTY_DESC_" + item;
                }
                // Each row gets the operation's own increase or decrease quantity when its
                // FA_OPERATION_ID matches, and 0 otherwise. Example: asset K with operation A
                // increasing 3 and operation B increasing 2 ends, after grouping, with QTY_ASC_A =
                // 3 and QTY_ASC_B = 2.
                foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    if (row["FA_OPERATION_ID"].ToString() == item)
                    {
                        if (inc_tranid == 1)
                        {
                            row["QTY_ASC_" + item] = row["BOOK_QUANTITY_INCREASE"];
                        }
                        else
                        {
                            row["QTY_DESC_" + item] = row["BOOK_QUANTITY_DECREASE"];
                        }
                    }
                    else
                    {
                        if (inc_tranid == 1)
                        {
                            row["QTY_ASC_" + item] = 0;
                        }
                        else
                        {
                            row["QTY_DESC_" + item] = 0;
                        }
                    }
                    // The latest opening count for the asset is found by sorting its ADJUSTMENT_DK
                    // rows by ADJUSTMENT_DATE descending and taking the first; an asset with no
                    // count keeps its zero.
                    dv = new DataView(DataSet.Tables["ADJUSTMENT_DK"], "PR_KEY_FA = '" + row["PR_KEY_FA"].ToString() + "'", "ADJUSTMENT_DATE DESC", DataViewRowState.CurrentRows);

                    if(dv.Count > 0)
                    {
                        row["ACTUAL_QUANTITY_BEGINNING"] = dv[0]["ACTUAL_QUANTITY_BEGINNING"];
                    }
                }
            }
            // Drops the leading comma: ",QTY_ASC_A,QTY_DESC_B" becomes "QTY_ASC_A,QTY_DESC_B".
            filed_tmp = filed_tmp.Substring(1, filed_tmp.Length - 1);

             

            // Second grouping by PR_KEY_FA alone, over the book quantities and the operation
            // columns; ACTUAL_QUANTITY_BEGINNING is not among the listed columns.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "PR_KEY_FA", "QTY,BOOK_QUANTITY_INCREASE,BOOK_QUANTITY_DECREASE,BOOK_QUANTITY_BEGINNING," + filed_tmp);

            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Ending book balance is beginning plus increase minus decrease, so 10 + 3 - 1
                // gives 12. The (decimal) casts throw if any of the three values is DBNull or not
                // a decimal.
                row["BOOK_QUANTITY_ENDING"] = (decimal)row["BOOK_QUANTITY_BEGINNING"] + (decimal)row["BOOK_QUANTITY_INCREASE"] - (decimal)row["BOOK_QUANTITY_DECREASE"];
            }

            // One column per configured count status. An asset fills a status column only when its
            // latest in-period count carries that status, so each asset sets at most one status
            // column and the others stay DBNull.
            foreach (var item in statusIds)
            {

                DataColumn columnQuan = new DataColumn("ACTUAL_QUANTITY_ENDING_" + item, System.Type.GetType("System.Decimal"));
                DataSet.Tables[Template_Table_Tmp].Columns.Add(columnQuan);

                foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    dv = new DataView(DataSet.Tables["ADJUSTMENT_CK"], "PR_KEY_FA = '" + row["PR_KEY_FA"].ToString() + "'", "ADJUSTMENT_DATE DESC", DataViewRowState.CurrentRows);
                    // Only the latest adjustment, the first row of the descending view, is
                    // checked; an earlier adjustment with a matching status does not count.
                    if (dv.Count > 0 && dv[0]["ADJUSTMENT_STATUS_ID"].ToString() == item)
                    {
                        row["ACTUAL_QUANTITY_ENDING_" + item] = dv[0]["ACTUAL_QUANTITY_ENDING"];
                        // The general ending count, the notes and the frequency name come from
                        // that same adjustment.
                        row["ACTUAL_QUANTITY_ENDING"] = dv[0]["ACTUAL_QUANTITY_ENDING"];
                        row["NOTE1"] = dv[0]["NOTE1"];
                        row["NOTE2"] = dv[0]["NOTE2"];
                        row["FA_FREQUENCY_NAME"] = dv[0]["FA_FREQUENCY_NAME"];

                    }
                }
            }


        }

        /// <summary>
        /// Labels the dynamic columns with names from the lookup tables. It needs colname, colname2
        /// and the tables set by CalculateReport; if it runs before that, colname is null and Split
        /// throws.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // A temporary key on field_id lets Rows.Find look fields up by name; it is cleared
            // again at the end.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };

            string[] operationIds = colname.Split(new char[] { ',' });

            foreach (string element in operationIds)
            {

                // CalculateReport gives an id either a QTY_ASC_ or a QTY_DESC_ column, so both
                // names are tried and only fields that exist are labelled, using the id's value
                // from the operation table.
                DataRow row_field = sys_reportfield.DataTable.Rows.Find("QTY_ASC_" + element);
                if (row_field != null)
                    GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row_field["field_id"], GARRERIAMain.TableManager.GetRowValue(table, tablename, element));


                row_field = sys_reportfield.DataTable.Rows.Find("QTY_DESC_" + element);
                if (row_field != null)
                    GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row_field["field_id"], GARRERIAMain.TableManager.GetRowValue(table, tablename, element));
            }

            string[] statusIds = colname2.Split(new char[] { ',' });
            foreach (string element in statusIds)
            {
                // Status columns take their names from the second lookup table.
                DataRow row_field = sys_reportfield.DataTable.Rows.Find("ACTUAL_QUANTITY_ENDING_" + element);
                if (row_field != null)
                    GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row_field["field_id"], GARRERIAMain.TableManager.GetRowValue(table2, tablename2, element));
            }
            sys_reportfield.DataTable.PrimaryKey = null;

            // Over 39 sets Num_File_Report to 4 outright. Over 25 or over 10 only raises it to 3
            // or 2 and never lowers it, so numfield 30 with Num_File_Report already 4 leaves it at
            // 4.
            if (numfield > 39)
            {
                Num_File_Report = 4;
            }
            else if (numfield > 25)
            {
                if (Num_File_Report < 3)
                {
                    Num_File_Report = 3;
                }
            }
            else if (numfield > 10)
            {
                if (Num_File_Report < 2)
                {
                    Num_File_Report = 2;
                }
            }

        }

    }
}
