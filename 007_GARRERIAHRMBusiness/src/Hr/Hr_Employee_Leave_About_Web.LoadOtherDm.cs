/*
 * Loads lookup tables for leave records into the object's shared DataSet and fills in new leave
 * rows. LoadOtherDm loads a table by name only when the DataSet does not already hold it. AddNew
 * takes defaults from private fields and the current user, and in transaction mode it passes the
 * row to SetJobTran. SetManager rewrites a row's routing fields from the first step row returned
 * by Job_Tran_Config_Employee_Step.GetManager.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Hr_Employee_Leave_Status = GARRERIA.IIBusiness.HR.Hr_Employee_Leave_Status;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Raw SQL text placed right after "FROM Leave_Type", so a non-empty value must begin with
        /// a space and a clause such as WHERE.
        /// </summary>
        public string mOrganizationFilter = "";

        /// <summary>
        /// Fallback status for new rows; AddNew restores it whenever it is blank.
        /// </summary>
        private string emp_cv_id = Hr_Employee_Leave_Status.Wait;
        private string config_id = "";
        private string personnel_docs_id = "";

        public string Job_Tran_Id = "";
        public string employee_id_reg = "";

        public override void LoadOtherDm(string table_name)
        {
            if (table_name.Equals("Leave_Type") == true)
            {
                // IndexOf returns -1 when the table is absent, so the load runs in that case and
                // also when the table is at position 0.
                if (base.DataSet.Tables.IndexOf("Leave_Type") < 1)
                {
                    // Support_Status_Name and Calculate_Status_Name are not subqueries; each
                    // column takes the value of a bound parameter (current-year start and end
                    // day), so every row gets the same two numbers.
                    string[] dt = new string[] { "SELECT [Leave_Type].*, CalendarUnit_Name = (SELECT CalendarUnit_Name FROM Hr_CalendarUnit WHERE CalendarUnit_Id = [Leave_Type].Leave_Unit), Support_Status_Name = ",
                        GARRERIAMain.BuildParameterName("Day_Start"),
                        " , Leave_Cycle_Name = (SELECT CycleName FROM HR_Cycle WHERE CycleID = Leave_Type.Leave_Type_Cycle),Calculate_Status_Name  = ",
                        GARRERIAMain.BuildParameterName("Day_End"),
                        " FROM Leave_Type", mOrganizationFilter, " ORDER BY Leave_Type_Code"};

                    string sql = string.Concat(dt);
                    DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_Start", DbType.Int32, GARRERIAMain.DayStartOfCurrentYear);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_End", DbType.Int32, GARRERIAMain.DayEndOfCurrentYear);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, "Leave_Type");

                    // Sets Employee_Id as the primary key, so the loaded rows must have unique,
                    // non-null values in that column or the assignment throws.
                    DataTable dtLeave_Type = base.DataSet.Tables["Leave_Type"];
                    DataColumn[] cols = new DataColumn[] { default };
                    cols[0] = base.DataSet.Tables["Leave_Type"].Columns["Employee_Id"];
                    dtLeave_Type.PrimaryKey = cols;
                }
            }

            if (table_name.Equals("GetMyLeave_Info") == true)
            {
                if (base.DataSet.Tables.IndexOf("GetMyLeave_Info") < 1)
                {
                    // With several organizations the filter is passed twice to the stored command,
                    // once as raw text and once in single quotes, e.g. ABC and 'ABC'.
                    if (GARRERIAMain.IsMultiOrganization == true)
                    {
                        string orgText = String.Format(@"'{0}'", GetOrganizationFilter());
                        base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "GetMyLeave_Info", "0", GetOrganizationFilter(), orgText);
                    }
                    else
                    {
                        // With one organization, both filter arguments are empty strings.
                        string orgText = "";
                        base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "GetMyLeave_Info", "0", "", orgText);
                    }
                }
            }
        }

        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // A blank status, such as whitespace set by other code, falls back to Wait, so
            // Leave_Status is never stored empty here.
            if (emp_cv_id.Trim().Length == 0)
            {
                emp_cv_id = Hr_Employee_Leave_Status.Wait;
            }

            row["Leave_Status"] = emp_cv_id;
            row["Check_Disable"] = SubjectCommon.YESNO_NO;
            row["Employee_Id"] = config_id;
            row["Personnel_Docs_Id"] = personnel_docs_id;
            row["Approve_Employee_Id"] = GARRERIAMain.UserInfo.EmployeeId;
            // default(Guid) is Guid.Empty, so a new row starts with no parent.
            Guid parentId = default;
            if (row.Table.Columns.Contains("Parent_LAPW_Id"))
            {
                row["Parent_LAPW_Id"] = parentId;
            }
            // The register flag decides whose row this is: the configured employee, or the
            // logged-in user. When it is set, the signer is employee_id_reg if given, otherwise
            // the current user.
            if (is_Register)
            {
                row["Employee_Id"] = config_id;
                if (row.Table.Columns.Contains("Employee_Id_Sign"))
                {
                    if (!string.IsNullOrEmpty(employee_id_reg))
                    {
                        row["Employee_Id_Sign"] = employee_id_reg;
                    }
                    else
                    {
                        row["Employee_Id_Sign"] = GARRERIAMain.UserInfo.EmployeeId;
                    }
                }
            }
            else
            {
                row["Employee_Id"] = GARRERIAMain.UserInfo.EmployeeId;
            }
            // Transaction mode replaces the status written above with CHECK and marks Parent_Type
            // 1. A missing Job_Tran_Id becomes "NEW" and stays in the field for later calls.
            if (isAddNewTran)
            {
                if (string.IsNullOrEmpty(Job_Tran_Id))
                {
                    Job_Tran_Id = "NEW";
                }
                row["Parent_Type"] = 1;
                row["Job_Tran_Id"] = Job_Tran_Id;
                row["Leave_Status"] = Job_Tran_Status.CHECK;
                SetJobTran(row, has_fund: false);
            }
            // Closes the edit so the filled values are committed to the row before it is returned.
            row.EndEdit();

            return row;
        }

        /// <summary>
        /// The optional arguments override the row's Job_Tran_Id, Employee_Id and Leave_Status only
        /// when they are non-empty. The manager lookup then uses the row's resulting values.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "")
        {
            row["Parent_Type"] = 1;
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["Job_Tran_Id"] = job_tran_id;
            }

            if (!string.IsNullOrEmpty(employee_id))
            {
                row["Employee_Id"] = employee_id;
            }

            // DRAFT moves to CHECK first. A non-empty status_id then overrides both the old and
            // the promoted value.
            if (row["Leave_Status"].ToString() == Job_Tran_Status.DRAFT)
            {
                row["Leave_Status"] = Job_Tran_Status.CHECK;
            }

            if (!string.IsNullOrEmpty(status_id))
            {
                row["Leave_Status"] = status_id;
            }

            DataSet dsJobtran = new DataSet();
            dsJobtran = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["Job_Tran_Id"].ToString(), row["Employee_Id"].ToString(),"", null, row);
            // If no step row comes back, the row keeps Parent_Type 1 and its own fields. If steps
            // are found, only the first one is used and Parent_Type becomes 2.
            if (dsJobtran.Tables["Job_Proc_Emp_Step"].Rows.Count > 0)
            {
                DataRow row1 = dsJobtran.Tables["Job_Proc_Emp_Step"].Rows[0];
                // Employee_Id is replaced by the step's employee, so after this call the row
                // points at the resolved manager, not the requester.
                row["Employee_Id"] = row1["Employee_Id"];
                row["Organization_Id"] = row1["Organization_Id"];
                row["Org_Position_Id"] = row1["Org_Position_Id"];
                row["Org_Position_Name"] = row1["Org_Position_Name"];
                row["Organization_Name"] = row1["Organization_Name"];
                row["Personnel_Docs_Id"] = row1["Personnel_Docs_Id"];
                row["Work_Organization_Id"] = row1["Work_Organization_Id"];
                row["Work_Organization_Desc"] = row1["Work_Organization_Text"];
                row["Position_Organization_Id"] = row1["Position_Organization_Id"];
                row["Position_Organization_Desc"] = row1["Position_Organization_Text"];

                // Organization_Name_Full takes the work organization id when it is present.
                // Otherwise it takes the position organization id, and if both are null or empty
                // the column is left unchanged.
                if (row.Table.Columns.Contains("Organization_Name_Full"))
                {
                    if (row1["Work_Organization_Id"] != DBNull.Value && !string.IsNullOrEmpty(row1["Work_Organization_Id"].ToString()))
                    {
                        row["Organization_Name_Full"] = row1["Work_Organization_Id"];
                        if (row.Table.Columns.Contains("Work_Organization_Name"))
                        {
                            row["Work_Organization_Name"] = row1["Work_Organization_Text"];
                        }
                    }
                    else
                    {
                        if (row1["Position_Organization_Id"] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(row1["Position_Organization_Id"].ToString()))
                            {
                                row["Organization_Name_Full"] = row1["Position_Organization_Id"];
                                if (row.Table.Columns.Contains("Work_Organization_Name"))
                                {
                                    row["Work_Organization_Name"] = row1["Position_Organization_Text"];
                                }
                            }
                        }
                    }
                }
                row["Next_Step_Role_Id"] = row1["Next_Step_Role_Id"];
                row["Parent_Type"] = 2;
            }
        }
    }
}
