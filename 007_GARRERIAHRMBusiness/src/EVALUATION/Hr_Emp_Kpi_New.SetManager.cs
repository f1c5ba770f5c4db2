/*
 * Fills one KPI evaluation row with its approval chain and also holds helpers for filtering and
 * checking rows. SetManager resets register and status, applies any ids it is given and builds a
 * map from each court step to a user with work mail and phone. It passes that map to
 * Job_Tran_Config_Employee_Step.GetManager and copies the first returned row back, setting
 * register to 1. The private helpers build a Pr_Key filter, copy evaluate_id between rows of one
 * employee and test a row against the current job or user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.EVALUATION
{
   public partial class Hr_Emp_Kpi_New : ObjectBase
   {
        /// <summary>
        /// An empty argument leaves the matching column as it is. The row must already hold
        /// employee_id and Pr_Org_Contly, because both are read below.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "", string Pr_Org_Contly = "")
        {
            // Xét lại thông tin người nhập
            row["register"] = 0;

            // Mã court tran
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["job_tran_id"] = job_tran_id;
            }

            // Employee_id
            if (!string.IsNullOrEmpty(employee_id))
            {
                row["employee_id"] = employee_id;
            }

            // Reset status
            row["status_id"] = Job_Tran_Status.DRAFT;
            // Status falls back to Job_Tran_Status.DRAFT unless a non-empty status_id is passed.
            if (!string.IsNullOrEmpty(status_id))
            {
                row["status_id"] = status_id;
            }

            // Some tables have no status_name column, and writing to it through the indexer would
            // throw, so it is only written when the column exists.
            if (row.Table.Columns.Contains("status_name"))
            {
                // The lookup key is "status_name" joined to the status id, so a status of "2"
                // gives the key "status_name2".
                row["status_name"] =
                    Job_Tran_Status.GetName(GARRERIAMain, "status_name" + row["status_id"].ToString(), row["status_id"].ToString());
            }
            // Keys are eCourt values cast to int. Dictionary.Add throws on a repeated key, so each
            // branch adds each step once.
            Dictionary<int, eStep> step_user = new Dictionary<int, eStep>();
            {
                // Lấy email Request
                if (job_tran_id == "" && GARRERIAMain.Customer == Job_Tran_Config_Employee_Step.ECustomer.CALDAVIA)
                {
                    // A new CALDAVIA record with no job_tran_id records only the requester, with
                    // no mail or phone.
                    step_user.Add((int)Job_Tran_Config_Employee_Step.eCourt.REQUEST, new eStep(row["employee_id"].ToString(), "", ""));
                }
                else
                {
                    string sSql = $@"SELECT [Pr_Manager] AS employee_id FROM dbo.[Hr_Organization] WHERE Pr_Value =@Pr_Value";
                    var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    // The org value is bound as a parameter rather than built into the SQL text.
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, "@Pr_Value", DbType.String, row["Pr_Org_Contly"].ToString());
                    DataTable hr_org_table = GARRERIAMain.DbMain.LoadDataTable(dbCmd, "Hr_Organization");
                    // Setting the primary key lets Rows.Find look up a manager id. Setting it
                    // throws if two rows share one.
                    hr_org_table.PrimaryKey = new DataColumn[] { hr_org_table.Columns["employee_id"] };

                    // Keeps current employees, plus cancelled ones whose Date_Cancel is later than
                    // what dbo.Ftr_LastDayOfMonth returns for the date six months back.
                    sSql = $@" SELECT [Pr_Value] AS employee_id FROM dbo.[Hr_Employee] WHERE (Cancel = 0 OR (Cancel=1 AND Date_Cancel > dbo.Ftr_LastDayOfMonth(DATEADD(MONTH,-6,Getdate()))))";
                    dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    DataTable hr_employee_table = GARRERIAMain.DbMain.LoadDataTable(dbCmd, "Hr_Employee");
                    hr_employee_table.PrimaryKey = new DataColumn[] { hr_employee_table.Columns["employee_id"] };

                    string work_mail = string.Empty;
                    string work_phone = string.Empty;

                    // True only when Pr_Org_ContLy is non-empty and matches a Pr_Manager of that
                    // org. DataTable column names resolve without regard to case, so
                    // "pr_org_contly" below reads the same column.
                    bool bCaldaVia = hr_org_table.Rows.Find(row["Pr_Org_ContLy"].ToString()) != null &&
                     (string.Compare(row["Pr_Org_ContLy"].ToString(), string.Empty) != 0);
                    // Nếu là manager cuối cùng
                    if (bCaldaVia || string.Compare(row["pr_org_contly"].ToString(), string.Empty) != 0)
                    {
                        // Whenever pr_org_contly is non-empty, that person is both the AUTHORISE
                        // and the VERIFY user and the row's employee is the REQUEST user. Each
                        // GetWork_Mail call overwrites work_mail and work_phone before they are
                        // stored.
                        HR.Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, row["pr_org_contly"].ToString(), out work_phone, out work_mail);
                        step_user.Add((int)Job_Tran_Config_Employee_Step.eCourt.AUTHORISE, new eStep(row["pr_org_contly"].ToString(), work_mail, work_phone));

                        HR.Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, row["employee_id"].ToString(), out work_phone, out work_mail);
                        step_user.Add((int)Job_Tran_Config_Employee_Step.eCourt.REQUEST, new eStep(row["employee_id"].ToString(), work_mail, work_phone));

                        HR.Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, row["Pr_Org_ContLy"].ToString(), out work_phone, out work_mail);
                        step_user.Add((int)Job_Tran_Config_Employee_Step.eCourt.VERIFY, new eStep(row["Pr_Org_ContLy"].ToString(), work_mail, work_phone));
                    }
                    // Nếu là manager trung gian
                    else
                    {
                        // Xét dữ liệu request cho user login
                        HR.Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId, out work_phone, out work_mail);
                        // With no org value, the logged-in user takes both the AUTHORISE and the
                        // VERIFY step.
                        step_user.Add((int)Job_Tran_Config_Employee_Step.eCourt.AUTHORISE, new eStep(GARRERIAMain.UserInfo.EmployeeId, work_mail, work_phone));

                        HR.Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, row["employee_id"].ToString(), out work_phone, out work_mail);
                        step_user.Add((int)Job_Tran_Config_Employee_Step.eCourt.REQUEST, new eStep(row["employee_id"].ToString(), work_mail, work_phone));

                        HR.Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId, out work_phone, out work_mail);
                        step_user.Add((int)Job_Tran_Config_Employee_Step.eCourt.VERIFY, new eStep(GARRERIAMain.UserInfo.EmployeeId, work_mail, work_phone));
                    }
                }
            }

            // Always asks for the CALDAVIA customer flow and passes the request, authorise and
            // verify users built above. Only the first returned row is copied back; if none comes
            // back, the record keeps its inputs and register stays 0.
            DataSet ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["job_tran_id"].ToString(), row["employee_id"].ToString(), "", step_user, Job_Tran_Config_Employee_Step.ECustomer.CALDAVIA);
            if (ds.Tables["GetManager"].Rows.Count > 0)
            {

                DataRow dr = ds.Tables["GetManager"].Rows[0];
                row["employee_id"] = dr["employee_id"];
                row["full_name"] = dr["full_name"];
                row["pr_org_contly"] = dr["pr_org_contly"];
                row["Pr_Org_ContLy"] = dr["Pr_Org_ContLy"];
                row["Pr_Org_ShortName"] = dr["Pr_Org_ShortName"];
                // register goes to 1 only when GetManager returned a row.
                row["register"] = 1;
             }
        }
        private string sqlEmp()
        {
            if (Pr_Key != string.Empty)
                return " AND Pr_Key = @Pr_Key";
            else
                return string.Empty;
        }

        /// <summary>
        /// Only groups with more than one row are touched. If the employee has a job_type 'F' row,
        /// the first one's evaluate_id is copied to every 'P' row of that employee. The group key
        /// is placed inside quotes in the filter text.
        /// </summary>
        private void loadCustom_PelbeNo(IGrouping<object, DataRow> rowgroup)
        {
            if (rowgroup.Count() > 1)
            {
                DataRow[] drs = base.DataTable.Select(string.Format("employee_id = '{0}' AND job_type = 'F'", rowgroup.Key));
                DataTable readmore_table = rowgroup.CopyToDataTable();
                if (drs.Length != 0)
                {
                    DataRow[] drDatatables = base.DataTable.Select(string.Format("employee_id = '{0}' AND job_type = 'P'", rowgroup.Key));
                    for (int i = 0; i < drDatatables.Length; i++)
                    {
                        drDatatables[i]["evaluate_id"] = drs[0]["evaluate_id"];
                    }
                }
            }
        }

        private bool isExits(DataRow row)
        {
            string pr_kpi_general = row["job_tran_id"].ToString();
            // When Job_Tran_Id is empty, the comparison uses a fixed id string instead, so a row
            // with an empty job_tran_id does not match.
            string job_tran_id = Job_Tran_Id != string.Empty ? Job_Tran_Id : "D3C7657F97A5";
            return pr_kpi_general == job_tran_id;
        }

        private bool isCorrect(DataRow row)
        {
            // Null, DBNull or true in locked all give false.
            if (row["locked"] != null && row["locked"] != DBNull.Value && !Convert.ToBoolean(row["locked"]))
            {
                // The row's own employee never passes; only a delegate can.
                if (row["employee_id"].ToString() != GARRERIAMain.UserInfo.EmployeeId)
                {
                    if (row["sub_employee"] != DBNull.Value)
                    {
                        string valEmp = row["sub_employee"].ToString();
                        char[] sper = { '|' };
                        // sub_employee is split on '|' and needs an exact element match: with user
                        // E07, "E01|E07" gives true while "E071" gives false.
                        bool isNew = valEmp.Split(sper).ToList().IndexOf(GARRERIAMain.UserInfo.EmployeeId) > -1;
                        return isNew;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            else
            {
                return false;
            }
        }
    }
}
