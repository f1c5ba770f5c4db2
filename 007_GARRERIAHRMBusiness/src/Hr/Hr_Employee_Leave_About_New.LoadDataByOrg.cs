/*
 * Builds and runs the leave-record query for this partial class, and sends workflow emails for
 * leave transactions. LoadDataByOrg starts from a base employee select, appends filter clauses
 * chosen by the object's properties, binds a fixed set of parameters and loads the result into
 * DataSet under TableName. The two mail methods wrap a leave row in an
 * Rpt_Email_Hr_Employee_Leave_New template keyed by its Job_Tran_Id and hand it to
 * Job_Tran_Config_Employee_Step. All three rely on GARRERIAMain for the database and system
 * settings.
 */
using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.HRMBusiness.HR;
using System.Net.Mail;
using GARRERIA.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.Base.Systems;
using System.Data.SqlClient;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_New : ObjectBase
    {
        #region file cu

        public void LoadDataByOrg()
        {
            DbCommand sql = null;
            string SqlMain = "";

            // An empty Job_Tran_Id is replaced with a fresh key, so the Job_Tran_Id parameter
            // bound further down always has a value.
            Job_Tran_Id = !String.IsNullOrEmpty(Job_Tran_Id) ? Job_Tran_Id : KeyFactory.NewKey(false);
            SqlMain = SqlMasterBase.hrmgeneral_sel_hrm_employee(KeyFactory.NewKey(false), GARRERIAMain.BuildParameterName(Step_Employee.Step_Employee_Id), KeyFactory.NewKey(false));

            // A non-empty ListPrKey restricts results to those keys and skips every other filter
            // in the else branch; only the ordering is added afterwards.
            if (!String.IsNullOrEmpty(ListPrKey))
            {
                SqlMain = SqlMain + " and pr_key in (" + Functions.PopulateString(ListPrKey) + " )";
            }
            else
            {
                if (!String.IsNullOrEmpty(Employee_Id))
                {
                    // With is_Register true the match is inverted, so the result holds every
                    // employee except Employee_Id rather than only that one.
                    if (is_Register == true)
                    {
                        SqlMain = SqlMain + " and  employee_id <> @Employee_Id";
                    }
                    else
                    {
                        SqlMain = SqlMain + " and  employee_id = @Employee_Id";
                    }
                }

                if (!String.IsNullOrEmpty(ListPrKey))
                {
                    SqlMain = SqlMain + " and pr_key in (" + Functions.PopulateString(ListPrKey) + " )";
                }

                // In manage mode the whole query is rebuilt through GetAvaibleJobInfo, with the
                // WITHDRAW and DRAFT statuses as inputs. The cancel and approved exclusions can
                // only be applied on top of that rebuilt text.
                if (IsManage)
                {
                    string[] List_Condition_Exec = { SqlMain, Hr_Employee_Leave.TableName, Job_Tran_Status.WITHDRAW, KeyFactory.NewKey(false), Job_Tran_Status.DRAFT, Hr_Employee_Leave.TableName };
                    SqlMain = SqlBase.GetAvaibleJobInfo(List_Condition_Exec, false);

                    if (diff_cancel)
                    {
                        SqlMain = SqlAddon.AddSqlConditionBuild(SqlMain, Hr_Employee_Leave.TableName, Job_Tran_Status.CANCEL, "<>");
                    }

                    if (diff_approved)
                    {
                        SqlMain = SqlAddon.AddSqlConditionBuild(SqlMain, Hr_Employee_Leave.TableName, Job_Tran_Status.APPROVED, "<>");
                    }
                }

                if (!String.IsNullOrEmpty(Status))
                {
                    SqlMain = SqlMain + " and status in (" + Functions.PopulateString(Status) + " )";
                }

                // Step filtering adds the available-employee clause first. A step show/not-show
                // clause is appended only when IsShowByStep or IsNotShowByStep equals exactly 1,
                // and the show variant also requires IsManage.
                if (!String.IsNullOrEmpty(Step_Employee_Id))
                {
                    SqlMain = SqlMain + SqlBase.SelectAvaibleEmployee(false);
                    if (IsManage && IsShowByStep == 1)
                    {
                        SqlMain = SqlMain + nt_step_show_in_tb_sel_getall(Hr_Employee_Leave.TableName);
                    }
                    else if (IsNotShowByStep == 1)
                    {
                        SqlMain = SqlMain + nt_step_not_show_in_tb_sel_getall(Hr_Employee_Leave.TableName);
                    }
                }

                // 1900-01-01 acts as the "no date" marker. Both dates must differ from it,
                // otherwise no date range is applied at all. The bounds are written into the SQL
                // text as formatted literals.
                if (Start_Date != new DateTime(1900, 1, 1) && End_Date != new DateTime(1900, 1, 1))
                {
                    SqlMain = SqlMain + " and " + GetLeaveDateColumn() + " >= " + Functions.ParseDate(Start_Date)
                        + " and " + GetLeaveDateColumn() + " <= " + Functions.ParseDateFullTimeEndDay(Functions.ParseEndDateFullTime(End_Date)) + " ";
                }

                if (!String.IsNullOrEmpty(Pr_Organization_Id))
                {
                    SqlMain = SqlAddon.AddSqlConditionBuild(SqlMain, Hr_Employee_Leave.Pr_Organization_Id, GARRERIAMain.BuildParameterName(Hr_Organization.Pr_Organization_Id), "=");
                }

                if (!String.IsNullOrEmpty(Organization_Id_Search))
                {
                    SqlMain = SqlAddon.AddSqlConditionBuild(SqlMain, Hr_Employee.Organization_Id, GARRERIAMain.BuildParameterName(Hr_Employee.Organization_Id), "=");
                }

                if (!String.IsNullOrEmpty(Position_Id_Search))
                {
                    SqlMain = SqlAddon.AddSqlConditionBuild(SqlMain, Hr_Employee.Position_Id, GARRERIAMain.BuildParameterName(Hr_Employee.Position_Id), "=");
                }
            }

            // Ordering is always applied last, after any filters, in both the ListPrKey branch and
            // the else branch.
            SqlMain = SqlMain + SqlBase.OrderBy(Hr_Employee_Leave.Create_Date,false );

            
            sql = GARRERIAMain.DbMain.GetSqlStringCommand(SqlMain);

            // Every parameter is added on each call, whether or not the built SQL references it.
            // Unused ones simply carry their current, possibly empty, values.
            GARRERIAMain.DbMain.AddInParameter(sql, Hr_Employee.Employee_Id, DbType.AnsiString, Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(sql, Hr_Employee.Pr_Key, DbType.AnsiString, ListPrKey);
            GARRERIAMain.DbMain.AddInParameter(sql, Job_Tran.Job_Tran_Id, DbType.AnsiString, Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(sql, Step_Employee.Step_Employee_Id, DbType.AnsiString, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(sql, Hr_Employee_Leave.Start_Date, DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(sql, Hr_Employee_Leave.End_Date, DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(sql, Hr_Organization.Pr_Organization_Id, DbType.AnsiString, Pr_Organization_Id);
            GARRERIAMain.DbMain.AddInParameter(sql, Hr_Employee.Organization_Id, DbType.AnsiString, Organization_Id_Search);
            GARRERIAMain.DbMain.AddInParameter(sql, Hr_Employee.Position_Id, DbType.AnsiString, Position_Id_Search);
            GARRERIAMain.DbMain.AddInParameter(sql, Hr_Organization.Name, DbType.AnsiString, Functions.PopulateString(Step_Employee_Id));


            // Existing rows are cleared first so that reloading into the same TableName replaces
            // the previous result instead of adding to it.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(sql, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // The freshly loaded table is passed to SetTimeDataTable before callers read
            // DataTable.
            SetTimeDataTable(DataTable);
        }

        /// <summary>
        /// Row must contain a Job_Tran_Id column. Its value selects the transaction rendered in the
        /// email template, and RowJob and TemplateId are forwarded unchanged.
        /// </summary>
        public void SendEmailStep(DataRow RowJob, DataRow Row, string TemplateId)
        {
            TemplateHtm TemplateInner = new Rpt_Email_Hr_Employee_Leave_New(GARRERIAMain, Row[Hr_Employee_Leave.Job_Tran_Id].ToString());

            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowJob, Row, TemplateInner, TemplateId, null, null, false);
        }
        
        /// <summary>
        /// The method sends nothing unless the sync_both_hr_mss system variable parses to a
        /// non-zero value. A missing setting or a parse exception leaves it at 0 and returns early.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            int sync_both_hr_mss = 0;
            try
            {
                sync_both_hr_mss = Functions.ParseInt(GARRERIAMain.SystemVars.GetSystemVar(EproVariable.sync_both_hr_mss));
            }
            catch (Exception)
            {
            }
            if (sync_both_hr_mss == 0) return;

            TemplateHtm TemplateInner = new Rpt_Email_Hr_Employee_Leave_New(GARRERIAMain, Row[Hr_Employee_Leave.Job_Tran_Id].ToString());
            // A failed read of SHOW_USER_NAME also falls back to 0. Only a value of exactly 1
            // switches the call to SendEmailSkipLogin.
            int show_user_name = 0;
            try
            {
                show_user_name = Functions.ParseInt(GARRERIAMain.SystemVars.GetSystemVar(EproVariable.SHOW_USER_NAME));
            }
            catch (Exception)
            {
            }
            if (show_user_name == 1)
            {
                Job_Tran_Config_Employee_Step.SendEmailSkipLogin(GARRERIAMain, RowTransfer, Row, TemplateInner, TemplateId, null);
            }
            else
            {
                // Any other value sends through the same SendEmailStep call, with the same
                // arguments, that the SendEmailStep method above uses.
                Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, TemplateInner, TemplateId, null, null, false);
            }
        }
        #endregion

    }
}
