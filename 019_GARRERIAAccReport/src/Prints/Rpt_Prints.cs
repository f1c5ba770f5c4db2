/*
 * Loads every PRINTS_VIEW row whose TRAN_DATE falls inside the report period and matches the
 * inherited filter into the template table of the base report's DataSet. It then adds five empty
 * columns that the view does not supply. CalculateReport overrides the base report and uses its
 * FilterString, ReportPeriod, DataSet and Template_Table_Tmp.
 */
using System.Text;
using System.Data;
using System.Data.Common;
using GARRERIA.ReportBase;
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Prints
{
    [Serializable()]
    public  class Rpt_Prints : GARRERIAReport
    {
        public Rpt_Prints(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {

        }
         public override void CalculateReport()
         {
             StringBuilder sql = new StringBuilder( " SELECT * FROM PRINTS_VIEW");
             // Both date bounds are inclusive. The shared filter's column names are rewritten to
             // PRINTS_VIEW columns, so PR_DETAIL_ID becomes PRINTS_VIEW.EMPLOYEE_ID and the two
             // other ids gain the view prefix.
             sql.Append(" WHERE TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + " AND " + FilterString.Replace("PR_DETAIL_ID", "PRINTS_VIEW.EMPLOYEE_ID").Replace("ORGANIZATION_ID", "PRINTS_VIEW.ORGANIZATION_ID").Replace("WAREHOUSE_ID", "PRINTS_VIEW.WAREHOUSE_ID"));
             DbCommand ncmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql.ToString());
             GARRERIAMain.DbMain.AddInParameter(ncmd, "TRAN_DATE_DAU", System.Data.DbType.Date, ReportPeriod.DayStart);
             GARRERIAMain.DbMain.AddInParameter(ncmd, "TRAN_DATE_CUOI", System.Data.DbType.Date, ReportPeriod.DayEnd);
             GARRERIAMain.DbMain.LoadDataSet(ncmd, DataSet, Template_Table_Tmp);
             // Marks the loaded rows as unchanged so the columns added below start from a clean
             // row state.
             this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();            
             DataSet.AcceptChanges();
             // These columns are added after the load, so rows already in the table take each
             // column's DefaultValue: an empty string for text.
             DataColumn ColEXPORT_TYPE_NAME = new DataColumn("EXPORT_TYPE_NAME", System.Type.GetType("System.String"));
             ColEXPORT_TYPE_NAME.DefaultValue = string.Empty;
             DataSet.Tables[Template_Table_Tmp].Columns.Add(ColEXPORT_TYPE_NAME);
             DataColumn ColPOLICY_NO = new DataColumn("POLICY_NO", System.Type.GetType("System.String"));
             ColPOLICY_NO.DefaultValue = string.Empty;
             DataSet.Tables[Template_Table_Tmp].Columns.Add(ColPOLICY_NO);

             // The date columns default to DBNull rather than to any date, so they stay blank
             // until something fills them.
             DataColumn ColPOLICY_DATE = new DataColumn("POLICY_DATE", System.Type.GetType("System.DateTime"));
             ColPOLICY_DATE.DefaultValue = System.DBNull.Value;
             DataSet.Tables[Template_Table_Tmp].Columns.Add(ColPOLICY_DATE);
             DataColumn ColOLD_POLICY_NO = new DataColumn("OLD_POLICY_NO", System.Type.GetType("System.String"));
             ColOLD_POLICY_NO.DefaultValue = string.Empty;
             DataSet.Tables[Template_Table_Tmp].Columns.Add(ColOLD_POLICY_NO);

             DataColumn ColOLD_POLICY_DATE = new DataColumn("OLD_POLICY_DATE", System.Type.GetType("System.DateTime"));
             ColOLD_POLICY_DATE.DefaultValue = System.DBNull.Value;
             DataSet.Tables[Template_Table_Tmp].Columns.Add(ColOLD_POLICY_DATE);
            
        }
    }
}
