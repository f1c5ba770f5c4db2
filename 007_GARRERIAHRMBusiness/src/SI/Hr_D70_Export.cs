/*
 * Loads the Hr_D70_Export rows for one Ins_period_id into the object's DataSet, along with
 * Employee and Employee_Type lookup tables. The period id and End_date set on the object are bound
 * into LoadData's query, which keeps only rows whose date range covers End_date. It then fills
 * Business_name from a lookup and splits Full_name into three name columns that the SQL adds as
 * blank strings. LoadEmptyData builds the same table shape with no rows. Two helper methods query
 * the Ins_Period table on their own, returning a period's day range or an open/closed code.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.SI
{
    public class Hr_D70_Export : ObjectBase
    {
        /// <summary>
        /// Loads right away using the default field values, so Ins_period_id is empty and End_date
        /// is today; LoadData runs before LoadFields.
        /// </summary>
        public Hr_D70_Export(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_D70_Export")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true, the table is not queried; only the field list is built.
        /// </summary>
        public Hr_D70_Export(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_D70_Export")
        {
            if (!isempty)
            {
                LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds; nothing is queried here.
        /// </summary>
        public Hr_D70_Export(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_D70_Export")
        {
            this.LoadFields();
        }

        /// <summary>
        /// The filter fields must be set before LoadData, because LoadData reads them when it binds
        /// parameters. Only ins_period_id and end_date end up in the query; start_date and
        /// inf_Reason_Type_Id are stored but not bound.
        /// </summary>
        public Hr_D70_Export(GARRERIAMain ftsmain, string ins_period_id, string inf_Reason_Type_Id, DateTime start_date, DateTime end_date)
            : base(ftsmain, "Hr_D70_Export")
        {
            this.Ins_period_id = ins_period_id;
            this.Ins_reason_type_id = inf_Reason_Type_Id;
            this.Start_date = start_date;
            this.End_date = end_date;
            LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// These back Day_Start and Day_End and default to today; nothing else in this class
        /// assigns them.
        /// </summary>
        private DateTime _day_start = DateTime.Today;
        private DateTime _day_end = DateTime.Today;

        public string error = string.Empty;
        /// <summary>
        /// Public filter inputs that LoadData reads each time it runs.
        /// </summary>
        public string Ins_period_id = string.Empty;
        public string Ins_reason_type_id = string.Empty;
        public DateTime Start_date = DateTime.Today;
        public DateTime End_date = DateTime.Today;

        public DateTime Day_Start
        {
            get { return _day_start; }
            set { _day_start = value; }
        }
        public DateTime Day_End
        {
            get { return _day_end; }
            set { _day_end = value; }
        }

        /// <summary>
		/// LoadFields
		/// </summary>
		override public void LoadFields()
        {
            // The list is rebuilt on every call, so repeated calls replace the entries rather than
            // duplicate them. Each entry pairs a column of TableName with the DbType given here.
            // The three name columns added by the queries are not in this list.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Period_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Export_type", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Partner_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Business_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Business_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_type_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Reason_type_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_date", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "End_date", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Health_book_code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Certificate_rdate", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Attached_folder", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Character_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Personal_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Full_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Birthday", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Mother_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Mother_birthday", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Mother_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Father_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Father_birthday", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Father_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Money_tot", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Money_rate", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Money_rate_em", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Policy_title", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Row_no", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Record_status", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_by", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_date", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Last_updated_by", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Last_updated_date", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approved_by", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approved_date", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_id", DbType.String, false));
            this.ExcludedFieldList = "TT nh??m|A";
        }

        /// <summary>
        /// LoadOtherDm
        /// </summary>
        override public void LoadOtherDm()
        {
            string sql = string.Empty;
            #region GetEmployee
            // Each lookup table loads only when it is missing from the DataSet, so a second call
            // neither reloads nor duplicates it.
            if (DataSet.Tables.IndexOf("Employee") < 0)
            {
                if (GARRERIAMain.IsMultiOrganization)
                {
                    // The organization filter text sits right after the table name and is followed
                    // by AND, so it must supply the WHERE clause. In this branch only employees
                    // with a non-empty Personal_id load; the single-organization branch loads the
                    // table with no such condition.
                    sql = "Select * from Employee (nolock) " + GetOrganizationFilter() + " AND isnull(Personal_id,'') <> ''";
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Employee", "Code", GetOrganizationFilter(), sql);
                }
                else
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Employee", "Code", string.Empty);
            }
            #endregion
            #region Employee_Type
            if (DataSet.Tables.IndexOf("Employee_Type") < 0)
            {
                string sql3;
                if (GARRERIAMain.IsMultiOrganization)
                {
                    // Both branches keep only Employee_Type rows whose Character_id equals the
                    // same fixed code. isnull turns NULL codes into empty strings, so those rows
                    // drop out.
                    sql3 = string.Format("Select * from Employee_Type (nolock) {0} AND isnull(Character_id,'') = 'BHXH'", GetOrganizationFilter());
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Employee_Type", "Code", GetOrganizationFilter(), sql3);
                }
                else
                {
                    string filter3 = "Select * from Employee_Type (nolock) WHERE isnull(Character_id,'') = 'BHXH'";
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Employee_Type", "Code", string.Empty, filter3);
                }
            }
            #endregion
            return;
        }

        /// <summary>
        /// LoadEmptyData
        /// </summary>
        override public void LoadEmptyData()
        {
            // The three CAST columns give Family_name, Middle_name and First_name as NVARCHAR(50)
            // strings. This matches LoadData's query, so both methods produce the same table
            // shape.
            string sql = "SELECT A.*, CAST('' AS NVARCHAR(50)) AS Family_name, CAST('' AS NVARCHAR(50)) AS Middle_name, CAST('' AS NVARCHAR(50)) AS First_name FROM Hr_D70_Export A (NOLOCK) WHERE 1 = 1{0}";
            // AND 1 = 0 returns no rows but still carries the column schema into the DataSet.
            sql = string.Format(sql, " AND 1 = 0");
            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.TableName);
            // The lookup tables load after the main table.
            LoadOtherDm();
        }

        /// <summary>
        /// LoadData
        /// </summary>
        override public void LoadData()
        {
            // An empty reason type becomes "All"; the query below does not filter on this field.
            if (this.Ins_reason_type_id == string.Empty)
            {
                this.Ins_reason_type_id = "All";
            }
            string sql = string.Empty;
            // The inner query B adds the blank name columns. The outer alias A lets the
            // organization join and the period filter refer to the wrapped result.
            sql = "SELECT A.* FROM (SELECT B.*, CAST('' AS NVARCHAR(50)) AS Family_name, CAST('' AS NVARCHAR(50)) AS Middle_name, CAST('' AS NVARCHAR(50)) AS First_name FROM Hr_D70_Export B (NOLOCK) {0}";
            sql = string.Format(sql, "WHERE 1 = 1");
            // A row qualifies when it starts on or before End_date and has no end or ends on or
            // after it. Example with End_date bound to 31 March: a row starting 1 January with a
            // NULL End_date qualifies; one ending 15 March does not; one starting 1 April does
            // not. The same parameter name appears three times but is bound only once below.
            sql = sql + " AND B.Start_date <= " + this.GARRERIAMain.BuildParameterName("End_date")
                + " AND (B.End_date IS NULL OR B.End_date >= " + this.GARRERIAMain.BuildParameterName("End_date")
                + ") AND YEAR(B.Start_date) <= YEAR(" + this.GARRERIAMain.BuildParameterName("End_date")
                + ")) A ";
            // The organization join applies only when the system is multi-organization and the
            // user's OrganizationID is the literal "xxx"; otherwise only the period filter
            // applies.
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID == "xxx")
            {
                string filterGroup = this.GetOrganizationFilter();
                // The ORG. prefix keeps the column unambiguous, since both A and ORG have
                // Organization_id. The filter is placed where a WHERE clause begins, and the
                // period condition is appended to it with AND.
                filterGroup = filterGroup.Replace("Organization_id", "ORG.Organization_id");
                sql = sql + "INNER JOIN Organization ORG (NOLOCK) ON ORG.Organization_id = A.Organization_id " + filterGroup
                    + " AND A.Period_id = " + this.GARRERIAMain.BuildParameterName("Ins_period_id");
            }
            else
            {
                sql = sql + "WHERE A.Period_id = " + this.GARRERIAMain.BuildParameterName("Ins_period_id");
            }

            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cm, "Ins_period_id", DbType.String, this.Ins_period_id);
            this.GARRERIAMain.DbMain.AddInParameter(cm, "End_date", DbType.DateTime, this.End_date);
            // Clearing first keeps a reload from holding old rows alongside the new ones in the
            // same table.
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.TableName);
            // DataTable is reassigned because LoadDataSet may have created the table on the first
            // load.
            this.DataTable = this.DataSet.Tables[this.TableName];
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Reading the fields of a deleted row throws DeletedRowInaccessibleException, so
                // those rows are skipped.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Business_name is filled from the Organization_name lookup keyed by
                    // Business_id, overwriting whatever value the table stored.
                    dr["Business_name"] = this.GARRERIAMain.MsgManager.LookUpValue("Organization_name", dr["Business_id"].ToString());
                    // The split is on single spaces, so consecutive spaces produce empty parts
                    // that count toward the length.
                    string[] sp = dr["Full_name"].ToString().Split(' ');
                    // The parts are taken from the end. Example: "A B C D" splits into 4 parts,
                    // giving Family_name "D", Middle_name "C" and First_name "B"; "A" is not
                    // copied.
                    if (sp.Length > 2)
                    {
                        dr["Family_name"] = sp[sp.Length - 1];
                        dr["Middle_name"] = sp[sp.Length - 2];
                        dr["First_name"] = sp[sp.Length - 3];
                    }
                    else if (sp.Length == 2)
                    {
                        dr["Family_name"] = sp[0];
                        dr["Middle_name"] = sp[1];
                    }
                    else if (sp.Length == 1)
                    {
                        dr["Family_name"] = sp[0];
                    }
                    dr.EndEdit();
                }
            }
        }
        public override void SetRole()
        {

        }
        /// <summary>
        /// Looks up the period, with the organization filter applied to the derived table A. If
        /// nothing is found, it returns false and both dates stay as today. Otherwise it returns
        /// true with the first row's dates. A NULL day_start or day_end makes Convert.ToDateTime
        /// throw.
        /// </summary>
        public bool Check_Ins_Period(string Ins_Period_id, out DateTime day_start, out DateTime day_end)
        {
            bool rs = false;
            day_start = DateTime.Today;
            day_end = DateTime.Today;
            string sql = "SELECT day_start, day_end, is_closed FROM (SELECT * FROM Ins_Period (NOLOCK) WHERE Ins_period_id = "
                + this.GARRERIAMain.BuildParameterName("Ins_period_id") + ") A " + this.GetOrganizationFilter();
            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cm, "Ins_period_id", DbType.String, Ins_Period_id);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cm, "query");
            if (dt.Rows.Count == 0)
                rs = false;
            else
            {
                day_start = Convert.ToDateTime(dt.Rows[0]["day_start"]);
                day_end = Convert.ToDateTime(dt.Rows[0]["day_end"]);
                rs = true;
            }
            return rs;
        }
        /// <summary>
        /// Runs the same query as Check_Ins_Period. It returns 0 when the period is not found, 1
        /// when is_closed is 0, and 2 for any other value. Without braces, the else belongs to the
        /// inner if, so the not-found case stays 0. A NULL is_closed makes Convert.ToInt16 throw.
        /// </summary>
        public short Check_Ins_Period_Is_Closed(string Ins_Period_id)
        {
            short rs = 0;
            string sql = "SELECT day_start, day_end, is_closed FROM (SELECT * FROM Ins_Period (NOLOCK) WHERE Ins_period_id = "
                + this.GARRERIAMain.BuildParameterName("Ins_period_id") + ") A " + this.GetOrganizationFilter();
            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cm, "Ins_period_id", DbType.String, Ins_Period_id);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cm, "query");
            if (dt.Rows.Count > 0)
                if (Convert.ToInt16(dt.Rows[0]["is_closed"]) == 0)
                    rs = 1;
                else
                    rs = 2;
            return rs;
        }
    }
}
