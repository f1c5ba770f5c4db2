/*
 * Loads overtime plan rows for the current language into this object's DataSet, filtered by plan
 * period and by whichever search properties are set, then reshapes the table through
 * Job_Tran_Config_Employee_Detail.GetStepView. The SQL is built as one string: fixed joins and
 * period conditions first, then optional filters appended only when ListPrKey is empty, then
 * grouping and ordering. Most filter values are bound as command parameters, but the status and
 * step constants and the date range are written straight into the text. Job_Tran_Id gets a default
 * before anything uses it, and DataTable is replaced at the end.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : ObjectBase
    {
        /// <summary>
        /// Reads its filters from properties already set on the object, so those must be assigned
        /// before the call.
        /// </summary>
        public void LoadDataByPosition()
        {
            System.Data.Common.DbCommand dbComamnd = null;
            string strSQL = String.Empty;

            // An empty Job_Tran_Id falls back to the overtime-plan code, so the @Job_Tran_Id
            // parameter and the GetStepView call both get the same non-empty value.
            Job_Tran_Id = String.IsNullOrEmpty(Job_Tran_Id) ? Job_Tran.PLANHOROVERTIME : Job_Tran_Id;
            // Each period condition is paired with "OR @x = 0" or "OR @x = ''", so a zero or empty
            // value switches it off; for example, with Plan_Month 0, neither Month(Day_Plan) nor
            // hr.Plan_Month is restricted.
            strSQL = " Select Distinct a.Job_Tran_Id ,a.Status, a.Phases, co.Config_Name, Hr.Plan_Year ,ep.PrKey, a.Job_Tran_Employee, ep.Employee_Name, e.Employee_Code, e.CWork, hr.Plan_Name, pl.Type_Plan_Name, Hr.Plan_Year, Hr.Plan_Month, " +
            "l.TypeLv_Name, SUM(a.Qty) Qty, a.Org_Id, a.Position_Id, a.Employee_Id, a.Step, a.PrKey, a.Reason_Cancel, cancel.Employee_Name Cpay_ID_Name,cancel.Employee_Id as Cpay_ID," +
            "convert(VARCHAR(10), a.Day_Plan, 103) Day_Plan, a.Start_Time, a.End_Time, org.Org_Name, d.Department_Code, d.Department_Name, p.Position_Code, p.Position_Name, rtrim(ltrim(a.Reason)) Reason FROM " +
            "HrTM_Plan_OverTime a (NOLOCK) inner join HrTM_Plan hr (NOLOCK) on a.Plan_Id = hr.Plan_Id inner join HrTM_Plan_Type pl (NOLOCK) on a.Plan_Type_Id = pl.Type_Plan_Id inner join " +
            "HrTM_Reg_TypeLv l (NOLOCK) on a.TypeLv_Id = l.TypeLv_Id inner join HrOr_Organization_Tree org (NOLOCK) on a.Org_Id = org.Org_Id join HrOr_Department d (NOLOCK) " +
            "on org.Department_Id = d.Department_Id left join HrOr_Position p (NOLOCK) on a.Position_Id = p.Position_Id left join HrEm_Employee e (NOLOCK) on a.Employee_Id = e.Employee_Id " +
            "left join HrEm_Employee_Poten ep (NOLOCK) on e.Employee_Id = ep.Employee_Id left join HrEm_Employee_Default [default] on ep.EmpPoten_Id = [default].EmpPoten_Id LEFT JOIN " +
            "HrEm_Employee cancel (NOLOCK) ON cancel.Employee_Id = a.Cpay_ID left join HRJOB_Tran_Config co (NOLOCK) ON co.Trancode = hr.Job_Tran_Id " +
            "WHERE Language = @Language " +
            "  And (Year(Day_Plan) = @Plan_Year OR @Plan_Year = 0) " +
            "  And (Month(Day_Plan) = @Plan_Month OR @Plan_Month = 0) " +
            "  And (hr.Plan_Year = @Plan_Year  OR @Plan_Year = 0) " +
            "  And (hr.Plan_Month = @Plan_Month OR @Plan_Month = 0) " +
            " and (hr.Plan_Id = @Plan_Id OR @Plan_Id = '') ";
            // When ListPrKey has a value, every optional filter in this block is skipped, leaving
            // only the language and period conditions.
            if (String.IsNullOrEmpty(ListPrKey))
            {
                if (!string.IsNullOrEmpty(Status))
                {
                    // For CHECKED, a row qualifies if it has the given status with step CHECK, or
                    // its step is CHECKED, or its status is null or empty.
                    if (Status == JobOfferManagement.Job_Tran_Status.CHECKED)
                    {
                        strSQL = strSQL + "AND ((a.Status = @Status ) AND (a.Step = '" + JobOfferManagement.Job_Tran_Status.CHECK + "') OR (a.Step ='" + JobOfferManagement.Job_Tran_Status.CHECKED + "') OR (ISNULL(a.Status,'') ='')) ";
                    }
                    else
                    {
                        strSQL = strSQL + "AND a.Status = @Status ";
                    }
                }
                else
                {
                    // With no Status set, only rows in draft, withdrawn or 'DELETE' status are
                    // listed.
                    strSQL = strSQL + "AND (a.Status in ('" + JobOfferManagement.Job_Tran_Status.DRAFT + "', '" + JobOfferManagement.Job_Tran_Status.WITHDRAW + "', 'DELETE') ) ";
                }
                if (!String.IsNullOrEmpty(Step_Employee_Id))
                {
                    // With isShowNew, only rows whose step employee is the given id match;
                    // otherwise rows whose own employee is that id also match.
                    if (isShowNew)
                    {
                        strSQL = strSQL + " and a.Step_Employee_Id = @Step_Employee_Id ";
                    }
                    else
                    {
                        strSQL = strSQL + " and (a.Step_Employee_Id = @Step_Employee_Id or a.Step_Employee_Id = @Step_Employee_Id ";
                        strSQL = strSQL + " or a.Step_Employee_Id = @Step_Employee_Id ";
                        strSQL = strSQL + " or a.Step_Employee_Id = @Step_Employee_Id ";
                        strSQL = strSQL + " or a.Step_Employee_Id = @Step_Employee_Id ";
                        strSQL = strSQL + " or e.Employee_Id = @Step_Employee_Id) ";
                    }
                }

                // The date range is added only when both start and end differ from 1 January 1990;
                // if either one equals it, no date range is applied.
                if (mDay_Start != new DateTime(1990, 1, 1))
                {
                    if (mDay_End != new DateTime(1990, 1, 1))
                    {
                        strSQL = strSQL + "AND Day_Plan BETWEEN '" + Functions.ParseDateFullTimeStartDay(mDay_Start) + "' AND '" + Functions.ParseDateFullTimeEndDay(mDay_End) + "'";
                    }
                }
                if (!string.IsNullOrEmpty(Group_Position_Id))
                {
                    strSQL = strSQL + "AND ([default].Group_Position_Id = @Group_Position_Id) ";
                }
                if (!string.IsNullOrEmpty(Org_Id))
                {
                    strSQL = strSQL + "AND a.Org_Id = @Org_Id ";
                }
                // This filter and the Org_Id filter both test a.Org_Id, so setting the two to
                // different values returns no rows.
                if (!string.IsNullOrEmpty(Organization_Id_Search))
                {
                    strSQL = strSQL + "AND a.Org_Id = @Organization_Id_Search ";
                }
                if (!string.IsNullOrEmpty(Position_Id_Search))
                {
                    strSQL = strSQL + "AND a.Position_Id = @Position_Id_Search ";
                }
            }

            // Qty is summed over rows that share every grouped column, and the result is ordered
            // by Day_Plan, then by Step descending.
            strSQL = strSQL + "Group by ep.Employee_Name,a.Job_Tran_Id, a.Phases, hr.Plan_Year, e.Employee_Code, a.Status, e.CWork, ep.PrKey, a.Job_Tran_Id, a.Job_Tran_Employee, hr.Plan_Name, pl.Type_Plan_Name, Hr.Plan_Year, Hr.Plan_Month, l.TypeLv_Name, a.Org_Id, a.Position_Id, a.Employee_Id, a.Step, a.PrKey, a.Reason_Cancel, cancel.Employee_Name,cancel.Employee_Id, a.Status, a.Day_Plan, a.Start_Time, a.End_Time, org.Org_Name, d.Department_Code, d.Department_Name, p.Position_Code, p.Position_Name, a.Reason, co.Config_Name Order by a.Day_Plan, Step desc";

            dbComamnd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(dbComamnd, "@Language", DbType.String, GARRERIAMain.Language);
            GARRERIAMain.DbMain.AddInParameter(dbComamnd, "@ListPrKey", DbType.String, ListPrKey);
            GARRERIAMain.DbMain.AddInParameter(dbComamnd, "@Job_Tran_Id", DbType.String, Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(dbComamnd, "@Step_Employee_Id", DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbComamnd, "@Status", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(dbComamnd, "@Org_Id", DbType.String, Org_Id);
            GARRERIAMain.DbMain.AddInParameter(dbComamnd, "@Organization_Id_Search", DbType.String, Organization_Id_Search);
            GARRERIAMain.DbMain.AddInParameter(dbComamnd, "@Position_Id_Search", DbType.String, Position_Id_Search);
            GARRERIAMain.DbMain.AddInParameter(dbComamnd, "@Group_Position_Id", DbType.String, Group_Position_Id);

            // Clearing first stops rows from an earlier load from staying alongside the newly
            // loaded ones.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbComamnd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The loaded table is replaced by whatever GetStepView returns for the same
            // Job_Tran_Id and Step_Employee_Id.
            this.DataTable = Job_Tran_Config_Employee_Detail.GetStepView(GARRERIAMain, Job_Tran_Id, Step_Employee_Id, this.DataTable);
        }
    }
}
