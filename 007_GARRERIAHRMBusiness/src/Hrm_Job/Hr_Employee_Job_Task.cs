/*
 * Loads, completes and queries role assignments in Hr_Employee_Job_Task, one row per Job_Mapping
 * role type (KD, TK, SX, GS, QS) for a job_id/job_id_reference pair. LoadData reads the pair's
 * existing rows. When job_id is set, it takes the first Hr_Employee_Org row for the same pair from
 * the DBFTSERP database. Through GetEmployeeOrgID and GetJobEmployeeID, that row fills empty
 * employee_id cells and a new row is added for each missing role type; the result is saved only
 * when something changed. The job_id, job_id_reference and sale_manager_id fields must be set
 * before LoadData runs, and GetEmployeeOrgID searches the Hr_Employee table that LoadOtherDm puts
 * in DataSet. The static helpers turn an employee_id into an organization path and a class string
 * across the DbMain and DBFTSERP databases.
 */
using GARRERIA.Base.Systems;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    /// <summary>
    /// Business object over the Hr_Employee_Job_Task table; the public fields below are inputs that
    /// LoadData and GetJobEmployeeID read instead of parameters.
    /// </summary>
    public class Hr_Employee_Job_Task : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Together with job_id_reference this selects the rows LoadData reads; in the first query
        /// a null value is sent as an empty string.
        /// </summary>
        public string job_id = string.Empty;
        public string job_id_reference = string.Empty;
        /// <summary>
        /// When non-blank after trimming, GetJobEmployeeID uses this value instead of
        /// coordinator_id from Hr_Employee_Org as the employee code for the Job_Mapping.GS role.
        /// New rows do not get this value; their sale_manager_id is copied from the reference job's
        /// row.
        /// </summary>
        public string sale_manager_id = String.Empty;

        public DateTime start_date = DateTime.Today;
        public DateTime end_date = DateTime.Today;

        /// <summary>
        /// Runs LoadData while the fields still hold their defaults, so the query uses empty job_id
        /// and job_id_reference and the fill step in LoadData is skipped.
        /// </summary>
        public Hr_Employee_Job_Task(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Employee_Job_Task")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs, so the caller can set job_id and job_id_reference first
        /// and call LoadData itself; LoadFields runs either way so the field list always exists.
        /// </summary>
        public Hr_Employee_Job_Task(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Job_Task")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one on each call, so repeated calls do not duplicate
            // fields. It includes every column that LoadData and GetEmployeeOrgID write, with
            // is_show_job_board registered as Boolean because GetEmployeeOrgID stores true or
            // false there.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_task_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "org_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_type_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "end_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_current", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "start_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "user_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_id_reference", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sale_manager_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_employee_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "requester_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "supplier_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_primary_job", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_show_job_board", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "receiver_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_employee_code", DbType.String, true));

            // org_name and job_name reach the table only through the joins in the load queries,
            // and they are listed here as excluded.
            ExcludedFieldList = "org_name,job_name";
        }

        /// <summary>
        /// Each lookup table is loaded only when DataSet does not already hold it, so repeated
        /// calls reuse what is there. GetEmployeeOrgID filters the Hr_Employee table by
        /// employee_code.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Dm_Job") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Job", "job_id", "job_name");
            }

            if (DataSet.Tables.IndexOf("Dm_Job_Mapping") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Job_Mapping", "job_id", "org_id");
            }

            if (DataSet.Tables.IndexOf("Hr_Employee") < 0)
            {
                // The empty filter passes no restriction to LoadTableByCommand.
                const string filter = "";
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Employee", "employee_id", "employee_code", filter);
            }

            if (DataSet.Tables.IndexOf("Dm_Organization") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Organization", "org_id", "org_name");
            }
        }

        /// <summary>
        /// Only the name "Hr_Employee" is acted on, and it loads without the existence check above;
        /// any other name does nothing.
        /// </summary>
        public override void LoadOtherDm(string tablename)
        {
            if (tablename == "Hr_Employee")
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee", "employee_id", "employee_code");
            }
        }

        public override void LoadData()
        {
            string sql = string.Empty;
            DbCommand dbCommand = null;
            // The inline derived table has five rows, one per Job_Mapping role type with its
            // localized name from GetName. Because the join is INNER, a stored row whose
            // job_type_id is not one of those five is not loaded, and every loaded row gains
            // job_name.
            sql = String.Concat(new String[]
            {
                "SELECT t.*, j.job_name FROM Hr_Employee_Job_Task t INNER JOIN (SELECT '",
                Job_Mapping.KD,
                "' AS job_type_id, N'",
                Job_Mapping.GetName(GARRERIAMain, Job_Mapping.KD),
                "' AS job_name UNION ALL SELECT '",
                Job_Mapping.TK,
                "' AS job_type_id, N'",
                Job_Mapping.GetName(GARRERIAMain, Job_Mapping.TK),
                "' AS job_name UNION ALL SELECT '",
                Job_Mapping.SX,
                "' AS job_type_id, N'",
                Job_Mapping.GetName(GARRERIAMain, Job_Mapping.SX),
                "' AS job_name UNION ALL SELECT '",
                Job_Mapping.GS,
                "' AS job_type_id, N'",
                Job_Mapping.GetName(GARRERIAMain, Job_Mapping.GS),
                "' AS job_name UNION ALL SELECT '",
                Job_Mapping.QS,
                "' AS job_type_id, N'",
                Job_Mapping.GetName(GARRERIAMain, Job_Mapping.QS),
                "' AS job_name) j ON t.job_type_id = j.job_type_id"
                    + " WHERE t.job_id = @job_id AND t.job_id_reference = @job_id_reference"
            });
            // The extra condition is appended only when it is longer than five characters; a
            // shorter value is ignored.
            if (base.Condittion.Length > 5)
            {
                sql += " and " + this.Condittion;
            }
            // Rows come back ordered by start_date, after any extra condition.
            sql += " ORDER BY t.start_date";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "job_id", DbType.String, job_id ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "job_id_reference", DbType.String, job_id_reference ?? string.Empty);
            // Clearing first keeps rows from an earlier load out of the table when LoadDataSet
            // fills it again.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, base.TableName);
            // The table reference is read again from DataSet after the fill.
            DataTable = DataSet.Tables[base.TableName];
            // The fill step runs only for a non-empty job_id. With an empty job_id nothing is
            // added, nothing is saved and AcceptChanges is not called.
            if (!string.IsNullOrEmpty(this.job_id) && job_id != null)
            {
                // Lists every role type (KD, TK, SX, GS, QS) that has no row yet for this
                // job_id/job_id_reference pair, and carries over contact, supplier, requester and
                // sale manager from the row whose job_id equals job_id_reference. If several such
                // rows share a role type, only one of them is taken, so each missing role gives
                // one new assignment.
                String[] paramameter = new String[]
                {
                    "SELECT j.job_type_id, j.job_name, o.sale_manager_id, o.contact_employee_id, o.contact_employee_code, o.supplier_id, o.requester_id"
                    + " FROM (SELECT '",
                    Job_Mapping.KD,
                    "' AS job_type_id, N'",
                    Job_Mapping.GetName(GARRERIAMain, Job_Mapping.KD),
                    "' AS job_name UNION ALL SELECT '",
                    Job_Mapping.TK,
                    "' AS job_type_id, N'",
                    Job_Mapping.GetName(GARRERIAMain, Job_Mapping.TK),
                    "' AS job_name UNION ALL SELECT '",
                    Job_Mapping.SX,
                    "' AS job_type_id, N'",
                    Job_Mapping.GetName(GARRERIAMain, Job_Mapping.SX),
                    "' AS job_name UNION ALL SELECT '",
                    Job_Mapping.GS,
                    "' AS job_type_id, N'",
                    Job_Mapping.GetName(GARRERIAMain, Job_Mapping.GS),
                    "' AS job_name UNION ALL SELECT '",
                    Job_Mapping.QS,
                    "' AS job_type_id, N'",
                    Job_Mapping.GetName(GARRERIAMain, Job_Mapping.QS),
                    "' AS job_name) j"
                    + " OUTER APPLY (SELECT TOP 1 x.sale_manager_id, x.contact_employee_id, x.contact_employee_code, x.supplier_id, x.requester_id"
                    + " FROM Hr_Employee_Job_Task x WHERE x.job_type_id = j.job_type_id AND x.job_id = @job_id_reference) o"
                    + " WHERE NOT EXISTS (SELECT 1 FROM Hr_Employee_Job_Task t WHERE t.job_type_id = j.job_type_id"
                    + " AND t.job_id = @job_id AND t.job_id_reference = @job_id_reference)"
                };
                sql = String.Concat(paramameter);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "job_id", DbType.String, job_id);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "job_id_reference", DbType.String, job_id_reference ?? string.Empty);
                // The result holds at most five rows, because the derived table has five and OUTER
                // APPLY with TOP 1 adds no rows. When the reference job has no row for a role
                // type, the copied columns are DBNull.
                DataTable missingJobTypes = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Dm_Job");

                // Set whenever a row is changed or added, so UpdateData runs only then.
                bool pbUpdate = false;

                DataRow drORGEmployee = null;
                // This query goes to DBFTSERP rather than DbMain. When it finds no row,
                // drORGEmployee stays null, GetJobEmployeeID returns empty for every role, and the
                // affected rows get empty employee fields with is_show_job_board false.
                sql = "SELECT TOP 1 * FROM Hr_Employee_Org WHERE job_id = @job_id AND job_id_reference = @job_id_reference";
                dbCommand = GARRERIAMain.DBFTSERP.GetSqlStringCommand(sql);
                GARRERIAMain.DBFTSERP.AddInParameter(dbCommand, "job_id", DbType.String, job_id);
                GARRERIAMain.DBFTSERP.AddInParameter(dbCommand, "job_id_reference", DbType.String, job_id_reference);
                DataTable dataTableORGEmployee = GARRERIAMain.DBFTSERP.LoadDataTable(dbCommand, "Hr_Employee_Org");
                if (dataTableORGEmployee.Rows.Count > 0) drORGEmployee = dataTableORGEmployee.Rows[0];
                // employee cũ
                foreach (DataRow taskRow in DataTable.Rows)
                {
                    // Only existing rows whose employee_id is DBNull or empty are filled; rows
                    // that already name an employee are left as they are.
                    if (taskRow["employee_id"] == System.DBNull.Value || taskRow["employee_id"].ToString() == string.Empty)
                    {
                        // GetEmployeeOrgID has already written employee_id, org_id, employee_code
                        // and is_show_job_board into taskRow, so this assignment stores the same
                        // employee_id again.
                        taskRow["employee_id"] = GetEmployeeOrgID(drORGEmployee, taskRow["job_type_id"].ToString(), taskRow);
                        pbUpdate = true;
                    }
                }
                // employee mới
                if (missingJobTypes != null && missingJobTypes.Rows.Count > 0)
                {
                    foreach (DataRow jobRow in missingJobTypes.Rows)
                    {
                        // AddNew supplies the row. Its employee fields are filled before the key
                        // columns are set, which works because GetEmployeeOrgID writes only the
                        // four employee columns.
                        DataRow newRow = this.AddNew();
                        newRow["employee_id"] = GetEmployeeOrgID(drORGEmployee, jobRow["job_type_id"].ToString(), newRow);
                        newRow["job_id"] = job_id;
                        newRow["job_id_reference"] = job_id_reference;
                        newRow["job_type_id"] = jobRow["job_type_id"];
                        // Added rows start as neither current nor primary.
                        newRow["is_current"] = "N";
                        newRow["start_date"] = DateTime.Today;
                        // The current user is recorded as the row's user_id.
                        newRow["user_id"] = base.GARRERIAMain.UserInfo.UserID;
                        // Sale manager, contact, supplier and requester come from the reference
                        // job's row for the same role type, as selected into missingJobTypes.
                        newRow["sale_manager_id"] = jobRow["sale_manager_id"];
                        newRow["contact_employee_id"] = jobRow["contact_employee_id"];
                        newRow["contact_employee_code"] = jobRow["contact_employee_code"];
                        newRow["supplier_id"] = jobRow["supplier_id"];
                        newRow["requester_id"] = jobRow["requester_id"];
                        newRow["is_primary_job"] = "N";
                        // EndEdit commits the pending edits on the new row.
                        newRow.EndEdit();
                        pbUpdate = true;
                    }
                }
                // UpdateData saves only when pbUpdate is true. AcceptChanges then runs in both
                // cases, marking every row as unchanged.
                if (pbUpdate) UpdateData();
                DataTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Writes the employee columns of rw and returns the employee_id it found, or an empty
        /// string. The value from GetJobEmployeeID is matched against employee_code. For example,
        /// for role GS with sale_manager_id "A1": if Hr_Employee has code "A1", rw gets that
        /// employee's id, org_id and code plus is_show_job_board true, and the id is returned. If
        /// no employee has that code, employee_id and org_id become empty, employee_code keeps
        /// "A1", the flag is false, and an empty string is returned.
        /// </summary>
        private string GetEmployeeOrgID(DataRow drORGEmployee, string job_type_id, DataRow rw)
        {
            string employee_code = GetJobEmployeeID(drORGEmployee, job_type_id);
            if (employee_code != string.Empty)
            {
                // Only the first matching employee is used when several share the code.
                DataRow[] employees = DataSet.Tables["Hr_Employee"].Select("employee_code='" + employee_code + "'");
                if (employees.Length != 0)
                {
                    rw["employee_id"] = employees[0]["employee_id"].ToString();
                    rw["org_id"] = employees[0]["org_id"].ToString();
                    rw["employee_code"] = employees[0]["employee_code"].ToString();
                    rw["is_show_job_board"] = true;
                    return employees[0]["employee_id"].ToString();
                }
                rw["employee_id"] = string.Empty;
                rw["org_id"] = string.Empty;
                rw["employee_code"] = employee_code;
                rw["is_show_job_board"] = false;
            }
            else
            {
                rw["employee_id"] = string.Empty;
                rw["org_id"] = string.Empty;
                rw["employee_code"] = string.Empty;
                rw["is_show_job_board"] = false;
            }
            return string.Empty;
        }

        /// <summary>
        /// Maps each role type to a column of the Hr_Employee_Org row. A null row or an unknown
        /// role type gives an empty string.
        /// </summary>
        private string GetJobEmployeeID(DataRow drORGEmployee, string job_type_id)
        {
            if (drORGEmployee == null) return string.Empty;
            if (job_type_id == Job_Mapping.KD) return drORGEmployee["employee_id"].ToString();
            if (job_type_id == Job_Mapping.TK) return drORGEmployee["engineer_id"].ToString();
            if (job_type_id == Job_Mapping.SX) return drORGEmployee["production_id"].ToString();
            if (job_type_id == Job_Mapping.GS)
            {
                // The value is trimmed only for the blank test; the untrimmed value is returned.
                if (sale_manager_id != null && !string.IsNullOrEmpty(sale_manager_id.Trim()))
                    return sale_manager_id;
                return drORGEmployee["coordinator_id"].ToString();
            }
            if (job_type_id == Job_Mapping.QS) return drORGEmployee["quality_control"].ToString();
            return string.Empty;
        }

        /// <summary>
        /// Loads one row by its id. The LEFT JOINs keep the task row even when its job_type_id is
        /// not one of the five role types or its employee or organization is missing, which differs
        /// from the INNER JOIN in LoadData.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sql;
            DbCommand dbCommand;

            // The WHERE clause compares IdField with a parameter named by BuildParameterName, and
            // the next AddInParameter supplies that parameter.
            sql = "SELECT * FROM " + base.TableNameOrig
                    + " LEFT JOIN (SELECT '" + Job_Mapping.KD
                    + "' AS job_type_id, N'" + Job_Mapping.GetName(GARRERIAMain, Job_Mapping.KD)
                    + "' AS job_name UNION ALL SELECT '" + Job_Mapping.TK
                    + "' AS job_type_id, N'" + Job_Mapping.GetName(GARRERIAMain, Job_Mapping.TK)
                    + "' AS job_name UNION ALL SELECT '" + Job_Mapping.SX
                    + "' AS job_type_id, N'" + Job_Mapping.GetName(GARRERIAMain, Job_Mapping.SX)
                    + "' AS job_name UNION ALL SELECT '" + Job_Mapping.GS
                    + "' AS job_type_id, N'" + Job_Mapping.GetName(GARRERIAMain, Job_Mapping.GS)
                    + "' AS job_name UNION ALL SELECT '" + Job_Mapping.QS
                    + "' AS job_type_id, N'" + Job_Mapping.GetName(GARRERIAMain, Job_Mapping.QS)
                    + "' AS job_name) j ON " + base.TableNameOrig + ".job_type_id = j.job_type_id"
                    + " LEFT JOIN Hr_Employee ON " + base.TableNameOrig + ".employee_id = Hr_Employee.employee_id"
                    + " LEFT JOIN Dm_Organization ON " + base.TableNameOrig + ".org_id = Dm_Organization.org_id"
                    + " WHERE " + this.IdField + "=" + this.GARRERIAMain.BuildParameterName(this.IdField);

            // Clearing keeps a previously loaded row from staying in the table alongside the new
            // one.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, this.IdField, this.IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, base.TableName);
            DataTable = DataSet.Tables[base.TableName];
            // Lookup tables are loaded after the row, and only those not yet present.
            LoadOtherDm();
        }

        /// <summary>
        /// Gives the table its columns without any rows, so new rows can be added, then loads the
        /// lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql;
            DbCommand dbCommand;

            // WHERE 1 = 2 never matches, so only the column schema of the table and its joined
            // employee and organization columns is returned.
            sql = ""
                    + " SELECT *,Hr_Employee.employee_code,Hr_Employee.employee_name,Dm_Organization.org_name "
                    + " FROM " + base.TableNameOrig
                    + " INNER JOIN Hr_Employee ON " + base.TableNameOrig + ".employee_id = Hr_Employee.employee_id"
                    + " INNER JOIN Dm_Organization ON " + base.TableNameOrig + ".org_id = Dm_Organization.org_id"
                    + " WHERE 1 = 2"
                    + "";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, base.TableName);
            DataTable = DataSet.Tables[base.TableName];
            LoadOtherDm();
        }


        /// <summary>
        /// Resolves employee_id to an employee_code through DbMain, then to an org_id in DBFTSERP's
        /// Hr_Employee, then to a path built by Dm_Organization.GetIdNodeChild over every
        /// organization. If any step yields nothing, the result is an empty string.
        /// </summary>
        public static string GetOrgDBFTSERP(GARRERIAMain garreriaMain, string employee_id)
        {
            string orgid = string.Empty;
            string job_org_path = string.Empty;

            string employeecode = GetEmployeeCode(garreriaMain, employee_id);
            if (!String.IsNullOrEmpty(employeecode))
            {
                string sql = "select org_id from Hr_Employee where employee_code=@employee_code";
                DbCommand dbCommandOrg = garreriaMain.DBFTSERP.GetSqlStringCommand(sql);
                garreriaMain.DBFTSERP.AddInParameter(dbCommandOrg, "employee_code", DbType.String, employeecode);
                object objorg = garreriaMain.DBFTSERP.ExecuteScalar(dbCommandOrg);
                // ExecuteScalar returns null when no row matches, and orgid then stays empty.
                if (objorg != null)
                {
                    orgid = objorg.ToString();
                }
            }

            // The whole Dm_Organization table is loaded, because GetIdNodeChild works on the table
            // in memory.
            if (!String.IsNullOrEmpty(orgid))
            {
                string sql = "select org_id,org_full_id from Dm_Organization";
                DbCommand dbCommand = garreriaMain.DBFTSERP.GetSqlStringCommand(sql);
                DataTable dataTableOrg = garreriaMain.DBFTSERP.LoadDataTable(dbCommand, "org");

                job_org_path = Base.Business.Dm_Organization.GetIdNodeChild(dataTableOrg, orgid);

            }
            // Every "CATMU" is removed from the path, including on the empty result.
            job_org_path = job_org_path.Replace("CATMU", "");
            return job_org_path;

        }

        /// <summary>
        /// Returns the trimmed employee_code from DbMain, or an empty string when no row matches.
        /// </summary>
        public static string GetEmployeeCode(GARRERIAMain garreriaMain, string employee_id)
        {
            string employeecode = string.Empty;

            string sql = "select employee_code from Hr_Employee where employee_id=@employee_id";
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id);
            object objectcode = garreriaMain.DbMain.ExecuteScalar(dbCommand);
            if (objectcode != null)
            {
                employeecode = objectcode.ToString();
            }

            if (employeecode.Length > 0)
            {
                employeecode = employeecode.Trim();
            }

            return employeecode;
        }

        /// <summary>
        /// Splits the path from GetOrgDBFTSERP on '&amp;' and drops empty parts. Each part is
        /// matched against the four keys, and the matched class names are joined with commas in
        /// path order; a part matching no key adds nothing. For example, a part "-CAT24-CAT132-2"
        /// matches the first key and adds "BOT".
        /// </summary>
        public static OrgClassDBFTSERP GetOrgClassDBFTSERP(GARRERIAMain garreriaMain, string employee_id)
        {
            List<string> classes = new List<string>();
            string OrgidAll = GetOrgDBFTSERP(garreriaMain, employee_id);
            string[] orgid = OrgidAll.Split('&').Where(x => !string.IsNullOrEmpty(x)).ToArray();
            // Keys start with "CATMU", but GetOrgDBFTSERP removes every "CATMU" from the path
            // before this split, so a split part is matched against each key with "CATMU"
            // removed the same way.
            Dictionary<string, string> DicCls = new Dictionary<string, string>
                {
                    {"CATMU-CAT24-CAT132-2","BOT"},
                    {"CATMU-CAT24-CAT132-4","DONG"},
                    {"CATMU-CAT24-CAT132-6","TEM"},
                    {"CATMU-CAT24-CAT132-8","GOL"}
                };

            foreach (var org in orgid)
            {
                string key = DicCls.Keys.FirstOrDefault(k => k.Replace("CATMU", "") == org);
                if (key != null)
                {
                    classes.Add(DicCls[key]);
                }
            }


            // A repeated matching part adds its class more than once, and no match gives an empty
            // string.
            string classStr = string.Join(",", classes);
            // ListChildOrg keeps the full path string, not only the matched parts.
            return new OrgClassDBFTSERP()
            {
                ListChildOrg = OrgidAll,
                JobClassStr = classStr
            };
        }


    }
}
