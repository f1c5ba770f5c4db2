/*
 * Builds a detailed balance report per group. Debit and credit ledger lines for the report period
 * are loaded into one working table. Per-group total, opening and closing rows are then appended,
 * each tagged by TRAN_TYPE: 00 opening, 01 debit, 02 credit, 03 period total, 04 closing.
 * CalculateReport drives the flow: GetBalanceByField sums signed amounts before a date,
 * GetNonBalanceByField finds groups that moved in the period but have no balance row, and
 * CalculateBalanceRow writes running balances onto one group's detail rows. The gr array is filled
 * while the total rows are built and supplies CalculateBalanceRow's filter columns, so totals must
 * come before balances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Báo cáo công nợ chi tiết
    /// </summary>
    [Serializable]
    public class Rpt_BalanceReport : GARRERIAReport
    {
        /// <summary>
        /// Holds each non-empty Group_Field name at its own index, with other slots left null. It
        /// is filled only while the 03 total rows are built and is read by CalculateBalanceRow to
        /// build its group filter. If the period has no ledger rows, it stays all null and no
        /// running balance is written.
        /// </summary>
        string[] gr = new String[5];
        int mIsContract = -1;

        /// <summary>
        /// Passes the report code and main application object to the base report and keeps
        /// iscontract in mIsContract.
        /// </summary>
        public Rpt_BalanceReport(string ma_baocao, GARRERIAMain garreriaMain, int iscontract)
            : base(ma_baocao, garreriaMain)
        {
            mIsContract = iscontract;
        }

        /// <summary>
        /// Tính toán dữ liệu từ các điều kiện nhập vào
        /// </summary>
        public override void CalculateReport()
        {
                string fs = string.Empty;
                // ReportDebitCredit is the selected account's balance type (DEB, CRD or DEBCRD).
                // It later decides how CalculateBalanceRow splits a running balance into debit and
                // credit columns.
                ReportDebitCredit = Dm_Account.GetBalanceType(GARRERIAMain, GetSelectedValue("ACCOUNT_ID"));
                

                // Joins the non-empty group field names into a comma list, e.g. Group_Field {"A",
                // "", "B", "", ""} gives "A,B". This list is the select, group by and distinct
                // column list of every query in this class.
                for (int i = 0; i <= 4; i++)
                {
                    if (Group_Field[i] != string.Empty)
                    {
                        fs = fs + Group_Field[i] + ",";
                    }
                }
                // Drops the trailing comma; when no group field is set, fs stays empty.
                if (fs != string.Empty)
                {
                    fs = fs.Substring(0, fs.Length - 1);
                }
                // c is the always-true clause 1=1, so it adds no restriction to either ledger
                // query.
                string c = "1=1";
                // Debit side: each DEB ledger row dated within the period becomes a TRAN_TYPE 01
                // line with its amounts in the three debit columns. The credit columns are
                // AMOUNT*0, so they are zero but keep a numeric type matching the credit query's
                // columns.
                string sql = "select '01' AS TRAN_TYPE, PR_KEY, TRAN_ID,TRAN_NO,TRAN_DATE,COMMENTS,DESCRIPTION,VAT_TRAN_NO,CURRENCY_ID,ACCOUNT_ID_CONTRA, "
                    + fs + ",AMOUNT AS AMOUNT_DEBIT, AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG, AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA, AMOUNT*0 AS AMOUNT_CREDIT, AMOUNT_ORIG*0 AS AMOUNT_CREDIT_ORIG, AMOUNT_EXTRA*0 AS AMOUNT_CREDIT_EXTRA "
                    + " from ledger_view "
                    + " where Debit_Credit='DEB' and " + FilterString + " AND " + c + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
                
                DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The credit query below loads into the same table name, so the working table ends
                // up holding both sides of the ledger.
                GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, Template_Table_Tmp);

                // Credit side mirrors the debit query: TRAN_TYPE 02, with amounts in the credit
                // columns and zeros in the debit columns.
                sql = "select '02' AS TRAN_TYPE, PR_KEY, TRAN_ID,TRAN_NO,TRAN_DATE,COMMENTS,DESCRIPTION, VAT_TRAN_NO,CURRENCY_ID,ACCOUNT_ID_CONTRA, "
                   + fs + ",AMOUNT*0 AS AMOUNT_DEBIT, AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG, AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA, AMOUNT AS AMOUNT_CREDIT, AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG, AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA "
                   + " from ledger_view "
                   + " where Debit_Credit='CRD' and " + FilterString + " AND " + c + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

                cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, Template_Table_Tmp);


                // The bold flag and six running-balance columns are added after both loads, each
                // defaulting to 0. Detail rows therefore start unbolded with zero balances until
                // CalculateBalanceRow fills them in.
                DataColumn column = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
                column.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

                column = new DataColumn("AMOUNT_DEBIT_BALANCE", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

                column = new DataColumn("AMOUNT_CREDIT_BALANCE", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

                column = new DataColumn("AMOUNT_ORIG_DEBIT_BALANCE", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

                column = new DataColumn("AMOUNT_ORIG_CREDIT_BALANCE", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

                column = new DataColumn("AMOUNT_EXTRA_DEBIT_BALANCE", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

                column = new DataColumn("AMOUNT_EXTRA_CREDIT_BALANCE", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
               

                // 03
                Functions.GroupTable(DataSet, Template_Table_Tmp,
                    "ps",
                    fs,
                    "AMOUNT_DEBIT,AMOUNT_DEBIT_ORIG,AMOUNT_DEBIT_EXTRA,AMOUNT_CREDIT,AMOUNT_CREDIT_ORIG,AMOUNT_CREDIT_EXTRA");

                // ps holds one row per group combination with the six debit and credit amounts
                // summed. It is built while the table holds only 01 and 02 rows, so the totals
                // cannot include any summary line.
                DataTable trTbl = DataSet.Tables["ps"];
                foreach (DataRow r in trTbl.Rows)
                {
                    // Each group total becomes a bold TRAN_TYPE 03 row with empty identifiers, a
                    // Guid.Empty key and a null date, so it points to no transaction.
                    DataRow dr = DataSet.Tables[Template_Table_Tmp].NewRow();

                    dr["TRAN_TYPE"] = "03";
                    dr["FONT_BOLD"] = 1;
                    dr["PR_KEY"] = Guid.Empty;
                    dr["TRAN_ID"] = string.Empty;
                    dr["TRAN_NO"] = string.Empty;
                    dr["VAT_TRAN_NO"] = string.Empty;
                    dr["CURRENCY_ID"] = string.Empty;
                    dr["ACCOUNT_ID_CONTRA"] = string.Empty;
                    dr["TRAN_DATE"] = DBNull.Value;
                    dr["COMMENTS"] = GARRERIAMain.MsgManager.Localize("TONG_PHAT_SINH");
                    dr["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("TONG_PHAT_SINH");                  
                    // Copies the group values from the total and records each active group field
                    // name into gr at the same index; CalculateBalanceRow depends on gr being set
                    // here.
                    for (int i = 0; i < 5; i++)
                    {
                        if (Group_Field[i] != string.Empty)
                        {
                            dr[Group_Field[i]] = r[Group_Field[i]];
                            gr[i] = Group_Field[i];
                        }
                    }
                    // AMOUNT
                    dr["AMOUNT_DEBIT"] = r["AMOUNT_DEBIT"];
                    dr["AMOUNT_DEBIT_ORIG"] = r["AMOUNT_DEBIT_ORIG"];
                    dr["AMOUNT_DEBIT_EXTRA"] = r["AMOUNT_DEBIT_EXTRA"];

                    dr["AMOUNT_CREDIT"] = r["AMOUNT_CREDIT"];
                    dr["AMOUNT_CREDIT_ORIG"] = r["AMOUNT_CREDIT_ORIG"];
                    dr["AMOUNT_CREDIT_EXTRA"] = r["AMOUNT_CREDIT_EXTRA"];

                    // Total rows carry no running balance, and CalculateBalanceRow skips TRAN_TYPE
                    // 03, so these zeros remain.
                    dr["AMOUNT_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_CREDIT_BALANCE"] = 0;
                    dr["AMOUNT_ORIG_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_ORIG_CREDIT_BALANCE"] = 0;
                    dr["AMOUNT_EXTRA_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_EXTRA_CREDIT_BALANCE"] = 0;
                    
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
                }

                // 00
                DataTable dtBalance = GetBalanceByField(fs, ReportPeriod.DayStart);

                // dtBalance holds one net signed balance per group as of the period start, with
                // debits positive and credits negative.
                foreach (DataRow r in dtBalance.Rows)
                {
                    // Running balances are written onto this group's detail rows before its
                    // opening row is added. If the 00 row were added first, it would fall inside
                    // CalculateBalanceRow's view and the opening balance would be counted twice.
                    CalculateBalanceRow(r);

                    DataRow dr = DataSet.Tables[Template_Table_Tmp].NewRow();
                    dr["TRAN_TYPE"] = "00";
                    dr["FONT_BOLD"] = 1;
                    dr["TRAN_ID"] = string.Empty;
                    dr["PR_KEY"] = Guid.Empty;
                    dr["TRAN_NO"] = string.Empty;
                    dr["VAT_TRAN_NO"] = string.Empty;
                    dr["CURRENCY_ID"] = string.Empty;
                    dr["ACCOUNT_ID_CONTRA"] = string.Empty;
                    dr["TRAN_DATE"] = DBNull.Value;
                    dr["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                    dr["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");

                    for (int i = 0; i < 5; i++)
                    {
                        if (Group_Field[i] != string.Empty)
                        {
                            dr[Group_Field[i]] = r[Group_Field[i]];
                        }
                    }

                    // A positive net balance goes to the debit columns. Zero or negative goes to
                    // the credit columns with the sign flipped, e.g. AMOUNT -250 gives
                    // AMOUNT_CREDIT 250 and AMOUNT_DEBIT 0.
                    if ((decimal)r["AMOUNT"] > 0)
                    {
                        dr["AMOUNT_DEBIT"] = r["AMOUNT"];
                        dr["AMOUNT_DEBIT_ORIG"] = r["AMOUNT_ORIG"];
                        dr["AMOUNT_DEBIT_EXTRA"] = r["AMOUNT_EXTRA"];

                        dr["AMOUNT_CREDIT"] = 0;
                        dr["AMOUNT_CREDIT_ORIG"] = 0;
                        dr["AMOUNT_CREDIT_EXTRA"] = 0;
                    }
                    else
                    {
                        dr["AMOUNT_DEBIT"] = 0;
                        dr["AMOUNT_DEBIT_ORIG"] = 0;
                        dr["AMOUNT_DEBIT_EXTRA"] = 0;

                        dr["AMOUNT_CREDIT"] = (decimal)r["AMOUNT"] * -1;
                        dr["AMOUNT_CREDIT_ORIG"] = (decimal)r["AMOUNT_ORIG"] * -1;
                        dr["AMOUNT_CREDIT_EXTRA"] = (decimal)r["AMOUNT_EXTRA"] * -1;
                    }

                    dr["AMOUNT_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_CREDIT_BALANCE"] = 0;
                    dr["AMOUNT_ORIG_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_ORIG_CREDIT_BALANCE"] = 0;
                    dr["AMOUNT_EXTRA_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_EXTRA_CREDIT_BALANCE"] = 0;

                    DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
                }

                // Cho nhung Group khong co so du dau ky
                DataTable dtNBalance = GetNonBalanceByField(dtBalance, fs);
                // dtNBalance holds only group columns. These expression columns, fixed at 0, give
                // CalculateBalanceRow an AMOUNT, AMOUNT_ORIG and AMOUNT_EXTRA to read, so these
                // groups start their running balance from zero.
                dtNBalance.Columns.Add("AMOUNT", typeof(decimal), "0");
                dtNBalance.Columns.Add("AMOUNT_ORIG", typeof(decimal), "0");
                dtNBalance.Columns.Add("AMOUNT_EXTRA", typeof(decimal), "0");

                // Each group that moved in the period without an opening balance still gets a bold
                // 00 row, with all amounts zero.
                foreach (DataRow r in dtNBalance.Rows)
                {
                    CalculateBalanceRow(r);

                    DataRow dr = DataSet.Tables[Template_Table_Tmp].NewRow();
                    dr["TRAN_TYPE"] = "00";
                    dr["FONT_BOLD"] = 1;
                    dr["TRAN_ID"] = string.Empty;
                    dr["PR_KEY"] = Guid.Empty;
                    dr["TRAN_NO"] = string.Empty;
                    dr["VAT_TRAN_NO"] = string.Empty;
                    dr["CURRENCY_ID"] = string.Empty;
                    dr["ACCOUNT_ID_CONTRA"] = string.Empty;
                    dr["TRAN_DATE"] = DBNull.Value;
                    dr["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                    dr["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");

                    for (int i = 0; i < 5; i++)
                    {
                        if (Group_Field[i] != string.Empty)
                        {
                            dr[Group_Field[i]] = r[Group_Field[i]];
                        }
                    }

                    dr["AMOUNT_DEBIT"] = 0;
                    dr["AMOUNT_DEBIT_ORIG"] = 0;
                    dr["AMOUNT_DEBIT_EXTRA"] = 0;

                    dr["AMOUNT_CREDIT"] = 0;
                    dr["AMOUNT_CREDIT_ORIG"] = 0;
                    dr["AMOUNT_CREDIT_EXTRA"] = 0;

                    dr["AMOUNT_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_CREDIT_BALANCE"] = 0;
                    dr["AMOUNT_ORIG_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_ORIG_CREDIT_BALANCE"] = 0;
                    dr["AMOUNT_EXTRA_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_EXTRA_CREDIT_BALANCE"] = 0;

                    DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
                }

                // Cuoi ky
                dtBalance = GetBalanceByField(fs, ReportPeriod.DayEnd.AddDays(1));

                // GetBalanceByField counts ledger rows with tran_date strictly before its date, so
                // passing DayEnd plus one day includes rows dated on DayEnd itself.
                foreach (DataRow r in dtBalance.Rows)
                {
                    // Closing rows are TRAN_TYPE 04 and get no CalculateBalanceRow call, because
                    // running balances were already written during the opening pass. The closing
                    // amount uses the same sign rule as the opening rows.
                    DataRow dr = DataSet.Tables[Template_Table_Tmp].NewRow();
                    dr["TRAN_TYPE"] = "04";
                    dr["FONT_BOLD"] = 1;
                    dr["TRAN_ID"] = string.Empty;
                    dr["PR_KEY"] = Guid.Empty;
                    dr["TRAN_NO"] = string.Empty;
                    dr["VAT_TRAN_NO"] = string.Empty;
                    dr["CURRENCY_ID"] = string.Empty;
                    dr["ACCOUNT_ID_CONTRA"] = string.Empty;
                    dr["TRAN_DATE"] = DBNull.Value;
                    dr["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                    dr["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");

                    for (int i = 0; i < 5; i++)
                    {
                        if (Group_Field[i] != string.Empty)
                        {
                            dr[Group_Field[i]] = r[Group_Field[i]];
                        }
                    }

                    if ((decimal)r["AMOUNT"] > 0)
                    {
                        dr["AMOUNT_DEBIT"] = r["AMOUNT"];
                        dr["AMOUNT_DEBIT_ORIG"] = r["AMOUNT_ORIG"];
                        dr["AMOUNT_DEBIT_EXTRA"] = r["AMOUNT_EXTRA"];

                        dr["AMOUNT_CREDIT"] = 0;
                        dr["AMOUNT_CREDIT_ORIG"] = 0;
                        dr["AMOUNT_CREDIT_EXTRA"] = 0;
                    }
                    else
                    {
                        dr["AMOUNT_DEBIT"] = 0;
                        dr["AMOUNT_DEBIT_ORIG"] = 0;
                        dr["AMOUNT_DEBIT_EXTRA"] = 0;

                        dr["AMOUNT_CREDIT"] = (decimal)r["AMOUNT"] * -1;
                        dr["AMOUNT_CREDIT_ORIG"] = (decimal)r["AMOUNT_ORIG"] * -1;
                        dr["AMOUNT_CREDIT_EXTRA"] = (decimal)r["AMOUNT_EXTRA"] * -1;
                    }

                    dr["AMOUNT_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_CREDIT_BALANCE"] = 0;
                    dr["AMOUNT_ORIG_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_ORIG_CREDIT_BALANCE"] = 0;
                    dr["AMOUNT_EXTRA_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_EXTRA_CREDIT_BALANCE"] = 0;

                    DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
                }

                // Cho nhung Group khong co so du cuoi ky
                dtNBalance = GetNonBalanceByField(dtBalance, fs);

                // dtBalance is now the closing table, so the groups listed here moved in the
                // period but have no closing balance row; each gets a zero 04 row.
                foreach (DataRow r in dtNBalance.Rows)
                {
                    DataRow dr = DataSet.Tables[Template_Table_Tmp].NewRow();
                    dr["TRAN_TYPE"] = "04";
                    dr["FONT_BOLD"] = 1;
                    dr["TRAN_ID"] = string.Empty;
                    dr["PR_KEY"] = Guid.Empty;
                    dr["TRAN_NO"] = string.Empty;
                    dr["VAT_TRAN_NO"] = string.Empty;
                    dr["CURRENCY_ID"] = string.Empty;
                    dr["ACCOUNT_ID_CONTRA"] = string.Empty;
                    dr["TRAN_DATE"] = DBNull.Value;
                    dr["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                    dr["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");

                    for (int i = 0; i < 5; i++)
                    {
                        if (Group_Field[i] != string.Empty)
                        {
                            dr[Group_Field[i]] = r[Group_Field[i]];
                        }
                    }

                    dr["AMOUNT_DEBIT"] = 0;
                    dr["AMOUNT_DEBIT_ORIG"] = 0;
                    dr["AMOUNT_DEBIT_EXTRA"] = 0;

                    dr["AMOUNT_CREDIT"] = 0;
                    dr["AMOUNT_CREDIT_ORIG"] = 0;
                    dr["AMOUNT_CREDIT_EXTRA"] = 0;

                    dr["AMOUNT_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_CREDIT_BALANCE"] = 0;
                    dr["AMOUNT_ORIG_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_ORIG_CREDIT_BALANCE"] = 0;
                    dr["AMOUNT_EXTRA_DEBIT_BALANCE"] = 0;
                    dr["AMOUNT_EXTRA_CREDIT_BALANCE"] = 0;

                    DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
                }

                // Marks every appended row and every balance edit as unchanged, leaving no pending
                // changes in the working table.
                DataSet.Tables[Template_Table_Tmp].AcceptChanges();            
        }

        /// <summary>
        /// Tính lại số dư đầu kỳ, cuối kỳ
        /// </summary>
        /// <param name="row"></param>
        private void CalculateBalanceRow(DataRow row)
        {
            // Builds a DataView filter that matches this group's value on every field recorded in
            // gr. Single quotes are doubled so such values stay valid, e.g. A = 'x' and B =
            // 'a''b'.
            string filter = string.Empty;
            foreach (string s in gr)
            {
                if (s != null)
                {
                    filter = filter + s + " = '" + row[s].ToString().Replace("'", "''") + "' and ";
                }
            }
            // Cuts the trailing "and " left by the loop. An empty filter, when gr is all null,
            // skips the whole calculation.
            if (filter.Length > 4 && filter.Substring(filter.Length - 4, 4).Trim() == "and")
            {
                filter = filter.Substring(0, filter.Length - 4);
            }

            if (filter.Trim() != string.Empty)
            {
                // Takes this group's current rows sorted by TRAN_DATE, so the running total
                // follows date order.
                DataView dv = new DataView(DataSet.Tables[Template_Table_Tmp], filter, "TRAN_DATE", DataViewRowState.CurrentRows);

                // The running totals start from the group's opening balance carried in the passed
                // row; for groups from dtNBalance that is zero.
                decimal amount = Convert.ToDecimal(row["AMOUNT"]);
                decimal amount_orig = Convert.ToDecimal(row["AMOUNT_ORIG"]);
                decimal amount_extra = Convert.ToDecimal(row["AMOUNT_EXTRA"]);
                foreach (DataRowView rv in dv)
                {
                    // Total rows are skipped so period sums are not added into the running
                    // balance.
                    if (rv["TRAN_TYPE"].ToString().Trim() != "03")
                    {
                        // Each line adds its debit and subtracts its credit. Under DEBCRD the sign
                        // picks the column: opening 100 plus debit 50 gives debit balance 150,
                        // then credit 200 gives -50, shown as credit balance 50. DEB keeps the
                        // signed value in the debit column, and any other type shows the negated
                        // value in the credit column.
                        amount = amount + (decimal)rv["AMOUNT_DEBIT"] - (decimal)rv["AMOUNT_CREDIT"];
                        if (ReportDebitCredit == DebitCredit.DEBCRD)
                        {
                            rv.Row["AMOUNT_DEBIT_BALANCE"] = amount >= 0 ? amount : 0;
                            rv.Row["AMOUNT_CREDIT_BALANCE"] = amount >= 0 ? 0 : amount * -1;
                        }
                        else if (ReportDebitCredit == DebitCredit.DEB)
                        {
                            rv.Row["AMOUNT_DEBIT_BALANCE"] = amount;
                            rv.Row["AMOUNT_CREDIT_BALANCE"] = 0;
                        }
                        else
                        {
                            rv.Row["AMOUNT_CREDIT_BALANCE"] = amount * -1;
                            rv.Row["AMOUNT_DEBIT_BALANCE"] = 0;
                        }

                        // Original-currency amounts follow the same running and column rule in
                        // their own total.
                        amount_orig = amount_orig + (decimal)rv["AMOUNT_DEBIT_ORIG"] - (decimal)rv["AMOUNT_CREDIT_ORIG"];
                        if (ReportDebitCredit == DebitCredit.DEBCRD)
                        {
                            rv.Row["AMOUNT_ORIG_DEBIT_BALANCE"] = amount_orig >= 0 ? amount_orig : 0;
                            rv.Row["AMOUNT_ORIG_CREDIT_BALANCE"] = amount_orig >= 0 ? 0 : amount_orig * -1;
                        }
                        else if (ReportDebitCredit == DebitCredit.DEB)
                        {
                            rv.Row["AMOUNT_ORIG_DEBIT_BALANCE"] = amount_orig;
                            rv.Row["AMOUNT_ORIG_CREDIT_BALANCE"] = 0;
                        }
                        else
                        {
                            rv.Row["AMOUNT_ORIG_CREDIT_BALANCE"] = amount_orig * -1;
                            rv.Row["AMOUNT_ORIG_DEBIT_BALANCE"] = 0;
                        }

                        // Extra amounts follow the same running and column rule in a third
                        // independent total.
                        amount_extra = amount_extra + (decimal)rv["AMOUNT_DEBIT_EXTRA"] - (decimal)rv["AMOUNT_CREDIT_EXTRA"];
                        if (ReportDebitCredit == DebitCredit.DEBCRD)
                        {
                            rv.Row["AMOUNT_EXTRA_DEBIT_BALANCE"] = amount_extra >= 0 ? amount_extra : 0;
                            rv.Row["AMOUNT_EXTRA_CREDIT_BALANCE"] = amount_extra >= 0 ? 0 : amount_extra * -1;
                        }
                        else if (ReportDebitCredit == DebitCredit.DEB)
                        {
                            rv.Row["AMOUNT_EXTRA_DEBIT_BALANCE"] = amount_extra;
                            rv.Row["AMOUNT_EXTRA_CREDIT_BALANCE"] = 0;
                        }
                        else
                        {
                            rv.Row["AMOUNT_EXTRA_CREDIT_BALANCE"] = amount_extra * -1;
                            rv.Row["AMOUNT_EXTRA_DEBIT_BALANCE"] = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Trả ra những nhóm không có số dư đầu kỳ, cuối kỳ.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="groupfield"></param>
        private DataTable GetNonBalanceByField(DataTable dt, string groupfield)
        {
            // Counts active group fields so the key and lookup arrays match dt's group columns.
            int n = 0;
            for (int i = 0; i <= 4; i++)
            {
                if (Group_Field[i] != string.Empty)
                {
                    n++;
                }
            }
            //Tạo Primary key
            DataColumn[] pk = new DataColumn[n];
            int z = 0;
            for (int i = 0; i <= 4; i++)
            {
                if (Group_Field[i] != string.Empty)
                {
                    // The group columns become dt's primary key so rows can be found by their
                    // group values. This changes the caller's table, and ADO.NET throws if dt
                    // holds two rows with the same group values.
                    pk[z] = dt.Columns[Group_Field[i]];
                    z++;
                }
            }

            dt.PrimaryKey = pk;
            string cond = "1=1";
            // Lists every distinct group combination with ledger rows in the period, on either
            // side, since no Debit_Credit condition is applied.
            string sql = "select distinct " + groupfield + " from ledger_view "
                         + " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                         + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                         + " AND " + cond;

            DataTable dt1 = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "dt1");

            List<DataRow> l = new List<DataRow>();
            // o is reused for every row and filled in the same Group_Field order as pk, which is
            // the order Find expects.
            object[] o = new object[n];
            foreach (DataRow r in dt1.Rows)
            {
                z = 0;
                for (int i = 0; i <= 4; i++)
                {
                    if (Group_Field[i] != string.Empty)
                    {
                        o[z] = r[Group_Field[i]];
                        z++;
                    }
                }
                // A group already present in dt has a balance row and is collected for removal.
                DataRow dr = dt.Rows.Find(o);
                if (dr != null)
                {
                    l.Add(r);
                }
            }

            // Rows are deleted only after the scan, so dt1.Rows is not changed while it is being
            // walked; AcceptChanges then drops them, leaving only groups without a balance.
            foreach (DataRow r in l)
            {
                r.Delete();
            }
            dt1.AcceptChanges();
            return dt1;
        }

        /// <summary>
        /// Lấy giá trị số dư theo trường Group
        /// </summary>
        /// <param name="groupfield"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        private DataTable GetBalanceByField(string groupfield, DateTime date)
        {
            // Four queries append into the single ds table "balance", each giving per-group sums
            // with debits positive and credits negated.
            string cond = "1=1";
            DataSet ds = new DataSet();
            //Số dư đầu năm = số dư đầu năm + phát sinh giảm trước ngày bắt đầu năm
            string sql = "select  " + groupfield + ", SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA "
                         + " from balance_view "
                         + " where Debit_Credit='DEB' and " + FilterString + " AND " + cond
                         + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear)
                         + " group by " + groupfield;
            // The first query sums DEB rows of balance_view dated on or before
            // DayStartOfCurrentYear, unchanged in sign.
            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cm, ds, "balance");

            //Số dư đầu năm = số dư đầu năm - phát sinh tăng trước ngày bắt đầu năm
            sql = "select  " + groupfield + ", SUM(AMOUNT *-1) AS AMOUNT, SUM(AMOUNT_ORIG *-1) AS AMOUNT_ORIG,SUM(AMOUNT_EXTRA *-1) AS AMOUNT_EXTRA "
                         + " from balance_view "
                         + " where Debit_Credit='CRD' and " + FilterString + " AND " + cond
                         + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear)
                         + " group by " + groupfield;
            // CRD sums from balance_view are negated so they reduce the balance.
            cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cm, ds, "balance");

            //Số dư đầu năm = Phát sinh tăng - giảm trước thời điểm cần lấy trong năm
            sql = "select  " + groupfield + ", SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA "
                         + " from ledger_view "
                         + " where Debit_Credit='DEB' and " + FilterString + " AND " + cond
                         + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear)
                         + " and tran_date < " + Functions.ParseDate(date)
                         + " group by " + groupfield;
            // Ledger debits from DayStartOfFirstYear up to but not including date are added; the
            // strict less-than is why the closing call passes DayEnd plus one day.
            cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cm, ds, "balance");

            sql = "select  " + groupfield + ", SUM(AMOUNT*-1) AS AMOUNT, SUM(AMOUNT_ORIG*-1) AS AMOUNT_ORIG,SUM(AMOUNT_EXTRA*-1) AS AMOUNT_EXTRA "
                         + " from ledger_view "
                         + " where Debit_Credit='CRD' and " + FilterString + " AND " + cond
                         + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear)
                         + " and tran_date < " + Functions.ParseDate(date)
                         + " group by " + groupfield;
            // Ledger credits in the same range are negated the same way.
            cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cm, ds, "balance");

            // Sums the four partial results into one row per group, e.g. 1000 - 300 + 200 - 50 =
            // 850, a net debit balance.
            Functions.GroupTable(ds, "balance", "balance", groupfield, "AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA");

            // Returns a copy, so the caller gets a table of its own, separate from the local
            // DataSet.
            return ds.Tables["balance"].Copy();
        }

        /// <summary>
        /// Kích đúp
        /// </summary>
        /// <param name="row"></param>
        public override void DrillDown(DataRow row)
        {
            // Only the detail print style opens a transaction, identified by the row's TRAN_ID and
            // PR_KEY. Summary rows carry an empty TRAN_ID and a Guid.Empty key.
            if (Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
            }
        }
    }
}
