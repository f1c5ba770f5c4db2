/*
 * Holds the rows of the si_ins_period table, with the employee name joined in, for one
 * organization filter and a month range, and prepares them to be saved. Day_Start and Day_End set
 * the range: LoadData selects rows whose year_month falls in those months, then LoadOtherDm adds
 * an employee lookup table and an organization table to the same DataSet. Before saving,
 * CheckBusinessRules checks org_id and retired_date, and UpdateData builds the id of each new row
 * and logs every change. LoadData reads the range fields, so setting them before a reload changes
 * which months are shown.
 */
namespace GARRERIA.HRMBusiness.SI
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using System;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Business của si_ins_period
    /// </summary>
    public class Si_Ins_Period : ObjectBase
    {
        /// <summary>
        /// Starts at today, so the constructors that call LoadData load only the current month
        /// until a caller sets a new range and reloads.
        /// </summary>
        private DateTime _day_start = DateTime.Today;
        private DateTime _day_end = DateTime.Today;
        /// <summary>
        /// Loads today's month of data first, then sets up the field list.
        /// </summary>
        public Si_Ins_Period(GARRERIAMain ftsmain)
            : base(ftsmain, "si_ins_period")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips the database query and only sets up the field list.
        /// </summary>
        public Si_Ins_Period(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "si_ins_period")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps an already filled DataSet; no query runs here.
        /// </summary>
        public Si_Ins_Period(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "si_ins_period")
        {
            LoadFields();
        }

        /// <summary>
        /// Từ ngày 
        /// </summary>
        public DateTime Day_Start
        {
            get { return _day_start; }
            set { _day_start = value; }
        }

        /// <summary>
        /// Đến ngày
        /// </summary>
        public DateTime Day_End
        {
            get { return _day_end; }
            set { _day_end = value; }
        }




        /// <summary>
        /// Load thông tin file
        /// </summary>
        public override void LoadFields()
        {
            // Rebuilds the list from scratch, so calling this again does not add duplicate
            // entries.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "emp_id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "year_month", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ctr_off_time", System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "emp_off_time", System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "retired_date", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_start", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_end", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "import_user_id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "emp_name", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bonus_type", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bonus", System.Data.DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "discount", System.Data.DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "validat_number", System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "import_date", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "wage", System.Data.DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "salary_recal", System.Data.DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "salary_extra", System.Data.DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "safe_number", System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_change", System.Data.DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "wg_ins", System.Data.DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pension_income", System.Data.DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "maternity_phase", System.Data.DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "diffcult_job_phase", System.Data.DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "number_customer_phase", System.Data.DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "defautl_used_phase", System.Data.DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "org_id", System.Data.DbType.String, false));

            // emp_name comes from the aa_employee join in LoadData, not from si_ins_period itself,
            // so it is named in ExcludedFieldList.
            this.ExcludedFieldList = "emp_name";
        }

        public override void CheckBusinessRules()
        {
            // Set before base.CheckBusinessRules runs, so the base checks run with IsCheckId off.
            this.IsCheckId = false;

            base.CheckBusinessRules();
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Deleted rows are skipped, since their current values cannot be read.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Throws on the first live row with an empty or null org_id; the row's index
                    // in the table goes into the exception.
                    if (dr["org_id"].ToString() == string.Empty)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, "EmployeeName", this.TableName, "org_id", this.DataTable.Rows.IndexOf(dr));
                    }

                    // The duplicate check runs only for added rows, so an edit that changes
                    // retired_date to a value already used is not rejected here.
                    if (dr.RowState == DataRowState.Added && dr["retired_date"] != DBNull.Value)
                    {
                        DateTime emp_retired_date = Convert.ToDateTime(dr["retired_date"]);
                        string org_id = dr["org_id"].ToString();
                        // Any stored row with the same retired_date and org_id rejects the new
                        // row; the values are passed as parameters, not joined into the SQL text.
                        string sqlcheck_emp = "select * from " + this.TableName + " where retired_date = " + GARRERIAMain.BuildParameterName("retired_date") + " and org_id = " + GARRERIAMain.BuildParameterName("org_id");
                        DbCommand cmdcheck_emp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcheck_emp);
                        GARRERIAMain.DbMain.AddInParameter(cmdcheck_emp, "retired_date", System.Data.DbType.DateTime, emp_retired_date);
                        GARRERIAMain.DbMain.AddInParameter(cmdcheck_emp, "org_id", System.Data.DbType.String, org_id);
                        if (GARRERIAMain.DbMain.LoadDataTable(cmdcheck_emp, "aa_employee").Rows.Count > 0)
                        {
                            throw new GARRERIA.Base.Systems.GARRERIAException(null, "EmployeeExistIn", this.TableName, "retired_date", this.DataTable.Rows.IndexOf(dr), ": " + dr["retired_date"].ToString().Trim());
                        }
                    }
                }
            }
        }

        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_INS_PERIOD;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_INS_PERIOD;
            }
        }

        /// <summary>
        /// Each table is added only when the DataSet lacks it by name, so repeated loads reuse the
        /// tables already there.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("infEmployeeComboForEmpId") < 0)
            {
                // Employees are limited by the organization filters and to working status; a null
                // status counts as working because of the isnull default.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable
                (
                    this.DataSet,
                    "aa_employee",
                    "emp_id,emp_name",
                    this.GetOrganizationFilter() + " and " + this.GetPrOrganizationFilter().Replace("pr_organization_id", "org_id") + " and isnull(aa_employee.status, '" + StatusTypeCollection.WORKING + "') = '" + StatusTypeCollection.WORKING + "'"
                );
                // Renames the loaded table so the check above finds it under the new name next
                // time.
                this.DataSet.Tables["aa_employee"].TableName = "infEmployeeComboForEmpId";
            }

            if (this.DataSet.Tables.IndexOf("dm_organization") < 0)
            {
                // Adds a copy because a DataTable can belong to only one DataSet at a time.
                this.DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
            }
        }

        public override void RefreshDm()
        {
        }

        public override void LoadEmptyData()
        {
            // The 0=1 condition matches no row, so only the column layout is loaded.
            string sqlselect = "select * from si_ins_period where 0=1";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlselect);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string filter = GetOrganizationFilter();

            // Both joined tables have org_id, so the filter's column is bound to alias a.
            filter = filter.Replace("org_id", "a.org_id");

            // year_month and both bounds become six-character year-month strings, e.g. year 2024,
            // month 3 gives 2024*100+3 = 202403, so the comparison ignores the day. Rows with
            // emp_id 'noId' are returned whatever their month.
            string sqlselect = "select a.*, b.emp_name " +
                "from si_ins_period a " +
                "left join aa_employee b on a.org_id = b.org_id and a.emp_id = b.emp_id " +
                "where (a.emp_id='noId') or (" +
                filter +
                " and (cast((Year(a.year_month)*100 + Month(a.year_month)) as nvarchar(6)) >= cast((Year(@date_start)*100 + Month(@date_start)) as nvarchar(6)) and cast((Year(a.year_month)*100 + Month(a.year_month)) as nvarchar(6)) <= cast((Year(@date_end)*100 + Month(@date_end)) as nvarchar(6))))";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlselect);

            GARRERIAMain.DbMain.AddInParameter(cmd, "date_start", DbType.DateTime, _day_start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "date_end", DbType.DateTime, _day_end);

            if (this.DataTable != null)
            {
                // Clears the old rows first so rows from an earlier range do not remain after the
                // reload.
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        #region ---- Update and Addnew and Delete InData-----

        public override void UpdateData()
        {
            // Only added rows get a new id; edited rows keep theirs.
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    // The id uses date_end's month (two digits) and year (four digits), then
                    // status and org_id; a null date_end makes Convert.ToDateTime throw.
                    DateTime year_month = Convert.ToDateTime(dr["date_end"]);
                    dr["id"] = "LUONGBHXH-" + year_month.Month.ToString("00") + "-" + year_month.Year.ToString("0000") + "-" + dr["status"].ToString() + "-" + dr["org_id"].ToString();
                    dr.EndEdit();
                }
            }
            // Logged before base.UpdateData, while the row states still show added, edited and
            // deleted rows.
            this.WriteLog();

            base.UpdateData();
        }

        public override void UpdateData(DbTransaction tran)
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    string mins_period_id = string.Empty;
                    // A new row is accepted only if the lookup returns true, meaning si_ins_period
                    // already holds a row for that org with a non-null emp_id in the first result.
                    if (Check_Ins_Period_Is_Closed_By_Org(out mins_period_id, dr["org_id"].ToString()))
                    {
                        DateTime year_month = Convert.ToDateTime(dr["date_end"]);
                        dr["id"] = "LUONGBHXH-" + year_month.Month.ToString("00") + "-" + year_month.Year.ToString("0000") + "-" + dr["status"].ToString() + "-" + dr["org_id"].ToString();
                        dr.EndEdit();
                    }
                    else
                    {
                        // Reached when the lookup returns false, so the message passed to the
                        // exception is the empty string it set.
                        throw new Exception(mins_period_id);
                    }
                }
            }
            this.WriteLog();

            base.UpdateData(tran);
        }

        public override DataRow AddNew()
        {
            // New rows start with the SAVE status and the current user's employee id as importer.
            DataRow drnew = base.AddNew();
            drnew["status"] = StatusTypeCollection.SAVE;
            drnew["import_user_id"] = GARRERIAMain.UserInfo.EmployeeId;
            drnew.EndEdit();
            return drnew;
        }

        public override void DeleteInData(object id)
        {
            DataRow r = this.GetRowWithID(id);

            // Logs the row's values before base.DeleteInData removes it.
            Logging.Log(GARRERIAMain, ActionType.DELETE,
                this.TableName +
                " - id: " + r["id"].ToString() +
                ", Tháng: " + r["year_month"].ToString() +
                ", ctr_off_time: " + r["ctr_off_time"].ToString() +
                ", emp_off_time: " + r["emp_off_time"].ToString() +
                ", retired_date: " + r["retired_date"].ToString() +
                ", import_user_id: " + r["import_user_id"].ToString() +
                ", date_start: " + r["date_start"].ToString() +
                ", date_end: " + r["date_end"].ToString() +
                ", org_id: " + r["org_id"].ToString() +
                ", emp_id: " + r["emp_id"].ToString(),
                false);

            base.DeleteInData(id);
        }
        #endregion

        #region ---- Write log -----
        private void WriteLog()
        {
            if (this.DataTable.Rows.Count > 0)
            {
                // Ghi log
                foreach (DataRow r in this.DataTable.Rows)
                {
                    // Rows that fail IsValidRow are not logged.
                    if (this.IsValidRow(r))
                    {
                        if (r.RowState == DataRowState.Added)
                        {
                            // Added rows have no original version, so their current id and
                            // year_month are logged.
                            Logging.Log(GARRERIAMain, ActionType.ADD,
                                this.TableName +
                                " - id: " + r["id"].ToString() +
                                ", Tháng: " + r["year_month"].ToString(),
                                false);
                        }
                        else if (r.RowState == DataRowState.Modified)
                        {
                            // Edited rows log their values from before the edit.
                            Logging.Log(GARRERIAMain, ActionType.EDIT,
                                this.TableName +
                                " - id: " + r["id", DataRowVersion.Original].ToString() +
                                ", Tháng: " + r["year_month", DataRowVersion.Original].ToString() +
                                ", ctr_off_time: " + r["ctr_off_time", DataRowVersion.Original].ToString() +
                                ", emp_off_time: " + r["emp_off_time", DataRowVersion.Original].ToString() +
                                ", retired_date: " + r["retired_date", DataRowVersion.Original].ToString() +
                                ", import_user_id: " + r["import_user_id", DataRowVersion.Original].ToString() +
                                ", date_start: " + r["date_start", DataRowVersion.Original].ToString() +
                                ", date_end: " + r["date_end", DataRowVersion.Original].ToString() +
                                ", org_id: " + r["org_id", DataRowVersion.Original].ToString() +
                                ", emp_id: " + r["emp_id", DataRowVersion.Original].ToString(),
                                false);
                        }
                        else if (r.RowState == DataRowState.Deleted)
                        {
                            // Deleted rows must be read through the original version; reading
                            // their current values throws.
                            Logging.Log(GARRERIAMain, ActionType.DELETE,
                                this.TableName +
                                " - id: " + r["id", DataRowVersion.Original].ToString() +
                                ", Tháng: " + r["year_month", DataRowVersion.Original].ToString() +
                                ", ctr_off_time: " + r["ctr_off_time", DataRowVersion.Original].ToString() +
                                ", emp_off_time: " + r["emp_off_time", DataRowVersion.Original].ToString() +
                                ", retired_date: " + r["retired_date", DataRowVersion.Original].ToString() +
                                ", import_user_id: " + r["import_user_id", DataRowVersion.Original].ToString() +
                                ", date_start: " + r["date_start", DataRowVersion.Original].ToString() +
                                ", date_end: " + r["date_end", DataRowVersion.Original].ToString() +
                                ", org_id: " + r["org_id", DataRowVersion.Original].ToString() +
                                ", emp_id: " + r["emp_id", DataRowVersion.Original].ToString(),
                                false);
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Returns true with a message built from the emp_id in the first row of the query's
        /// result. It returns false when the scalar result is null or DBNull, for example when no
        /// row matches the organization filter.
        /// </summary>
        public bool Check_Ins_Period_Is_Closed(out string mins_period_id)
        {
            bool check = false;
            mins_period_id = string.Empty;
            // The organization filter is added to the SQL text as given, with no parameters.
            string sqlselect = "select emp_id from si_ins_period a where " + this.GetOrganizationFilter();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlselect);
            object res = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (res != DBNull.Value)
            {
                if (res != null)
                {
                    mins_period_id = "Kỳ " + res.ToString() + " đã khóa";
                    return true;
                }
            }
            return check;
        }

        /// <summary>
        /// Does the same lookup as Check_Ins_Period_Is_Closed, but for one org_id passed as a
        /// parameter. UpdateData with a transaction relies on it.
        /// </summary>
        public bool Check_Ins_Period_Is_Closed_By_Org(out string mins_period_id, string orgId)
        {
            bool check = false;
            mins_period_id = string.Empty;
            string sqlselect = "select emp_id from si_ins_period a where org_id = " + GARRERIAMain.BuildParameterName("org_id");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlselect);
            GARRERIAMain.DbMain.AddInParameter(cmd, "org_id", DbType.String, orgId);
            object res = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (res != DBNull.Value)
            {
                if (res != null)
                {
                    mins_period_id = "Kỳ " + res.ToString() + " đã khóa";
                    return true;
                }
            }
            return check;
        }

        /// <summary>
        /// Writes the dates only when the table holds exactly one row; an empty table, a null table
        /// or several rows leave the data unchanged.
        /// </summary>
        public void SetDatePeriod(DateTime date_start, DateTime date_end)
        {
            if (this.DataTable != null)
            {
                if (this.DataTable.Rows.Count == 1)
                {
                    this.DataTable.Rows[0]["date_start"] = date_start;
                    this.DataTable.Rows[0]["date_end"] = date_end;
                    this.DataTable.Rows[0].EndEdit();
                }
            }
        }
    }
}
