/*
 * Reads and writes rows of the PR_PROJECT_JOB_EMPLOYEE table, which links employees to project
 * jobs per work day, through the ObjectBase data-object model. Callers set the public filter
 * fields and then call LoadData or ReadData; these build a SQL query from the fields and refill
 * the table named TableName in the shared DataSet. LoadOtherDm adds lookup tables to that same
 * DataSet once. The Get...Filter helpers later read copies of those lookups to turn a project, job
 * or organization id into a comma-separated list of quoted ids for SQL IN clauses. Bulk assignment
 * goes through stored procedures that report failure in an @ERROR output parameter, which is
 * turned into an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Project_Job_Employee : ObjectBase
    {
        public string ProjectID = string.Empty;
        /// <summary>
        /// In LoadData and ReadData the SQL condition on this field is added only when IsWeb is
        /// true, although its parameter is bound whenever the field is non-empty.
        /// </summary>
        public string Pr_Org_ID = string.Empty;
        public string Project_Job_ID = string.Empty;
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Day used by ReadData, and by LoadData on the web or when DayStart or DayEnd is null; it
        /// defaults to today's date with the time part removed.
        /// </summary>
        public DateTime DateWork = DateTime.Now.Date;
        /// <summary>
        /// Together with DayEnd, this gives the desktop range query, which needs both bounds
        /// non-null; setting either to null makes LoadData fall back to DateWork. Both default to
        /// today, so an unchanged desktop object loads only today's rows.
        /// </summary>
        public DateTime? DayStart = DateTime.Now.Date;
        public DateTime? DayEnd = DateTime.Now.Date;
        /// <summary>
        /// Wraps a table already held in the caller's DataSet: it registers field metadata but runs
        /// no query.
        /// </summary>
        public Pr_Project_Job_Employee(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "PR_PROJECT_JOB_EMPLOYEE")
        {
            LoadFields();
        }

        /// <summary>
        /// Field initializers run before this body, so a non-empty load uses today's date and no
        /// project, job or organization filter.
        /// </summary>
        public Pr_Project_Job_Employee(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "PR_PROJECT_JOB_EMPLOYEE")
        {
            if (isempty == false)
                LoadData();
            LoadFields();                 
        }

        /// <summary>
        /// Same as the two-argument form, with the third argument passed on to the base
        /// constructor.
        /// </summary>
        public Pr_Project_Job_Employee(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "PR_PROJECT_JOB_EMPLOYEE", nodanhmuc)
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Queries at once with the default filter values, so the object holds today's rows within
        /// the organization filter.
        /// </summary>
        public Pr_Project_Job_Employee(GARRERIAMain ftsmain) : base(ftsmain, "PR_PROJECT_JOB_EMPLOYEE")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Registers the column metadata for the table; Project_Job_Employee_Id is the only field
        /// named in ExcludedFieldList.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Project_Job_Employee_Id", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Org_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Project_Job_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DateWork", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeWork", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeWork_D", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_D", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ActiveUserid", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedDate", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdatedDate", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AttachFile", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedUser", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdatedUser", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StatusId", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProjectID", DbType.String, false));
            this.ExcludedFieldList = "Project_Job_Employee_Id";

        }

        public override void LoadData()
        {
            string sql = "select * from PR_PROJECT_JOB_EMPLOYEE ";
            // The same condition is repeated at the binding step, and both must stay identical so
            // that each placeholder in the text gets a parameter.
            if (!this.GARRERIAMain.IsWeb && this.DayStart != null && this.DayEnd != null)
            {
                sql += " where DateWork between @DayStart AND @DayEnd";
            }
            else sql += " where DateWork = @DateWork";
           
            if (!string.IsNullOrEmpty(this.ProjectID))
            {
                sql += " AND ProjectID = @ProjectID";
            }
            if (!string.IsNullOrEmpty(this.Project_Job_ID))
            {
                sql += " AND Project_Job_Id = @Project_Job_Id";
            }
            if (!string.IsNullOrEmpty(this.Pr_Org_ID) && this.GARRERIAMain.IsWeb)
            {
                sql += " AND Pr_Org_Id = @Pr_Org_Id";
            }

            // Always applied: the organization filter text from GetPrOrganizationFilter is
            // embedded as raw SQL, with Pr_Org_Id renamed to the VPOP alias so it refers to the
            // view inside the subquery.
            sql += " AND Employee_Id IN (SELECT VPOP.Employee_Id from VPR_ORG_EMPLOYEE_POSITION VPOP where " + this.GetPrOrganizationFilter().Replace("Pr_Org_Id", "VPOP.Pr_Org_Id") + ")";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (!this.GARRERIAMain.IsWeb && this.DayStart != null && this.DayEnd != null)
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "DayStart", DbType.DateTime, this.DayStart.Value);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "DayEnd", DbType.DateTime, this.DayEnd.Value);
            }
            else this.GARRERIAMain.DbMain.AddInParameter(cmd, "DateWork", DbType.DateTime, this.DateWork);
            
            if (!string.IsNullOrEmpty(this.ProjectID))
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "ProjectID", DbType.String, this.ProjectID);
            }
            if (!string.IsNullOrEmpty(this.Project_Job_ID))
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Project_Job_Id", DbType.String, this.Project_Job_ID);
            }
            // Bound whenever the field is non-empty, including on desktop, where the SQL text has
            // no @Pr_Org_Id placeholder.
            if (!string.IsNullOrEmpty(this.Pr_Org_ID))
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Org_Id", DbType.String, this.Pr_Org_ID);
            }
            // Clearing first means rows from a previous filter do not stay beside the new result
            // in the shared table.
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Re-read from the DataSet because LoadDataSet may have created the table when
            // DataTable was still null.
            this.DataTable = this.DataSet.Tables[this.TableName];

        }

        /// <summary>
        /// Single-day variant of LoadData: DateWork is written into the SQL as text by
        /// Functions.ParseDate instead of as a parameter, there is no project or job filter, and
        /// Condittion can add extra criteria.
        /// </summary>
        public void ReadData()
        {
            string sql = "select PR_PROJECT_JOB_EMPLOYEE.* from PR_PROJECT_JOB_EMPLOYEE where DateWork = " + Functions.ParseDate(this.DateWork) + " AND Employee_Id IN (SELECT VPOP.Employee_Id from VPR_ORG_EMPLOYEE_POSITION VPOP where " +
                this.GetPrOrganizationFilter().Replace("Pr_Org_Id", "VPOP.Pr_Org_Id") + ")";
            if (!string.IsNullOrEmpty(this.Pr_Org_ID) && this.GARRERIAMain.IsWeb)
            {
                sql += " AND Pr_Org_Id = @Pr_Org_Id";
            }
            // Condittion is appended word for word after AND, so it must be a complete SQL
            // condition that uses the table's column names.
            if (!string.IsNullOrEmpty(this.Condittion))
            {
                sql += " AND " + this.Condittion;
            }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (!string.IsNullOrEmpty(this.Pr_Org_ID))
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Org_Id", DbType.String, this.Pr_Org_ID);
            }
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// The condition 1 = 0 returns the table's columns with no rows, which gives an empty table
        /// with the right schema for new entries.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = "select * from PR_PROJECT_JOB_EMPLOYEE where 1 = 0";
            this.LoadDataByCommand(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql));
        }


        /// <summary>
        /// Each lookup is loaded only if the DataSet lacks it, so repeated calls do not reload.
        /// PR_PROJECT_JOB, PR_PROJECT_JOB_EMPLOYEE_MAP and vPR_ORGANIZATION are added only on
        /// desktop. The filter helpers below read PR_PROJECT_JOB_EMPLOYEE_MAP, PR_EMPLOYEE_LICENSE
        /// and vPR_ORGANIZATION from this DataSet, so those tables must be present before the
        /// helpers are called.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.NoDanhmuc == false)
            {
                if (this.DataSet.Tables.IndexOf("PR_PROJECT") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_PROJECT", "Id", "");
                }
                if (this.DataSet.Tables.IndexOf("PR_PROJECT_JOB") < 0)
                {
                    if (this.GARRERIAMain.IsWeb == false)
                    {
                        DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_PROJECT_JOB", "Id", "");
                    }
                }
                if (this.DataSet.Tables.IndexOf("PR_PROJECT_JOB_EMPLOYEE_MAP") < 0)
                {
                    if (this.GARRERIAMain.IsWeb == false)
                    {
                        DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_PROJECT_JOB_EMPLOYEE_MAP", "Id", "");
                    }
                }
                if (this.DataSet.Tables.IndexOf("Dm_Employee_Status") < 0)
                {
                    // Leaves out the status with id HR.Dm_Employee_Status.DLV; the value is placed
                    // inside single quotes in the filter text.
                    string extraCond = "Dm_Employee_Status.Id <> '" + HR.Dm_Employee_Status.DLV + "'";
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Dm_Employee_Status", "Id", "Description", extraCond);
                }
                if (this.DataSet.Tables.IndexOf("PR_EMPLOYEE_LICENSE") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_EMPLOYEE_LICENSE", "Id", "");
                }


                if (this.DataSet.Tables.IndexOf("vPR_ORGANIZATION") < 0)
                {
                    // The table is added under the name it carries in GARRERIAMain, so it must be
                    // named vPR_ORGANIZATION for this check and the helpers to find it.
                    if (this.GARRERIAMain.IsWeb == false)
                        this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
                }

            }
        }

        /// <summary>
        /// Reloads four lookups without the IsWeb and NoDanhmuc checks used in LoadOtherDm;
        /// Dm_Employee_Status and vPR_ORGANIZATION are not refreshed here.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tblPr_Org = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_PROJECT", "Id", "");
            DataTable tableProjectJob = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_PROJECT_JOB", "Id", "");
            DataTable tableJobMap = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_PROJECT_JOB_EMPLOYEE_MAP", "Id", "");
            DataTable tableEmpLicense = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_EMPLOYEE_LICENSE", "Id", "");
        }
        #region new function

        /// <summary>
        /// Stamps the audit columns on each new row: CreatedUser gets the employee id, while
        /// ActiveUserid and UpdatedUser get the login user id. Both dates use the local clock.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newrow = base.AddNew();
            newrow["CreatedUser"] = GARRERIAMain.UserInfo.EmployeeId;
            newrow["ActiveUserid"] = GARRERIAMain.UserInfo.UserID;
            newrow["UpdatedUser"] = GARRERIAMain.UserInfo.UserID;
            newrow["StatusId"] = 100000;
            newrow["UpdatedDate"] = DateTime.Now;
            newrow["CreatedDate"] = DateTime.Now;
            return newrow;
        }

        #endregion
        #region CheckDataRule
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_PROJECT_JOB_EMPLOYEE;
        }

        /// <summary>
        /// After the base checks run, only Modified rows are restamped. Added rows keep the values
        /// set in AddNew, and Deleted rows are skipped because reading their columns would throw.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int i = 0;
            string EMPLOYEE = this.GARRERIAMain.UserInfo.Local_network;
            // Modified rows get the server's time here, while AddNew uses the local clock.
            DateTime? Ngay = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    switch (row.RowState)
                    {
                        case DataRowState.Added:
                            break;
                        case DataRowState.Modified:
                            row["UpdatedDate"] = Ngay;
                            row["UpdatedUser"] = GARRERIAMain.UserInfo.UserID;
                            break;
                        default:
                            break;
                    }
                }
                i = i + 1;
            }
        }



        
        /// <summary>
        /// Selects map rows whose Pr_Org_Id column equals the given project id and collects their
        /// ProjectJob values. Example: two matches with ProjectJob "J1" and "J2" give "'J1','J2'".
        /// Duplicates are kept, and no match gives an empty string.
        /// </summary>
        public string GetJobFilterStrByProjectID(string ProjectID)
        {
            // Select runs on a copy, so the returned rows belong to that copy and not to the
            // shared lookup table.
            var dt = this.DataSet.Tables["PR_PROJECT_JOB_EMPLOYEE_MAP"].Copy().Select("Pr_Org_Id" + "='" + ProjectID + "'");

            List<string> lir = new List<string>();
            foreach (var r in dt)
            {
                lir.Add(r["ProjectJob"].ToString().Trim());
            }

            if (lir.Count > 0)
            {
                return string.Join(",", lir.Select(bo => String.Format("'{0}'", bo)));
            }
            else return string.Empty;
            
        }

        /// <summary>
        /// Takes the licenses for the project that are valid on dateWork, comparing date parts only
        /// with both ends inclusive. For each license it adds the license's Pr_Org_Id, then the
        /// ProjectJob entries of organization rows with that id. Example: a license for "O1" whose
        /// organization row has ProjectJob "A; B;" gives "'O1','A','B'".
        /// </summary>
        public string GetOrgFilterStrByProjectID(string ProjectID, DateTime dateWork)
        {
            var dt = this.DataSet.Tables["PR_EMPLOYEE_LICENSE"].Copy().AsEnumerable().Where(cc => Convert.ToDateTime(cc["VALUE_FROM"]).Date <= dateWork.Date && Convert.ToDateTime(cc["VALUE_TO"]).Date >= dateWork.Date &&
            cc["Project_Id"].ToString().Trim() == ProjectID).ToList();

            List<string> lir = new List<string>();
            foreach (var r in dt)
            {
                var jobid = r["Pr_Org_Id"].ToString().Trim();
                lir.Add(jobid);
                var job = this.DataSet.Tables["vPR_ORGANIZATION"].Copy();
                // The ProjectJob values of the matching organization rows are joined with commas
                // and then split only on ';', trimming spaces and semicolons and dropping empty
                // pieces.
                string strValue = string.Join(",", job.AsEnumerable().Where(x => x["Pr_Org_Id"].ToString().Trim() == jobid).Select(c => c["ProjectJob"].ToString()));

                char[] sep = {';'};
                foreach (string str in strValue.Split(sep).Select(bo => (bo.Trim().Trim(sep).Trim())))
                {
                    if (str != string.Empty)
                    {
                        lir.Add(str);
                    }
                }
            }

            if (lir.Count > 0)
            {
                // Distinct removes duplicates that come from several licenses or organization rows
                // before quoting.
                return string.Join(",", lir.Distinct().Select(bl => string.Format("'{0}'", bl)));
            }
            else return string.Empty;

        }

        /// <summary>
        /// Returns the distinct Project_Id values of map rows whose ProjectJob equals jobID, each
        /// in single quotes, or an empty string when none match.
        /// </summary>
        public string GetProjectIDFilterByJobID(string jobID)
        {
            var dt = this.DataSet.Tables["PR_PROJECT_JOB_EMPLOYEE_MAP"].Copy().Select("ProjectJob" + "='" + jobID + "'");
            List<string> lir = new List<string>();
            foreach (var r in dt)
            {
                lir.Add(r["Project_Id"].ToString().Trim());
            }
            if (lir.Count > 0)
            {
                return string.Join(",", lir.Distinct().Select(bo => String.Format("'{0}'", bo)));
            }
            else return string.Empty;
        }

        /// <summary>
        /// With no project_Id, each map row for jobID is expanded through
        /// GetOrgFilterStrByProjectID, and the results are merged without duplicates. The items
        /// already carry quotes from that method, so this join adds none. With a project_Id, the
        /// call simply forwards to that method.
        /// </summary>
        public string GetPrOrgIDFilterByJobID(string jobID, DateTime dateWork, string project_Id="")
        {
            if (project_Id == string.Empty)
            {
                var dt = this.DataSet.Tables["PR_PROJECT_JOB_EMPLOYEE_MAP"].Copy();
                var rows = dt.Select("ProjectJob" + "='" + jobID + "'");
                List<string> lir = new List<string>();
                foreach (var r in rows)
                {
                    var ir = GetOrgFilterStrByProjectID(r["Project_Id"].ToString().Trim(), dateWork);
                    var irList = ir.Split(',');
                    foreach (var it in irList)
                    {
                        if(!lir.Contains(it)) lir.Add(it);
                    }
                   
                }

                if (lir.Count > 0)
                {
                    return string.Join(",", lir.Distinct());
                }
                else return string.Empty;
            }
            else return GetOrgFilterStrByProjectID(project_Id,dateWork);
        }

        /// <summary>
        /// Collects the distinct Project_Id values of licenses held by prOrgID, with no date check.
        /// The result is empty unless prOrgID also appears in vPR_ORGANIZATION, because the license
        /// lookup runs once for each matching organization row.
        /// </summary>
        public string GetProjectIDFilterByPrOrgID(string prOrgID)
        {
            var ds = this.DataSet.Tables["vPR_ORGANIZATION"].Copy().AsEnumerable().Where(dq => dq["Pr_Org_Id"].ToString().Trim() == prOrgID).ToList();


            List<string> lir = new List<string>();
            var jobTable = this.DataSet.Tables["PR_EMPLOYEE_LICENSE"].Copy();
            foreach (var r in ds)
            {
                var dt = jobTable.AsEnumerable().Where(myRow =>
                myRow["Pr_Org_Id"].ToString().Trim() == r["Pr_Org_Id"].ToString().Trim()).ToList();

                foreach (var row in dt)
                {
                    if (!lir.Contains(row["Project_Id"].ToString().Trim()))
                    {
                        lir.Add(row["Project_Id"].ToString().Trim());
                    }
                }
            }

            if (lir.Count > 0)
            {
                return string.Join(",", lir.Select(bo => String.Format("'{0}'", bo)));
            }
            else return string.Empty;
        }

        /// <summary>
        /// Finds the projects licensed to prOrgID on dateWork and returns the distinct ProjectJob
        /// values mapped to them. Here the license bounds keep their time part and are compared
        /// with the date of dateWork. Projects with no map rows give an empty string.
        /// </summary>
        public string GetJobIDFilterByPrOrgID(string prOrgID, DateTime dateWork)
        {
            var ds = this.DataSet.Tables["vPR_ORGANIZATION"].Copy().AsEnumerable().Where(cc => cc["Pr_Org_Id"].ToString().Trim() == prOrgID).ToList();


            List<string> lir = new List<string>();
            var jobTable = this.DataSet.Tables["PR_EMPLOYEE_LICENSE"].Copy();
            foreach (var r in ds)
            {
                var dt = jobTable.AsEnumerable().Where(myRow => Convert.ToDateTime(myRow["VALUE_FROM"]) <= dateWork.Date && Convert.ToDateTime(myRow["VALUE_TO"]) >= dateWork.Date &&
                myRow["Pr_Org_Id"].ToString().Trim() == r["Pr_Org_Id"].ToString().Trim()).ToList();

                foreach (var row in dt)
                {
                    if (!lir.Contains(row["Project_Id"].ToString().Trim()))
                    {
                        lir.Add(row["Project_Id"].ToString().Trim());
                    }
                }
            }

            var dtr = this.DataSet.Tables["PR_PROJECT_JOB_EMPLOYEE_MAP"].Copy();
            var dtarr = dtr.AsEnumerable().Where(mr => lir.Contains(mr["Project_Id"].ToString().Trim())).Select
                (dl => dl["ProjectJob"].ToString().Trim()).Distinct().ToArray();
            if (lir.Count > 0)
            {
                return string.Join(",", dtarr.Select(bo => String.Format("'{0}'", bo)));
            }
            else return string.Empty;
        }
        #endregion
        /// <summary>
        /// Adds the selected employees to one project job for dayWork through
        /// USP_PR_ADD_PROJECT_JOB_EMPLOYEE. An empty project, job or employee list throws
        /// ArgumentException before any database call, but a null value passes these checks. The
        /// catch block rethrows unchanged.
        /// </summary>
        public void CreateNewListEmployeeInProject(string listPr_org_Id_Add, string listEmployee_Exclude, string listPr_Org_Id_Exclude, decimal overTimeNum, decimal plantimeworkNum, decimal overTimeNum_D, decimal plantimeworkNum_D, DateTime dayWork,string projectID,string jobID)
        {
            try
            {
                if (projectID == string.Empty)
                {
                    throw new ArgumentException("ProjectID");
                }
                if (jobID == string.Empty)
                {
                    throw new ArgumentException("JobID");
                }
                if (listPr_org_Id_Add == string.Empty)
                {
                    throw new ArgumentException("Chưa chọn nhân viên");
                }
                string SQL = "USP_PR_ADD_PROJECT_JOB_EMPLOYEE";
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                cmd.CommandType = CommandType.StoredProcedure;
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@dayWork", DbType.DateTime, dayWork);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Project_Id", DbType.String, projectID);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Job_Id", DbType.String, jobID);
                // The employee list is passed as one string in @Employee_Id; the stored procedure
                // decides how to split it.
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Employee_Id", DbType.String, listPr_org_Id_Add);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@List_Pr_Org_Id_Exclude", DbType.String, listPr_Org_Id_Exclude);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@List_Employee_Id_Exclude", DbType.String, listEmployee_Exclude);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@OT", DbType.Decimal, overTimeNum);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@timeWork", DbType.Decimal, plantimeworkNum);

                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@OT_D", DbType.Decimal, overTimeNum_D);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@TimeWork_D", DbType.Decimal, plantimeworkNum_D);

                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, JobOfferManagement.Job_Tran_Status.APPROVED);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@user", DbType.String, this.GARRERIAMain.UserInfo.UserID);
                this.GARRERIAMain.DbMain.AddOutParameter(cmd, "@ERROR", DbType.String, 4000);
                int num_row_affect = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                // DBNull turns into an empty string with ToString, so an @ERROR left unset counts
                // as success. The value "RETRUN" becomes a GARRERIAException, and any other text
                // becomes a plain Exception carrying that text.
                string err = cmd.Parameters["@ERROR"].Value.ToString();
                if (!string.IsNullOrEmpty(err))
                {
                    if (err == "RETRUN") throw new GARRERIAException("RETRUN");
                    else throw new Exception(err);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        public static void CreateNewListEmployeeInProject(GARRERIAMain garreriaMain, string ListJob, string ListProjectId, string ListEmployee, decimal TimeWork, decimal OT, decimal TimeWork_D, decimal OT_D, DateTime dayWork)
        {
            try
            {
                string SQL = "USP_PR_ADD_PROJECT_JOB_EMPLOYEE2";
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(SQL);
                cmd.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(cmd, "@dayWork", DbType.DateTime, dayWork);
                garreriaMain.DbMain.AddInParameter(cmd, "@ListJob", DbType.String, ListJob);
                garreriaMain.DbMain.AddInParameter(cmd, "@ListProjectId", DbType.String, ListProjectId);
                garreriaMain.DbMain.AddInParameter(cmd, "@ListEmployee", DbType.String, ListEmployee);
                garreriaMain.DbMain.AddInParameter(cmd, "@timeWork", DbType.Decimal, TimeWork);
                garreriaMain.DbMain.AddInParameter(cmd, "@OT", DbType.Decimal, OT);
                garreriaMain.DbMain.AddInParameter(cmd, "@TimeWork_D", DbType.Decimal, TimeWork_D);
                garreriaMain.DbMain.AddInParameter(cmd, "@OT_D", DbType.Decimal, OT_D);
                garreriaMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, JobOfferManagement.Job_Tran_Status.APPROVED);
                garreriaMain.DbMain.AddInParameter(cmd, "@user", DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddOutParameter(cmd, "@ERROR", DbType.String, 4000);
                int num_row_affect = garreriaMain.DbMain.ExecuteNonQuery(cmd);
                string err = cmd.Parameters["@ERROR"].Value.ToString();
                if (!string.IsNullOrEmpty(err))
                {
                    if (err == "RETRUN") throw new GARRERIAException("RETRUN");
                    else throw new Exception(err);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs USP_PR_PROJECT_GET_LIST_KEY for a work date and an organization id list and returns
        /// its scalar result as text. A null or DBNull result gives an empty string.
        /// </summary>
        public static string GetListPrKeyProjectJobMap(GARRERIAMain garreriaMain, DateTime DateWork, string ListPrOrg)
        {
            string SQL ="USP_PR_PROJECT_GET_LIST_KEY";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(SQL);
            cmd.CommandType = CommandType.StoredProcedure;
            garreriaMain.DbMain.AddInParameter(cmd, "DateWork", DbType.DateTime, DateWork);
            garreriaMain.DbMain.AddInParameter(cmd, "PR_ORG_ID_LIST", DbType.String, ListPrOrg);
            object nos = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (nos != null&& nos != DBNull.Value)
            {
                return nos.ToString();
            }
            return string.Empty;
        }
    }
}
