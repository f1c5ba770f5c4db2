/*
 * Builds a report of logged phone calls. CalculateReport assembles one SQL query over
 * DM_PR_DETAIL_PHONE_LOG, joined to customer, organization, notification and sale tables. It
 * narrows the query with the inherited FilterString, an ID-manager condition for the user's
 * organization and the report period. It then loads the rows into the inherited DataSet under
 * Template_Table_Tmp and fills two name columns on each row.
 */
using System;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness;

namespace GARRERIA.POSReport.Pos
{
    public class Rpt_Pr_Detail_Phone_LogDetail : GARRERIAReport
    {
        #region "Property"

        public Rpt_Pr_Detail_Phone_LogDetail(string ma_baocao,GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }

        #endregion

        #region "Function"



        #endregion

        #region "Sub"



        #endregion

        #region "Method"

        public override void CalculateReport()
        {
            string strIDManager = GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", GARRERIAMain.UserInfo.OrganizationID);
            // Every ORGANIZATION_ID reference in the filter is qualified with the log table,
            // because DM_ORGANIZATION also has that column and a bare name would be ambiguous.
            // Replace works on plain text, so every match of the column name is rewritten.
            string strFilter = FilterString.Replace(GARRERIA.POSBusiness.Pos.Pr_Detail_Phone_Log.DTO.Pr_Detail_Phone_Log.Columns.ORGANIZATION_ID.ToString(), "DM_PR_DETAIL_PHONE_LOG.ORGANIZATION_ID");
            // The ID-manager condition is written against PR_DETAIL_ID. Here it is pointed at the
            // log's ORGANIZATION_ID, so it limits calls by organization.
            strIDManager = strIDManager.Replace(GARRERIA.POSBusiness.Pos.Pr_Detail.DTO.Pr_Detail.Columns.PR_DETAIL_ID.ToString(), "DM_PR_DETAIL_PHONE_LOG.ORGANIZATION_ID");

            // A phone record matches when it is active and any one of these holds: its
            // PR_DETAIL_ID starts with the log's six-character organization ID, it starts with
            // '0', or its first character matches and the call has IS_TONGDAI = 1. A call can
            // return one row per matching phone record. IS_SMS is 1 when any notification
            // references the call. NUM_SMS_SC counts SMS-only notifications and NUM_MAIL_SC counts
            // those with both flags. The order, service and sale columns come from the earliest
            // linked record. STATUS_NAME and TYPE_NAME start empty so that the loop can fill them.
            string strCmd = @"SELECT DM_PR_DETAIL_PHONE_LOG.*,DM_PR_DETAIL.PR_DETAIL_NAME,DM_PR_DETAIL.ADDRESS, Convert(date,TRAN_DATE,101) TRAN_DAY,DM_ORGANIZATION.ORGANIZATION_NAME, 
                                CASE WHEN TBL.PR_KEY IS NULL THEN CAST( 0 AS smallint) ELSE CAST( 1 AS smallint) END AS IS_SMS, TBL_SMS_SC.NUM_SMS_SC,TBL_MAIL_SC.NUM_MAIL_SC, 
                              POS_ORDER.STATUS_ID STATUS_ORDER,POS_SERVICE.STATUS_SERVICE STATUS_SERVICE,POS_ORDER.PR_KEY PR_KEY_ORDER,POS_SERVICE.PR_KEY PR_KEY_SERVICE,
                                CASE WHEN POS_SALE.PR_KEY IS NULL THEN CAST( 0 AS smallint) ELSE CAST( 1 AS smallint) END AS IS_POS_SALE,'' PR_KEY_POS_SALE,

                                '' AS STATUS_NAME ,'' AS TYPE_NAME
                               FROM DM_PR_DETAIL_PHONE_LOG 
                                 LEFT JOIN DM_PR_DETAIL_PHONE on DM_PR_DETAIL_PHONE_LOG.PHONE = DM_PR_DETAIL_PHONE.PHONE AND DM_PR_DETAIL_PHONE.ACTIVE = 1 AND (DM_PR_DETAIL_PHONE_LOG.ORGANIZATION_ID = LEFT(DM_PR_DETAIL_PHONE.PR_DETAIL_ID,6) OR DM_PR_DETAIL_PHONE.PR_DETAIL_ID LIKE '0%' OR (LEFT(DM_PR_DETAIL_PHONE_LOG.ORGANIZATION_ID,1) = LEFT(DM_PR_DETAIL_PHONE.PR_DETAIL_ID,1) AND DM_PR_DETAIL_PHONE_LOG.IS_TONGDAI = 1))
                                 LEFT JOIN  DM_PR_DETAIL on DM_PR_DETAIL_PHONE.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID
                                 LEFT JOIN DM_ORGANIZATION on DM_PR_DETAIL_PHONE_LOG.ORGANIZATION_ID = DM_ORGANIZATION.ORGANIZATION_ID 
                                 OUTER APPLY (SELECT TOP 1 PR_KEY FROM POS_NOTIFICATIONS_LOG WHERE DM_PR_DETAIL_PHONE_LOG.PR_KEY = POS_NOTIFICATIONS_LOG.FR_KEY) TBL
                                 OUTER APPLY (SELECT COUNT(PR_KEY) AS NUM_SMS_SC FROM POS_NOTIFICATIONS_LOG WHERE DM_PR_DETAIL_PHONE_LOG.PR_KEY = POS_NOTIFICATIONS_LOG.FR_KEY AND IS_SEND_SMS = 1 AND IS_SEND_EMAIL = 0) TBL_SMS_SC
                                 OUTER APPLY (SELECT COUNT(PR_KEY) AS NUM_MAIL_SC FROM POS_NOTIFICATIONS_LOG WHERE DM_PR_DETAIL_PHONE_LOG.PR_KEY = POS_NOTIFICATIONS_LOG.FR_KEY AND IS_SEND_SMS = 1 AND IS_SEND_EMAIL = 1) TBL_MAIL_SC
                                 OUTER APPLY (select top 1 STATUS_ID,PR_KEY  FROM POS_SALE_ORDER WHERE PR_KEY_PHONE = DM_PR_DETAIL_PHONE_LOG.PR_KEY ORDER BY POS_SALE_ORDER.TRAN_DATE) POS_ORDER
                                 OUTER APPLY (select top 1 STATUS_SERVICE,PR_KEY  FROM POS_SALE_SERVICE WHERE PR_KEY_PHONE = DM_PR_DETAIL_PHONE_LOG.PR_KEY ORDER BY POS_SALE_SERVICE.SUCCESS_DATE) POS_SERVICE
                                OUTER APPLY (select top 1 PR_KEY  FROM POS_SALE WHERE PR_KEY_PHONE = DM_PR_DETAIL_PHONE_LOG.PR_KEY ORDER BY POS_SALE.TRAN_DATE) POS_SALE
WHERE " + strFilter + @" AND 
 DM_PR_DETAIL_PHONE_LOG.TRAN_DATE >=  " + GARRERIAMain.BuildParameterName("START_DATE") + @" AND DM_PR_DETAIL_PHONE_LOG.TRAN_DATE <=" + GARRERIAMain.BuildParameterName("END_DATE");

            // The manager condition is joined with AND, and the newest calls come first.
            strCmd = strCmd + @" AND " + strIDManager+" order by TIME_START desc";

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);
            GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE", System.Data.DbType.Date, ReportPeriod.DayStart);
            // START_DATE is bound as a Date, so its time part is dropped. END_DATE adds 23:59 to
            // DayEnd, so a DayEnd at midnight on the 5th gives 23:59 on the 5th.
            GARRERIAMain.DbMain.AddInParameter(cmd, "END_DATE", System.Data.DbType.DateTime, ReportPeriod.DayEnd.AddHours(23).AddMinutes(59));
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);          

            foreach (System.Data.DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // STATUS and TYPE_CALL come from the log table's own columns. Each code is turned
                // into a display name through business lookups that take GARRERIAMain.
                dr["STATUS_NAME"] = GARRERIA.POSBusiness.Sale.Log_Status_Type.GetNameLog_Status_Type(GARRERIAMain, dr["STATUS"].ToString());
                dr["TYPE_NAME"] = GARRERIA.POSBusiness.Sale.Type_Call.GetNameType_Call(GARRERIAMain, dr["TYPE_CALL"].ToString());
                
                dr.EndEdit();

            }



         }

        #endregion

    }
}
