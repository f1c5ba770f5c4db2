/*
 * Builds and runs a filtered SQL query over Hr_Service_Process rows joined to their A_PR_Job_Tran
 * records, loading the result into the shared DataSet under TableName and pointing DataTable at
 * it. The base query is assembled from several filter helpers, then extended with optional clauses
 * driven by the object's status, step, date and organization properties. CheckCode and
 * CheckNotCode supply step subqueries that LoadDataNextStep appends. LoadOtherDm fills the same
 * DataSet with lookup tables, loading each one only when it is not already there.
 */
using System;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Priority : GARRERIA.Base.Classes.ObjectBase
    {
        public void LoadDataNextStep()
        {
            DbCommand dbc;
            string spCode = string.Empty;
            string step, whereStatus_Job_Tran;
            // GetScriptStep returns the step condition and, through the out argument, an extra
            // status condition that is appended to the job-transaction where clause below.
            step = JobOfferManagement.Job_Tran_Config_Employee_Step.GetScriptStep(out whereStatus_Job_Tran, Step_Employee_Id, "A_PR_Job_Tran", "A_Re_Job_Tran");
            string whereJob_Tran = GetJobTranWhere() + whereStatus_Job_Tran;
            // The LEFT JOIN keeps service-process rows with no matching transaction, and last = 1
            // limits the join to transaction rows flagged as last. Is_Down = 1 applies on every
            // call.
            spCode = "SELECT * FROM Hr_Service_Process LEFT JOIN A_PR_Job_Tran ON Hr_Service_Process.Step_Default = A_PR_Job_Tran.id AND A_PR_Job_Tran.last = 1 WHERE " + GetJobTranFilter(whereJob_Tran) + " AND " + GetServiceProcessFilter() + " AND " + step + " AND Is_Down = 1";
          
            // The User_ID parameter is bound further down whatever happens here, but the query
            // text only refers to it when employee_id is non-empty.
            if (!string.IsNullOrEmpty(employee_id))
            {
                spCode = spCode + " AND Hr_Employee_Id = @User_ID";
            }
            // A non-empty ListPrKey skips every filter in this block, leaving only the base query,
            // the employee filter and the ordering.
            if (string.IsNullOrEmpty(ListPrKey))
            {
                if (IsManage)
                {
                    // In manage mode this clause is ANDed with any cancel or approved clause added
                    // below, so all of them apply to the same OrderStatus.
                    spCode = spCode + " AND (OrderStatus = '" + JobOfferManagement.Job_Tran_Status.DRAFT + "' OR OrderStatus='" + JobOfferManagement.Job_Tran_Status.WITHDRAW + "'" + ")";
                }

                // An explicit Status takes precedence, and the diff_cancel and diff_approved flags
                // are ignored whenever Status is set.
                if (!string.IsNullOrEmpty(Status))
                {
                    spCode = spCode + " AND A_PR_Job_Tran.status = @Status";
                }
                else if (IsManage)
                {
                    // If both flags are true, both OrderStatus equalities are appended.
                    if (diff_cancel)
                    {
                        spCode = spCode + " AND (OrderStatus = '" + JobOfferManagement.Job_Tran_Status.CANCEL + "')";
                    }
                    if (diff_approved)
                    {
                        spCode = spCode + " AND (OrderStatus = '" + JobOfferManagement.Job_Tran_Status.APPROVED + "')";
                    }
                }

                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    // class_name is bound as "%" + Step_Employee_Id + "%", so a value of "ABC"
                    // matches any Class_Name that contains ABC.
                    spCode = spCode + " AND (Hr_Service_Process.Class_Name LIKE " + GARRERIAMain.BuildParameterName("class_name") + " AND Hr_Service_Process.Step_Employee_Id = " + GARRERIAMain.BuildParameterName("Step_Employee_Id") + ") ";

                    // Manage mode with IsShowByStep == 2 keeps only steps whose defaults belong to
                    // a matching form. Otherwise, IsNotShowByStep == 2 drops steps that are any
                    // process's default.
                    if (IsManage && IsShowByStep == 2)
                    {
                        spCode = spCode + CheckCode("NOW_STEP");
                    }
                    else if (IsNotShowByStep == 2){
                        spCode = spCode + CheckNotCode("NOW_STEP");
                    }
                }

                // 1900-01-01 marks an unset date, so the range applies only when both ends are
                // set. The dates are written into the text via Functions.ParseDate, not through
                // the Day_Start and Day_End parameters.
                if (Day_Start != new DateTime(1900,1,1) && Day_End != new DateTime(1900,1,1))
                {
                    spCode = spCode + " AND (A_PR_Job_Tran.start_date BETWEEN " + Functions.ParseDate(Day_Start) + " AND " + Functions.ParseDate(Day_End) + ")";
                }

                if (!string.IsNullOrEmpty(Pr_Organization_Id))
                {
                    spCode = spCode + " AND (A_PR_Job_Tran.To_Organization_ID = " + GARRERIAMain.BuildParameterName("Organization_ID") + ")";
                }
            }

            // The ordering has to be appended after every filter clause, and it puts the most
            // recently edited rows first.
            spCode = spCode + " order by editDate desc";
            // Every parameter is added whether or not the assembled text refers to it.
            dbc = GARRERIAMain.DbMain.GetSqlStringCommand(spCode);
            GARRERIAMain.DbMain.AddInParameter(dbc, "User_ID", DbType.String, employee_id);
            GARRERIAMain.DbMain.AddInParameter(dbc, "Pr_Organization_Id", DbType.String, ListPrKey);
            GARRERIAMain.DbMain.AddInParameter(dbc, "class_name", DbType.String, "%" + Step_Employee_Id + "%");
            GARRERIAMain.DbMain.AddInParameter(dbc, "Step_Employee_Id", DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbc, "Day_Start", DbType.String, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(dbc, "Day_End", DbType.String, Day_End);
            GARRERIAMain.DbMain.AddInParameter(dbc, "Status", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(dbc, "Organization_ID", DbType.String, Pr_Organization_Id);
            GARRERIAMain.DbMain.AddInParameter(dbc, "form_name", DbType.String, "%" + Step_Employee_Id + "%");
            GARRERIAMain.DbMain.AddInParameter(dbc, "class_form", DbType.String, "%" + Step_Employee_Id + "%");
            // The previous table's rows are cleared before the DataSet is refilled under the same
            // table name.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbc, DataSet, TableName);
            // Re-reads the table from the DataSet because LoadDataSet may have created it.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Returns an empty string when Step_Employee_Id is empty. Its only caller passes NOW_STEP
        /// instead of the default, and form_name uses the same %…% pattern as class_name.
        /// </summary>
        private string CheckCode(string step = "NOW_STEP_A")
        {
            if (!String.IsNullOrEmpty(Step_Employee_Id))
            {
                return " AND " + step + " IN (SELECT Hr_Service_Process.Step_Default FROM Hr_Service_Process WHERE Hr_Service_Process.Form_Name LIKE " + GARRERIAMain.BuildParameterName("form_name") + ")";
            }
            return string.Empty;
        }

        /// <summary>
        /// Unlike CheckCode, the subquery is not narrowed by form, so any step that is a default of
        /// any process is excluded.
        /// </summary>
        private string CheckNotCode(string step = "NOW_STEP_A")
        {
            if (!String.IsNullOrEmpty(Step_Employee_Id))
            {
                return " AND " + step + " NOT IN (SELECT Hr_Service_Process.Step_Default FROM Hr_Service_Process)";
            }
            return string.Empty;
        }

        /// <summary>
        /// Does nothing when NoDanhmuc is true. Each IndexOf check makes repeated calls reuse
        /// tables that are already loaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Pr_Organization") < 0)
                {
                    DataTable Pr_Organization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Organization", "Pr_Organization", "List_Data");
                }
                if (DataSet.Tables.IndexOf("Hr_Organization") < 0)
                {
                    DataTable Hr_Organization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization", "Hr_Organization", "List_Data");
                }
                if (DataSet.Tables.IndexOf("Hr_Employee_View") < 0)
                {
                    DataTable Employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_View", "Hr_Employee", "List_Employee_Data");
                }

                if (DataSet.Tables.IndexOf("Pr_Organization_View") < 0)
                {
                    // Limits the view to rows with Is_Manager = 1 that pass both the organization
                    // filter and the Pr organization filter.
                    string sqlText = "Is_Manager = 1 AND " + this.GetOrganizationFilter() + " AND " + this.GetPrOrganizationFilter() + " AND 'Is_Manager' = 'Is_Manager'";
                    DataTable Pr_Organization_View = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_Organization_View", "Hr_Employee", "List_Employee_Pr_Organization", sqlText);
                }

                if (DataSet.Tables.IndexOf("Pr_Organization_Manager") < 0)
                {
                    // The Replace rewrites the column names in the Pr organization filter to
                    // Pr_Organization_ID, and the extra condition fixes Hr_Organization_Id to a
                    // single value.
                    DataTable Pr_Organization_Manager = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Organization_Manager", "List_Organization_Data_Priority", this.GetOrganizationFilter()+ SQLHelperBase.AndCode + this.GetPrOrganizationFilter().Replace("Organization_ID", "Pr_Organization_ID") + " AND Hr_Organization_Id = '90e36772cbc34f999fe0a0202afebe33'");
                }

                if (DataSet.Tables.IndexOf("Employee_Manager_Pr_Organizations") < 0)
                {
                    DataTable Employee_Manager_Pr_Organizations = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Employee_Manager_Pr_Organizations", "Hr_Employee", "List_Employee_Manager");
                }

                // Uses the same source and query as Employee_Manager_Pr_Organizations, but stores
                // the result under a different table name.
                if (DataSet.Tables.IndexOf("Hr_Title_Manager") < 0)
                {
                    DataTable Hr_Title_Manager = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Title_Manager", "Hr_Employee", "List_Employee_Manager");
                }
            }
        }
    }
}
