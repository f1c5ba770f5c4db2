/*
 * Builds, stores and reads the per-employee approval steps of a payroll transaction kept in the
 * Pr_Payroll_Step_Config_Employee table, and emails the people involved. GetManager drives the
 * main path: Get_Step_Tran reads the configured steps and expands position-based steps into one
 * row per matching employee. AddManagerSteps then appends a manager row for employees who have
 * one, and GetCurrentSteps compares the result with the stored current steps, writing a fresh
 * batch through SaveSteps when they differ. GetManager and GetManagerByStep both split the rows
 * into checked rows and accepted or approved rows. SendEmailStep renders a mail template and logs
 * every failure rather than throwing.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Global;
using System.Net.Mail;
namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Row store for step assignments; the static helpers create their own instances with isempty
    /// and nodanhmuc set, so loading is driven by the filter fields below.
    /// </summary>
    public class Pr_Payroll_Step_Config_Employee : ObjectBase
    {
        public const string Register = "Register";
        public const string Checker = "Checker";
        public const string Approver = "Approver";
        /// <summary>
        /// When true, LoadData keeps only rows with Current_Step = 1; GetCurrentSteps sets it to
        /// read just the active steps of a transaction.
        /// </summary>
        public bool IsCurrent;
        /// <summary>
        /// Job_Tran_Id, Timekeeping_Type_Id and Employee_Id are optional filters for LoadData; an
        /// empty value adds no condition for that column.
        /// </summary>
        public string Job_Tran_Id = string.Empty;
        public string Timekeeping_Type_Id = string.Empty;
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Field initializers run before this body, so all filters are empty and IsCurrent is
        /// false; LoadData therefore loads every row of the table, ordered by Order1.
        /// </summary>
        public Pr_Payroll_Step_Config_Employee(GARRERIAMain ftsmain)

            : base(ftsmain, "Pr_Payroll_Step_Config_Employee")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isempty true the instance only knows its fields, so callers can set the filter
        /// fields first and then call LoadData themselves.
        /// </summary>
        public Pr_Payroll_Step_Config_Employee(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Payroll_Step_Config_Employee")
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Same as the two-argument form, but passes nodanhmuc to the base; LoadOtherDm checks it
        /// through NoDanhmuc.
        /// </summary>
        public Pr_Payroll_Step_Config_Employee(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Pr_Payroll_Step_Config_Employee", nodanhmuc)
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Registers each column with its DbType; the order and types here must match the table,
        /// because rows created later are filled by these column names.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Key", DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tran_Id", DbType.Guid, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Tran_Id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Timekeeping_Type_Id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Order1", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Tran_Status", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_Date", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Receive_Date", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Current_Step", DbType.Boolean, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Required", DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Finish", DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Current_Emp_Step", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CTGT_Id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fr_Key_Step", DbType.String, true));
            ExcludedFieldList = "Job_Tran_Id,Employee_Id,Creator,Timekeeping_Type_Id,Current_Step,Current_Emp_Step,Fr_Key_Step,Next_Step,Next_Emp_Step";
        }

        /// <summary>
        /// Builds the WHERE clause from "1 = 1" so each optional filter can be appended with AND.
        /// For example, with only Job_Tran_Id set and IsCurrent true, the query filters on
        /// Job_Tran_Id and Current_Step = 1, sorted by Order1.
        /// </summary>
        public override void LoadData()
        {
            string strSQL = "SELECT * FROM " + TableName + " WHERE 1 = 1";
            if (!string.IsNullOrEmpty(Job_Tran_Id))
            {
                strSQL = strSQL + " AND Job_Tran_Id = @Job_Tran_Id";
            }
            if (!string.IsNullOrEmpty(Timekeeping_Type_Id))
            {
                strSQL = strSQL + " AND Timekeeping_Type_Id = @Timekeeping_Type_Id";
            }
            if (!string.IsNullOrEmpty(Employee_Id))
            {
                strSQL = strSQL + " AND Employee_Id = @Employee_Id";
            }
            if (IsCurrent)
            {
                strSQL = strSQL + " AND Current_Step = 1";
            }
            strSQL = strSQL + " ORDER BY Order1";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // The table is shared through this.DataSet, so it is cleared first; otherwise
            // LoadDataSet would add the new result to the rows of an earlier load.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // All three parameters are added whatever filters were appended, so the parameter list
            // does not depend on which conditions are in the SQL text.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Job_Tran_Id", DbType.String, Job_Tran_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Timekeeping_Type_Id", DbType.String, Timekeeping_Type_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Id", DbType.String, Employee_Id);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// "1 = 0" returns the table's columns with no rows, giving a schema into which new rows
        /// can be added.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSQL = "SELECT * FROM " + TableName + " WHERE 1 = 0";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Returns straight away when the instance was built with nodanhmuc; no other lookup data
        /// is loaded here.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.NoDanhmuc)
            {
                return;
            }
        }

        /// <summary>
        /// Loads every row that shares one Fr_Key_Step, in no set order; no other filter field is
        /// used, so earlier values of Job_Tran_Id or IsCurrent have no effect here.
        /// </summary>
        public void LoadDataByFrKeyStep(string fr_key_step)
        {
            string strSQL = "SELECT * FROM " + TableName + " WHERE Fr_Key_Step = @Fr_Key_Step";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Fr_Key_Step", DbType.String, fr_key_step);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Sends one templated mail and never throws: each failure path, including exceptions, is
        /// written to the error log under Pr_Payroll_Step_Config with TemplateId as the key.
        /// </summary>
        public static void SendEmailStep(GARRERIAMain ftsmain, TemplateHtm tempHTML, string TemplateId, string to, string cc, Attachment attachment = null)
        {
            string cTitle = string.Empty;
            string mContent = string.Empty;
            try
            {
                // The system variable works as a global switch; when it formats to "FALSE" the
                // method returns with nothing sent and nothing logged.
                if (GARRERIAUtility.FormatString(ftsmain.SystemVars["Send_Mail_File"]) == "FALSE")
                {
                    return;
                }
                if (!string.IsNullOrEmpty(to))
                {
                    // GetHtml loads the template by TemplateId into tempHTML, and the title and
                    // body are then bound from that same mDataSet, so tempHTML must already hold
                    // the data the template refers to.
                    tempHTML.GetHtml(string.Empty, TemplateId);
                    cTitle = tempHTML.bindTitle(tempHTML.mDataSet, tempHTML.mtitle);
                    mContent = tempHTML.bindSource(tempHTML.mDataSet, tempHTML.mContent);

                    GARRERIA.ShareBusiness.HR.Sys_SendMail sendmail = new Sys_SendMail(ftsmain, to, cTitle, mContent);
                    sendmail.list_to = to;
                    sendmail.list_cc = cc;
                    // A false result is only logged and is not reported to the caller, so callers
                    // cannot tell a failed send from a successful one.
                    bool mRetrySend = sendmail.Send_Mail(attachment, true, true);
                    if (!mRetrySend)
                    {
                        GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(ftsmain, "Pr_Payroll_Step_Config", TemplateId,
                        string.Concat(new string[]{
                        "Send email is error! To_Email: ", to,
                        ", Sender_Name: ", cc,
                        ", Template_Name: ", cTitle,
                        ", Group_Name: Timekeeping_Store"
                        }));
                    }

                }
                else
                {
                    // With no recipient nothing is sent; the log marks this case with a separate
                    // Group_Name, and cTitle is still empty because the template was never
                    // rendered.
                    GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(ftsmain, "Pr_Payroll_Step_Config", TemplateId,
                        string.Concat(new string[]{
                        "Send email is error! To_Email: ", to,
                        ", Sender_Name: ", cc,
                        ", Template_Name: ", cTitle,
                        ", Group_Name: Timekeeping_Store_Not_EmailTo"
                        }));
                }

            }
            catch (Exception e)
            {
                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(ftsmain, "Pr_Payroll_Step_Config", TemplateId,
                       string.Concat(new string[]{
                        "Send email is error! To_Email: ", to,
                        ", Sender_Name: ", cc,
                        ", Template_Name: ", cTitle,
                        ", Group_Name: Timekeeping_Store, Status: ", e.Message
                       }));
            }
        }

        /// <summary>
        /// Returns three tables: all rows for the Fr_Key_Step, a "data" table of CHECKED rows, and
        /// a "manager" table of ACCEPT or APPROVED rows.
        /// </summary>
        public static DataSet GetManagerByStep(GARRERIAMain ftsmain, string fr_key_step)
        {
            DataSet stepDataSet = new DataSet();
            DataTable allTalbe = new DataTable("data");
            DataTable managerTalbe = new DataTable("manager");

            Pr_Payroll_Step_Config_Employee step = new Pr_Payroll_Step_Config_Employee(ftsmain, true, true);
            step.LoadDataByFrKeyStep(fr_key_step);
            DataTable step_level = step.DataTable;
            // Each filter is counted before CopyToDataTable because that call throws on an empty
            // sequence; when nothing matches, the preset empty "data" or "manager" table with no
            // columns is kept.
            if (step_level.Rows.Count > 0)
            {
                if (step_level.AsEnumerable().Where(p => p.Field<string>("Job_Tran_Status") == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED).Count() > 0)
                {
                    allTalbe = step_level.AsEnumerable().Where(p => p.Field<string>("Job_Tran_Status") == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED).CopyToDataTable();
                    allTalbe.TableName = "data";
                }
                if (step_level.AsEnumerable().Where(p => p.Field<string>("Job_Tran_Status") == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.ACCEPT || p.Field<string>("Job_Tran_Status") == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED).Count() > 0)
                {
                    managerTalbe = step_level.AsEnumerable().Where(p => p.Field<string>("Job_Tran_Status") == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.ACCEPT || p.Field<string>("Job_Tran_Status") == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED).CopyToDataTable();
                    managerTalbe.TableName = "manager";
                }
            }
            // Copy is needed because step_level still belongs to step.DataSet, and a DataTable can
            // be in only one DataSet at a time.
            stepDataSet.Tables.Add(step_level.Copy());
            stepDataSet.Tables.Add(allTalbe.Copy());
            stepDataSet.Tables.Add(managerTalbe.Copy());
            return stepDataSet;
        }

        /// <summary>
        /// Same three-table result as GetManagerByStep, but the rows come from Get_Step_Tran, which
        /// can save a new batch of steps as a side effect.
        /// </summary>
        public static DataSet GetManager(GARRERIAMain ftsmain, string job_tran_id, string timekeeping_type_id)
        {
            DataSet stepDataSet = new DataSet();
            DataTable allTalbe = new DataTable("data");
            DataTable managerTalbe = new DataTable("manager");
            DataTable step_level = Get_Step_Tran(ftsmain, job_tran_id, timekeeping_type_id);
            if (step_level.Rows.Count > 0)
            {
                if (step_level.AsEnumerable().Where(p => p.Field<string>("Job_Tran_Status") == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED).Count() > 0)
                {
                    allTalbe = step_level.AsEnumerable().Where(p => p.Field<string>("Job_Tran_Status") == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED).CopyToDataTable();
                    allTalbe.TableName = "data";
                }
                if (step_level.AsEnumerable().Where(p => p.Field<string>("Job_Tran_Status") == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.ACCEPT || p.Field<string>("Job_Tran_Status") == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED).Count() > 0)
                {
                    managerTalbe = step_level.AsEnumerable().Where(p => p.Field<string>("Job_Tran_Status") == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.ACCEPT || p.Field<string>("Job_Tran_Status") == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED).CopyToDataTable();
                    managerTalbe.TableName = "manager";
                }
            }
            // The first table keeps the name from Get_Step_Tran's result, either the loaded
            // table's name or "Pr_Payroll_Step_Config_Employee" after a save; callers can also use
            // index 0.
            stepDataSet.Tables.Add(step_level.Copy());
            stepDataSet.Tables.Add(allTalbe.Copy());
            stepDataSet.Tables.Add(managerTalbe.Copy());
            return stepDataSet;
        }

        /// <summary>
        /// Calculates the step rows for one transaction and type, then returns what GetCurrentSteps
        /// gives back, which is either the stored current steps or a newly saved batch.
        /// </summary>
        static DataTable Get_Step_Tran(GARRERIAMain ftsmain, string job_tran_id, string timekeeping_type_id)
        {
            DbCommand mDbCommand;
            string mQueryString = "Sp_PR_Payroll_Step_Process";
            // Runs Sp_PR_Payroll_Step_Process only to get a table whose columns serve as the
            // template for the calculated rows; every column CopyStepRow writes, including
            // Position_Id and Creator, must be in its result.
            DataTable _step_staffTran = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(mQueryString), "Pr_Payroll_Step_Config_Employee");
            mQueryString = "Sp_PR_Payroll_Step_Config";
            mDbCommand = ftsmain.DbMain.GetSqlStringCommand(mQueryString);
            ftsmain.DbMain.AddInParameter(mDbCommand, "Job_Tran_Id", DbType.String, job_tran_id);
            ftsmain.DbMain.AddInParameter(mDbCommand, "Timekeeping_Type_Id", DbType.String, timekeeping_type_id);
            DataTable _step = ftsmain.DbMain.LoadDataTable(mDbCommand, "tbl");

            // A configured step that has an Employee_Id is copied once. A step without one is
            // expanded through its Position_Id condition into one row for each matching employee.
            foreach (DataRow item in _step.Rows)
            {
                if (item.RowState == DataRowState.Deleted) continue;
                if (string.IsNullOrEmpty(item["Employee_Id"].ToString()))
                {
                    // Position_Id holds a WHERE fragment in which '!' stands in for a single
                    // quote; it is restored here, passed through Functions.PopulateString and
                    // added to the query after the DELETED state filter.
                    string position = item["Position_Id"].ToString().Replace('!', '\'');
                    string command = "Select * from VIEW_PR_Employee_Step Where State_Id not in ('DELETED') And " + Functions.PopulateString(position);
                    DataTable managerTab = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(command), "tbl1");
                    foreach (DataRow manager in managerTab.Rows)
                    {
                        int index = managerTab.Rows.IndexOf(manager);
                        DataRow newRow = CopyStepRow(_step_staffTran.NewRow(), item);
                        // Only the first employee found keeps the configured Current_Step. For
                        // example, with three matches the rows at index 1 and 2 get false, so one
                        // employee at most starts as current.
                        if (index != 0)
                        {
                            newRow["Current_Step"] = false;
                        }
                        newRow["Employee_Id"] = manager["Employee_Id"];
                        newRow["CTGT_Id"] = manager["CTGT_Id"];
                        newRow["Fr_Key_Step"] = manager["Fr_Key_Step"];
                        _step_staffTran.Rows.Add(newRow);
                    }
                    continue;
                }
                DataRow staffRow = CopyStepRow(_step_staffTran.NewRow(), item);
                _step_staffTran.Rows.Add(staffRow);
            }

            // Manager rows are appended before the comparison, so GetCurrentSteps checks the full
            // set, managers included, against the stored rows.
            _step_staffTran = AddManagerSteps(ftsmain, _step_staffTran, job_tran_id);
            return GetCurrentSteps(ftsmain, _step_staffTran, job_tran_id, timekeeping_type_id);
        }

        /// <summary>
        /// Copies the step columns into a row of the target table. Is_Finish and Current_Emp_Step
        /// always start as false and empty, Create_Date is today, and Receive_Date gets the fixed
        /// constant that SaveSteps filters on by year.
        /// </summary>
        static DataRow CopyStepRow(DataRow newRow, DataRow item)
        {
            newRow["Timekeeping_Type_Id"] = item["Timekeeping_Type_Id"];
            newRow["Job_Tran_Id"] = item["Job_Tran_Id"];
            newRow["Order1"] = item["Order1"];
            newRow["Job_Tran_Status"] = item["Job_Tran_Status"];
            newRow["Employee_Id"] = item["Employee_Id"];
            newRow["Create_Date"] = DateTime.Today;
            newRow["Receive_Date"] = new DateTime(2020, 11, 16, 11, 06, 00, 00);
            newRow["Is_Required"] = item["Is_Required"];
            newRow["Current_Step"] = item["Current_Step"];
            newRow["CTGT_Id"] = item["CTGT_Id"];
            newRow["Fr_Key_Step"] = item["Fr_Key_Step"];
            newRow["Creator"] = item["Creator"];
            newRow["Position_Id"] = item["Position_Id"];
            newRow["Is_Finish"] = false;
            newRow["Current_Emp_Step"] = string.Empty;

            return newRow;
        }

        /// <summary>
        /// Loads the stored current rows for the transaction and type. If none exist, or if any
        /// calculated step has no stored row with the same type, transaction, Order1, employee,
        /// status, Is_Required, Current_Step and Is_Finish, the whole calculated set is saved as a
        /// new batch.
        /// </summary>
        static DataTable GetCurrentSteps(GARRERIAMain ftsmain, DataTable steps, string job_tran_id, string timekeeping_type_id)
        {
            Pr_Payroll_Step_Config_Employee pr_Payroll_Step_Config_Employee = new Pr_Payroll_Step_Config_Employee(ftsmain, true, true);
            pr_Payroll_Step_Config_Employee.Job_Tran_Id = job_tran_id;
            pr_Payroll_Step_Config_Employee.Timekeeping_Type_Id = timekeeping_type_id;
            pr_Payroll_Step_Config_Employee.IsCurrent = true;
            pr_Payroll_Step_Config_Employee.LoadData();
            if (pr_Payroll_Step_Config_Employee.DataTable.Rows.Count == 0)
            {
                return SaveSteps(pr_Payroll_Step_Config_Employee, steps, true);
            }
            foreach (DataRow step in steps.Rows)
            {
                // Each step narrows the stored rows one column at a time; the first empty result
                // ends the loop and saves, so later steps are not checked.
                DataRow[] sameTranRows = pr_Payroll_Step_Config_Employee.DataTable.Select("Timekeeping_Type_Id = '" + step["Timekeeping_Type_Id"].ToString() + "' and Job_Tran_Id = '" + step["Job_Tran_Id"].ToString() + "'");
                if (sameTranRows.Length == 0)
                {
                    return SaveSteps(pr_Payroll_Step_Config_Employee, steps, true);
                }
                // Order1 is compared as int and Employee_Id as string, so the stored Order1 column
                // must be an int column for Field<int> to work.
                DataRow[] sameEmployeeRows = sameTranRows.Where(p => p.Field<int>("Order1") == Convert.ToInt32(step["Order1"].ToString()) && p.Field<string>("Employee_Id") == step["Employee_Id"].ToString()).ToArray<DataRow>();
                if (sameEmployeeRows.Length == 0)
                {
                    return SaveSteps(pr_Payroll_Step_Config_Employee, steps, true);
                }
                DataRow[] sameStatusRows = sameEmployeeRows.Where(p => p.Field<string>("Job_Tran_Status") == step["Job_Tran_Status"].ToString()).ToArray<DataRow>();
                if (sameStatusRows.Length == 0)
                {
                    return SaveSteps(pr_Payroll_Step_Config_Employee, steps, true);
                }
                DataRow[] sameRequiredRows = sameStatusRows.Where(p => p.Field<bool>("Is_Required") == Convert.ToBoolean(step["Is_Required"])).ToArray<DataRow>();
                if (sameRequiredRows.Length == 0)
                {
                    return SaveSteps(pr_Payroll_Step_Config_Employee, steps, true);
                }
                DataRow[] sameCurrentRows = sameRequiredRows.Where(p => p.Field<bool>("Current_Step") == Convert.ToBoolean(step["Current_Step"])).ToArray<DataRow>();
                if (sameCurrentRows.Length == 0)
                {
                    return SaveSteps(pr_Payroll_Step_Config_Employee, steps, true);
                }
                if (sameCurrentRows.Where(p => p.Field<bool>("Is_Finish") == Convert.ToBoolean(step["Is_Finish"])).ToArray<DataRow>().Length == 0)
                {
                    return SaveSteps(pr_Payroll_Step_Config_Employee, steps, true);
                }
            }
            // Reached only when every calculated step has a matching stored row; the stored table
            // is returned and nothing is written.
            return pr_Payroll_Step_Config_Employee.DataTable;
        }

        /// <summary>
        /// For each step employee who has a manager in the GET_MANAGER result, appends a manager
        /// step and makes the employee's own step not current.
        /// </summary>
        static DataTable AddManagerSteps(GARRERIAMain ftsmain, DataTable steps, string job_tran_id)
        {
            if (steps.Rows.Count > 0)
            {
                // The distinct Employee_Id values are joined with commas into one string
                // parameter; the stored procedure receives the whole list at once.
                string str = string.Join(",", (from p in steps.AsEnumerable()
                                               select p.Field<string>("Employee_Id")).Distinct<string>().ToList<string>());

                DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand("Sp_ACLL_Job_Tran_Controller 'GET_MANAGER',@Job_Tran_Id,@Today,@Employee_List");
                ftsmain.DbMain.AddInParameter(dbCommand, "@Job_Tran_Id", DbType.String, job_tran_id);
                ftsmain.DbMain.AddInParameter(dbCommand, "@Today", DbType.Date, DateTime.Today);
                ftsmain.DbMain.AddInParameter(dbCommand, "@Employee_List", DbType.String, str);

                DataTable aclManagers = ftsmain.DbMain.LoadDataTable(dbCommand, "ACL_Manager");
                bool timekeeping_store = false;
                string timekeeping_roundid = string.Empty;
                try
                {
                    // Both system variables are optional: a missing or unconvertible value leaves
                    // timekeeping_store false and timekeeping_roundid empty.
                    timekeeping_store = Convert.ToBoolean(ftsmain.SystemVars["Timekeeping_Store"]);
                }
                catch (Exception) { }
                try
                {
                    timekeeping_roundid = ftsmain.SystemVars["Timekeeping_RoundId"].ToString();
                }
                catch (Exception) { }
                if (aclManagers.Rows.Count > 0)
                {
                    // The loop bound is taken once, before manager rows are appended, so rows
                    // added below are never visited; j advances by one, so every original
                    // step row is checked for a manager.
                    for (int i = steps.Rows.Count, j = 0; j < i; j++)
                    {
                        // A manager row matches when its Position_Id contains this Employee_Id
                        // anywhere in the text; only the first match is used.
                        DataRow item_multi_manager = steps.Rows[j];
                        DataRow[] managerMulti = aclManagers.Select("Position_Id like '%" + item_multi_manager["Employee_Id"].ToString() + "%'");
                        if (managerMulti.Length > 0)
                        {
                            // The manager row copies the employee's step, including Order1 and
                            // status, so it takes the same place in the sequence but becomes the
                            // current step, with the round id as Current_Emp_Step.
                            DataRow newRow = CopyStepRow(steps.NewRow(), item_multi_manager);

                            newRow["Employee_Id"] = managerMulti[0]["Manager_Id"].ToString();
                            newRow["CTGT_Id"] = managerMulti[0]["Manager_CTGT_Id"].ToString();
                            newRow["Fr_Key_Step"] = managerMulti[0]["Manager_Fr_Key_Step"].ToString();
                            newRow["Current_Step"] = true;
                            newRow["Is_Finish"] = false;
                            newRow["Current_Emp_Step"] = timekeeping_roundid;
                            item_multi_manager["Current_Step"] = false;
                            // With Timekeeping_Store on, the employee's own row is set to VIEW
                            // status, so it no longer counts as CHECKED, ACCEPT or APPROVED when
                            // GetManager splits the rows.
                            if (timekeeping_store)
                            {
                                item_multi_manager["Job_Tran_Status"] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.VIEW;
                            }
                            steps.Rows.Add(newRow);
                        }
                    }
                }
            }
            return steps;
        }

        /// <summary>
        /// Appends every calculated step as a new row, writes the table, and returns only the rows
        /// stamped with the fixed Receive_Date year. With isNew false, existing rows first get
        /// today's date so they drop out of the returned set.
        /// </summary>
        static DataTable SaveSteps(Pr_Payroll_Step_Config_Employee stepConfig, DataTable steps, bool isNew = false)

        {
            // With nothing to save, the loaded table is returned unchanged and no write happens.
            if (steps.Rows.Count == 0)
            {
                return stepConfig.DataTable;
            }
            if (!isNew && stepConfig.DataTable.Rows.Count > 0)
            {
                foreach (DataRow oldRow in stepConfig.DataTable.Rows)
                {
                    oldRow["Receive_Date"] = DateTime.Today;
                }
            }
            // A single Guid is shared as Tran_Id by every row of the batch, so all rows saved in
            // one call can be found together.
            Guid guid = Guid.NewGuid();
            foreach (DataRow row in steps.Rows)
            {
                DataRow newRow = stepConfig.AddNew();
                newRow["Tran_Id"] = guid;
                newRow["Timekeeping_Type_Id"] = row["Timekeeping_Type_Id"];
                newRow["Job_Tran_Id"] = row["Job_Tran_Id"];
                newRow["Order1"] = row["Order1"];
                newRow["Job_Tran_Status"] = row["Job_Tran_Status"];
                newRow["Employee_Id"] = row["Employee_Id"];
                newRow["Create_Date"] = DateTime.Now;
                // This fixed constant marks the rows of the batch; the year filter after
                // UpdateData depends on it, so changing it here also requires changing that
                // filter.
                newRow["Receive_Date"] = new DateTime(2020, 11, 16, 11, 06, 00, 00);
                newRow["Is_Required"] = row["Is_Required"];
                newRow["Current_Step"] = row["Current_Step"];
                newRow["CTGT_Id"] = row["CTGT_Id"];
                newRow["Is_Finish"] = row["Is_Finish"];
                newRow["Current_Emp_Step"] = row["Current_Emp_Step"];
            }
            // The rows are written before the returned table is built, so the result reflects the
            // table after the update.
            stepConfig.UpdateData();
            DataTable savedSteps = new DataTable("Pr_Payroll_Step_Config_Employee");
            // CopyToDataTable is called without a count check, so this depends on the filter
            // matching at least one row; after the inserts above, the new rows always carry the
            // fixed year.
            savedSteps = (from p in stepConfig.DataTable.AsEnumerable()
                         where p.Field<DateTime>("Receive_Date").Year == 2020
                         select p).CopyToDataTable<DataRow>();
            // The result is named after the table so callers receive the same name they get from a
            // normal load.
            savedSteps.TableName = "Pr_Payroll_Step_Config_Employee";
            return savedSteps;
        }
    }
}
