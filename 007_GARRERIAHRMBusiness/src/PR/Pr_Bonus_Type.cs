/*
 * Builds and recalculates a per-employee bonus sheet for one pay period, held in the pr_bonus_type
 * table and keyed by employee_id, day_start and day_end. The constructor stores the period and a
 * type value, then calls LoadFields and LoadData. LoadData fills the main table, the lookup tables
 * and hr_organization_temp, which later range lookups read. GetEmployee turns timesheet and
 * revenue rows into bonus rows, and the column handlers recompute totals after an edit.
 * SetValueBonusAct scales one organization's bonuses by its fund and saves. Every query is bound
 * to mday_start and mday_end, and the value "PLAN" in mpr_organization_id switches several
 * branches.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Business object over pr_bonus_type; LoadData gives the loaded table a composite key of
    /// employee_id, day_start and day_end, so it holds at most one row per employee for a given
    /// period.
    /// </summary>
    public class Pr_Bonus_Type : ObjectBase
    {
        /// <summary>
        /// Day total of the timesheet row GetEmployee is working on; it is reset for each row and
        /// copied into the day_total column.
        /// </summary>
        private decimal mnumDayTotal = 0m;
        /// <summary>
        /// Start of the pay period; the constructor overwrites this default, and it is bound as a
        /// parameter in every period query and used in the key lookup in GetEmployee.
        /// </summary>
        private DateTime mday_start = DateTime.Today;
        /// <summary>
        /// End of the pay period; besides the period filters it is the reference date for
        /// effective_date and expiry_date checks in the rate, range and expression lookups.
        /// </summary>
        private DateTime mday_end = DateTime.Today;
        /// <summary>
        /// When not empty, LoadData pastes this text unchanged inside an IN (...) clause, so it
        /// must already be a quoted, comma-separated list of ids.
        /// </summary>
        private string mthang_luong = string.Empty;
        /// <summary>
        /// Holds the constructor's type_data; the literal "PLAN" skips the revenue lookup in
        /// GetEmployee and selects the expression branch in ColumnValueTotalPoint.
        /// </summary>
        private string mpr_organization_id = string.Empty;
        /// <summary>
        /// The period and type are assigned before LoadData runs because LoadData binds mday_start
        /// and mday_end as query parameters; LoadFields runs first so the field list exists when
        /// data is loaded.
        /// </summary>
        public Pr_Bonus_Type(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string type_data)
			: base(ftsmain,"Pr_Bonus_Type")
		{
            mpr_organization_id = type_data;
            mday_start = day_start;
            mday_end = day_end;
			LoadFields();
            LoadData();
		}
        /// <summary>
        /// Setting this does not reload anything; call LoadData again so the table and key lookups
        /// match the new start date.
        /// </summary>
        public DateTime Day_Start
        {
            get { return mday_start; }
            set { mday_start = value; }
        }
        /// <summary>
        /// Like Day_Start, changing the end date only affects later queries; rows already loaded
        /// keep the old period in their key.
        /// </summary>
        public DateTime Day_End
        {
            get { return mday_end; }
            set { mday_end = value; }
        }
        /// <summary>
        /// Exposes mpr_organization_id; setting it to "PLAN" changes how GetEmployee and
        /// ColumnValueTotalPoint compute bonus fields.
        /// </summary>
        public string Type_Data
        {
            get { return mpr_organization_id; }
            set { mpr_organization_id = value; }
        }

        /// <summary>
        /// Builds the column metadata for the main table through FieldManager, passing false for
        /// pr_bonus_type_id and true for every other column, and sets ExcludedFieldList to two
        /// column names for the base class.
        /// </summary>
        public override void LoadFields()
		{
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_bonus_type_id", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "day_start", System.Data.DbType.DateTime, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "day_end", System.Data.DbType.DateTime, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_code", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_organization_id", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "show_childs", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tmp_pr_empl_timeshe_id_list", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "garreria_department_id", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "paymentrate", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "average_amount", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "total_amount", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "point_kpi", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "point3", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "point4", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "point5", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "point", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "point2", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "total_point", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bonus_type_id", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bonus_type_name", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rate", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bonus_amount", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "count_day_total", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bonus_total", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "day_total", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "row_number", System.Data.DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", System.Data.DbType.String, true));
            ExcludedFieldList = "hrm_empl_timeshe_id_list,lid";
		}
        /// <summary>
        /// Picks the permission identifier from one of two schemes, depending on the
        /// IsCheckSecurityNew flag of the main object.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_BONUS_TYPE;
            else
                this.GARRERIAFunction = GARRERIAFunctionCollection.PR_BONUS_TYPE;
        }
        /// <summary>
        /// Loads each lookup table into the shared DataSet only if it is not there yet, so repeated
        /// LoadData calls reuse tables that are already present; RefreshDm reloads them all.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("hr_organization") < 0)
            {
                DataTable tbl = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "hr_organization", "description");
            }
            if (DataSet.Tables.IndexOf("pr_organization") < 0)
            {
                // pr_organization is filtered by GetOrganizationFilter; GetField and
                // SetValueCountDayTotalDirect later look rows up in it with Rows.Find.
                DataTable tbl = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "pr_organization", GetOrganizationFilter());
            }
            if (DataSet.Tables.IndexOf("hr_organization_type") < 0)
            {
                string sql = "type_data=N'INDIRECT'";
                // Loads hr_organization_type with the type_data=N'INDIRECT' condition; the blank
                // row below is added only on this first load.
                DataTable tbl = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "hr_organization_type", "code", "value_1", sql);
                // Appends one row whose bonus_type_id and bonus_type_name are empty strings; the
                // loaded table must contain both columns, otherwise the indexer assignment throws.
                DataRow dr = DataSet.Tables["hr_organization_type"].NewRow();
                dr["bonus_type_id"] = "";
                dr["bonus_type_name"] = "";
                dr.EndEdit();
                DataSet.Tables["hr_organization_type"].Rows.Add(dr);
            }
            if (DataSet.Tables.IndexOf("garreria_department") < 0)
            {
                DataTable tbl = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "garreria_department", "description");
            }
            if (DataSet.Tables.IndexOf("hr_ethnic") < 0)
            {
                // hr_ethnic is loaded with the is_checked_note='no' condition; GetField and the
                // determine helpers read its pr_organization_type_id, value_rate, subofid and
                // applied_percent_4_nvc columns.
                string sql = "is_checked_note='no'";
                DataTable tbl = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "hr_ethnic", "code", "description", sql);
            }
            if (DataSet.Tables.IndexOf("hr_nationality") < 0)
            {
                DataTable tbl = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "hr_nationality", "code", "description", "value_2");
            }
        }
        /// <summary>
        /// Reloads every lookup table without checking whether it exists; unlike LoadOtherDm, it
        /// loads hr_organization_type with a "description" filter and adds no blank row.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dthr = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "hr_organization", "description");
            DataTable dr = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "pr_organization", GetOrganizationFilter());
            DataTable dortg = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "hr_organization_type", "description");
            DataTable dttg = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "garreria_department", "description");
            string sql = "is_checked_note='no'";
            DataTable dtethnic = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "hr_ethnic", "code", "description", sql);
            DataTable dtnationality = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "hr_nationality", "code", "description", "value_2");
        }
        /// <summary>
        /// Loads the period's bonus rows into the main table, sets its key, loads the lookups, and
        /// then fills hr_organization_temp, which GetBonusTypeByRange scans.
        /// </summary>
        public override void LoadData()
        {
            // Both period bounds must match exactly, so the loaded rows are those saved for this
            // same start and end date.
            string sqls = "SELECT * FROM pr_bonus_type WHERE day_start = " + this.GARRERIAMain.BuildParameterName("day_start")
                        + " AND day_end = " + this.GARRERIAMain.BuildParameterName("day_end");
            if (mthang_luong != string.Empty)
            {
                sqls = sqls + " AND pr_organization_id IN (" + mthang_luong + ")";
            }
            if (this.GARRERIAMain.IsMultiOrganization)
            {
                // GetOrganizationFilter returns a template with a {0} placeholder, which is
                // replaced here with the pr_organization. prefix before the text is appended.
                sqls = sqls + " AND " + this.GetOrganizationFilter().Replace("{0}","pr_organization.");
            }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqls);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "day_start", DbType.DateTime, mday_start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "day_end", DbType.DateTime, mday_end);
            DataTable dtmain;
            // Existing rows are cleared first so LoadDataSet refills the table rather than adding
            // to rows from an earlier period.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            dtmain = this.DataTable;
            // The composite key is needed by Rows.Find in GetEmployee, which searches with
            // employee_id, mday_start and mday_end in that order.
            dtmain.PrimaryKey = new DataColumn[]
            {
                this.DataTable.Columns["employee_id"], this.DataTable.Columns["day_start"], this.DataTable.Columns["day_end"]
            };
            // Lookups are loaded after the main table so they share its DataSet.
            LoadOtherDm();
            // Joins each hr_organization to its garreria_department row; the result goes into
            // hr_organization_temp.
            sqls = @"SELECT 
                    garreria_department.garreria_department_id,
                    garreria_department.euc_organization_j_sdepartment_id,
                    garreria_department.euc_organization_j_department_id,
                    garreria_department.value_4, 
                    hr_organization.pr_organization_type_id 
                    FROM  
                    /*$templateheader$*/
                    hr_organization 
                    JOIN garreria_department ON garreria_department.garreria_department_id = hr_organization.garreria_department_id";
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqls);
            // Clearing before LoadDataSet keeps hr_organization_temp from growing each time
            // LoadData is called.
            if (this.DataSet.Tables["hr_organization_temp"] != null)
            {
                this.DataSet.Tables["hr_organization_temp"].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "hr_organization_temp");
        }
        /// <summary>
        /// Fills the main table from selected pr_organization columns instead of pr_bonus_type,
        /// clears old rows first, and applies the same three-column key as LoadData.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqls = @"SELECT 
                    pr_organization.pr_organization_id,
                    pr_organization.type_data,
                    pr_organization.value_4,
                    pr_organization.temp_2_column_2_ncc,
                    pr_organization.paymentrate,
                    pr_organization.orgs_hierarchy
                    FROM 
                    /*$templateheader$*/
                    pr_organization";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqls);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            DataTable dtmain = this.DataTable;
            dtmain.PrimaryKey = new DataColumn[]
            {
                this.DataTable.Columns["employee_id"], this.DataTable.Columns["day_start"], this.DataTable.Columns["day_end"]
            };
        }
        /// <summary>
        /// Copies child_list from a working-days table into the column named by column_ncc for each
        /// non-deleted row. It first tries an exact employee_id match and, failing that, tries
        /// organization ids taken from the row's show_childs list. A null or empty table leaves
        /// every row untouched.
        /// </summary>
        public void SetDefaultDayTotal(string column_ncc, DataTable tblworkingDays)
        {
            try
            {
                if(tblworkingDays!=null)
                    if (tblworkingDays.Rows.Count > 0)
                    {
                        DataView dv = null;
                        string employee_id = string.Empty;
                        // One view is reused for all rows; its RowFilter is replaced before each
                        // lookup.
                        dv = new DataView(tblworkingDays);
                        foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                        {
                            if (dr.RowState != DataRowState.Deleted)
                            {
                                employee_id = dr["employee_id"].ToString();
                                dv.RowFilter = "employee_id='" + employee_id + "'";
                                // Exactly one matching row is required; zero or several matches
                                // send the row to the show_childs path instead.
                                if (dv.Count == 1)
                                {
                                    dr[column_ncc] = dv[0]["child_list"];
                                    dr.EndEdit();
                                }
                                else
                                {
                                    // A DBNull show_childs is not null, but its ToString is empty,
                                    // so the length check below skips it.
                                    if (dr["show_childs"] != null)
                                    {
                                        if (dr["show_childs"].ToString().Length > 0)
                                        {
                                            string list_element = dr["show_childs"].ToString();
                                            char[] spearator = {','};
                                            string[] show_childs = list_element.Split(spearator);
                                            // Entries are read in pairs and only even positions
                                            // are used as organization ids; later matches
                                            // overwrite earlier ones. Example: "A,x,B,y" tries A,
                                            // then B, and B's child_list remains if both match,
                                            // while "A,x,B" tries only A because the loop stops at
                                            // Length - 1.
                                            for (int i = 0; i < (show_childs.Length - 1); i = i + 2)
                                            {
                                                dv.RowFilter = "pr_organization_id='" + show_childs[i] + "'";
                                                if (dv.Count == 1)
                                                {
                                                    dr[column_ncc] = dv[0]["child_list"];
                                                    dr.EndEdit();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Rebuilds bonus rows from the timesheets of the listed organizations for this period. For
        /// each timesheet row it sums the employee's revenue and averages it by employee_count,
        /// picks a bonus type from that average, adjusts the type by the day shortfall, and looks
        /// up a rate. It then updates the keyed row or adds a new one. It returns true when it
        /// finishes, and exceptions reach the caller.
        /// </summary>
        public bool GetEmployee(string salary_type_id, string list_child,string salary_type_data, decimal leveamountABC)
        {
            string sqls;
            DbCommand cmd;
            DataRow row;
            string employee_id, pr_organization_id;
            decimal amount = decimal.Zero, total_amount = decimal.Zero, employee_count = decimal.Zero, average_amount = decimal.Zero, rate = decimal.Zero;
            string bonus_type_id;
            decimal point_kpi = decimal.Zero, difference = decimal.Zero, point = decimal.Zero, point2 = decimal.Zero;
            try
            {
                int symboyllen = this.GARRERIAMain.SystemVars["LocationSymbolLen"].ToString().Length;
                sqls = string.Empty;
                cmd = null;
                // A null list becomes one empty id. Each id gets its own parameter, so "'A', 'B'"
                // produces pr_organization_id0 and pr_organization_id1 with values A and B once
                // spaces and quotes are trimmed.
                string[] childIds = (list_child ?? string.Empty).Split(',');
                string childParams = string.Empty;
                for (int i = 0; i < childIds.Length; i++)
                {
                    if (i > 0)
                    {
                        childParams = childParams + ", ";
                    }
                    childParams = childParams + this.GARRERIAMain.BuildParameterName("pr_organization_id" + i.ToString());
                }
                // Only timesheets that lie entirely inside the period qualify: the start is on or
                // after day_start and the end is on or before day_end.
                sqls = "SELECT * FROM pr_employee_timesheet WHERE salary_type = " + this.GARRERIAMain.BuildParameterName("salary_type")
                     + " AND day_start >= " + this.GARRERIAMain.BuildParameterName("day_start")
                     + " AND day_end <= " + this.GARRERIAMain.BuildParameterName("day_end")
                     + " AND pr_organization_id IN (" + childParams + ")";
                if (this.GARRERIAMain.IsMultiOrganization)
                {
                    sqls = sqls + " AND " + this.GetOrganizationFilter().Replace("{0}","pr_organization.");
                }
                // Rows arrive grouped by employee, but each row is still handled independently.
                sqls = sqls + " ORDER BY employee_id";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqls);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "day_start", DbType.DateTime, mday_start);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "day_end", DbType.DateTime, mday_end);
                // The filter binds salary_type_data; the salary_type_id argument is not part of
                // this query.
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "salary_type", DbType.String, salary_type_data);
                for (int i = 0; i < childIds.Length; i++)
                {
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "pr_organization_id" + i.ToString(), DbType.String, childIds[i].Trim().Trim('\''));
                }
                // The temporary timesheet table is cleared so a second call does not also process
                // the previous call's rows.
                if (DataSet.Tables.IndexOf("temp_pr_employee_timesheet") >= 0)
                {
                    DataSet.Tables["temp_pr_employee_timesheet"].Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "temp_pr_employee_timesheet");
                // With no timesheet rows nothing is changed and the method still returns true.
                if (DataSet.Tables["temp_pr_employee_timesheet"].Rows.Count > 0)
                {
                    mnumDayTotal = decimal.Zero;
                    row = null;
                    employee_id = string.Empty;
                    pr_organization_id = string.Empty;
                    amount = decimal.Zero;
                    total_amount = decimal.Zero;
                    employee_count = decimal.Zero;
                    average_amount = decimal.Zero;
                    rate = decimal.Zero;
                    bonus_type_id = string.Empty;
                    point_kpi = decimal.Zero;
                    difference = decimal.Zero;
                    point = decimal.Zero;
                    point2 = decimal.Zero;
                    foreach (DataRow drtimehsheet in DataSet.Tables["temp_pr_employee_timesheet"].Rows)
                    {
                        if (drtimehsheet.RowState != DataRowState.Deleted)
                        {
                            // Per-row values are reset so a row without revenue, or one skipped by
                            // the guards below, gets zeros instead of the previous employee's
                            // figures.
                            point = decimal.Zero;
                            point2 = decimal.Zero;
                            mnumDayTotal = decimal.Zero;
                            difference = decimal.Zero;
                            // Uses the key set by LoadData; a null result means no saved row
                            // exists for this employee and period, and a new row is added below.
                            row = this.DataTable.Rows.Find(new object[] { drtimehsheet["employee_id"], mday_start, mday_end });
                            employee_id = drtimehsheet["employee_id"].ToString();
                            pr_organization_id = drtimehsheet["pr_organization_id"].ToString();
                            amount = decimal.Zero;
                            total_amount = decimal.Zero;
                            employee_count = decimal.Zero;
                            average_amount = decimal.Zero;
                            rate = decimal.Zero;
                            bonus_type_id = string.Empty;
                            // Convert.ToDecimal throws on DBNull, so amount_1, amount_2,
                            // day_totalamount, point_value and kpi_value must all be filled.
                            // Example: amount_1 20 + amount_2 5 = 25, and with day_totalamount 26
                            // the difference is -1.
                            total_amount = Convert.ToDecimal(drtimehsheet["amount_1"]) + Convert.ToDecimal(drtimehsheet["amount_2"]);
                            mnumDayTotal = Convert.ToDecimal(drtimehsheet["day_totalamount"]);
                            point = Convert.ToDecimal(drtimehsheet["point_value"]);
                            point_kpi = Convert.ToDecimal(drtimehsheet["kpi_value"]);
                            difference = total_amount - mnumDayTotal;
                            // Under "PLAN" the revenue query is skipped, so amount and
                            // average_amount stay zero and no bonus type or rate is chosen for the
                            // row.
                            if (mpr_organization_id != "PLAN")
                            {
                                sqls = "SELECT SUM(amount) FROM pr_employee_revenue WHERE day_start >= " + this.GARRERIAMain.BuildParameterName("day_start")
                                     + " AND day_end <= " + this.GARRERIAMain.BuildParameterName("day_end")
                                     + " AND employee_id = " + this.GARRERIAMain.BuildParameterName("employee_id");
                                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqls);
                                this.GARRERIAMain.DbMain.AddInParameter(cmd, "day_start", DbType.DateTime, mday_start);
                                this.GARRERIAMain.DbMain.AddInParameter(cmd, "day_end", DbType.DateTime, mday_end);
                                this.GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
                                object revenueSum = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
                                // SUM over no matching rows returns DBNull, which leaves amount
                                // and average_amount at zero.
                                if (revenueSum != null && revenueSum != DBNull.Value)
                                {
                                    amount = Convert.ToDecimal(revenueSum);
                                    employee_count = Convert.ToDecimal(drtimehsheet["employee_count"]);
                                    // A zero employee_count leaves average_amount at zero rather
                                    // than dividing by zero, which also stops bonus type
                                    // selection.
                                    if (employee_count > decimal.Zero)
                                    {
                                        average_amount = amount / employee_count;
                                    }
                                }
                            }
                            // A bonus type is chosen only when the timesheet day total is positive
                            // and an average amount exists; otherwise bonus_type_id stays empty
                            // and rate stays zero.
                            if (Convert.ToDecimal(drtimehsheet["day_totalamount"]) > decimal.Zero)
                            {
                                if (average_amount > decimal.Zero)
                                {
                                    bonus_type_id = GetBonusTypeByRange(pr_organization_id, average_amount);
                                    // A negative difference is a shortfall of total_amount against
                                    // the day total. Above 1 the type is cleared. At exactly 1,
                                    // "000003" becomes "000008" and the other listed types are
                                    // cleared. At 0.5 or less, "000003" becomes "000005", "000005"
                                    // becomes "000008", and the rest are cleared. Between 0.5 and
                                    // 1 the type is kept. Example: 25 against 25.5 gives 0.5, so
                                    // "000003" becomes "000005".
                                    if (difference < decimal.Zero)
                                    {
                                        difference = difference * decimal.MinusOne;
                                        if (difference > decimal.One)
                                        {
                                            bonus_type_id = "";
                                        }
                                        else if (difference == decimal.One)
                                        {
                                            if (bonus_type_id == "000003")
                                            {
                                                bonus_type_id = "000008";
                                            }
                                            else if (bonus_type_id == "000005")
                                            {
                                                bonus_type_id = "";
                                            }
                                            else if (bonus_type_id == "000008")
                                            {
                                                bonus_type_id = "";
                                            }
                                            else if (bonus_type_id == "000010")
                                            {
                                                bonus_type_id = "";
                                            }
                                        }
                                        else if (difference <= 0.5m)
                                        {
                                            if (bonus_type_id == "000003")
                                            {
                                                bonus_type_id = "000005";
                                            }
                                            else if (bonus_type_id == "000005")
                                            {
                                                bonus_type_id = "000008";
                                            }
                                            else if (bonus_type_id == "000008")
                                            {
                                                bonus_type_id = "";
                                            }
                                            else if (bonus_type_id == "000010")
                                            {
                                                bonus_type_id = "";
                                            }
                                        }
                                    }
                                    // The rate is looked up even when the adjustment left an empty
                                    // id; the result then depends on whatever pr_bonus_type_rate
                                    // returns for an empty bonus_type_id.
                                    rate = GetRateByBonusType(bonus_type_id, pr_organization_id);
                                }
                            }
                            // For an existing row under "PLAN", only the amount and identity
                            // fields are refreshed, and the point, type and bonus columns keep
                            // their earlier values.
                            if (row != null)
                            {
                                row["employee_code"] = drtimehsheet["employee_code"].ToString();
                                row["pr_organization_id"] = drtimehsheet["pr_organization_id"].ToString();
                                row["garreria_department_id"] = drtimehsheet["garreria_department_id"].ToString();
                                row["show_childs"] = drtimehsheet["show_childs"].ToString();
                                row["paymentrate"] = amount;
                                row["average_amount"] = average_amount;
                                row["total_amount"] = total_amount;
                                row["day_total"] = mnumDayTotal;
                                if (mpr_organization_id != "PLAN")
                                {
                                    row["point_kpi"] = point_kpi;
                                    row["point"] = point;
                                    row["point2"] = point2;
                                    row["point3"] = 0;
                                    row["point4"] = 0;
                                    row["point5"] = 0;
                                    row["total_point"] = 0;
                                    row["rate"] = 0;
                                    row["bonus_type_id"] = bonus_type_id;
                                    row["rate"] = rate;
                                    // bonus_amount is revenue times rate, rounded through
                                    // MathRoundInteger. Example: 1,000,000 × 0.05 = 50,000.
                                    // count_day_total also receives the rate, and bonus_total
                                    // starts equal to bonus_amount.
                                    row["bonus_amount"] = Functions.MathRoundInteger(amount * rate, 0);
                                    row["count_day_total"] = rate;
                                    row["bonus_total"] = Convert.ToDecimal(row["bonus_amount"]);
                                }
                                row.EndEdit();
                            }
                            else
                            {
                                // New rows always get every field, whatever the type value; under
                                // "PLAN" the rate is zero, so bonus_amount and bonus_total are
                                // zero.
                                DataRow newRow = this.AddNew();
                                newRow["day_start"] = mday_start;
                                newRow["day_end"] = mday_end;
                                newRow["employee_id"] = drtimehsheet["employee_id"].ToString();
                                newRow["employee_code"] = drtimehsheet["employee_code"].ToString();
                                newRow["pr_organization_id"] = drtimehsheet["pr_organization_id"].ToString();
                                newRow["garreria_department_id"] = drtimehsheet["garreria_department_id"].ToString();
                                newRow["show_childs"] = drtimehsheet["show_childs"].ToString();
                                newRow["paymentrate"] = amount;
                                newRow["average_amount"] = average_amount;
                                newRow["total_amount"] = total_amount;
                                newRow["point_kpi"] = point_kpi;
                                newRow["point"] = point;
                                newRow["point2"] = point2;
                                newRow["point3"] = 0;
                                newRow["point4"] = 0;
                                newRow["point5"] = 0;
                                newRow["total_point"] = 0;
                                newRow["rate"] = 0;
                                newRow["bonus_type_id"] = string.Empty;
                                newRow["row_number"] = 0;
                                newRow["day_total"] = mnumDayTotal;
                                newRow["bonus_type_id"] = bonus_type_id;
                                newRow["rate"] = rate;
                                newRow["bonus_amount"] = Functions.MathRoundInteger(amount * rate, 0);
                                newRow["count_day_total"] = rate;
                                newRow["bonus_total"] = Convert.ToDecimal(newRow["bonus_amount"]);
                                newRow.EndEdit();
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Recomputes bonus_total as paymentrate × count_day_total, rounded through
        /// MathRoundDecimal, and writes it through SetValue. Example: 2,000,000 × 0.03 = 60,000.
        /// Deleted rows are skipped, and a DBNull in either column throws.
        /// </summary>
        public void ColumnRowChangeValue(DataRow row)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                decimal ncc1 = Convert.ToDecimal(row["paymentrate"]);
                decimal total = Convert.ToDecimal(row["count_day_total"]);
                decimal bonus_total = Functions.MathRoundDecimal(ncc1 * total, 0);
                this.SetValue(row, "bonus_total", bonus_total);
            }
        }
        /// <summary>
        /// After bonus_type_id changes, re-reads the rate for that type and organization, then
        /// writes it to count_day_total and recomputes bonus_total from paymentrate; the rate and
        /// bonus_amount columns are left as they were.
        /// </summary>
        public void ColumnBonusTypeRowChangeValue(DataRow row)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                decimal ncc = Convert.ToDecimal(row["paymentrate"]);
                string column_ncc = row["bonus_type_id"].ToString();
                string pr_organization_id = row["pr_organization_id"].ToString();
                decimal rate = decimal.Zero;
                rate = GetRateByBonusType(column_ncc, pr_organization_id);
                decimal bonus_total = Functions.MathRoundDecimal(ncc * rate, 0);
                this.SetValue(row, "count_day_total", rate);
                this.SetValue(row, "bonus_total", bonus_total);   
            }
        }
        /// <summary>
        /// Recomputes total_point and the bonus type for one edited row. In the normal branch it
        /// sums the five point columns, takes a bonus type from the applied-percent range of
        /// average_amount, combines it with the point-range result, and writes bonus_type_id, rate
        /// and bonus_amount. Under "PLAN", total_point may come from a department expression, and
        /// only bonus_type_id and rate are written.
        /// </summary>
        public void ColumnValueTotalPoint(DataRow row)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                if (mpr_organization_id != "PLAN")
                {
                    // Every one of point through point5 must be non-null, because
                    // Convert.ToDecimal throws on DBNull.
                    row["total_point"] = Convert.ToDecimal(row["point"])
                                       + Convert.ToDecimal(row["point2"])
                                       + Convert.ToDecimal(row["point3"])
                                       + Convert.ToDecimal(row["point4"])
                                       + Convert.ToDecimal(row["point5"]);
                    decimal applied_percent = decimal.Zero;
                    string range_bonus_type_id = string.Empty;
                    // The "point_kpi" code is turned into a treatment code and matched against
                    // ranges of average_amount; only range_bonus_type_id is used afterwards.
                    GetAppliedPercent("point_kpi",
                                      Convert.ToDecimal(row["average_amount"]),
                                      row["pr_organization_id"].ToString(),
                                      ref applied_percent,
                                      ref range_bonus_type_id);
                    string new_pr_bonus_type_id = string.Empty;
                    decimal count_day_total = decimal.Zero;
                    SetValueCountDayTotalDirect(Convert.ToDecimal(row["total_point"]),
                                                       range_bonus_type_id,
                                                       row["pr_organization_id"].ToString(),
                                                       ref new_pr_bonus_type_id,
                                                       ref count_day_total
                                                       );
                    row["bonus_type_id"] = new_pr_bonus_type_id;
                    row["rate"] = count_day_total;
                    // bonus_amount is paymentrate × the combined rate, rounded through
                    // MathRoundInteger; it is written only in this branch.
                    row["bonus_amount"] = Functions.MathRoundInteger(Convert.ToDecimal(row["paymentrate"]) * count_day_total, 0);
                }
                else
                {
                    string new_pr_bonus_type_id = string.Empty;
                    string garreria_department_id = string.Empty;
                    garreria_department_id = row["garreria_department_id"].ToString();
                    decimal new_count_day_total = decimal.Zero;
                    // Looks up the expression text configured for the row's department; an empty
                    // result means no expression applies and the point columns are summed instead.
                    string new_describe = determinePRBonusTypeIDFromGARRERIADepartment(garreria_department_id);
                    if (new_describe.Length > 0)
                    {
                        try
                        {
                            // HTML-encoded line-break tokens are removed so that what remains can
                            // be parsed as a column expression.
                            new_describe = new_describe.Replace("&lt;br/&gt;", "");
                            new_describe = new_describe.Replace("&lt;br&gt;", "");
                            // The expression is evaluated on a copy so the added column never
                            // reaches the main table; the copy is keyed by pr_bonus_type_id so
                            // this row can be found in it.
                            DataTable dt = this.DataTable.Copy();
                            dt.PrimaryKey = new DataColumn[] { dt.Columns["pr_bonus_type_id"] };
                            DataRow dr = dt.Rows.Find(row["pr_bonus_type_id"]);
                            if (dr != null)
                            {
                                // A DataColumn expression is computed for every row of the copy
                                // from that row's own columns, so the value read from the matching
                                // row is this row's result. Any parse or evaluation error is
                                // caught below, and total_point then keeps its previous value.
                                DataColumn dc = new DataColumn("temp_discrible", Type.GetType("System.String"), new_describe);
                                dt.Columns.Add(dc);
                                this.SetValue(row, "total_point", dr["temp_discrible"]);
                            }
                            Functions.ClearTable(dt);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        row["total_point"] = Convert.ToDecimal(row["point"])
                                           + Convert.ToDecimal(row["point2"])
                                           + Convert.ToDecimal(row["point3"])
                                           + Convert.ToDecimal(row["point4"])
                                           + Convert.ToDecimal(row["point5"]);
                    }
                    // The four-argument overload takes the type and rate straight from the point
                    // range, without the applied-percent combination used in the normal branch.
                    SetValueCountDayTotalDirect(Convert.ToDecimal(row["total_point"]),
                                                       row["pr_organization_id"].ToString(),
                                                       ref new_pr_bonus_type_id,
                                                       ref new_count_day_total
                                                       );
                    row["bonus_type_id"] = new_pr_bonus_type_id;
                    row["rate"] = new_count_day_total;
                }
                // Ends the edit so the values written directly to the row are committed together.
                row.EndEdit();
            }
        }

        /// <summary>
        /// Returns the describe column of the first non-deleted garreria_department row whose
        /// pr_organization_type_id equals value, or an empty string if no row matches.
        /// </summary>
        private string determineDirectOrganiztationTypeByGARRERIADepartmentType(string value)
        {
            string strResult = string.Empty;
            foreach (DataRow dr in DataSet.Tables["garreria_department"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["pr_organization_type_id"].ToString() == value)
                    {
                        return dr["describe"].ToString();
                    }
                }
            }
            return strResult;
        }
        /// <summary>
        /// Scans hr_organization_temp for rows whose organization list contains the id, with quotes
        /// stripped, and returns the bonus_type_id of the first row whose half-open range [lower,
        /// upper) holds the value. Example: with ranges 0–5,000,000 and 5,000,000–10,000,000, a
        /// value of exactly 5,000,000 falls in the second. Returns empty if no row matches.
        /// </summary>
        private string GetBonusTypeByRange(string pr_organization_id, decimal value)
        {
            string strResult = string.Empty;
            decimal upper = decimal.Zero;
            foreach (DataRow dr in DataSet.Tables["hr_organization_temp"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (Functions.InListAbsolute(pr_organization_id, dr["temp_10_column_1_nvc"].ToString().Replace("'", "")))
                    {
                        decimal lower = Convert.ToDecimal(dr["applied_percent_0_number_1"]);
                        upper = Convert.ToDecimal(dr["applied_percent_1_number_1"]);
                        if (lower <= value)
                        {
                            if (upper > value)
                            {
                                strResult = dr["bonus_type_id"].ToString();
                                return strResult;
                            }
                        }
                    }
                }
            }
            return strResult;
        }
        /// <summary>
        /// Returns value_rate of the first hr_ethnic row whose pr_organization_type_id equals
        /// value, or zero.
        /// </summary>
        private decimal determinePRBonusTypeIDFromGARRERIADepartmentPoint(string value)
        {
            decimal numPoint = decimal.Zero;
            foreach (DataRow dr in DataSet.Tables["hr_ethnic"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["pr_organization_type_id"].ToString() == value)
                    {
                        return Convert.ToDecimal(dr["value_rate"]);
                    }
                }
            }
            return numPoint;
        }
        /// <summary>
        /// Same as the one-argument version, except the row must also list pr_organization_id in
        /// temp_10_column_1_nvc once quotes are stripped.
        /// </summary>
        private decimal determinePRBonusTypeIDFromGARRERIADepartmentPoint(string value, string pr_organization_id)
        {
            decimal numPoint = decimal.Zero;
            foreach (DataRow dr in DataSet.Tables["hr_ethnic"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (Functions.InListAbsolute(pr_organization_id, dr["temp_10_column_1_nvc"].ToString().Replace("'", "")))
                    {
                        if (dr["pr_organization_type_id"].ToString() == value)
                        {
                            return Convert.ToDecimal(dr["value_rate"]);
                        }
                    }
                }
            }
            return numPoint;
        }
        /// <summary>
        /// Returns the type codes that apply to an organization: it reads the organization's
        /// subofid, then collects pr_organization_type_id from hr_ethnic rows with the same
        /// subofid, a non-empty type code and a positive value_rate. The codes are joined with "|"
        /// and then split by ParseStringbySymbol.
        /// </summary>
        public string[] GetField(string pr_organization_id)
        {
            string sp_id = string.Empty;
            // Rows.Find throws if the pr_organization table has no primary key; an unknown id
            // yields an empty subofid.
            DataRow dr = DataSet.Tables["pr_organization"].Rows.Find(pr_organization_id);
            if (dr != null)
            {
                sp_id = dr["subofid"].ToString();
            }
            string fieldList = string.Empty;
            // A subofid of two characters or fewer is not searched, so such organizations get an
            // empty field list.
            if (sp_id.Length > 2)
            {
                foreach (DataRow drFilter in DataSet.Tables["hr_ethnic"].Rows)
                {
                    if (drFilter.RowState != DataRowState.Deleted)
                    {
                        if (drFilter["subofid"].ToString() == sp_id)
                        {
                            if (drFilter["pr_organization_type_id"].ToString().Length > 0)
                            {
                                if (Convert.ToDecimal(drFilter["value_rate"]) > decimal.Zero)
                                {
                                    if (fieldList.Length == 0)
                                    {
                                        fieldList = drFilter["pr_organization_type_id"].ToString();
                                    }
                                    else
                                    {
                                        fieldList = fieldList + "|" + drFilter["pr_organization_type_id"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return Functions.ParseStringbySymbol(fieldList, "|");
        }
        /// <summary>
        /// Returns applied_percent_4_nvc of the first hr_ethnic row whose pr_organization_type_id
        /// equals value, or an empty string.
        /// </summary>
        private string determineColumntreatmentBbyDB(string value)
        {
            string strResult = string.Empty;
            foreach (DataRow dr in DataSet.Tables["hr_ethnic"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["pr_organization_type_id"].ToString() == value)
                    {
                        return dr["applied_percent_4_nvc"].ToString();
                    }
                }
            }
            return strResult;
        }
        /// <summary>
        /// Finds the applied percent and bonus type for an amount. The column code is mapped to a
        /// treatment code, and rows of pr_bonus_applied_percent in effect on mday_end whose
        /// column_code and applied_percent_4_nvc both equal that code are scanned; the first row
        /// with applied_percent_0_number_1 ≤ amount &lt; applied_percent_1_number_1 wins. Both
        /// outputs are reset first, so no match gives zero and an empty id.
        /// </summary>
        private void GetAppliedPercent(string column_ncc, decimal leveamountABC, string pr_organization_id, ref decimal applied_percent, ref string new_pr_bonus_type_id)
        {
            applied_percent = decimal.Zero;
            new_pr_bonus_type_id = string.Empty;
            string paymentRate = determineColumntreatmentBbyDB(column_ncc);
            string sqls = "SELECT * FROM pr_bonus_applied_percent WHERE effective_date <= " + this.GARRERIAMain.BuildParameterName("effective_date")
                        + " AND column_code = " + this.GARRERIAMain.BuildParameterName("column_code")
                        + " AND (expiry_date IS NULL OR expiry_date >= " + this.GARRERIAMain.BuildParameterName("expiry_date")
                        + ") AND applied_percent_4_nvc = " + this.GARRERIAMain.BuildParameterName("applied_percent_4_nvc");
            DbCommand cmd;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqls);
            // effective_date and expiry_date are both bound to mday_end, so a row counts only if
            // it is in force on the last day of the period; a null expiry_date means open-ended.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "effective_date", DbType.DateTime, mday_end);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "expiry_date", DbType.DateTime, mday_end);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "column_code", DbType.String, paymentRate);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "applied_percent_4_nvc", DbType.String, paymentRate);
            DataTable dtpaymrate = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "hr_organization_temp");
            // The query has no ORDER BY, so when ranges overlap the winner depends on the order
            // the database returns.
            foreach (DataRow dr in dtpaymrate.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    decimal ncc1 = Convert.ToDecimal(dr["applied_percent_0_number_1"]);
                    decimal ncc2 = Convert.ToDecimal(dr["applied_percent_1_number_1"]);
                    if (ncc1 <= leveamountABC)
                    {
                        if (ncc2 > leveamountABC)
                        {
                            applied_percent = Convert.ToDecimal(dr["applied_percent_2_number_1"]);
                            new_pr_bonus_type_id = dr["bonus_type_id"].ToString();
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the rate for a bonus type and organization. It reloads pr_bonus_type_rate with
        /// rows not expired at mday_end, sorted by effective_date, then scans all of them so the
        /// last row listing the organization wins. Example: rows effective in January at 0.03 and
        /// in March at 0.05, both valid, give 0.05. No match returns zero.
        /// </summary>
        public decimal GetRateByBonusType(string bonus_type_id, string pr_organization_id)
        {
            decimal rate = decimal.Zero;
            // Only expiry_date bounds the query, so a row whose effective_date falls after the
            // period still qualifies and, being sorted last, takes precedence.
            string sqls = "SELECT * FROM pr_bonus_type_rate WHERE bonus_type_id = " + this.GARRERIAMain.BuildParameterName("bonus_type_id")
                        + " AND (expiry_date IS NULL OR expiry_date >= " + this.GARRERIAMain.BuildParameterName("expiry_date")
                        + ") ORDER BY effective_date";
            DbCommand cmd;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqls);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "bonus_type_id", DbType.String, bonus_type_id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "expiry_date", DbType.DateTime, mday_end);
            // The shared table is cleared before each reload, so it always holds only the rows for
            // the latest call.
            if (DataSet.Tables["pr_bonus_type_rate"] != null)
            {
                DataSet.Tables["pr_bonus_type_rate"].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "pr_bonus_type_rate");
            foreach (DataRow dr in DataSet.Tables["pr_bonus_type_rate"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (Functions.InListAbsolute(pr_organization_id, dr["temp_10_column_1_nvc"].ToString().Replace("'", "")))
                    {
                        rate = Convert.ToDecimal(dr["rate"]);
                    }
                }
            }
            return rate;
        }
        /// <summary>
        /// Picks a bonus type from the point range table and combines it with the type from the
        /// applied-percent range. The first range row in effective_date order with point_from ≤
        /// pointValue &lt; point_to supplies an id and rate. Indirect organizations keep that
        /// result. For the others the id is remapped and the rate is looked up again by
        /// GetRateByBonusType.
        /// </summary>
        private void SetValueCountDayTotalDirect(decimal pointValue, string range_bonus_type_id, string pr_organization_id, ref string new_pr_bonus_type_id, ref decimal new_count_day_total)
        {
            decimal maxRate = decimal.Zero;
            new_count_day_total = decimal.Zero;
            new_pr_bonus_type_id = string.Empty;
            string organizationType = string.Empty;
            // The organization's subofid decides below whether the range result is returned
            // unchanged.
            DataRow dr = DataSet.Tables["pr_organization"].Rows.Find(pr_organization_id);
            if (dr != null)
            {
                organizationType = dr["subofid"].ToString();
            }
            string sqls = "SELECT * FROM pr_bonus_point_range WHERE effective_date <= " + this.GARRERIAMain.BuildParameterName("effective_date")
                        + " AND (expiry_date IS NULL OR expiry_date >= " + this.GARRERIAMain.BuildParameterName("expiry_date")
                        + ") ORDER BY effective_date";
            DbCommand cmd;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqls);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "effective_date", DbType.DateTime, mday_end);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "expiry_date", DbType.DateTime, mday_end);
            DataTable dtrange = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "temp_pr_bonus_type");
            maxRate = decimal.Zero;
            foreach (DataRow drrange in dtrange.Rows)
            {
                if (drrange.RowState != DataRowState.Deleted)
                {
                    decimal point_from = Convert.ToDecimal(drrange["point_from"]);
                    decimal point_to = Convert.ToDecimal(drrange["point_to"]);
                    if (Convert.ToDecimal(drrange["rate"]) > maxRate)
                    {
                        maxRate = Convert.ToDecimal(drrange["rate"]);
                    }
                    if (point_from <= pointValue)
                    {
                        if (point_to > pointValue)
                        {
                            new_count_day_total = Convert.ToDecimal(drrange["rate"]);
                            new_pr_bonus_type_id = drrange["bonus_type_id"].ToString();
                            break;
                        }
                    }
                }
            }
            // For Hr_Organization_Type.InDirect the rate comes straight from pr_bonus_point_range,
            // and the id is not remapped.
            if (organizationType == Hr_Organization_Type.InDirect)
            {
                return;
            }
            // Point type "000003" adopts the range type, which may be empty; "000005" with range
            // type "000003" stays "000005" and with "000005" becomes "000008"; "000008" stays only
            // with range type "000003". Every other combination, including no point match, clears
            // the id.
            if (new_pr_bonus_type_id == "000003")
            {
                new_pr_bonus_type_id = range_bonus_type_id;
            }
            else if (new_pr_bonus_type_id == "000005")
            {
                if (range_bonus_type_id == "000003")
                {
                    new_pr_bonus_type_id = "000005";
                }
                else if (range_bonus_type_id == "000005")
                {
                    new_pr_bonus_type_id = "000008";
                }
                else
                {
                    new_pr_bonus_type_id = string.Empty;
                }
            }
            else if (new_pr_bonus_type_id == "000008")
            {
                if (range_bonus_type_id == "000003")
                {
                    new_pr_bonus_type_id = "000008";
                }
                else
                {
                    new_pr_bonus_type_id = string.Empty;
                }
            }
            else
            {
                new_pr_bonus_type_id = string.Empty;
            }
            // The final rate comes from pr_bonus_type_rate for the remapped id, replacing the rate
            // read from the point range.
            new_count_day_total = GetRateByBonusType(new_pr_bonus_type_id, pr_organization_id);
        }
        /// <summary>
        /// Returns the id and rate of the first point range, in effective_date order, with
        /// point_from ≤ pointValue &lt; point_to, using only ranges in force on mday_end. No match
        /// leaves zero and an empty id. Example: ranges 0–60 and 60–80 with a value of 60 select
        /// the second.
        /// </summary>
        private void SetValueCountDayTotalDirect(decimal pointValue, string pr_organization_id, ref string new_pr_bonus_type_id, ref decimal new_count_day_total)
        {
            new_count_day_total = decimal.Zero;
            new_pr_bonus_type_id = string.Empty;
            string sqls = "SELECT * FROM pr_bonus_point_range WHERE effective_date <= " + this.GARRERIAMain.BuildParameterName("effective_date")
                        + " AND (expiry_date IS NULL OR expiry_date >= " + this.GARRERIAMain.BuildParameterName("expiry_date")
                        + ") ORDER BY effective_date";
            DbCommand cmd;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqls);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "effective_date", DbType.DateTime, mday_end);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "expiry_date", DbType.DateTime, mday_end);
            DataTable dtrange = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "temp_pr_bonus_type");
            decimal maxRate = decimal.Zero;
            foreach (DataRow drrange in dtrange.Rows)
            {
                if (drrange.RowState != DataRowState.Deleted)
                {
                    decimal point_from = Convert.ToDecimal(drrange["point_from"]);
                    decimal point_to = Convert.ToDecimal(drrange["point_to"]);
                    if (Convert.ToDecimal(drrange["rate"]) > maxRate)
                    {
                        maxRate = Convert.ToDecimal(drrange["rate"]);
                    }
                    if (point_from <= pointValue)
                    {
                        if (point_to > pointValue)
                        {
                            new_count_day_total = Convert.ToDecimal(drrange["rate"]);
                            new_pr_bonus_type_id = drrange["bonus_type_id"].ToString();
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns value_3 of the last pr_bonus_type_value row, by effective_date, that is in force
        /// on mday_end, or an empty string when none are.
        /// </summary>
        private string determineBonusTypeIDByDB(string value)
        {
            string strResult = string.Empty;
            string sqls = "SELECT * FROM pr_bonus_type_value WHERE effective_date <= " + this.GARRERIAMain.BuildParameterName("effective_date")
                        + " AND (expiry_date IS NULL OR expiry_date >= " + this.GARRERIAMain.BuildParameterName("expiry_date")
                        + ") ORDER BY effective_date";
            DbCommand cmd;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqls);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "effective_date", DbType.DateTime, mday_end);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "expiry_date", DbType.DateTime, mday_end);
            DataTable dtcollumsp = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "temp_pr_bonus_type");
            foreach (DataRow dr in dtcollumsp.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    strResult = dr["value_3"].ToString();
                }
            }
            return strResult;
        }
        /// <summary>
        /// Returns the expression text configured for a department: among
        /// pr_bonus_department_expression rows in force on mday_end, the last one in effective_date
        /// order whose department list contains the id supplies value_3. Empty if none match.
        /// </summary>
        private string determinePRBonusTypeIDFromGARRERIADepartment(string value)
        {
            string strResult = string.Empty;
            string sqls = "SELECT * FROM pr_bonus_department_expression WHERE effective_date <= " + this.GARRERIAMain.BuildParameterName("effective_date")
                        + " AND (expiry_date IS NULL OR expiry_date >= " + this.GARRERIAMain.BuildParameterName("expiry_date")
                        + ") ORDER BY effective_date";
            DbCommand cmd;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqls);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "effective_date", DbType.DateTime, mday_end);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "expiry_date", DbType.DateTime, mday_end);
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "temp_pr_bonus_type");
            string departmentList = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                departmentList = string.Empty;
                if (dr.RowState != DataRowState.Deleted)
                {
                    departmentList = dr["garreria_department_list"].ToString();
                    // Encoded line-break tokens in the stored list are turned into "|" so the list
                    // can be searched for the department id.
                    departmentList = departmentList.Replace("&lt;br&gt;", "|");
                    if (Functions.InListAbsolute(value, departmentList))
                    {
                        strResult = dr["value_3"].ToString();
                    }
                }
            }
            return strResult;
        }
        public bool TransferToSalary(string salary_type_id, string listOrganization)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                return false;
            }
        }
        /// <summary>
        /// Scales one organization's bonuses by its fund. bonus_rate = (sum of paymentrate over
        /// rows with non-zero bonus_amount × summed fund_rate) ÷ sum of bonus_amount, and each
        /// row's bonus_total becomes bonus_amount × bonus_rate, so the bonus_totals add up to
        /// paymentrate × fund. Example: 10,000,000 × 0.02 ÷ 400,000 = 0.5, and a 100,000 bonus
        /// becomes 50,000. Changes are saved with UpdateData.
        /// </summary>
        public void SetValueBonusAct(string pr_organization_id)
        {
            decimal bonus_rate = decimal.Zero;
            decimal total_paymentrate = this.SumColumn("paymentrate", "pr_organization_id='" + pr_organization_id + "' AND bonus_amount <> 0");
            decimal total_bonus_amount = this.SumColumn("bonus_amount", "pr_organization_id='" + pr_organization_id + "'");
            decimal fund_rate = decimal.Zero;
            string sqls;
            DbCommand cmd;
            object fundRateSum;
            // When the organization's total bonus_amount is zero or negative, bonus_rate stays
            // zero, and every row of the organization gets a zero count_day_total and bonus_total.
            if (total_bonus_amount > decimal.Zero)
            {
                fund_rate = decimal.Zero;
                sqls = "SELECT SUM(fund_rate) FROM pr_bonus_fund WHERE pr_organization_id = " + this.GARRERIAMain.BuildParameterName("pr_organization_id")
                     + " AND day_start = " + this.GARRERIAMain.BuildParameterName("day_start")
                     + " AND day_end = " + this.GARRERIAMain.BuildParameterName("day_end")
                     + " AND fund_rate IS NOT NULL";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqls);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "pr_organization_id", DbType.String, pr_organization_id);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "day_start", DbType.DateTime, mday_start);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "day_end", DbType.DateTime, mday_end);
                fundRateSum = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
                // A DBNull sum, meaning no fund rows for this organization and exact period,
                // leaves fund_rate at zero and therefore zeroes the bonuses.
                if (fundRateSum != null && fundRateSum != DBNull.Value)
                {
                    fund_rate = Convert.ToDecimal(fundRateSum);
                }
                bonus_rate = (total_paymentrate * fund_rate) / total_bonus_amount;
            }
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (this.IsValidRow(dr))
                {
                    if (dr["pr_organization_id"].ToString() == pr_organization_id)
                    {
                        // count_day_total is overwritten with the shared fund-based rate,
                        // replacing the per-type rate GetEmployee stored there.
                        dr["count_day_total"] = bonus_rate;
                        dr["bonus_total"] = Convert.ToDecimal(dr["bonus_amount"]) * bonus_rate;
                        dr.EndEdit();
                    }
                }
            }
            // Saving happens after every row of the organization has been updated, so the new
            // rates are written together.
            this.UpdateData();
        }
    }
}
