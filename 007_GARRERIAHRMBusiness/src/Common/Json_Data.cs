/*
 * Loads and creates rows of an HRM record that carries JSON text, keeping them in the shared
 * DataSet under the object's TableName. The constructor runs LoadData and then LoadFields.
 * LoadData builds its SELECT from FieldCollection and swaps the last four field names for computed
 * Code columns taken from joined title, position, grade and contract tables. The public filter
 * fields narrow that query and must be set before it runs. LoadEmptyData fetches rows by employee
 * alone and then loads a lookup table through LoadOtherDm, while AddNew fills defaults from these
 * fields and the logged-in user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Data.Common;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class Json_Data : ObjectBase
    {
        /// <summary>
        /// Used by LoadData as an equality filter when not empty. LoadEmptyData uses it as its only
        /// filter, and AddNew uses it as the new row's employee, falling back to the current user's
        /// employee id when it is empty.
        /// </summary>
        public string Employee_Id;
        /// <summary>
        /// Equality filter on A.Job_Tran_Id, applied by LoadData only when not empty.
        /// </summary>
        public string Job_Tran_Id;
        /// <summary>
        /// Equality filter on A.Job_Tran_Status_Id in LoadData. It does not change the status
        /// AddNew gives a new row, which is always DRAFT.
        /// </summary>
        public string Job_Tran_Status_Id;
        public string Pr_Organization_Id;
        public string PrKeys;
        /// <summary>
        /// Matched against column A.Type in LoadData, not against a column of the same name.
        /// </summary>
        public string Type_Content;
        /// <summary>
        /// Lower bound of the date window used by LoadData's WHERE clause, paired with End_Date.
        /// </summary>
        public DateTime Start_Date;
        /// <summary>
        /// Upper bound of the date window. LoadData uses it in all three branches of the overlap
        /// test.
        /// </summary>
        public DateTime End_Date;
        public string UserType;
        /// <summary>
        /// Copied as is into the isWeb column of every row made by AddNew.
        /// </summary>
        public string isWeb;
        public string isWin;
        public bool diff_cancel;
        public bool diff_approved;
        public int IsShowByStep;
        public int IsNotShowByStep;
        public Json_Data(GARRERIAMain ftsmain)
            : base(ftsmain, "HRMJson_Data")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Registers the columns this object works with. The order matters: LoadData overwrites the
        /// last four entries by position.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Json", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "End_Date", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_Date", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "version", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "json_login", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PrOrganization_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_struct_job_level_id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "username", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "recruitment_request_plan_id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "recruitment_request_level_id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ix_ref", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_date", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modified_date", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modified_by_id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "editable_status_id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_by_id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Tran_Status_Id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DecissionForm_Tran_Id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "approved_by_id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "process_status_id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "isWeb", DbType.Int32, false));
            // Comma-separated list of two column names, handed to the base class as a plain
            // string.
            this.ExcludedFieldList = "record_status,editable_status_id";
        }
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_JSON_DATA;
        }
        /// <summary>
        /// Loads every row for Employee_Id without the date window or joins. Single quotes are
        /// doubled before being spliced into the SQL text, and a null id becomes empty, so it then
        /// matches employee_id=''.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlCommand = "SELECT * From " + this.TableName + " where employee_id='" + (this.Employee_Id ?? string.Empty).Replace("'", "''") + "'";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The table is not cleared first here, unlike in LoadData and LoadDataByID.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            // One entry per registered field, 28 in all, so the replacements below write indices
            // 27, 26, 24 and 25.
            string[] cols = this.FieldCollection.Select(t => t.FieldName).ToArray();
            // Replaces isWeb, the last field, with the first non-null code from position, title or
            // job organization, in that order.
            cols[cols.Length - 1] = "isnull(K.Code,isnull(C.code,J.Code)) AS Code";
            // Replaces process_status_id. Code1 is the title code, else the code of the job's
            // organization.
            cols[cols.Length - 2] = "isnull(CJ.Code,orgD.Code) AS Code1";
            // Replaces DecissionForm_Tran_Id with the first non-null of the role, grade-level and
            // grade codes. This is written before index Length-3 is set, but each index is
            // independent.
            cols[cols.Length - 4] = "isnull(CapQua.Code,isnull(CapBacLV.Code,CapBac.Code)) AS Code2";
            // Replaces approved_by_id with a pass-work date from the intern, work-contract or
            // contract table, in that order.
            cols[cols.Length - 3] = "isnull(PnV.Pr_Pass_Work_Date,isnull(PBC.Pr_Pass_Work_Date,PNC.Pr_Pass_Work_Date)) AS Code3";
            string sqlCommand = GARRERIAMain.SqlHelper.SelectCommand(this.TableName, "A", cols);
            // The INNER JOIN keeps only rows whose organization exists with record_status 0. The
            // LEFT JOINs leave other rows in place even when title, job, grade or contract data is
            // absent.
            sqlCommand += @" INNER JOIN hrmorganization AS B ON A.PrOrganization_ID=B.ID AND B.record_status=0 
                            LEFT JOIN hrmempstruct_job_title AS C ON A.employee_id=C.employee_id AND end_date IS NULL
                            LEFT JOIN CJTitle CJ ON C.PR_TITLE_ID = CJ.ID AND CJ.record_status = 0
                            LEFT JOIN hrmempstruct_job AS J ON C.employee_id=J.employee_id AND J.end_date IS NULL
                            LEFT JOIN hrmorganization AS orgD ON orgD.id=J.organization_id
                            LEFT JOIN hrmposition AS K ON A.Pr_Position_Id=K.ID
                            LEFT JOIN (select DISTINCT Pr_Title_ID,Role_Title_ID from hrmpeburden_content) PTR ON PTR.Pr_Title_ID = C.Pr_Title_ID
                            LEFT JOIN tblPeCapQua CapQua ON CapQua.ID = PTR.Role_Title_ID
                            LEFT JOIN tblPrCapBac CapBac ON CapBac.id = c.pr_title_grade_id
                            LEFT JOIN tblPrCapBacLevel CapBacLV ON CapBacLV.id = c.pr_title_grade_level_id
                            LEFT JOIN tblPrContract PNC ON PNC.Employee_Id = C.Employee_ID
                            LEFT JOIN tblPrWorkContract PBC ON PBC.Employee_Id = C.Employee_ID
                            LEFT JOIN tblPrWorkIntern PnV ON PnV.Pr_Organization_Id = A.PrOrganization_ID";
            // A row is kept when its Start_Date falls inside [Start_Date, End_Date], or its
            // End_Date falls inside that window, or it has no End_Date and started on or before
            // End_Date. For a window of 1 to 31 March, a row running 20 March to 5 April passes
            // the first branch, and an open row starting 10 February passes the third.
            sqlCommand = String.Concat(sqlCommand, " WHERE ((A.Start_Date>=", this.GARRERIAMain.DbMain.MakeParam("Start_Date", GARRERIA.Base.Utilities.Functions.ParseDate(Start_Date)));
            sqlCommand = String.Concat(sqlCommand, " AND A.Start_Date<=", this.GARRERIAMain.DbMain.MakeParam("End_Date", GARRERIA.Base.Utilities.Functions.ParseDate(End_Date)) + ")");
            sqlCommand = String.Concat(sqlCommand, " OR (A.End_Date>=", this.GARRERIAMain.DbMain.MakeParam("Start_Date", GARRERIA.Base.Utilities.Functions.ParseDate(Start_Date)));
            sqlCommand = String.Concat(sqlCommand, " AND A.End_Date<=", this.GARRERIAMain.DbMain.MakeParam("End_Date", GARRERIA.Base.Utilities.Functions.ParseDate(End_Date)) + ")");
            sqlCommand = String.Concat(sqlCommand, @" OR (A.End_Date is null AND A.Start_Date<=", this.GARRERIAMain.DbMain.MakeParam("End_Date", GARRERIA.Base.Utilities.Functions.ParseDate(End_Date)) + "))");
            // Each optional filter below is added only when its value is non-empty, so unset
            // fields do not restrict the result.
            if (!String.IsNullOrEmpty(Employee_Id))
            {
                sqlCommand = GARRERIAMain.SqlHelper.AddCondition(sqlCommand, "A.Employee_Id", Employee_Id, "=");
            }
            if (!String.IsNullOrEmpty(Job_Tran_Id))
            {
                sqlCommand = GARRERIAMain.SqlHelper.AddCondition(sqlCommand, "A.Job_Tran_Id", Job_Tran_Id, "=");
            }
            if (!String.IsNullOrEmpty(Job_Tran_Status_Id))
            {
                sqlCommand = GARRERIAMain.SqlHelper.AddCondition(sqlCommand, "A.Job_Tran_Status_Id", Job_Tran_Status_Id, "=");
            }
            if (!String.IsNullOrEmpty(Type_Content))
            {
                sqlCommand = GARRERIAMain.SqlHelper.AddCondition(sqlCommand, "A.Type", Type_Content, "=");
            }
            // The free-form Condittion from the base object is passed with A.Start_Date to the
            // helper's two-argument AddCondition.
            if (!String.IsNullOrEmpty(this.Condittion))
            {
                sqlCommand = GARRERIAMain.SqlHelper.AddCondition(sqlCommand, "A.Start_Date", this.Condittion);
            }
            
            // Newest end dates come first.
            sqlCommand = GARRERIAMain.SqlHelper.AddOrderByClause(sqlCommand, "A.End_Date Desc");
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Clearing existing rows stops a reload from merging old results with new ones in the
            // same DataTable.
            if (DataSet.Tables[this.TableName] != null)
            {
                DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Reads all columns of one row by ID without the joins, so Code, Code1, Code2 and Code3
        /// are not produced here. Calling ToString on a null idvalue throws a
        /// NullReferenceException.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sqlCommand = GARRERIAMain.SqlHelper.SelectCommand(this.TableName);
            sqlCommand = GARRERIAMain.SqlHelper.AddCondition(sqlCommand, "ID", GARRERIA.Base.Utilities.Functions.PopulateString(idvalue.ToString()));
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (DataSet.Tables[this.TableName] != null)
            {
                DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Loads tblPrOrganizationPeriod into the DataSet only when it is not already there, so
        /// repeated calls reuse the table already loaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("tblPrOrganizationPeriod") < 0)
            {
                DataTable tblPrOrganizationPeriod = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "tblPrOrganizationPeriod", "Pr_Organization_Id", "ID");
            }
        }
        /// <summary>
        /// Takes the row from the base AddNew and stamps defaults: timestamps, approver and creator
        /// from the current user, editable status 1, and the web flag.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow drNew = base.AddNew();
            drNew["modified_by_id"] = DateTime.Now;
            drNew["modified_date"] = DateTime.Now;
            drNew["approved_by_id"] = GARRERIAMain.UserInfo.UserID;
            drNew["editable_status_id"] = 1;
            drNew["isWeb"] = isWeb;
            // Falls back to the logged-in user's employee when no Employee_Id filter is set.
            drNew["employee_id"] = string.IsNullOrEmpty(Employee_Id) ? (GARRERIAMain.UserInfo.EmployeeId) : Employee_Id;
            drNew["created_by_id"] = GARRERIAMain.UserInfo.EmployeeId;
            // New records always start as drafts, whatever Job_Tran_Status_Id holds.
            drNew["Job_Tran_Status_Id"] = Job_Tran_Status.DRAFT;
            return drNew;
        }
    }
}
