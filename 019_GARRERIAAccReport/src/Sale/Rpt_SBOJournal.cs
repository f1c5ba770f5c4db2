/*
 * Lists SBO lines dated inside the report period and attaches to each the sale amounts booked
 * against it. Sales linked to an existing SBO are summed per SBO document, detail and item into a
 * separate SALE table keyed on those four columns. Each SBO row looks up its match there, and rows
 * without a match keep zero. In DETAIL print style, a drilled row opens its source transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccReport.Sale
{
    [Serializable]
    public class Rpt_SBOJournal : GARRERIAReport
    {
        public Rpt_SBOJournal(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain) { }

        public override void CalculateReport()
        {
            string query = "select SBO_VIEW.* from SBO_VIEW  where " + FilterString + " and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            DataTable DtData = DataSet.Tables[Template_Table_Tmp];

            // The six IMPLE columns default to 0, so rows already loaded receive 0, and an SBO
            // line with no matching sale shows zero rather than DBNull.
            DataColumn Col = new DataColumn("AMOUNT_IMPLE", Type.GetType("System.Decimal"));
            Col.DefaultValue = 0; DtData.Columns.Add(Col);
            Col = new DataColumn("AMOUNT_ORIG_IMPLE", Type.GetType("System.Decimal"));
            Col.DefaultValue = 0; DtData.Columns.Add(Col);
            Col = new DataColumn("VAT_TAX_AMOUNT_IMPLE", Type.GetType("System.Decimal"));
            Col.DefaultValue = 0; DtData.Columns.Add(Col);
            Col = new DataColumn("VAT_TAX_AMOUNT_ORIG_IMPLE", Type.GetType("System.Decimal"));
            Col.DefaultValue = 0; DtData.Columns.Add(Col);
            Col = new DataColumn("TOTAL_AMOUNT_IMPLE", Type.GetType("System.Decimal"));
            Col.DefaultValue = 0; DtData.Columns.Add(Col);
            Col = new DataColumn("TOTAL_AMOUNT_ORIG_IMPLE", Type.GetType("System.Decimal"));
            Col.DefaultValue = 0; DtData.Columns.Add(Col);

            // Sales have no upper date bound, so amounts booked after DayEnd are included. The
            // GROUP BY makes the four key columns unique, which setting the primary key below
            // requires.
            query = "Select SBO_TRAN_ID,SBO_TRAN_NO,PR_DETAIL_ID,ITEM_ID,sum(AMOUNT) as AMOUNT,sum(AMOUNT_ORIG) as AMOUNT_ORIG,sum(VAT_TAX_AMOUNT) as VAT_TAX_AMOUNT,sum(VAT_TAX_AMOUNT_ORIG) as VAT_TAX_AMOUNT_ORIG,sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG,sum(TOTAL_AMOUNT) as TOTAL_AMOUNT from SALE_VIEW where " + FilterString + " and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and exists(select 'true' from SBO_VIEW where SALE_VIEW.SBO_TRAN_ID = SBO_VIEW.TRAN_ID and SALE_VIEW.SBO_TRAN_NO = SBO_VIEW.TRAN_NO) group by SBO_TRAN_ID,SBO_TRAN_NO,PR_DETAIL_ID,ITEM_ID";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "SALE");
            DataSet.Tables["SALE"].PrimaryKey = new DataColumn[]{ DataSet.Tables["SALE"].Columns["SBO_TRAN_ID"], DataSet.Tables["SALE"].Columns["SBO_TRAN_NO"], DataSet.Tables["SALE"].Columns["PR_DETAIL_ID"],DataSet.Tables["SALE"].Columns["ITEM_ID"]};
            DataRow aRow;
            foreach (DataRow row in DtData.Rows)
            {
                // The SBO row's TRAN_ID and TRAN_NO are matched against the sale's SBO_TRAN_ID and
                // SBO_TRAN_NO, in the same order as the primary key columns.
                aRow = DataSet.Tables["SALE"].Rows.Find(new object[] { row["TRAN_ID"], row["TRAN_NO"], row["PR_DETAIL_ID"],row["ITEM_ID"]});
                if (aRow != null)
                {
                    row["AMOUNT_IMPLE"] = aRow["AMOUNT"];
                    row["AMOUNT_ORIG_IMPLE"] = aRow["AMOUNT_ORIG"];
                    row["VAT_TAX_AMOUNT_IMPLE"] = aRow["VAT_TAX_AMOUNT"];
                    row["VAT_TAX_AMOUNT_ORIG_IMPLE"] = aRow["VAT_TAX_AMOUNT_ORIG"];
                    row["TOTAL_AMOUNT_IMPLE"] = aRow["TOTAL_AMOUNT"];
                    row["TOTAL_AMOUNT_ORIG_IMPLE"] = aRow["TOTAL_AMOUNT_ORIG"];
                }
            }
        }

        /// <summary>
        /// Only DETAIL style drills down, passing the row's TRAN_ID and PR_KEY_CTU; other styles do
        /// nothing.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            if (this.Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
            }
        }
    }
}
