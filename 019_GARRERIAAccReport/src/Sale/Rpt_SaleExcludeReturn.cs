/*
 * Builds a sales report for the report period with returns netted out. Sale rows that match the
 * report filter and date range are loaded into the temporary template table. If a return operation
 * list is configured, rows from the purchase view with one of those operation ids are loaded into
 * the same table with every quantity and amount column negated. The table is then grouped on its
 * descriptive columns, and the numeric columns are summed.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using System.Data.Common;

namespace GARRERIA.AccReport.Sale
{
    [Serializable]
    public class Rpt_SaleExcludeReturn : GARRERIAReport
    {

        #region Implementation of CalculateReport
        public Rpt_SaleExcludeReturn(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            
        }

        public override void CalculateReport()
        {
            // If the config lookup throws, this stays empty, the return query is skipped, and the
            // report holds sales only.
            string itemOPIDReturn = string.Empty;
            try
            {
                itemOPIDReturn = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
            }
            catch { }

            // lay ban hang
            string sql = "select TRAN_ID,TRAN_DATE,TRAN_NO,VAT_TRAN_NO,VAT_TRAN_DATE,VAT_TRAN_SERIE,ORGANIZATION_ID,PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,UNIT_ID,DESCRIPTION,"
                        + "ITEM_COMBO_ID,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID,QUANTITY,QUANTITY_WH,"
                        + "AMOUNT,AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,"
                        + "VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG "
                        + "from sale_view where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Rows go into the template temp table of the report's DataSet, which the return query
            // at the next load reuses.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // neu item op return ko rong
            if (itemOPIDReturn != string.Empty)
            {
                // lay trai'
                sql = "select TRAN_ID,TRAN_DATE,TRAN_NO,VAT_TRAN_NO,VAT_TRAN_DATE,VAT_TRAN_SERIE,ORGANIZATION_ID,PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,UNIT_ID,DESCRIPTION,"
                             + "ITEM_COMBO_ID,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID,(-1)*QUANTITY as QUANTITY,(-1)*QUANTITY_WH AS QUANTITY_WH,"
                             + "(-1)*AMOUNT AS AMOUNT,(-1)*AMOUNT_ORIG AS AMOUNT_ORIG,(-1)*DISCOUNT_AMOUNT AS DISCOUNT_AMOUNT,(-1)*DISCOUNT_AMOUNT_ORIG AS DISCOUNT_AMOUNT_ORIG,"
                             + "(-1)*VAT_TAX_AMOUNT AS VAT_TAX_AMOUNT,(-1)*VAT_TAX_AMOUNT_ORIG AS VAT_TAX_AMOUNT_ORIG,(-1)*TOTAL_AMOUNT AS TOTAL_AMOUNT,(-1)*TOTAL_AMOUNT_ORIG AS TOTAL_AMOUNT_ORIG "
                             + "from PURCHASE_ALL_VIEW where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and ITEM_OP_ID in " + Functions.PopulateString(itemOPIDReturn);

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            }

            // Rows whose fifteen key columns are all equal merge into one row. For example,
            // quantities 10 and -3 become 7, and amounts 100 and -30 become 70. Rows that differ
            // in any key column, such as TRAN_ID, stay separate.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp,
                "TRAN_ID,TRAN_DATE,TRAN_NO,VAT_TRAN_NO,VAT_TRAN_DATE,VAT_TRAN_SERIE,ORGANIZATION_ID,PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,UNIT_ID,DESCRIPTION,"
                + "ITEM_COMBO_ID,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID",
                "QUANTITY,QUANTITY_WH,"
                + "AMOUNT,AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,"
                + "VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG");

            // Commits pending row states, so the grouped rows are left unchanged.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
        #endregion

    }
}
