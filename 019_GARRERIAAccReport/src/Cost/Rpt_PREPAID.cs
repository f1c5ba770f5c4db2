/*
 * Builds an allocation balance for each TOOL_ALLOCATION record. Four queries add rows to the
 * template table: records dated before the period with their cost, details ending before the
 * period as accumulated amounts, records dated inside the period, and details ending inside the
 * period as current amounts. Functions.GroupTable then combines them on the listed key columns
 * with ACCU_AMOUNT and CURREN_AMOUNT, and two expression columns give the total allocated and the
 * amount left.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.AccBusiness;

namespace GARRERIA.AccReport.Cost
{
    [Serializable]
    public class Rpt_PREPAID : GARRERIAReport
    {
        #region Constructor

        public Rpt_PREPAID(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }

        #endregion

        public override void CalculateReport()
        {
            string _sqlstr;
            DbCommand dbCommand;

            // Records dated before the period supply COST_AMOUNT, with both allocation amounts
            // zero. FilterString follows "AND", so it must be a complete condition on its own.
            _sqlstr = "select PR_KEY,TRAN_ID,TRAN_DATE,TRAN_NO,ITEM_ID,DESCRIPTION,ACCOUNT_ID,ACCOUNT_ID_CONTRA,ALLOCATION_RATE,COST_AMOUNT,COST_AMOUNT*0 as ACCU_AMOUNT,COST_AMOUNT*0 as CURREN_AMOUNT  FROM TOOL_ALLOCATION WHERE TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) + " AND " +  FilterString;
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstr);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

            // Detail rows that ended before the period start count as amounts already allocated.
            _sqlstr = "select TOOL_ALLOCATION.PR_KEY,TOOL_ALLOCATION.TRAN_ID,TOOL_ALLOCATION.TRAN_DATE,TOOL_ALLOCATION.TRAN_NO,TOOL_ALLOCATION.ITEM_ID,TOOL_ALLOCATION.DESCRIPTION,TOOL_ALLOCATION.ACCOUNT_ID,TOOL_ALLOCATION.ACCOUNT_ID_CONTRA,TOOL_ALLOCATION.ALLOCATION_RATE,TOOL_ALLOCATION_DETAIL.AMOUNT  as ACCU_AMOUNT,TOOL_ALLOCATION.COST_AMOUNT*0 as CURREN_AMOUNT  FROM TOOL_ALLOCATION INNER JOIN TOOL_ALLOCATION_DETAIL ON TOOL_ALLOCATION.PR_KEY=TOOL_ALLOCATION_DETAIL.FR_KEY  WHERE TOOL_ALLOCATION_DETAIL.DAY_END < " + Functions.ParseDate(ReportPeriod.DayStart) + " AND " + FilterString;
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstr);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

            // Records dated inside the period, loaded the same way as the earlier ones.
            _sqlstr = "select PR_KEY,TRAN_ID,TRAN_DATE,TRAN_NO,ITEM_ID,DESCRIPTION,ACCOUNT_ID,ACCOUNT_ID_CONTRA,ALLOCATION_RATE,COST_AMOUNT,COST_AMOUNT * 0 as ACCU_AMOUNT,COST_AMOUNT*0 as CURREN_AMOUNT FROM TOOL_ALLOCATION WHERE TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString;
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstr);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);


            // Detail rows ending inside the period count as this period's amount. A record can
            // appear here and in the queries above, and the grouping below merges those rows.
            _sqlstr = "select TOOL_ALLOCATION.PR_KEY,TOOL_ALLOCATION.TRAN_ID,TOOL_ALLOCATION.TRAN_DATE,TOOL_ALLOCATION.TRAN_NO,TOOL_ALLOCATION.ITEM_ID,TOOL_ALLOCATION.DESCRIPTION,TOOL_ALLOCATION.ACCOUNT_ID,TOOL_ALLOCATION.ACCOUNT_ID_CONTRA,TOOL_ALLOCATION.ALLOCATION_RATE,TOOL_ALLOCATION_DETAIL.AMOUNT * 0 as ACCU_AMOUNT,TOOL_ALLOCATION_DETAIL.AMOUNT as CURREN_AMOUNT  FROM TOOL_ALLOCATION INNER JOIN TOOL_ALLOCATION_DETAIL ON TOOL_ALLOCATION.PR_KEY=TOOL_ALLOCATION_DETAIL.FR_KEY  WHERE TOOL_ALLOCATION_DETAIL.DAY_END >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TOOL_ALLOCATION_DETAIL.DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString;
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstr);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "PR_KEY,TRAN_ID,TRAN_DATE,TRAN_NO,DESCRIPTION,ACCOUNT_ID,ACCOUNT_ID_CONTRA,ALLOCATION_RATE", "ACCU_AMOUNT,CURREN_AMOUNT");


            // These columns are added after grouping, so they are computed from the grouped
            // amounts. DEP_TOTAL comes first because REMAIN_AMOUNT's expression refers to it. For
            // example, COST 1000, ACCU 300 and CURREN 100 give DEP_TOTAL 400 and REMAIN_AMOUNT
            // 600.
            DataColumn dc = new DataColumn("DEP_TOTAL", typeof(decimal), "CURREN_AMOUNT + ACCU_AMOUNT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("REMAIN_AMOUNT", typeof(decimal), "COST_AMOUNT -DEP_TOTAL");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
        }
    }
}
