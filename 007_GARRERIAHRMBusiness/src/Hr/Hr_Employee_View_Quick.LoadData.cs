/*
 * Fills this object's DataTable with employee rows by running one of four SQL queries, picked by
 * the Check_Future, Check_Duplicate and IsShowSA flags, with a general employee listing as the
 * fallback. The chosen command is loaded into base.DataSet under base.TableName, and the table's
 * default view is sorted by Full_Name. Rows whose IDs appear in the comma-separated list_checked
 * are then flagged through IsSelected. ExpirationDate is filled from birth date, issue date and
 * gender through CccdInfor. AcceptChanges runs last, so none of these edits remain as pending row
 * changes.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web.Security;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using GARRERIA.ShareBusiness.CCCD;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_View_Quick : ObjectBase
    {
        /// <summary>
        /// The flags are tested in order, so Check_Future wins over Check_Duplicate, and that wins
        /// over IsShowSA; the general query runs only when all three are false.
        /// </summary>
        public override void LoadData()
        {

            // A null or empty Filter_Type becomes Approved and is stored back on the property, so
            // later calls and the status parameters below see that value.
            if (string.IsNullOrEmpty(Filter_Type))
            {
                Filter_Type = Hr_Employee_Accept_Status.Approved;
            }

            String sqlStr;
            DbCommand cmd;

            String condit;

            if (Check_Future)
            {
                // Returns only Hr_Employee_ID and Total_Rate, so the later IssueDate and
                // DateOfBirth lookups fail on these rows and are caught per row.
                sqlStr = string.Format(@"SELECT e.Hr_Employee_ID,e.Total_Rate FROM hr.Hr_Employee as e WHERE e.Pr_Organization_ID IN ( SELECT value FROM STRING_SPLIT(@SA_ORG, ',') ) AND e.Accept_Status = @Accept_Status AND ( e.Disable_Date IS NULL OR e.Disable_Date < @Disable_Date ) AND e.Total_Rate < @Max_Rate");

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                cmd.CommandType = CommandType.Text;

                GARRERIAMain.DbMain.AddInParameter(cmd, "@Accept_Status", DbType.String, Filter_Type);
                // A null organization list is sent as "" rather than null, so STRING_SPLIT gets
                // one empty value instead of a null argument.
                GARRERIAMain.DbMain.AddInParameter(cmd, "@SA_ORG", DbType.String, (GARRERIAMain.UserInfo.ListPrOrganizationID == null ? "" : GARRERIAMain.UserInfo.ListPrOrganizationID));
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Disable_Date", DbType.DateTime, GARRERIAMain.MsgManager.Localize("dd/MM/yyyy"));
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Max_Rate", DbType.DateTime, GARRERIAMain.MsgManager.Localize("dd/MM/yyyy"));
            }
            else if (Check_Duplicate)
            {
                // The inner join counts rows per Employee_IDN among rows that pass the status,
                // disable and resign filters, and keeps IDNs with a count above 1. For example,
                // three matching rows sharing one IDN give a count of 3, and all three employee
                // IDs are kept, while an IDN seen once drops out. The counting is not limited by
                // organization; only the outer query applies @SA_ORG.
                sqlStr = string.Format(@"SELECT * FROM hr_em.Hr_Employee AS e WHERE (e.Pr_Organization_ID IN (SELECT value FROM STRING_SPLIT(@SA_ORG, ','))) AND (e.Hr_Employee_ID IN ( SELECT temp_table.Hr_Employee_ID FROM ( SELECT e.Employee_IDN, e.Hr_Employee_ID  FROM hr_em.Hr_Employee AS e WHERE  (e.Accept_Status = @Accept_Status) AND ( e.Disable_Date IS NULL OR e.Disable_Date < @Disable_Date) AND ( e.Resigned_Date IS NULL OR e.Resigned_Date < @Resigned_Date)) AS temp_table INNER JOIN ( SELECT count(*) AS employee_count , e.Employee_IDN FROM hr_em.Hr_Employee AS e WHERE (e.Accept_Status = @Accept_Status) AND ( e.Disable_Date IS NULL OR e.Disable_Date < @Disable_Date) AND ( e.Resigned_Date IS NULL OR e.Resigned_Date < @Resigned_Date) GROUP BY e.Employee_IDN HAVING  count(*) > 1 ) AS employee_count ON temp_table.Employee_IDN = employee_count.Employee_IDN))");

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                cmd.CommandType = CommandType.Text;

                GARRERIAMain.DbMain.AddInParameter(cmd, "@SA_ORG", DbType.String, (GARRERIAMain.UserInfo.ListPrOrganizationID == null ? "" : GARRERIAMain.UserInfo.ListPrOrganizationID));
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Accept_Status", DbType.String, Filter_Type);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Disable_Date", DbType.DateTime, GARRERIAMain.MsgManager.Localize("dd/MM/yyyy"));
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Resigned_Date", DbType.DateTime, GARRERIAMain.MsgManager.Localize("dd/MM/yyyy"));
            }
            else if (IsShowSA)
            {
                // Numbers from spt_values of type 'P', capped at DATEDIFF(Day_Start, Day_End),
                // turn into one row per day. For a start on the 1st and an end on the 3rd,
                // DATEDIFF is 2, so numbers 0, 1 and 2 give three days. Each matching employee is
                // paired with each day, and only days without an Hr_TimeKeeping row are kept. The
                // OUTER APPLY gathers shift swaps, timekeeping shifts with night or extra approved
                // time, and day-off swaps for that day, labelled THANH when IsNightShift is 0 and
                // NIGHT otherwise.
                String sql = @"SELECT t1.Hr_TimeKeeping_ID, t1.Pr_Organization_ID, t1.Hr_Employee_ID,t1.Code,t1.Full_Name, STRING_AGG(t1.Work_Day_Type, ',') AS Work_Day_Type FROM ( SELECT tk.Hr_TimeKeeping_ID, tk.Pr_Organization_ID, e.Hr_Employee_ID,e.Code, e.Full_Name,CAST( DATEADD(DAY, d.number, @Day_Start_Time) AS DATE ) AS Day_Info , bc_shift.Shift_Type AS Work_Day_Type, CASE WHEN mt.Work_Day_Receive is null THEN 0 ELSE 1 END AS Day_Exists FROM ( SELECT u.number FROM master..spt_values u WHERE u.type = 'P' AND u.number >= 0 ) AS d INNER JOIN hr_em.Hr_Employee AS e ON (e.Type_TimeKeeping_ID = @Type_TimeKeeping_ID AND e.COuntry_Code_ID = 'VN') AND (e.Pr_Organization_ID IN ( SELECT value FROM STRING_SPLIT(@List_Pr_Organization_ID, ',') )) AND e.Work_Status_ID IN ('WS_WORK','WS_TMP') LEFT OUTER JOIN dbo.PR_Organization AS o ON e.Pr_Organization_ID = o.PR_Organization_ID LEFT OUTER JOIN hr_tk.Hr_TimeKeeping AS tk ON tk.Hr_Employee_ID = e.Hr_Employee_ID AND tk.Work_Day = CAST( DATEADD(DAY, d.number, @Day_Start_Time) AS DATE ) LEFT OUTER JOIN hr_tk.Hr_TimeKeeping_Shift as S2 ON S2.Hr_TimeKeeping_ID = tk.Hr_TimeKeeping_ID AND ISNULL(S2.Is_Main_Shift,0) = 1 LEFT OUTER JOIN hr_tk.Hr_MonthlyTimeSheet AS mt ON tk.HR_MonthlyTimeSheet_id = mt.Hr_MonthlyTimeSheet_id OUTER APPLY ( SELECT e.Hr_Employee_ID , CASE WHEN min_info.IsNightShift = 0 THEN N'THANH' ELSE N'NIGHT' END AS Shift_Type FROM ( SELECT la.Hr_TimeSwap_Employee_Shift_ID AS Shift_ID, -1 AS TimeType, la.Work_Day AS Begin_Date, la.Work_Day AS End_Date, NULL as Hr_TimeKeeping_ID, 1 AS IsNightShift, las.Work_Quantity AS Work_Quantity FROM hr_tk.Hr_TimeSwap_Employee_Shift AS la INNER JOIN ( SELECT a.Hr_TimeSwap_Employee_Shift_ID, SUM(a.Work_Quantity) AS Work_Quantity FROM hr_tk.Hr_TimeSwap_Employee_Shift_Detail AS a GROUP BY Hr_TimeSwap_Employee_Shift_ID ) AS las ON (las.Hr_TimeSwap_Employee_Shift_ID = la.Hr_TimeSwap_Employee_Shift_ID AND las.Work_Quantity > 0) AND la.Hr_Employee_ID = e.Hr_Employee_ID AND la.Workday_Type_ID IN ( 'SDG', 'SDC', 'NC' ) AND (la.Is_Exception = 0) AND ( la.Work_Day = CAST(DATEADD(DAY, d.number, @Day_Start_Time) AS DATE) ) UNION ALL SELECT tk.Hr_TimeKeeping_Shift_ID AS Shift_ID, 1 AS TimeType, tk.Work_Day As Begin_Date, tk.Work_Day As End_Date, tk.Hr_TimeKeeping_ID, 0 AS IsNightShift, CASE WHEN tk.Extra_Approved_Time_TMP > 0 THEN tk.Extra_Approved_Time_TMP WHEN tk.Night_Shift > 0 THEN tk.Work_Quantity ELSE 0 END AS Work_Quantity FROM hr_tk.Hr_TimeKeeping_Shift AS tk WHERE tk.Hr_Employee_ID = e.Hr_Employee_ID AND ((tk.Work_Day = CAST(DATEADD(DAY, d.number, @Day_Start_Time) AS DATE))) AND (tk.Night_Shift > 0 OR tk.Extra_Approved_Time_TMP > 0) UNION ALL SELECT le.Hr_TimeSwap_Employee_ID AS Shift_ID, 2 AS TimeType, le.Day_Off AS Begin_Date, le.Day_Onn AS End_Date, NULL as Hr_TimeKeeping_ID, 1 AS IsNightShift, le.Work_Quantity AS Work_Quantity FROM hr_tk.Hr_TimeSwap_Employee AS le WHERE le.Hr_Employee_ID = e.Hr_Employee_ID AND ( le.Is_Exception = 0 ) AND ( (le.Day_Off = CAST(DATEADD(DAY, d.number, @Day_Start_Time) AS DATE)) OR ( le.Day_Onn = CAST(DATEADD(DAY, d.number, @Day_Start_Time) AS DATE) ) ) ) AS min_info ) as bc_shift WHERE d.number <= DATEDIFF(DAY, @Day_Start_Time, @Day_End_Time) AND tk.Hr_TimeKeeping_ID IS NULL) AS t1 WHERE t1.Day_Exists = 0 GROUP BY t1.Hr_TimeKeeping_ID, t1.Pr_Organization_ID, t1.Hr_Employee_ID,t1.Code,t1.Full_Name  ORDER BY t1.Hr_Employee_ID, t1.Day_Info";

                // STRING_AGG then joins those labels per employee group into one comma-separated
                // Work_Day_Type.
                sqlStr = string.Format(sql);

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                cmd.CommandType = CommandType.Text;

                GARRERIAMain.DbMain.AddInParameter(cmd, "@Type_TimeKeeping_ID", DbType.String, TimeKeepingTypeId);
                // A null user organization list gives ""; otherwise Pr_Org_ID is used if set, or
                // else the user's list. For example, a user list "A,B" with Pr_Org_ID "C" sends
                // "C".
                GARRERIAMain.DbMain.AddInParameter(cmd, "@List_Pr_Organization_ID", DbType.String, (GARRERIAMain.UserInfo.ListPrOrganizationID == null ? "" : string.IsNullOrEmpty(Pr_Org_ID) ? GARRERIAMain.UserInfo.ListPrOrganizationID : Pr_Org_ID));
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_Start_Time", DbType.Date, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_End_Time", DbType.Date, Day_End);

                GARRERIAMain.DbMain.AddInParameter(cmd, "@Accept_Status", DbType.String, GARRERIAMain.MsgManager.Localize("dd/MM/yyyy"));
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Accept_Status1", DbType.String, GARRERIAMain.MsgManager.Localize("dd/MM/yyyy"));
            }
            else
            {

                condit = string.Empty;

                // Rows must match @Accept_Status, pass one of the three organization alternatives,
                // and lie in @List_PR_Organization_ID. They come back newest Created_Date first.
                sqlStr = string.Format(@"SELECT * FROM  hr_em.Hr_Employee LEFT OUTER JOIN PR_Organization ON hr_em.Hr_Employee.PR_Organization_Id = PR_Organization.PR_Organization_Id LEFT OUTER JOIN HR_Department ON hr_em.Hr_Employee.Hr_Department_Id = HR_Department.Hr_Department_Id LEFT OUTER JOIN HR_Position ON HR_Employee.Hr_Position_Id = HR_Position.Hr_Position_Id LEFT OUTER JOIN HR_Level ON HR_Employee.Hr_Level_Id = HR_Level.Hr_Level_Id LEFT OUTER JOIN Hr_Job ON hr_em.Hr_Employee.Hr_Job_Id = Hr_Job.Hr_Job_Id WHERE  (hr_em.Hr_Employee.Accept_Status = @Accept_Status) AND ( (PR_Organization.PR_Org_Mgr_Type_Id IN (@List_PR_Org_Mgr_Type_Id)) OR ($Empty$ $#Empty#$ AND PR_Organization.PR_Organization_Id IN (@List_PR_Organization_Id)) OR ($Empty$ $#Empty#$ AND (hr_em.Hr_Employee.PR_Organization_Id IN (@List_PR_Organization_Id) AND PR_Organization.PR_Org_Mgr_Type_Id IN (@List_PR_Org_Mgr_Type_Id))) )  AND (hr_em.Hr_Employee.PR_Organization_Id IN (@List_PR_Organization_ID)) AND ( @Condittion ) AND ($Done$ 1=2 $Done$ OR ( (hr_em.Hr_Employee.PR_Organization_ID IN (@List_Permission_SubOrg1)) ) ) ORDER BY CONVERT(dateTime,hr_em.Hr_Employee.Created_Date) DESC");

                // condit is built in steps. The organization sequence comes first unless
                // IsLoadEmpty is set, then a non-blank base.Condittion is appended. IsTMP then
                // replaces everything built so far, so those earlier parts are dropped when it is
                // set.
                if (!IsLoadEmpty)
                    condit = base.GARRERIAMain.OrgManager.GetInfoOrgInSequences(base.TableName, base.GARRERIAMain.UserInfo.OrganizationID, base.GARRERIAMain.UserInfo.UserID).Trim();
                if (!"".Equals(base.Condittion.Trim()))
                    condit += base.Condittion;
                if (IsTMP)
                    condit = " AND( IFNULL(Work_Status_ID,'')='WS_TMP' OR  (Hr_Employee_ID IN (SELECT Hr_Employee_ID FROM hr_tk.Hr_Staff_Rotation WHERE IFNULL((SELECT COUNT(*) FROM hr_tk.Hr_Staff_Rotation AS sr1 WHERE sr1.Hr_Employee_ID = Hr_Employee.Hr_Employee_ID GROUP BY sr1.Hr_Employee_ID HAVING ( COUNT(sr1.Hr_Staff_Rotation_ID) = 1 ) AND ( MIN(sr1.Work_Day_From) < CURRENT_DATE ) AND ( IFNULL(MAX(sr1.Work_Day_To), CURRENT_DATE) >= CURRENT_DATE )), 0) > 0 UNION SELECT Hr_Employee_ID FROM hr_tk.Hr_Staff_Rotation AS sr where sr.Work_Day_From<=sr.Work_Day_To and (sr.Work_Day_To is not null) and (CURDATE() =sr.Work_Day_From or CURDATE()=sr.Work_Day_To )))) ";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                cmd.CommandType = CommandType.Text;

                GARRERIAMain.DbMain.AddInParameter(cmd, "@Accept_Status", DbType.String, Filter_Type);
                // When ListOrganizationID is null, the user's single OrganizationID is sent
                // instead.
                GARRERIAMain.DbMain.AddInParameter(cmd, "@List_PR_Org_Mgr_Type_Id", DbType.String, (base.GARRERIAMain.UserInfo.ListOrganizationID == null ? base.GARRERIAMain.UserInfo.OrganizationID : base.GARRERIAMain.UserInfo.ListOrganizationID));
                GARRERIAMain.DbMain.AddInParameter(cmd, "@List_Pr_Organization_ID", DbType.String, (base.GARRERIAMain.UserInfo.ListPrOrganizationID == null ? "" : string.IsNullOrEmpty(Pr_Org_ID) ? base.GARRERIAMain.UserInfo.ListPrOrganizationID : Pr_Org_ID));
                // condit goes in as a string parameter value, not as SQL text joined into the
                // query.
                GARRERIAMain.DbMain.AddInParameter(cmd, "@List_Permission_SubOrg1", DbType.String, (condit.Equals("") ? string.Empty : condit));
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Filter_Status", DbType.String, base.GARRERIAMain.MsgManager.Localize("dd/MM/yyyy"));
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Filter_Status1", DbType.String, base.GARRERIAMain.MsgManager.Localize("dd/MM/yyyy"));
            }

            // Emptying the existing table first keeps rows from an earlier load from staying next
            // to the newly loaded ones.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            // The table is fetched again by name, because on the first load it may exist only
            // after LoadDataSet.
            base.DataTable = base.DataSet.Tables[base.TableName];

            // Only the DefaultView is sorted by Full_Name; the Rows collection keeps the order the
            // query returned.
            base.DataTable.DefaultView.Sort = "Full_Name";

            if (list_checked.Length > 0)
            {
                // Splitting "5, 7" gives "5" and " 7"; the Trim below makes " 7" match ID 7.
                string[] lSplitID = list_checked.Split(new Char[] { ',' });
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    // Deleted rows are skipped, because reading their current values throws.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Every live row is set to false first, so selections from an earlier call
                        // are cleared before the new list is applied.
                        dr["IsSelected"] = false;

                        if (lSplitID != null)
                        {
                            foreach (string ll in lSplitID)
                            {
                                if (dr["Hr_Employee_ID"].ToString().Equals(ll.Trim()))
                                {
                                    dr["IsSelected"] = true;
                                    break;
                                }
                            }
                        }
                        dr.EndEdit();
                    }
                }
            }

            // Each row gets its own try. A missing column, as with the two-column Check_Future
            // result, or a date that fails to convert skips only that row and does not stop the
            // load.
            foreach (DataRow dr in this.DataTable.Rows)
            {
                try
                {
                    // Both dates must be present as non-empty text; DBNull turns into an empty
                    // string here.
                    if (!string.IsNullOrEmpty(dr["IssueDate"].ToString())
                        && !string.IsNullOrEmpty(dr["DateOfBirth"].ToString()))
                    {
                        DateTime? expirationDate = CccdInfor.GetExpirationDate_New(Convert.ToDateTime(dr["DateOfBirth"]), Convert.ToDateTime(dr["IssueDate"]), dr["Gender"].ToString());
                        // A computed date is stored as is; a null result from
                        // GetExpirationDate_New stores DBNull.Value.
                        dr["ExpirationDate"] = expirationDate.HasValue ? dr["ExpirationDate"] = expirationDate : dr["ExpirationDate"] = DBNull.Value;
                    }
                }
                catch { }
            }
            // Commits the IsSelected and ExpirationDate edits, so every row reports Unchanged and
            // a later save does not treat these computed values as user changes.
            base.DataTable.AcceptChanges();
        }
    }
}
