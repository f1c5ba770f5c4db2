/*
 * Lists phone-call log entries in the report period with their customer and organization names,
 * newest TIME_START first. After loading, each row's STATUS and TYPE_CALL codes are turned into
 * display names through lookup calls. These fill the empty STATUS_NAME and TYPE_NAME columns the
 * query creates.
 */
using System;

using System.Data;
using System.Data.Common;

using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace GARRERIA.POSReport.Pos
{
    public class Rpt_Pr_Detail_Phone_Log : GARRERIAReport
    {
        public Rpt_Pr_Detail_Phone_Log(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }
        public override void CalculateReport()
        {

            // Qualified to the log table because DM_ORGANIZATION, joined below, also has an
            // ORGANIZATION_ID column.
            string str_Filter = FilterString.Replace("ORGANIZATION_ID", "DM_PR_DETAIL_PHONE_LOG.ORGANIZATION_ID");
            // TRAN_DAY is TRAN_DATE with the time part dropped. The '' placeholders create string
            // columns for the loop below to write into.
            string strSql = "SELECT DM_PR_DETAIL_PHONE_LOG.*,DM_ORGANIZATION.ORGANIZATION_NAME, DM_PR_DETAIL.PR_DETAIL_ID,DM_PR_DETAIL.PR_DETAIL_NAME, Convert(date,TRAN_DATE,101) TRAN_DAY,'' as STATUS_NAME,'' AS TYPE_NAME "
                            + " FROM DM_PR_DETAIL_PHONE_LOG "
                            + " left join DM_PR_DETAIL on DM_PR_DETAIL_PHONE_LOG.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID "
                            + " left join DM_ORGANIZATION on DM_PR_DETAIL_PHONE_LOG.ORGANIZATION_ID = DM_ORGANIZATION.ORGANIZATION_ID "
                            + " WHERE " + str_Filter +
                            " and TRAN_DATE >=  " + GARRERIAMain.BuildParameterName("START_DATE") +
                            " AND TRAN_DATE <=" + GARRERIAMain.BuildParameterName("END_DATE")
                            + " order by TIME_START desc";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "START_DATE", DbType.Date, ReportPeriod.DayStart);
            // The end bound is moved 23 hours 59 minutes past DayEnd and compared inclusively. For
            // example, a DayEnd at midnight gives 23:59 on that day.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "END_DATE", DbType.DateTime, ReportPeriod.DayEnd.AddHours(23).AddMinutes(59));
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Makes one lookup call per row for each code, and its result replaces the empty
                // placeholder.
                dr["STATUS_NAME"] = GARRERIA.POSBusiness.Sale.Log_Status_Type.GetNameLog_Status_Type(GARRERIAMain, dr["STATUS"].ToString());
                dr["TYPE_NAME"] = GARRERIA.POSBusiness.Sale.Type_Call.GetNameType_Call(GARRERIAMain, dr["TYPE_CALL"].ToString());
                dr.EndEdit();
            }

        }
    }
}
