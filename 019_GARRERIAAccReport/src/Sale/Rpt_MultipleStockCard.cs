/*
 * Builds a stock card in the template table for each combination of up to five report group
 * fields. Rows are coded by TRAN_TYPE: '00' for the opening balance, '01' for receipts, '02' for
 * issues, '03' for the period total and '04' for the closing balance. GetBalanceByField supplies
 * the balances. GetNonBalanceByField adds zero balance rows for groups that moved in the period
 * but have no balance. The gr field is filled while the '03' rows are built and read by
 * CalculateBalanceRow, so totals must come before opening balances. A final sorted pass writes the
 * running quantity and value onto every receipt and issue row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale
{
    [Serializable]
    public class Rpt_MultipleStockCard : GARRERIAReport
    {
        /// <summary>
        /// Holds the name of each non-empty group field at its Group_Field index and null
        /// elsewhere; the movement-total loop fills it and CalculateBalanceRow builds its filter
        /// from it.
        /// </summary>
        string[] gr = new string[5];

        public Rpt_MultipleStockCard(string ma_baocao,GARRERIAMain garreriaMain):base(ma_baocao,garreriaMain)
        {
             
        }

        public override void CalculateReport()
        {
            string groupfield = string.Empty;
            // Joins the non-empty group fields with commas, e.g. {"ITEM_ID", "", "WAREHOUSE_ID",
            // "", ""} gives "ITEM_ID,WAREHOUSE_ID" once the trailing comma is cut.
            for (int i = 0; i <= 4; i++)
            {
                if (Group_Field[i] != string.Empty)
                {
                    groupfield = groupfield + Group_Field[i] + ",";
                }
            }
            if (groupfield != string.Empty)
            {
                groupfield = groupfield.Substring(0, groupfield.Length - 1);
            }
            //Lay phat sinh nhap
            string sql = "select '01' AS TRAN_TYPE, PR_KEY, TRAN_ID,TRAN_NO,TRAN_NO AS IN_TRAN_NO, '' AS OUT_TRAN_NO, TRAN_DATE,COMMENTS,DESCRIPTION,  ACCOUNT_ID_CONTRA, " + groupfield + ",UNIT_PRICE, QUANTITY AS QTY_IN, AMOUNT AS AMOUNT_IN, AMOUNT*0 AS QTY_OUT, AMOUNT*0 AS AMOUNT_OUT  from warehouse_view  where ISSUE_RECEIVE='N' and " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            // Receipts (ISSUE_RECEIVE 'N') fill the IN columns and zero the OUT columns through
            // AMOUNT*0. The issue query below uses the same column list, so both loads fill the
            // same table columns.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            //Lay phat sinh xuat
            sql = "select '02' AS TRAN_TYPE, PR_KEY, TRAN_ID,TRAN_NO, '' AS IN_TRAN_NO, TRAN_NO AS OUT_TRAN_NO,TRAN_DATE,COMMENTS,DESCRIPTION,  ACCOUNT_ID_CONTRA, " + groupfield + ",UNIT_PRICE, QUANTITY*0 AS QTY_IN, AMOUNT*0 AS AMOUNT_IN, QUANTITY AS QTY_OUT, AMOUNT AS AMOUNT_OUT  from warehouse_view  where ISSUE_RECEIVE='X' and " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            // Issues (ISSUE_RECEIVE 'X') mirror the receipt query and put quantity and amount into
            // the OUT columns instead.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            //thêm cột quantity, amount 
            DataColumn datacolumn = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            // FONT_BOLD stays 0 on detail rows and is set to 1 on every summary row; the two
            // BEGINNING columns receive the running balance after each detail row.
            datacolumn.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(datacolumn);
            datacolumn = new DataColumn("QTY_BEGINNING", Type.GetType("System.Decimal"));
            datacolumn.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(datacolumn);
            datacolumn = new DataColumn("AMOUNT_BEGINNING", Type.GetType("System.Decimal"));
            datacolumn.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(datacolumn);

            //Tinh phat sinh tong theo group field           
            Functions.GroupTable(DataSet, Template_Table_Tmp, "ps", groupfield, "QTY_IN,AMOUNT_IN,QTY_OUT,AMOUNT_OUT");
            // "ps" has one row per group with the four movement columns summed, and each becomes a
            // '03' total row.
            DataTable dt = DataSet.Tables["ps"];
            foreach (DataRow r in dt.Rows)
            {
                DataRow row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["TRAN_TYPE"] = "03";
                row["FONT_BOLD"] = 1;
                // Summary rows carry Guid.Empty and an empty TRAN_ID, so they refer to no
                // transaction.
                row["PR_KEY"] = Guid.Empty;
                row["TRAN_ID"] = string.Empty;
                row["TRAN_NO"] = string.Empty;
                row["TRAN_DATE"] = DBNull.Value;
                row["COMMENTS"] = GARRERIAMain.MsgManager.Localize("TONG_PHAT_SINH");
                row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("TONG_PHAT_SINH");
                for (int i = 0; i < 5;i++)
                {
                    if (Group_Field[i] != string.Empty)
                    {
                        row[Group_Field[i]] = r[Group_Field[i]];
                        // gr is set only inside this loop, so when the period has no movements gr
                        // stays all null and CalculateBalanceRow changes nothing.
                        gr[i] = Group_Field[i];
                    }
                }
                row["QTY_IN"] = r["QTY_IN"];
                row["AMOUNT_IN"] = r["AMOUNT_IN"];
                row["QTY_OUT"] = r["QTY_OUT"];
                row["AMOUNT_OUT"] = r["AMOUNT_OUT"];
                row["QTY_BEGINNING"] = 0;
                row["AMOUNT_BEGINNING"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);                
            }

            //Lay so du dau ky
            DataTable balance = GetBalanceByField(groupfield, ReportPeriod.DayStart);
            // The opening balance covers stock dated before DayStart, because GetBalanceByField
            // uses a strict tran_date < date bound.
            foreach (DataRow r in balance.Rows)
            {
                // Runs before the '00' row is added, writing running balances onto this group's
                // detail rows from the opening figure.
                CalculateBalanceRow(r);
                DataRow row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["TRAN_TYPE"] = "00";
                row["FONT_BOLD"] = 1;
                row["TRAN_ID"] = string.Empty;
                row["PR_KEY"] = Guid.Empty;
                row["TRAN_NO"] = string.Empty;
                row["TRAN_DATE"] = DBNull.Value;
                row["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                for (int i = 0; i < 5;i++ )
                {
                    if (Group_Field[i] != string.Empty)
                    {
                        row[Group_Field[i]] = r[Group_Field[i]];                        
                    }                    
                }
                // The opening quantity and value go into the IN columns, which the final pass
                // reads as its starting point.
                row["QTY_IN"] = r["QUANTITY"];
                row["AMOUNT_IN"] = r["AMOUNT"];
                row["QTY_OUT"] = 0;
                row["AMOUNT_OUT"] = 0;
                row["QTY_BEGINNING"] = 0;
                row["AMOUNT_BEGINNING"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
                
            }
            // Groups that moved in the period but have no opening balance still get a zero '00'
            // row, so the final pass restarts its totals from zero for them.
            DataTable dt1 = this.GetNonBalanceByField(balance, groupfield);
            foreach (DataRow r in dt1.Rows)
            {
                DataRow row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["TRAN_TYPE"] = "00";
                row["FONT_BOLD"] = 1;
                row["TRAN_ID"] = string.Empty;
                row["PR_KEY"] = Guid.Empty;
                row["TRAN_NO"] = string.Empty;
                row["TRAN_DATE"] = DBNull.Value;
                row["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                for (int i = 0; i < 5; i++)
                {
                    if (Group_Field[i] != string.Empty)
                    {
                        row[Group_Field[i]] = r[Group_Field[i]];
                    }
                }
                row["QTY_IN"] = 0;
                row["AMOUNT_IN"] = 0;
                row["QTY_OUT"] = 0;
                row["AMOUNT_OUT"] = 0;
                row["QTY_BEGINNING"] = 0;
                row["AMOUNT_BEGINNING"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
            }
            
            //Lay so du cuoi ky
            balance = GetBalanceByField(groupfield, ReportPeriod.DayEnd.AddDays(1));
            // DayEnd plus one day makes the strict tran_date < date bound include the whole last
            // day of the period.
            foreach (DataRow r in balance.Rows)
            {
                DataRow row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["TRAN_TYPE"] = "04";
                row["FONT_BOLD"] = 1;
                row["TRAN_ID"] = string.Empty;
                row["PR_KEY"] = Guid.Empty;
                row["TRAN_NO"] = string.Empty;
                row["TRAN_DATE"] = DBNull.Value;
                row["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                for (int i = 0; i < 5; i++)
                {
                    if (Group_Field[i] != string.Empty)
                    {
                        row[Group_Field[i]] = r[Group_Field[i]];
                    }
                }
                // Closing figures also sit in the IN columns; the final pass does not accumulate
                // '04' rows.
                row["QTY_IN"] = r["QUANTITY"];
                row["AMOUNT_IN"] = r["AMOUNT"];
                row["QTY_OUT"] = 0;
                row["AMOUNT_OUT"] = 0;
                row["QTY_BEGINNING"] = 0;
                row["AMOUNT_BEGINNING"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
            }

            // GetNonBalanceByField also sets a primary key on balance, which has no further use
            // after this call.
            DataTable non_balance = this.GetNonBalanceByField(balance, groupfield);
            foreach (DataRow r in non_balance.Rows)
            {
                DataRow row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["TRAN_TYPE"] = "04";
                row["FONT_BOLD"] = 1;
                row["TRAN_ID"] = string.Empty;
                row["PR_KEY"] = Guid.Empty;
                row["TRAN_NO"] = string.Empty;
                row["TRAN_DATE"] = DBNull.Value;
                row["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                for (int i = 0; i < 5; i++)
                {
                    if (Group_Field[i] != string.Empty)
                    {
                        row[Group_Field[i]] = r[Group_Field[i]];
                    }
                }
                row["QTY_IN"] = 0;
                row["AMOUNT_IN"] = 0;
                row["QTY_OUT"] = 0;
                row["AMOUNT_OUT"] = 0;
                row["QTY_BEGINNING"] = 0;
                row["AMOUNT_BEGINNING"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
            }
            // DataView sorts DBNull first, so summary rows lead each item in the order '00', '03',
            // '04'. Detail rows follow by date, with receipts before issues on the same day.
            // ITEM_ID enters the detail queries only through groupfield, so it must be a group
            // field for this sort to work.
            DataView dv = new DataView(DataSet.Tables[Template_Table_Tmp], "", "ITEM_ID,TRAN_DATE,TRAN_TYPE,TRAN_NO", DataViewRowState.CurrentRows);
            decimal qty = 0; //So luong ton
            decimal amount = 0; //Tri gia ton
            
            foreach (DataRowView r in dv)
            {                
                if (r["TRAN_TYPE"].ToString() == "00") //So du dau ky
                {                    
                    // A '00' row resets the running totals, so each item starts from its own
                    // opening balance instead of carrying on from the previous item.
                    qty = (decimal)r["QTY_IN"];
                    amount = (decimal)r["AMOUNT_IN"];
                }

                //Nhap
                if (r["TRAN_TYPE"].ToString() == "01") //Phat sinh nhap
                {
                    // Example: an opening of 10 units, then a receipt of 5, gives 15; a later
                    // issue of 3 gives 12, and each figure is stored on its own row.
                    qty = qty + (decimal)r["QTY_IN"];
                    amount = amount + (decimal)r["AMOUNT_IN"];
                    r.Row["QTY_BEGINNING"] = qty;
                    r.Row["AMOUNT_BEGINNING"] = amount;
                }

                //Xuat
                if (r["TRAN_TYPE"].ToString() == "02") //Phat sinh xuat
                {
                    qty = qty - (decimal)r["QTY_OUT"];
                    amount = amount - (decimal)r["AMOUNT_OUT"];
                    r.Row["QTY_BEGINNING"] = qty;
                    r.Row["AMOUNT_BEGINNING"] = amount;
                }

                r.Row.EndEdit();
            }
            // Marks all added and edited rows as unchanged.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();               
        }

        #region Private method

        /// <summary>
        /// Applies one balance row to its group: the template rows matching that group's values are
        /// walked, and a cumulative quantity and value is written onto every row except the '03'
        /// totals, starting from the balance's QUANTITY and AMOUNT.
        /// </summary>
        private void CalculateBalanceRow(DataRow row)
        {            
            string filter = string.Empty;

            foreach (string g in gr)
            {                
                if (g != null)
                {
                    // Each non-null gr entry adds an equality test on its value, e.g. ITEM_ID =
                    // 'A' and WAREHOUSE_ID = 'K' and .
                    filter = filter + g + " = '" + row[g].ToString() + "' and ";
                }
            }
            // The trailing "and " (four characters) is cut, leaving ITEM_ID = 'A' and WAREHOUSE_ID
            // = 'K' as a valid filter.
            if ((filter.Length > 4) && (filter.Substring(filter.Length - 4, 4).Trim() == "and"))
                filter = filter.Substring(0, filter.Length - 4);                         
            // With gr all null the filter is empty and the method returns without touching any
            // row.
            if (filter.Trim() != string.Empty)
            {
                DataView dv = new DataView(DataSet.Tables[Template_Table_Tmp], filter, string.Empty, DataViewRowState.CurrentRows);
                // Convert.ToDecimal accepts whatever numeric type the grouped sums came back as,
                // whereas the row values below are cast straight to decimal.
                Decimal qty = Convert.ToDecimal(row["QUANTITY"]);
                Decimal amount = Convert.ToDecimal(row["AMOUNT"]);
                foreach (DataRowView r in dv)
                {
                    if (r["TRAN_TYPE"].ToString().Trim() != "03")
                    {
                        qty = qty + (decimal)r["QTY_IN"] - (decimal)r["QTY_OUT"];
                        r.Row["QTY_BEGINNING"] = qty;
                        amount = amount + (decimal)r["AMOUNT_IN"] - (decimal)r["AMOUNT_OUT"];
                        r.Row["AMOUNT_BEGINNING"] = amount;
                    }
                }                
            }
           
        }

        /// <summary>
        /// Returns the distinct group combinations in the period's movements, receipts and issues
        /// alike, that have no row in dt. dt gets a primary key on the group columns, so each
        /// combination may appear in it only once or setting the key throws.
        /// </summary>
        private DataTable GetNonBalanceByField(DataTable dt, string groupfield)
        {
            //Tao chi so                
            int j = 0;
            // j counts the non-empty group fields and sizes both the key column array and the
            // lookup key below.
            for (int i = 0; i <= 4; i++)
            {
                if (Group_Field[i] != string.Empty)
                {
                    j++;
                }
            }
            DataColumn[] datacolumn = new DataColumn[j];
            j = 0;
            for (int i = 0; i <= 4; i++)
            {
                if (Group_Field[i] != string.Empty)
                {
                    datacolumn[j] = dt.Columns[Group_Field[i]];
                    j++;
                }
            }
            dt.PrimaryKey = datacolumn;

            //Lay danh sach cac tu khoa
            string sql = "select distinct " + groupfield + " from warehouse_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DataTable rs = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "dt1");
            //Xoa danh sach cac tu khoa da co trong dt (table chua so du) khoi dt1 ta duoc list cac muc moi khong co so du dau ky
            List<DataRow> lrows = new List<DataRow>();
            object[] key = new object[j];
            foreach (DataRow r in rs.Rows)
            {
                j = 0;
                for (int i = 0; i <= 4; i++)
                {
                    if (Group_Field[i] != string.Empty)
                    {
                        // Key values are filled in Group_Field order, the same order as the
                        // primary key columns, so Find compares matching columns.
                        key[j] = r[Group_Field[i]];
                        j++;
                    }
                }
                // Rows whose combination already has a balance are collected and deleted after the
                // loop.
                if (dt.Rows.Find(key) != null)
                {
                    lrows.Add(r);
                }
            }
            foreach (DataRow lr in lrows) lr.Delete();
            // AcceptChanges drops the deleted rows, so rs keeps only combinations without a
            // balance.
            rs.AcceptChanges();
            return rs;
        }

        /// <summary>
        /// Per group, sums stored balances dated up to DayStartOfCurrentYear with receipts and
        /// negated issues from DayStartOfFirstYear up to, but excluding, date. All three queries
        /// load into one "balance" table. Example: a stored 100, receipts of 40 and issues of 25
        /// (loaded as -25) give 115.
        /// </summary>
        private DataTable GetBalanceByField(string groupfield, DateTime date)
        {
            DataSet ds = new DataSet();            
            //So du tri gia trong nam 
            string sql = "select  " + groupfield + ", SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY  from WAREHOUSE_balance_view  where " + FilterString + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " group by " + groupfield;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "balance");
            //Phát sinh nhập tri giá tri ồn và số lượng trong kỳ
            sql = "select  " + groupfield + ", SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY  from warehouse_view  where ISSUE_RECEIVE='N' and " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(date) + " group by " + groupfield;
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "balance");
            //Phát sinh xuất tri giá tri ồn và số lượng trong kỳ
            sql = "select  " + groupfield + ", SUM(AMOUNT*-1) AS AMOUNT, SUM(QUANTITY*-1) AS QUANTITY  from warehouse_view  where ISSUE_RECEIVE='X' and " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(date) + " group by " + groupfield;
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "balance");

            //Tong
            Functions.GroupTable(ds, "balance", "balance", groupfield, "AMOUNT,QUANTITY");            
            // GroupTable writes its totals back under the same name "balance"; the copy returned
            // is a new table outside the local DataSet.
            return ds.Tables["balance"].Copy();
        }

        public override void DrillDown(DataRow row)
        {
            // Drill-down works only in the DETAIL print style and opens the row's transaction by
            // TRAN_ID and PR_KEY; summary rows carry empty values there.
            if (Print_Style == "DETAIL")
            {                
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(),row["PR_KEY"]);
            }
        }

        #endregion
    }
}
