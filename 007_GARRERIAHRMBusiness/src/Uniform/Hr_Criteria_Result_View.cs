/*
 * Loads, edits and validates rows of the hr_criteria_result table through the ObjectBase data
 * model, keeping results and lookup tables together in one DataSet. A constructor records a status
 * string and an optional employee id. LoadData then picks one of four queries by that status,
 * clears the current table and refills it, and LoadOtherDm adds the hr_criteria, hr_employee,
 * hr_criteria_result_status and all_Users lookups if they are missing. List_criteria and Date_exp
 * only affect a query run after they are set, so callers set them and call LoadData again.
 * InsertUpdateData copies first-sequence rows into a separate Hr_Criteria_Result object and saves
 * through it, while the three Get methods run standalone scalar queries on hr_employee.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
#nullable disable

namespace GARRERIA.HRMBusiness.Uniform
{
    /// <summary>
    /// Binds to hr_criteria_result; the status string decides both which query LoadData runs and
    /// whether InsertUpdateData copies rows.
    /// </summary>
    public class Hr_Criteria_Result_View : ObjectBase
    {
        /// <summary>
        /// Every constructor overwrites this with the server clock, so the local default never
        /// survives construction.
        /// </summary>
        private DateTime mDate_create = DateTime.Now;
        /// <summary>
        /// Compared with the Hr_Criteria_Result_Status values Not_Check, Expired and Checked to
        /// choose the LoadData query; any other value falls through to the final branch.
        /// </summary>
        private string mHr_Criteria_Result_Status = string.Empty;
        /// <summary>
        /// Empty means LoadData adds no employee filter; AddNew() copies this value into each new
        /// row.
        /// </summary>
        private string mEmployee_id = string.Empty;
        /// <summary>
        /// Upper bound for date_expiration in the Expired query; it defaults to today at midnight.
        /// </summary>
        private DateTime mDate_exp = DateTime.Today;
        /// <summary>
        /// Appended verbatim after IN in the Not_Check and Expired queries, so it must already be a
        /// complete parenthesised SQL list; empty adds no filter.
        /// </summary>
        private string mlist_criteria = string.Empty;
        /// <summary>
        /// Loads immediately with the default List_criteria and Date_exp, because LoadData runs
        /// before a caller can set them.
        /// </summary>
        public Hr_Criteria_Result_View(GARRERIAMain garreriaMain, string hr_criteria_result_status, string _employee_id)
            : base(garreriaMain, "hr_criteria_result")
        {
            mDate_create = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(garreriaMain);
            mHr_Criteria_Result_Status = hr_criteria_result_status; 
            mEmployee_id = _employee_id;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true no query runs; no employee is set here, so a later LoadData covers
        /// every employee the status query matches.
        /// </summary>
        public Hr_Criteria_Result_View(GARRERIAMain garreriaMain, bool isempty, string hr_criteria_result_status)
            : base(garreriaMain, "hr_criteria_result")
        {
            mHr_Criteria_Result_Status = hr_criteria_result_status;
            mDate_create = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(garreriaMain);
            if (!isempty)
            {
                LoadData();
            }            
            LoadFields();
        }
        /// <summary>
        /// Sets the status and field list only; no query is run.
        /// </summary>
        public Hr_Criteria_Result_View(GARRERIAMain garreriaMain, DataSet ds, string hr_criteria_result_status)
            : base(garreriaMain, "hr_criteria_result")
        {
            mDate_create = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(garreriaMain);
            mHr_Criteria_Result_Status = hr_criteria_result_status;
            LoadFields();
        }
        public string List_criteria
        {
            get
            {
                return mlist_criteria;
            }
            set
            {
                mlist_criteria = value;
            }
        }
        public DateTime Date_exp
        {
            get
            {
                return mDate_exp;
            }
            set
            {
                mDate_exp = value;
            }
        }
        #region " Properties "
        public string Employee_id
        {
            get
            {
                return mEmployee_id;
            }
            set
            {
                mEmployee_id = value;
            }
        }
        public string Hr_Criteria_Status
        {
            get
            {
                return mHr_Criteria_Result_Status;
            }
            set
            {
                mHr_Criteria_Result_Status = value;
            }
        }
        #endregion

        #region " Public"
        /// <summary>
        /// Registers the 19 columns of hr_criteria_result with their DbType through FieldManager,
        /// replacing any previous FieldCollection.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_criteria_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "operator_date", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "operator_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "operator_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_criteria_result_status", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "checked_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "date_examination", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "date_expiration", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_criteria_result_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sequence", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "result_status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status_explain", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status_explain_detail", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "date_updated", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "approved_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "organization_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_id", DbType.String, false));
        }
        public override void LoadData()
        {
            // A GARRERIAException raised during the load is caught and neither rethrown nor
            // reported, so the caller gets whatever the table holds at that point.
            try
            {
                string vStr_SQL = string.Empty;
                // Not_Check keeps results whose criterion belongs to the employee's
                // position_current_id in hr_employee, and only for employees whose employee_status
                // equals Hr_Default_Values.EMPLOYEE_STATUS.
                if (mHr_Criteria_Result_Status == Hr_Criteria_Result_Status.Not_Check)
                {
                    vStr_SQL = string.Concat("SELECT * FROM hr_criteria_result AS a INNER JOIN hr_criteria AS b ON a.hr_criteria_id = b.hr_criteria_id " +
                        "WHERE b.position_id = (SELECT p.position_current_id FROM hr_employee AS p WHERE p.employee_id = a.employee_id AND p.employee_status = ",
                        GARRERIAMain.BuildParameterName("employee_status"), ")");

                    if (mEmployee_id.Length > 0)
                    {
                        vStr_SQL = string.Concat(vStr_SQL, " AND employee_id = ", GARRERIAMain.BuildParameterName("employee_id"));
                    }
                    if (this.List_criteria != string.Empty)
                    {
                        vStr_SQL = string.Concat(vStr_SQL, " AND a.hr_criteria_id IN ", this.List_criteria);
                    }
                    Database db = GARRERIAMain.DbMain;
                    DbCommand dbCommand = db.GetSqlStringCommand(vStr_SQL);
                    // employee_id is bound only when its placeholder was appended above, so
                    // placeholders and parameters stay matched.
                    db.AddInParameter(dbCommand, "employee_status", DbType.Int16, Hr_Default_Values.EMPLOYEE_STATUS);
                    if (mEmployee_id.Length > 0)
                    {
                        db.AddInParameter(dbCommand, "employee_id", DbType.String, mEmployee_id);
                    }
                    // LoadDataSet adds rows to an existing table of that name, so clearing first
                    // keeps a reload from stacking on the previous rows; the null check covers the
                    // first load, before any table exists.
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    db.LoadDataSet(dbCommand, DataSet, TableName);
                    // Adds any missing lookup tables; ones already in the DataSet are kept as they
                    // are.
                    this.LoadOtherDm();
                }
                else if (mHr_Criteria_Result_Status == Hr_Criteria_Result_Status.Expired)
                {
                    // Expired uses the same position join as Not_Check, plus a cutoff that keeps
                    // rows whose date_expiration is on or before Date_exp; with the default of
                    // today, a row expiring tomorrow is left out.
                    vStr_SQL = string.Concat("SELECT * FROM hr_criteria_result AS a INNER JOIN hr_criteria AS b ON a.hr_criteria_id = b.hr_criteria_id " +
                        "WHERE b.position_id = (SELECT p.position_current_id FROM hr_employee AS p WHERE p.employee_id = a.employee_id AND p.employee_status = ",
                        GARRERIAMain.BuildParameterName("employee_status"), ") AND a.date_expiration <= ", GARRERIAMain.BuildParameterName("date_expiration"));
                    if (mEmployee_id.Length > 0)
                    {
                        vStr_SQL = string.Concat(vStr_SQL, " AND employee_id = ", GARRERIAMain.BuildParameterName("employee_id"));
                    }
                    if (this.List_criteria != string.Empty)
                    {
                        vStr_SQL = string.Concat(vStr_SQL, " AND a.hr_criteria_id IN ", this.List_criteria);
                    }
                    Database db = GARRERIAMain.DbMain;
                    DbCommand dbCommand = db.GetSqlStringCommand(vStr_SQL);
                    db.AddInParameter(dbCommand, "date_expiration", DbType.DateTime, mDate_exp);
                    db.AddInParameter(dbCommand, "employee_status", DbType.Int16, Hr_Default_Values.EMPLOYEE_STATUS);
                    if (mEmployee_id.Length > 0)
                    {
                        db.AddInParameter(dbCommand, "employee_id", DbType.String, mEmployee_id);
                    }
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    db.LoadDataSet(dbCommand, DataSet, TableName);
                    this.LoadOtherDm();
                }
                else if (mHr_Criteria_Result_Status == Hr_Criteria_Result_Status.Checked)
                {
                    // Checked uses no join and keeps rows whose numeric status is below the
                    // Not_Check value, which is concatenated into the SQL text; List_criteria is
                    // not applied in this branch.
                    vStr_SQL = "SELECT * FROM hr_criteria_result WHERE hr_criteria_result_status < " + Hr_Criteria_Result_Status.Not_Check;
                    if (mEmployee_id.Length > 0)
                    {
                        vStr_SQL = string.Concat(vStr_SQL, " AND employee_id = ", GARRERIAMain.BuildParameterName("employee_id"));
                    }
                    Database db = GARRERIAMain.DbMain;
                    DbCommand dbCommand = db.GetSqlStringCommand(vStr_SQL);
                    if (mEmployee_id.Length > 0)
                    {
                        db.AddInParameter(dbCommand, "employee_id", DbType.String, mEmployee_id);
                    }
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    db.LoadDataSet(dbCommand, DataSet, TableName);
                    this.LoadOtherDm();
                }
                else
                {
                    // Any other status matches the position held in hr_job_employee for
                    // employee_status 2, not hr_employee's current position, and applies no date
                    // or criteria filter.
                    vStr_SQL = "SELECT * FROM hr_criteria_result AS a INNER JOIN hr_criteria AS b ON a.hr_criteria_id = b.hr_criteria_id " +
                        "WHERE b.position_id = (SELECT position_id FROM hr_job_employee WHERE employee_status = 2 AND employee_id = a.employee_id)";

                    if (mEmployee_id != string.Empty)
                    {
                        vStr_SQL = string.Concat(vStr_SQL, " AND a.employee_id = ", GARRERIAMain.BuildParameterName("employee_id"));
                    }
                    Database db = GARRERIAMain.DbMain;
                    DbCommand dbCommand = db.GetSqlStringCommand(vStr_SQL);
                    if (mEmployee_id != string.Empty)
                    {
                        db.AddInParameter(dbCommand, "employee_id", DbType.String, mEmployee_id);
                    }
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    db.LoadDataSet(dbCommand, DataSet, TableName);
                    this.LoadOtherDm();
                }
            }
            catch (GARRERIAException)
            {
            }
        }
        public override void LoadEmptyData()
        {
            string vStr_SQL = string.Empty;
            // 1=2 is never true, so the query returns the column schema with no rows.
            vStr_SQL = "SELECT * FROM hr_criteria_result WHERE 1=2";
            Database db = GARRERIAMain.DbMain;
            DbCommand dbCommand = db.GetSqlStringCommand(vStr_SQL);
            db.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Composite key of hr_criteria_id, employee_id and hr_criteria_result_id; adding a row
            // that repeats all three raises a ConstraintException.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["hr_criteria_id"], DataTable.Columns["employee_id"], DataTable.Columns["hr_criteria_result_id"] };
            LoadOtherDm();
        }
        /// <summary>
        /// Phân quyền
        /// </summary>
        public override void SetRole()
        {

        }
        /// <summary>
        /// Each lookup is loaded only when its table name is absent, so repeated LoadData calls
        /// reuse the first copy and RefreshDm is the way to reload them; hr_criteria carries
        /// value_reference, which Value_Reference reads.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("hr_criteria") < 0)
            {
                DataTable vDT = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "hr_criteria", "hr_criteria_id", "hr_criteria_name", "value_reference");
            }
            if (DataSet.Tables.IndexOf("hr_employee") < 0)
            {
                DataTable vDT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_employee", "hr_criteria_id", "employee_name");
            }
            if (DataSet.Tables.IndexOf("hr_criteria_result_status") < 0)
            {
                DataTable vDT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_criteria_result_status", "hr_criteria_result_status", "result_status");
            }
            if (DataSet.Tables.IndexOf("all_Users") < 0)
            {
                DataTable vDT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "all_Users", "hr_criteria_id", "user_name");
            }

        }
        /// <summary>
        /// Reloads all four lookup tables without checking whether they already exist.
        /// </summary>
        public override void RefreshDm()
        {

            DataTable hr_employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_employee", "hr_criteria_id", "employee_name");
            DataTable hr_criteria_result_status = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_criteria_result_status", "hr_criteria_result_status", "result_status");
            DataTable all_Users = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "all_Users", "hr_criteria_id", "user_name");
            DataTable hr_criteria = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "hr_criteria", "hr_criteria_id", "hr_criteria_name", "value_reference");
        }
        /// <summary>
        /// Creates a row through the base class, stamps it with the current Employee_id, and ends
        /// the edit so the value is committed to the row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow vDR = base.AddNew();
            vDR["employee_id"] = mEmployee_id;
            vDR.EndEdit();
            return vDR;
        }
        /// <summary>
        /// Copies only the listed columns from the source row, leaving others such as sequence
        /// unset; the source must contain every listed column or the DataRow indexer throws.
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            DataRow vDR = base.AddNew();
            vDR["employee_id"] = row["employee_id"];
            vDR["hr_criteria_status"] = row["hr_criteria_status"];
            vDR["hr_criteria_id"] = row["hr_criteria_id"];
            vDR["description"] = row["description"];
            vDR["hr_criteria_result_status"] = row["hr_criteria_result_status"];
            vDR["date_examination"] = row["date_examination"];
            vDR["date_expiration"] = row["date_expiration"];
            vDR["status_explain_detail"] = row["status_explain_detail"];
            vDR.EndEdit();
            return vDR;
        }
        public override void UpdateData()
        {

        }
        /// <summary>
        /// Insert thêm điều kiện thi tuyển
        /// </summary>
        public void InsertUpdateData()
        {
            // Only live rows with sequence 1 are considered; under Not_Check or Expired each one
            // becomes a new row in a separate Hr_Criteria_Result object, and that object is saved
            // once at the end.
            try
            {
                if (DataTable.Rows.Count > 0)
                {
                    Hr_Criteria_Result hCriteria_result = new Hr_Criteria_Result(GARRERIAMain);
                    // count starts at 1 and rises once per live sequence-1 row, so count > 1 means
                    // at least one such row was seen; for sequences 1, 2, 1 it ends at 3. It rises
                    // under any status, even when no row is copied.
                    int count = 1;
                    foreach (DataRow vDR in DataTable.Rows)
                    {
                        if (vDR.RowState != DataRowState.Deleted)
                        {
                            // Convert.ToInt16 throws on DBNull, so every live row needs a sequence
                            // value.
                            if (System.Convert.ToInt16(vDR["sequence"]) == 1)
                            {
                                if (mHr_Criteria_Result_Status == Hr_Criteria_Result_Status.Not_Check)
                                {
                                    // The Not_Check and Expired branches copy the same nine
                                    // columns; a change to one needs the same change in the other.
                                    DataRow hCriteria_ResultDR = hCriteria_result.AddNew();
                                    hCriteria_ResultDR["employee_id"] = vDR["employee_id"];
                                    hCriteria_ResultDR["hr_criteria_status"] = vDR["hr_criteria_status"];
                                    hCriteria_ResultDR["hr_criteria_id"] = vDR["hr_criteria_id"];
                                    hCriteria_ResultDR["description"] = vDR["description"];
                                    hCriteria_ResultDR["hr_criteria_result_status"] = vDR["hr_criteria_result_status"];
                                    hCriteria_ResultDR["date_examination"] = vDR["date_examination"];
                                    hCriteria_ResultDR["date_expiration"] = vDR["date_expiration"];
                                    hCriteria_ResultDR["status_explain"] = vDR["status_explain"];
                                    hCriteria_ResultDR["status_explain_detail"] = vDR["status_explain_detail"];
                                    hCriteria_ResultDR.EndEdit();
                                }
                                else if (mHr_Criteria_Result_Status == Hr_Criteria_Result_Status.Expired)
                                {
                                    DataRow hCriteria_ResultDR = hCriteria_result.AddNew();
                                    hCriteria_ResultDR["employee_id"] = vDR["employee_id"];
                                    hCriteria_ResultDR["hr_criteria_status"] = vDR["hr_criteria_status"];
                                    hCriteria_ResultDR["hr_criteria_id"] = vDR["hr_criteria_id"];
                                    hCriteria_ResultDR["description"] = vDR["description"];
                                    hCriteria_ResultDR["hr_criteria_result_status"] = vDR["hr_criteria_result_status"];
                                    hCriteria_ResultDR["date_examination"] = vDR["date_examination"];
                                    hCriteria_ResultDR["date_expiration"] = vDR["date_expiration"];
                                    hCriteria_ResultDR["status_explain"] = vDR["status_explain"];
                                    hCriteria_ResultDR["status_explain_detail"] = vDR["status_explain_detail"];
                                    hCriteria_ResultDR.EndEdit();
                                }
                                count += 1;
                            }
                        }
                    }
                    if (count > 1)
                    {
                        // The write is done by Hr_Criteria_Result's UpdateData; this class's own
                        // UpdateData override does nothing.
                        hCriteria_result.UpdateData();
                    }
                }
            }
            catch (GARRERIAException err)
            {
                // Failures are handed to the ExceptionManager and do not propagate to the caller.
                GARRERIAMain.ExceptionManager.ProcessException(err);
            }
        }
        /// <summary>
        /// Sets the examination date on every live row and derives date_expiration as that date
        /// plus the row's expiration_month; with expiration_month 6, an exam on the 31st that lands
        /// in a 30-day month ends on the 30th, because AddMonths clamps the day.
        /// </summary>
        public void UpdateDate_Examination(DateTime date_examination)
        {
            foreach (DataRow vDR in DataTable.Rows)
            {
                if (vDR.RowState != DataRowState.Deleted)
                {
                    vDR["date_examination"] = date_examination;
                    // expiration_month is not among the LoadFields columns and must be present in
                    // the loaded rows; Convert.ToInt32 throws if it is DBNull.
                    int month = Convert.ToInt32(vDR["expiration_month"]);
                    vDR["date_expiration"] = date_examination.AddMonths(month);
                    vDR.EndEdit();
                }
            }
        }
        /// <summary>
        /// Counts employees and collects criteria references over live sequence-1 rows; both ref
        /// outputs are reset first, so any values passed in are discarded.
        /// </summary>
        public void Count_Selects(ref int num_employee, ref string list_criteria)
        {
            string employee_id = string.Empty;
            string criteria_id = string.Empty;
            list_criteria = string.Empty;
            num_employee = 0;
            foreach (DataRow vDR in DataTable.Rows)
            {
                if (vDR.RowState != DataRowState.Deleted)
                {
                    if (System.Convert.ToInt16(vDR["sequence"]) == 1)
                    {
                        // An employee is counted only when its id differs from the previous
                        // counted row, so rows must be grouped by employee: A, A, B gives 2, but
                        // A, B, A gives 3.
                        if (employee_id != vDR["employee_id"].ToString())
                        {
                            employee_id = vDR["employee_id"].ToString();
                            num_employee = num_employee + 1;
                        }
                        // criteria_id keeps the ids already seen as a comma-joined string for
                        // InList, and list_criteria gets each one's value_reference; ids C1 then
                        // C2 with references R1 and R2 yield ",R1,R2" with a leading comma.
                        if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(vDR["hr_criteria_id"].ToString(), criteria_id))
                        {
                            criteria_id = string.Concat(criteria_id, ",", vDR["hr_criteria_id"].ToString());
                            list_criteria = string.Concat(list_criteria, ",", Value_Reference(vDR["hr_criteria_id"].ToString()));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Linear search of the hr_criteria lookup that returns the first match's value_reference,
        /// or empty when the id is absent; the lookup must already be in the DataSet, as
        /// LoadOtherDm puts it, or Tables["hr_criteria"] is null.
        /// </summary>
        private string Value_Reference(string value_code)
        {
            foreach (DataRow vDR in DataSet.Tables["hr_criteria"].Rows)
            {
                if (vDR["hr_criteria_id"].ToString() == value_code)
                {
                    return vDR["value_reference"].ToString();
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns the employee's position_current_id, or an empty string when no row matches (null
        /// result) or the column holds DBNull.
        /// </summary>
        public string GetPosition_Current(string Employee_Id)
        {
            string vStrSQL = "";
            vStrSQL = vStrSQL + "Select position_current_id from hr_employee ";
            vStrSQL = vStrSQL + "Where employee_id = " + GARRERIAMain.BuildParameterName("employee_id");
            Database db = GARRERIAMain.DbMain;
            DbCommand dbCommand = db.GetSqlStringCommand(vStrSQL);
            db.AddInParameter(dbCommand, "employee_id", DbType.String, Employee_Id);
            object result = db.ExecuteScalar(dbCommand);
            if (result != null)
            {
                if (result != DBNull.Value)
                {
                    return result.ToString();
                }
            }
            return "";
        }
        /// <summary>
        /// Same pattern as GetPosition_Current, reading position_name instead.
        /// </summary>
        public string GetPosition_Current_Name(string Employee_Id)
        {
            string vStrSQL = "";
            vStrSQL = vStrSQL + "Select position_name from hr_employee ";
            vStrSQL = vStrSQL + "Where employee_id = " + GARRERIAMain.BuildParameterName("employee_id");
            Database db = GARRERIAMain.DbMain;
            DbCommand dbCommand = db.GetSqlStringCommand(vStrSQL);
            db.AddInParameter(dbCommand, "employee_id", DbType.String, Employee_Id);
            object result = db.ExecuteScalar(dbCommand);
            if (result != null)
            {
                if (result != DBNull.Value)
                {
                    return result.ToString();
                }
            }
            return "";
        }
        /// <summary>
        /// Same pattern as GetPosition_Current, reading organization_id instead.
        /// </summary>
        public string GetOrganization_Id(string Employee_Id)
        {
            string vStr_SQL = "";
            vStr_SQL = vStr_SQL + "SELECT organization_id From hr_employee ";
            vStr_SQL = vStr_SQL + "Where employee_id = " + GARRERIAMain.BuildParameterName("employee_id");
            Database db = GARRERIAMain.DbMain;
            DbCommand dbCommand = db.GetSqlStringCommand(vStr_SQL);
            db.AddInParameter(dbCommand, "employee_id", DbType.String, Employee_Id);
            object result = db.ExecuteScalar(dbCommand);
            if (result != null)
            {
                if (result != DBNull.Value)
                {
                    return result.ToString();
                }
            }
            return "";
        }
        /// <summary>
        /// Runs the base checks first, then stops at the first live row with a blank required
        /// value, raising a GARRERIAException that carries the message code, table, column and row
        /// index.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int vRow = 0;
            foreach (DataRow vDR in DataTable.Rows)
            {
                if (vDR.RowState != DataRowState.Deleted)
                {
                    // ToString turns DBNull into an empty string, so a null value fails the same
                    // check as blank text.
                    if (vDR["employee_id"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_EMPLOYEE_ID_REQUIRED", TableName, "employee_id", vRow);
                    }
                    if (vDR["hr_criteria_id"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_HR_CRITERIA_ID_REQUIRED", TableName, "hr_criteria_id", vRow);
                    }
                    if (vDR["hr_criteria_status"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_HR_CRITERIA_STATUS_REQUIRED", TableName, "hr_criteria_status", vRow);
                    }
                    if (vDR["date_examination"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_DATE_EXAMINATION_REQUIRED", TableName, "date_examination", vRow);
                    }
                    if (vDR["date_expiration"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_DATE_EXPIRATION_REQUIRED", TableName, "date_expiration", vRow);
                    }
                }
                // vRow also rises for deleted rows, so it stays equal to the row's index in
                // DataTable.Rows; a blank date_expiration on the third row reports 2.
                vRow += 1;
            }
        }
        #endregion
    }
}
