/*
 * Builds a register listing of ledger entries as debit and credit account pairs, grouped by
 * transaction and register. It then appends bold subtotal rows per register number and a
 * grand-total row to the same table. Three queries fill Template_Table_Tmp: debit lines with a
 * debit-list value, debit lines with a credit-list value, and credit lines with no contra account,
 * whose accounts are swapped into the debit and credit columns. Both totals are grouped before any
 * total row is added, so they sum detail rows only.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccReport.Ledger
{
    [Serializable]
    public class Rpt_Ctgs_GroupTkdu : GARRERIAReport
    {
        public Rpt_Ctgs_GroupTkdu(string ma_baocao, GARRERIAMain elbezaMain)
            : base(ma_baocao, elbezaMain)
        {
        }

        public override void CalculateReport()
        {
            // FILTER joins TRAN_ID with REGISTER_DATE in SQL Server style 101 (mm/dd/yyyy). NO is
            // blank on every detail row, so grouping on NO later yields a single grand total.
            // FilterString columns are prefixed with LEDGER_VIEW because TRANSACTION_REGISTER also
            // has REGISTER_NO and ORGANIZATION_ID, and the join also matches REGISTER_YEAR against
            // the year of TRAN_DATE.
            string sql =
                @"select '' as NO, LEDGER_VIEW.TRAN_ID +' - ' + convert(nvarchar,LEDGER_VIEW.REGISTER_DATE,101) AS FILTER, LEDGER_VIEW.REGISTER_NO,LEDGER_VIEW.REGISTER_DATE,ACCOUNT_ID AS ACCOUNT_ID_DEBIT, ACCOUNT_ID_CONTRA AS ACCOUNT_ID_CREDIT,ACCOUNT_NAME_CONTRA AS DESCRIPTION, sum(ledger_view.AMOUNT) as AMOUNT, sum(ledger_view.AMOUNT_ORIG) as AMOUNT_ORIG 
                 from LEDGER_VIEW  inner join TRANSACTION_REGISTER on LEDGER_VIEW.REGISTER_NO = TRANSACTION_REGISTER.REGISTER_NO and LEDGER_VIEW.ORGANIZATION_ID = TRANSACTION_REGISTER.ORGANIZATION_ID and YEAR(LEDGER_VIEW.TRAN_DATE) = TRANSACTION_REGISTER.REGISTER_YEAR   
                where " +
                   FilterString.Replace("REGISTER_NO", "LEDGER_VIEW.REGISTER_NO").Replace("ORGANIZATION_ID", "LEDGER_VIEW.ORGANIZATION_ID") +
                   @" AND DEBIT_CREDIT='DEB' and ACCOUNT_ID_DEBIT_LIST <>''  
                GROUP BY  LEDGER_VIEW.TRAN_ID, LEDGER_VIEW.REGISTER_NO,LEDGER_VIEW.REGISTER_DATE,ACCOUNT_ID,ACCOUNT_ID_CONTRA,ACCOUNT_NAME_CONTRA";

            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


            // This query has the same shape as the first, but it takes lines with a non-empty
            // ACCOUNT_ID_CREDIT_LIST and uses ACCOUNT_NAME, not the contra name, as the
            // description.
            sql =
                @"select '' as NO, LEDGER_VIEW.TRAN_ID +' - ' + convert(nvarchar,LEDGER_VIEW.REGISTER_DATE,101) AS FILTER, LEDGER_VIEW.REGISTER_NO,LEDGER_VIEW.REGISTER_DATE,ACCOUNT_ID AS ACCOUNT_ID_DEBIT, ACCOUNT_ID_CONTRA AS ACCOUNT_ID_CREDIT,ACCOUNT_NAME AS DESCRIPTION, sum(ledger_view.AMOUNT) as AMOUNT, sum(ledger_view.AMOUNT_ORIG) as AMOUNT_ORIG 
                 from LEDGER_VIEW  inner join TRANSACTION_REGISTER on LEDGER_VIEW.REGISTER_NO = TRANSACTION_REGISTER.REGISTER_NO and LEDGER_VIEW.ORGANIZATION_ID = TRANSACTION_REGISTER.ORGANIZATION_ID and YEAR(LEDGER_VIEW.TRAN_DATE) = TRANSACTION_REGISTER.REGISTER_YEAR
                 where " +
                   FilterString.Replace("REGISTER_NO", "LEDGER_VIEW.REGISTER_NO").Replace("ORGANIZATION_ID", "LEDGER_VIEW.ORGANIZATION_ID") +
                   @" AND DEBIT_CREDIT='DEB' and ACCOUNT_ID_CREDIT_LIST <>''  
                GROUP BY  LEDGER_VIEW.TRAN_ID, LEDGER_VIEW.REGISTER_NO,LEDGER_VIEW.REGISTER_DATE,ACCOUNT_ID,ACCOUNT_ID_CONTRA,ACCOUNT_NAME";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Credit lines with an empty contra account are read from LEDGER_VIEW without the
            // register join. The contra id goes into the debit column and the line's own account
            // into the credit column, and the query returns ACCOUNT_NAME_DEBIT and
            // ACCOUNT_NAME_CREDIT instead of DESCRIPTION.
            sql =
                @"select '' as NO, TRAN_ID +' - ' + convert(nvarchar,REGISTER_DATE,101) AS FILTER, REGISTER_NO,REGISTER_DATE,ACCOUNT_ID_CONTRA AS ACCOUNT_ID_DEBIT , ACCOUNT_ID AS ACCOUNT_ID_CREDIT,ACCOUNT_NAME_CONTRA AS ACCOUNT_NAME_DEBIT , ACCOUNT_NAME AS ACCOUNT_NAME_CREDIT, 
                sum(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) as AMOUNT_ORIG from LEDGER_VIEW where " + FilterString + " AND DEBIT_CREDIT='CRD' AND ACCOUNT_ID_CONTRA = ''  GROUP BY TRAN_ID, REGISTER_NO,REGISTER_DATE,ACCOUNT_ID_CONTRA,ACCOUNT_ID,ACCOUNT_NAME_CONTRA,ACCOUNT_NAME";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Detail rows get FONT_BOLD 0 through the default value, while the total rows added
            // below set it to 1.
            var dataColumn = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            dataColumn.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);

            // Rows left in TOTAL1 or TOTAL from an earlier run are removed before grouping refills
            // them.
            if (DataSet.Tables["TOTAL1"] != null)
                DataSet.Tables["TOTAL1"].Clear();

            DataRow theRow = null;
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL1", "NO", "AMOUNT, AMOUNT_ORIG");

            if (DataSet.Tables["TOTAL"] != null)
                DataSet.Tables["TOTAL"].Clear();

            // TOTAL holds one row per REGISTER_NO. Each becomes a bold subtotal whose NO shows
            // that row's FILTER value, and only AMOUNT is copied, so AMOUNT_ORIG stays empty on
            // total rows.
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL", "REGISTER_NO", "AMOUNT, AMOUNT_ORIG");
            foreach (DataRow row in DataSet.Tables["TOTAL"].Rows)
            {
                theRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                theRow["FONT_BOLD"] = 1;
                theRow["NO"] = row["FILTER"];
                theRow["REGISTER_NO"] = row["REGISTER_NO"];
                theRow["AMOUNT"] = row["AMOUNT"];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(theRow);
            }

            // TOTAL1 has at most one row because every detail NO is blank. Its AMOUNT becomes the
            // grand total, labelled with the localized TONG_CONG text and appended after all
            // subtotals.
            foreach (DataRow row in DataSet.Tables["TOTAL1"].Rows)
            {
                theRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                theRow["FONT_BOLD"] = 1;
                theRow["NO"] = GARRERIAMain.MsgManager.Localize("TONG_CONG");
                theRow["AMOUNT"] = row["AMOUNT"];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(theRow);
            }

            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
