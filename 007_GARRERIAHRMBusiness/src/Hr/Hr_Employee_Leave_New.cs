/*
 * Loads and shapes leave records for an HR screen around a period held in Start_date and End_date.
 * LoadData runs two queries into the inherited DataSet: one fills the helper table Hr_Hour_Type_2,
 * and one fills the table named by TableName from the Hr_Employee_Leave_New view, narrowed by the
 * user's organization. LoadData and LoadEmptyData both end in LoadOtherDm, which adds reference
 * tables only when they are missing; RefreshDm reloads two of them every time. Constructors either
 * query at once, skip loading, or wrap a DataSet handed in, and each one ends with LoadFields.
 * Setting the dates does not requery; call LoadData afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_New : ObjectBase
    {
        #region declare variable

        /// <summary>
        /// Lower bound of the search period; it defaults to today, so a query made right after
        /// construction covers today only.
        /// </summary>
        DateTime mStart_date = DateTime.Today; //Biến ngày bắt đầu tìm kiếm
        /// <summary>
        /// The initial value is replaced in every constructor by GetOrganizationFilter, so it only
        /// matters before the base constructor finishes.
        /// </summary>
        public string mOrganizationFilter = @"B_1";
        DateTime mEnd_date = DateTime.Today; //Biến ngày kết thúc tìm kiếm
        #endregion declare variable

        #region khởi tạo
        public Hr_Employee_Leave_New(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Employee_Leave_New")
        {
            // Load bien cau hinh.
            mOrganizationFilter = GetOrganizationFilter();

            // With both dates still at today, the helper query spans the whole current year
            // (January 1 to December 31), while the main query matches today only.
            LoadData();

            LoadFields();
        }


        public Hr_Employee_Leave_New(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Leave_New")
        {
            // Load bien cau hinh.
            mOrganizationFilter = GetOrganizationFilter();

            // When isempty is true nothing is queried, and the DataSet stays as the base
            // constructor left it until LoadData or LoadEmptyData is called.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet supplied by the caller without querying, so the caller's tables are used
        /// as they are.
        /// </summary>
        public Hr_Employee_Leave_New(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Employee_Leave_New", (GARRERIAConstant.BeOrganization != 0))
        {
            // Load bien cau hinh.
            mOrganizationFilter = GetOrganizationFilter();

            LoadFields();
        }

        /// <summary>
        /// Like the previous constructor, but the data lives under the caller's table name rather
        /// than the default one.
        /// </summary>
        public Hr_Employee_Leave_New(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Hr_Employee_Leave_New")
        {
            // Load bien cau hinh.
            mOrganizationFilter = GetOrganizationFilter();
            LoadFields();
        }
        #endregion khởi tạo

        #region properties

        // ngày bắt đầu tìm kiếm
        public System.DateTime Start_date
        {
            // Read by LoadData both as an exact bound and to derive the year start.
            get
            {
                return this.mStart_date;
            }
            set
            {
                this.mStart_date = value;
            }
        }
        // ngày kết thúc tìm kiếm
        public System.DateTime End_date
        {
            get
            {
                return this.mEnd_date;
            }
            // Only stores the value; the loaded rows keep the old period until LoadData runs
            // again.
            set
            {
                this.mEnd_date = value;
            }
        }
        #endregion properties

        #region load
        // Load field collection
        public override void LoadFields()
        {
            // The list is rebuilt on every call, so repeated calls do not pile up duplicate field
            // entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "In_organization_id"
     , DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_ot"
     , DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_employee_planning_id"
     , DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type_id"
     , DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_status"
     , DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Comment"
     , DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_plan_hour_ot_id"
     , DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_special"
     , DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_approve"
     , DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_level"
     , DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Next_approve_level"
     , DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_name"
     , DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_custom"
     , DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_date"
     , DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_by"
     , DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SPECIAL_LEAVE_CAT"
     , DbType.String, true));
            // Unlike the other date fields, this one is registered as DbType.Date rather than
            // DateTime.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MARRIAGE"
     , DbType.Date, true));
        }
        // Load bang tim kiem
        public override void LoadData()
        {
            // Widens the lower bound to January 1 of the start year, so the "start" and "end"
            // parameters always cover whole calendar years, whatever days are chosen.
            DateTime start = new DateTime(mStart_date.Year, 1, 1);

            DateTime end = new DateTime(mEnd_date.Year, 12, 31);

            #region field collection

            // Name and metadata-expression pairs plus the view name; ConvertHelper builds the
            // helper query's SQL from them.
            string[] arr = ConvertHelper.ArrayMaker(13);
            arr[0] = "Hr_employee_id";
            arr[1] = GARRERIAMain.SystemMetadata.GetLibraryFields("Hr_employee_id", "Hr_employee", "Id"); ;
            arr[2] = "Hr_employee_name";
            arr[3] = GARRERIAMain.SystemMetadata.GetLibraryFields("Hr_employee_name", "Hr_employee", "Name");  ;
            arr[4] = "Organization_id";
            arr[5] = GARRERIAMain.SystemMetadata.GetLibraryFields("Organization_id", "B_Organization", "Id");
            arr[6] = "Organization_name";
            arr[7] = GARRERIAMain.SystemMetadata.GetLibraryFields("Organization_name", "B_Organization", "Name");
            arr[8] = "employee_organization";
            // The shared organization filter refers to [Id]; it is rewritten to [Organization_id]
            // so that it applies to this query's column.
            arr[9] = GetOrganizationFilter().Replace("[Id]", "[Organization_id]");
            arr[10] = "pr_organization";
            arr[11] = GetPrOrganizationFilter().Replace("[Id]", "[PR_Organization_id]");
            arr[12] = "Hr_Employee_Leave_New";
            string sql = ConvertHelper.StringArrayToString(arr);

            #endregion field collection

            // The four parameters give the query both the whole-year span (start, end) and the
            // exact chosen bounds (Start_date, End_date).
            DbCommand dbcomm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(dbcomm, "end", DbType.DateTime, end);
            GARRERIAMain.DbMain.AddInParameter(dbcomm, "start", DbType.DateTime, start);
            GARRERIAMain.DbMain.AddInParameter(dbcomm, "Start_date", DbType.DateTime, mStart_date);
            GARRERIAMain.DbMain.AddInParameter(dbcomm, "End_date", DbType.DateTime, mEnd_date);


            // Emptied first so that a second LoadData does not leave the previous period's rows
            // beside the new ones.
            if (DataSet.Tables["Hr_Hour_Type_2"] != null)
            {
                DataSet.Tables["Hr_Hour_Type_2"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcomm, DataSet, "Hr_Hour_Type_2");
            DataTable tb = DataSet.Tables["Hr_Hour_Type_2"];
            // Organization_id becomes the key, so each organization may appear only once in the
            // result; a repeated id makes this assignment throw.
            tb.PrimaryKey = new DataColumn[] { DataSet.Tables["Hr_Hour_Type_2"].Columns["Organization_id"] };
            // Marks the freshly loaded rows as unchanged so they are not treated as pending
            // inserts.
            DataSet.Tables["Hr_Hour_Type_2"].AcceptChanges();

            arr = ConvertHelper.ArrayMaker(7);
            arr[0] = "Select distinct * from ";
            arr[1] = "Hr_Employee_Leave_New";
            // The parameter names are swapped at binding below: @End_date carries mStart_date and
            // @Start_date carries mEnd_date, so this reads as Start_date_view between the chosen
            // start and end.
            arr[2] = " where Start_date_view between @End_date and @Start_date and ([PR_Organization_id] like '%' + @User_organization_id + '%')";
            // Users whose organization code starts with "B_1" get an extra restriction on top of
            // the PR_Organization_id match.
            if (GARRERIAMain.IdManager.GetOrganizationIdByCode(TableName, GARRERIAMain.UserInfo.OrganizationID).StartsWith(@"B_1"))
            {
                 // Inserts a condition in front of the existing PR_Organization_id test:
                 // Organization_id must belong to an organization flagged IsEmployee = '1', or be
                 // the empty string.
                 arr[2] = StringHelper.Replace(arr[2], "[PR_Organization_id] like '%", @"[Organization_id] in((select Id from B_Organization where IsEmployee = '1' ) union all select '') and [PR_Organization_id] like '%");
            }
            arr[3] = " and Hr_plan_hour_ot_id ='";
            // Only rows with this fixed Hr_plan_hour_ot_id value are returned.
            arr[4] = "22";
            arr[5] = "'";
            arr[6] = GetEndQuerryString();

            sql = ConvertHelper.StringArrayToString(arr);

            dbcomm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);


            // Deliberately crossed with the WHERE clause above; after binding, the lower bound is
            // mStart_date and the upper bound is mEnd_date.
            GARRERIAMain.DbMain.AddInParameter(dbcomm, "End_date", DbType.DateTime, mStart_date);
            GARRERIAMain.DbMain.AddInParameter(dbcomm, "Start_date", DbType.DateTime, mEnd_date);
            // Used in a LIKE '%...%' test, so any PR_Organization_id that contains the user's
            // organization id as a substring matches.
            GARRERIAMain.DbMain.AddInParameter(dbcomm, "User_organization_id", DbType.String, GARRERIAMain.UserInfo.OrganizationID);

            // Cleared for the same reason as the helper table, so reloads replace rather than
            // append.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcomm, this.DataSet, this.TableName);
            // Keeps the DataTable property pointing at the table just filled, which other members
            // of the class read.
            this.DataTable = DataSet.Tables[TableName];


            DataTable.AcceptChanges();

            // Accepting on the whole DataSet also settles any pending changes in tables this
            // method did not load.
            DataSet.AcceptChanges();

            // Runs after the main load so the reference tables exist whether or not they were
            // already present.
            LoadOtherDm();
        }

        // load table trong

        public override void LoadEmptyData()
        {
            // The always-false condition returns no rows, so only the table's column layout is
            // loaded.
            string sql = "select * from " + TableName + " where 1 =0";

            DbCommand dbcomm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(dbcomm, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[TableName];

            #region Hr_Hour_Type_2

            // Rebuilds by hand the shape of the helper table the LoadData query would give;
            // Organization_id is the only column left without an empty-string default.
            DataTable dt = new DataTable("Hr_Hour_Type_2");
            DataColumn dc = new DataColumn("Organization_id", System.Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("Organization_name", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            dt.Columns.Add(dc);
            dc = new DataColumn("Hr_employee_id", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            dt.Columns.Add(dc);
            dc = new DataColumn("Hr_employee_name", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            dt.Columns.Add(dc);
            dc = new DataColumn("Created_id", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            dt.Columns.Add(dc);
            dc = new DataColumn("Created_name", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            dt.Columns.Add(dc);
            dc = new DataColumn("Date_from", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            dt.Columns.Add(dc);
            dc = new DataColumn("Date_to", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            dt.Columns.Add(dc);
            dc = new DataColumn("Hr_hour_type_name", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            dt.Columns.Add(dc);
            dc = new DataColumn("Hr_shift_id", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            dt.Columns.Add(dc);
            dc = new DataColumn("Hr_shift_name", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            dt.Columns.Add(dc);
            dc = new DataColumn("Hr_planning_type_name", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            dt.Columns.Add(dc);
            dc = new DataColumn("Leave_hour", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            dt.Columns.Add(dc);
            dc = new DataColumn("HOURS_ID", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            dt.Columns.Add(dc);

            // Tables.Add throws if a table with this name is already in the DataSet, so this path
            // expects a DataSet without it.
            DataSet.Tables.Add(dt);
            #endregion Hr_Hour_Type_2

            #region Organization

            DataTable tbpr3 = new DataTable("Organization");
            dc = new DataColumn("Organization_id", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            tbpr3.Columns.Add(dc);
            dc = new DataColumn("Organization_name", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            tbpr3.Columns.Add(dc);
            dc = new DataColumn("Status", System.Type.GetType("System.Boolean"));
            dc.DefaultValue = 0;
            tbpr3.Columns.Add(dc);
            DataSet.Tables.Add(tbpr3);

            // Looked up again by name; it is the same object just added, and its key makes
            // Organization_id unique.
            tbpr3 = DataSet.Tables["Organization"];
            tbpr3.PrimaryKey = new DataColumn[] { DataSet.Tables["Organization"].Columns["Organization_id"] };

            #endregion Organization

            // Because Organization was added just above, LoadOtherDm skips loading it and only
            // fills the other reference tables.
            LoadOtherDm();
        }


        public override void SetRole()
        {
            // Chooses which permission constant governs this object depending on whether the newer
            // security scheme is on.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_LEAVE;
            }
            else
            {
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_EMPLOYEE_LEAVE;
            }
        }
        #endregion load

        #region other load

        //Load Reference DataMember
        public override void LoadOtherDm()
        {
            //Load the organization
            if (this.DataSet.Tables.IndexOf(@"Organization") < 0)
            {
                // Each reference table is loaded only when absent, so tables already supplied by a
                // caller or created by LoadEmptyData are kept.
                if (GARRERIAMain.TablePr_Hr_Organization != null)
                {
                    // Copy gives this DataSet its own table with the data, so local edits do not
                    // change the shared cached table.
                    this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                else
                {
                    string[] arr = ConvertHelper.ArrayMaker(9);
                    arr[0] = "Select distinct * from ";
                    // Unions the organizations from both filters; UNION plus DISTINCT drops
                    // duplicate id, name and status rows.
                    arr[1] = "(SELECT [Organization_id],[Organization_name],Status FROM " + GetOrganizationFilter() + " Union SELECT [Organization_id],[Organization_name],Status FROM " + GetPrOrganizationFilter();

                    arr[7] = ") AS uni_tables";
                    string sql = ConvertHelper.StringArrayToString(arr);

                    // Loaded under the name Organization and keyed on Organization_id.
                    System.Data.DataTable tb = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Organization", TableNameDefaul, "Organization_id", sql);

                }
            }
            //Load the id management
            if (DataSet.Tables.IndexOf("Hr_Id_Management_TNIT") < 0)
            {
                // After the table loads, one extra row is built and appended to it.
                DataTable tbHr_Id_Management_TNIT = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Id_Management_TNIT", TableNameDefaul, "Hr_Id_Management_id");
                DataRow drHr_Id_Management_TNIT = DataSet.Tables["Hr_Id_Management_TNIT"].NewRow();
                // Fills each column of the new row with a type-based default so no column is left
                // null: empty string for text, today for DateTime, and 0 for everything else.
                foreach (DataColumn dc in DataSet.Tables["Hr_Id_Management_TNIT"].Columns)
                {
                    if (ConvertHelper.CDataType(dc.DataType, System.Type.GetType("System.String")))
                    {
                        drHr_Id_Management_TNIT[dc.ColumnName] = string.Empty;
                    }
                    else if (ConvertHelper.CDataType(dc.DataType, System.Type.GetType("System.DateTime")))
                    {
                        drHr_Id_Management_TNIT[dc.ColumnName] = DateTime.Today.Date;
                    }
                    else
                    {
                        drHr_Id_Management_TNIT[dc.ColumnName] = 0;
                    }
                }
                // Fixed values for the appended row's key and two other columns, set over the
                // defaults.
                drHr_Id_Management_TNIT["Hr_Id_Management_id"] = "12213164";
                drHr_Id_Management_TNIT["Currently"] = "F";
                drHr_Id_Management_TNIT["Leave_Rec_time"] = "12213164";
                DataSet.Tables["Hr_Id_Management_TNIT"].Rows.Add(drHr_Id_Management_TNIT);
                // The key is set only after the extra row is added, so its id must differ from
                // every id already loaded.
                DataSet.Tables["Hr_Id_Management_TNIT"].PrimaryKey = new DataColumn[] { DataSet.Tables["Hr_Id_Management_TNIT"].Columns["Hr_Id_Management_id"] };
                // Makes the appended row count as unchanged, so it is not saved back as a new
                // record.
                DataSet.Tables["Hr_Id_Management_TNIT"].AcceptChanges();
            }
            // Loaded only when absent here; RefreshDm reloads it whether or not it exists.
            if (DataSet.Tables.IndexOf("Hr_Hour_Type") < 0)
            {
                DataTable tbHr_Hour_Type = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Hour_Type", TableNameDefaul, "Hr_Hour_Type_id");
            }
        }
        #endregion

        #region refresh

        // Refresh reference DataMember
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads both tables without checking whether they are
            // already present.
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee_Hour_Count_New", TableNameDefaul, "Hr_employee_id");

            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Hour_Type", TableNameDefaul, "Hr_Hour_Type_id");
        }
        #endregion refresh
    }
}
