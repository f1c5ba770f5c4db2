/*
 * Evaluation KPI business logic: sending a step email for an evaluation, stamping evaluations
 * before they are saved, counting appraisals by status, and loading appraisals for a set of
 * employees. CheckBusinessRules loads the obj_grade table into the shared DataSet once and then
 * uses it to look up grade rows by evaluation_id. The two query methods read the Day_Start and
 * Day_End date range and build SQL that the database layer runs, with the user and system values
 * passed as parameters.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TempHtml;
using System;
using System.Collections;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Hr_Emp_Kpi_New : GARRERIA.Base.Classes.ObjectBase
    {
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // The template is built for the row's evaluation_id. It is handed to SendEmailStep,
            // whose last argument is true only when RowTransfer's table has a flow_state_id
            // column.
            GARRERIA.HRMBusiness.TempHtml.TemplateHtm templateHtm = new GARRERIA.HRMBusiness.TempHtml.Rpt_Evaluation_Kpi_New(base.GARRERIAMain, Row["evaluation_id"]);
            GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step.SendEmailStep(base.GARRERIAMain, RowTransfer, Row, templateHtm, TemplateId, null, null, RowTransfer.Table.Columns.IndexOf("flow_state_id") != -1);
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // obj_grade is loaded and keyed only when the DataSet lacks it, so repeated checks
            // reuse the same table. Rows.Find below needs the evaluation_id primary key set here.
            if (base.DataSet.Tables.IndexOf("obj_grade") < 0)
            {
                DataTable loadedGradeTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "obj_grade", "evaluation_id", "type_id");
                DataTable gradeTable = base.DataSet.Tables["obj_grade"];
                DataColumn[] primaryKeyColumns = new DataColumn[1];
                primaryKeyColumns[0] = base.DataSet.Tables["obj_grade"].Columns["evaluation_id"];
                gradeTable.PrimaryKey = primaryKeyColumns;
            }
            bool boolean_ = false;
            try
            {
                // If the Update_Line variable is missing or not a boolean, the exception is
                // swallowed and the flag stays false, so no grade lookup is done.
                boolean_ = Convert.ToBoolean(base.GARRERIAMain.SystemVars.GetSystemVar("Update_Line"));
            }
            catch
            {
            }
            // The enumerator is walked by hand and disposed in finally, as foreach would do.
            // Changing a field value does not alter the Rows collection, so the loop stays valid.
            IEnumerator rowEnumerator = base.DataTable.Rows.GetEnumerator();
            try
            {
                while (rowEnumerator.MoveNext())
                {
                    DataRow evaluationRow = (DataRow)rowEnumerator.Current;
                    if (evaluationRow.RowState != DataRowState.Deleted)
                    {
                        // Only non-deleted rows whose state is exactly "3" are rewritten. Every
                        // other row keeps its state.
                        if (evaluationRow["evaluation_state_id"].ToString().Equals("3"))
                        {
                            DataRow gradeRow = null;
                            if (boolean_)
                            {
                                gradeRow = base.DataSet.Tables["obj_grade"].Rows.Find(evaluationRow["evaluation_id"]);
                            }
                            // The yyyyMMdd text names the key sequence passed to GetPr_key
                            // together with the hr_review_manager_log table.
                            string logName = string.Concat(DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"), DateTime.Now.ToString("dd"));
                            DataRow targetRow = evaluationRow;
                            string columnName = "evaluation_state_id";
                            string[] stateParts = new string[5];
                            // The stamp is the grade's application_info, or empty when there is no
                            // grade row. Then come the key, year, month and day. For example,
                            // empty info and key 7 give "7" followed by the year, month and day
                            // digits.
                            stateParts[0] = ((gradeRow == null) ? string.Empty : gradeRow["application_info"]?.ToString());
                            int prKeyIndex = 1;
                            decimal pr_key = GARRERIA.Base.Utilities.Functions.GetPr_key(logName, base.GARRERIAMain, "hr_review_manager_log");
                            stateParts[prKeyIndex] = pr_key.ToString();
                            stateParts[2] = DateTime.Now.ToString("yyyy");
                            stateParts[3] = DateTime.Now.ToString("MM");
                            stateParts[4] = DateTime.Now.ToString("dd");
                            targetRow[columnName] = string.Concat(stateParts);
                        }
                    }

                }
            }
            finally
            {
                IDisposable disposable = rowEnumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        public DataTable CountAllData()
        {
            try
            {
                Convert.ToBoolean(base.GARRERIAMain.SystemVars.GetSystemVar("EvaluationData"));
            }
            catch
            {
            }
            // The query returns one row with a total count and per-status counts for the CANCEL,
            // WITHDRAW and DRAFT statuses. It covers appraisals in the date range where
            // employee_id from character 5 on matches the user's EmployeeId and parent_id matches
            // the sys_parent_record_id variable. Appraisals that another record transfers to or
            // from are left out. Job_Tran_Id is appended with its single quotes doubled.
            string countSql = ("SELECT count(e.evaluation_state_id) as 'Tong', " + (("   COUNT(CASE WHEN e.evaluation_state_id = '" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL + "' THEN e.evaluation_state_id END) 'Huy', ") + ("   COUNT(CASE WHEN e.evaluation_state_id = '" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW + "' THEN e.evaluation_state_id END) 'CanThayDoi', ") + ("   COUNT(CASE WHEN e.evaluation_state_id = '" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT + "' THEN e.evaluation_state_id END) 'ChuaNop' ") + "    FROM Hr_Appraisals e " + "WHERE 1 = 1 AND e.tran_date >= '" + GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start) + "' and e.tran_date <= '" + GARRERIA.Base.Utilities.Functions.ParseDate(Day_End) + "' " + "AND substring(e.employee_id,5,length(e.employee_id))=@sys_parent_record_id AND e.parent_id = @parent_record_id " + "    AND NOT exists (select 1 from Hr_Appraisals  where transfer_to_id = e.record_id and employee_id = @parent_record_id ) AND NOT exists (select 1 from Hr_Appraisals where transfer_by_id = e.record_id and employee_id = @parent_record_id)")) + Job_Tran_Id.Replace("'", "''") + " ORDER BY e.evaluation_id DESC";
            System.Data.Common.DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(countSql);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "sys_parent_record_id", DbType.String, base.GARRERIAMain.UserInfo.EmployeeId);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "parent_record_id", DbType.String, base.GARRERIAMain.SystemVars.GetSystemVar("sys_parent_record_id"));
            return base.GARRERIAMain.DbMain.LoadDataTable(sqlStringCommand, "b_lookups_grade");
        }
        public void LoadData_All_EvaluationKpi_Emp()
        {
            // ListEmpUnenvaluated runs first because the employee list below is read from the
            // DataSet's hr_appraisals table.
            isManager = true;
            ListEmpUnenvaluated(base.DataSet);
            // When Pr_Key is empty, the EmployeeList expression is matched. Otherwise the column
            // that Pr_Key names is matched against the comma-separated employee IDs with
            // FIND_IN_SET.
            string selectCommand = "SELECT * " + ("FROM hr_appraisals A WHERE A.app_type_id = '" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL + "' ") + (string.Format("AND {0} ", string.IsNullOrEmpty(Pr_Key) ? "FIND_IN_SET(CONVERT(REPLACE(EmployeeList,'.','')+95, CHAR(20)), @sys_parent_record_id)" : ("FIND_IN_SET(CONVERT(A." + Pr_Key + ", CHAR(20)), @sys_parent_record_id)")) + "AND tran_date BETWEEN @tran_date_day_start AND @tran_date_day_end ") + "ORDER BY evaluation_date DESC LIMIT 100000";
            System.Data.Common.DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(selectCommand);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "tran_date_day_start", DbType.DateTime, Day_Start);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "tran_date_day_end", DbType.DateTime, Day_End);
            // The IDs are joined before the load runs, so they come only from rows already in
            // hr_appraisals.
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "sys_parent_record_id", DbType.String, string.Join(",", (from m in base.DataSet.Tables["hr_appraisals"].AsEnumerable()
                                                                                                                                        select m["employee_id"])));
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            // DataTable is pointed back at the loaded table so later business rules work on these
            // rows.
            base.DataTable = base.DataSet.Tables[base.TableName];
        }
    }
}
