/*
 * Loads supervision-transfer declaration records into the table the base object is built around,
 * "Declaration_Type". The constructors may run LoadData and then always run LoadFields, which
 * lists the columns and their types for the base class. LoadData starts from a stored SQL template
 * and narrows it by Declaration_Id, the Condittion text and a date range. It binds the public
 * filter fields as parameters and refills the named table in the shared DataSet. LoadEmptyData and
 * LoadDataByIDList fill the same table and then call LoadOtherDm to add lookup tables, including a
 * status list built in memory. The two static helpers each run one query keyed by a declaration
 * id.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ShareBusiness;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.CDM
{
    /// <summary>
    /// The main table and the lookup tables live in one DataSet, so each load replaces the main
    /// table's rows and leaves the lookup tables in place.
    /// </summary>
    public class Cd_Supervion_Transfer:ObjectBase
    {
        /// <summary>
        /// LoadData binds Type and Status as the Int32 parameters Declaration_Type and Status, so
        /// set them before calling it.
        /// </summary>
        public string Type = string.Empty;
        public string Status = string.Empty;
        public string Job_tran_status_edit = string.Empty;
        public string Job_tran_status_cancel = string.Empty;
        /// <summary>
        /// A non-empty Declaration_Id sends LoadData down the filtered branch, and an empty one
        /// selects the parameter template instead. It is bound as a parameter in every case.
        /// </summary>
        public string Declaration_Id = string.Empty;
        /// <summary>
        /// mStartDate and mEndDate bound the Supervision_date range, but only in the built-in
        /// filter. If they are left at their initial DateTime.Now, both fall on the day the object
        /// was made, so only that day's rows match.
        /// </summary>
        public DateTime mStartDate = DateTime.Now;
        public DateTime mEndDate = DateTime.Now;
        /// <summary>
        /// The constructor body sets no filter field before LoadData, so a load here uses the
        /// initial values. LoadFields runs last whether or not data was loaded.
        /// </summary>
        public Cd_Supervion_Transfer(GARRERIA.Base.Systems.GARRERIAMain  ftsmain, bool isempty)
            : base(ftsmain, "Declaration_Type")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Behaves like the two-argument form, except that NoDanhMuc is also handed to the base
        /// constructor.
        /// </summary>
        public Cd_Supervion_Transfer(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "Declaration_Type", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public override void LoadFields()
        {
            // Each call makes a new list, so calling LoadFields again replaces the entries rather
            // than appending to them.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Declaration_Code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approved_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Supervision_Type_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Declaration_Type_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Section_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Workflow_Code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Staff_Type_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Declaration_Type", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approved_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Supervision_Type", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Supervision_Confirm_Type", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Tran_Status", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Section_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Declaration_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Staff_Type_Id", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Supervision_Date", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Document_No", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Document_Date", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Internal_Code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Staff_Type", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approved_Department", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approved_Section", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approved_Position", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approved_Department_Id", DbType.String, false));
            // Declaration_Approved_Id is not among the fields listed above.
            this.ExcludedFieldList = "Declaration_Approved_Id";
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, the method adds nothing, and the DataSet keeps whatever
            // lookup tables it already holds.
            if (!this.NoDanhmuc)
            {
                // Each lookup is loaded only when its table is missing, so repeated calls keep the
                // first copy. Every call passes the always-false condition 1=2, and the first call
                // fills a table named Cd_Supervision from the Cd_Supervision_Shift source.
                if (this.DataSet.Tables.IndexOf("Cd_Supervision") < 0)
                {

                    System.Data.DataTable ds = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Cd_Supervision", "Cd_Supervision_Shift", "1=2");
                }
                if (this.DataSet.Tables.IndexOf("CD_CONFIRM_TYPE") < 0)
                {

                    System.Data.DataTable fs = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CD_CONFIRM_TYPE", "CD_CONFIRM_TYPE", "1=2");
                }
                if (this.DataSet.Tables.IndexOf("CD_Declaration_Type") < 0)
                {

                    System.Data.DataTable gd = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CD_Declaration_Type", "CD_Declaration_Type", "1=2");
                }
                if (this.DataSet.Tables.IndexOf("CD_NO_TIMEKEEPING_TYPE") < 0)
                {

                    System.Data.DataTable go = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CD_NO_TIMEKEEPING_TYPE", "CD_NO_TIMEKEEPING_TYPE", "1=2");
                }
                if (this.DataSet.Tables.IndexOf("CD_OVERTIME_PROCEDURE_TYPE") < 0)
                {

                    System.Data.DataTable gz = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CD_OVERTIME_PROCEDURE_TYPE", "CD_OVERTIME_PROCEDURE_TYPE", "1=2");
                }
                // The status list is built in memory, not queried. It has five rows, and each
                // pairs a Job_Tran_Status value with display text that the resource manager looks
                // up by that status's key, given alongside a fixed default text.
                if (this.DataSet.Tables.IndexOf("job_tran_status")< 0)
                {
                    DataTable  c = new DataTable("job_tran_status");
                    // Columns added by name alone are string-typed, so the status values are
                    // stored as text.
                    DataColumn jts_val = c.Columns.Add("job_tran_status_val");
                    DataColumn jts_dis = c.Columns.Add("job_tran_status_disp");

                    DataRow r = c.NewRow();
                    r["job_tran_status_val"] = Job_Tran_Status.CHECK;
                    r["job_tran_status_disp"] = this.GARRERIAMain.ResourceManager.GetLocalizedText(Job_Tran_Status.CheckToString(Job_Tran_Status.CHECK),"CHỜ DUYỆT");
                    c.Rows.Add(r);

                    r = c.NewRow();
                    r["job_tran_status_val"] = Job_Tran_Status.APPROVED;
                    r["job_tran_status_disp"] = this.GARRERIAMain.ResourceManager.GetLocalizedText(Job_Tran_Status.CheckToString(Job_Tran_Status.APPROVED),"ĐÃ DUYỆT");
                    c.Rows.Add(r);

                    r = c.NewRow();
                    r["job_tran_status_val"] = Job_Tran_Status.WAITEDIT;
                    r["job_tran_status_disp"] = this.GARRERIAMain.ResourceManager.GetLocalizedText(Job_Tran_Status.CheckToString(Job_Tran_Status.WAITEDIT),"CHỜ ĐIỀU CHỈNH");
                    c.Rows.Add(r);

                    r = c.NewRow();
                    r["job_tran_status_val"] = Job_Tran_Status.WAITCANCEL;
                    r["job_tran_status_disp"] = this.GARRERIAMain.ResourceManager.GetLocalizedText(Job_Tran_Status.CheckToString(Job_Tran_Status.WAITCANCEL),"CHỜ HUỶ");
                    c.Rows.Add(r);

                    r = c.NewRow();
                    r["job_tran_status_val"] = Job_Tran_Status.CANCEL;
                    r["job_tran_status_disp"] = this.GARRERIAMain.ResourceManager.GetLocalizedText(Job_Tran_Status.CheckToString(Job_Tran_Status.CANCEL),"ĐÃ HUỶ");
                    c.Rows.Add(r);                   
                    this.DataSet.Tables.Add(c);
                }

            }
        }

        public override void LoadData()
        {
            // Every branch starts from this same template and only differs in the filter it adds.
            string sqlCommand = Base.SQL.SQLMaster.CD.Supervision_Transfer.CD_Supervision_Transfer_Cs_Spec;
            if (Declaration_Id != String.Empty)
            {
                if (this.Condittion != String.Empty)
                {
                    // A caller-supplied Condittion takes the place of the built-in filter
                    // entirely, including its status list and date range.
                    sqlCommand = SQLUtils.AddCondition(sqlCommand, this.Condittion, Base.ConstantUtils.CD.View.Cd_Supervision_Shift);
                }
                else
                {
                    // The dates go into the SQL text as literals formatted by ParseDate, while the
                    // other values stay parameters. BETWEEN is inclusive, so a range whose start
                    // and end fall on the same day matches rows of that day only.
                    sqlCommand = string.Concat(sqlCommand, "Cd_Supervision.Declaration_Type = @Declaration_Type and Cd_Supervision.Status = @Status and Cd_Supervision.Job_tran_status in (@Job_tran_status_edit, @Job_tran_status_cancel) and Cd_Supervision.Is_Confirm = 0 and Date(Cd_Supervision.supervision_date) between '", GARRERIA.Base.Utilities.Functions.ParseDate(mStartDate), "' and '", GARRERIA.Base.Utilities.Functions.ParseDate(mEndDate), "'");
                }
            }
            else
            {
                // With no Declaration_Id, the parameter template is merged in instead and no date
                // range applies.
                sqlCommand = SQLUtils.AddParam(sqlCommand, Base.ConstantUtils.CD.View.Params_Cd_Supervision_Shift_Cs_Spec);
            }
            // This condition is added in every branch, after the branch's own filter.
            sqlCommand = SQLUtils.AddCondition(sqlCommand, Base.ConstantUtils.CD.View.Cd_Supervision_Shift_Cs_Spec);
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // All five parameters are added whichever branch ran, whether or not the chosen SQL
            // text refers to each of them.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Declaration_Type", DbType.Int32, this.Type );
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Status", DbType.Int32, this.Status);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Job_tran_status_edit", DbType.String, this.Job_tran_status_edit);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Job_tran_status_cancel", DbType.String, this.Job_tran_status_cancel);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Declaration_Id", DbType.String, this.Declaration_Id);
            // Clearing first stops a reload from adding its rows on top of the previous result in
            // the same table.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Unlike LoadEmptyData and LoadDataByIDList, LoadData does not call LoadOtherDm, so
            // lookups come only from an earlier call.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadEmptyData()
        {
            // The empty template gives the table its columns with no rows. The lookups are then
            // added by LoadOtherDm.
            string sqlCommand = Base.SQL.SQLMaster.CD.Supervision_Transfer.CD_Supervision_Transfer_Cs_Spec_Empty;
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void LoadDataByIDList(string lisIdKey)
        {
            // The query is built from the employee template plus fixed condition fragments,
            // applied in this order. The id list itself arrives only through the @Emloyee_id_list
            // parameter.
            string sqlComand = Base.Utilities.SQLUtils.GetListSqlMaster(ConstantUtils.SqlMaster.GetEmployeeDataByIDList);
            sqlComand = SQLUtils.AddCondition(sqlComand, "EM.EMPLOYEE_ID in({0})");
            sqlComand = SQLUtils.AddCondition(sqlComand, this.TableName);
            sqlComand = SQLUtils.AddCondition(sqlComand, "EM.WORKING_STATUS ");
            sqlComand = SQLUtils.AddCondition(sqlComand, "EM.EMPLOYEE_ID");
            sqlComand = SQLUtils.AddCondition(sqlComand, ConstantUtils.CommonUtils.EMPLOYEE_EXPIRED_DATESTATUS);
            string sqlCommand = sqlComand;

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // lisIdKey is bound as a single string, so its format has to match what the template
            // expects.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Emloyee_id_list", DbType.String, lisIdKey);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        public static string IsExistStatusDeclaration(GARRERIAMain garreriaMain, string declarationid)
        {
            // The query text joins view fragments with three status codes (WAITEDIT, WAITCANCEL
            // and CHECK) and the confirm-status fragment. Only the declaration id is bound as a
            // parameter.
            string sqlCommand = string.Concat(ConstantUtils.CD.View.Cd_Cd_Supervision, Job_Tran_Status.WAITEDIT, ConstantUtils.CD.View.And_Job_tran_status_2, Job_Tran_Status.WAITCANCEL, ConstantUtils.CD.View.And_Job_tran_status_3, Job_Tran_Status.CHECK, ConstantUtils.CommonUtils.And_IS_CONFIRM_STATUS);
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
            garreriaMain.DbMain.AddInParameter(cmd, "Declaration_Id", DbType.String, declarationid);
            DataTable ds = garreriaMain.DbMain.LoadDataTable(cmd, "Cd_Supervision_Shift");
            // Returns the first row's DECLARATION_CODE, or an empty string when no row matches, so
            // a non-empty result means a record in one of those statuses exists.
            if (ds.Rows.Count > 0)
            {
                return ds.Rows[0]["DECLARATION_CODE"].ToString();
            }
            return "";
        }

        public static DateTime getDateMaxSupervision(GARRERIAMain garreriaMain, string declarationid)
        {
            string sqlCommand = Base.SQL.SQLMaster.CD.Cd_Supervision.GetMaxSupervisionDate;
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
            garreriaMain.DbMain.AddInParameter(cmd, "Declaration_Id", DbType.String, declarationid);
            DataTable ds = garreriaMain.DbMain.LoadDataTable(cmd, "Cd_Declaration");
            if (ds.Rows.Count > 0)
            {
                // The value passes through ToString and DateTime.Parse, so it is read in the
                // current culture. A null Supervision_date becomes an empty string, and Parse then
                // throws FormatException.
                return DateTime.Parse(ds.Rows[0]["Supervision_date"].ToString());
            }
            // With no row, the current time is returned, and a caller cannot tell it apart from a
            // real maximum date.
            return DateTime.Now;

        }
    }
}
