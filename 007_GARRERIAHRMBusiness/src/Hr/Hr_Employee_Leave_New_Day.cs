/*
 * Fills one DataSet with several employee tables for a chosen start date, a table of meeting rows,
 * and a master employee table, then adds lookup tables for organizations, shifts and blocks.
 * LoadData runs four side queries, each into its own table that is cleared first and keyed
 * afterward, then loads the master table. It then copies shift IDs and codes for two shift slots
 * onto the master rows. Start_date and End_date supply the date parameters, so they must be set
 * before LoadData runs to take effect. Constructors either query immediately with today's dates or
 * wrap a DataSet the caller supplies.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;

#endregion

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Leave_New_Day : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Defaults to today and is read by every date-filtered query in LoadData, so constructors
        /// that load immediately always query for the current day.
        /// </summary>
        private DateTime mStart_date = DateTime.Today;
        /// <summary>
        /// Feeds only the Are_Finished_date and END_START_TIME parameters of the master query; none
        /// of the four side queries read it.
        /// </summary>
        private DateTime mEnd_date = DateTime.Today;

        /// <summary>
        /// Computed once in each constructor; LoadOtherDm calls GetOrganizationFilter again rather
        /// than reading this field.
        /// </summary>
        public string mOrganizationFilter = "";

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        public Hr_Employee_Leave_New_Day(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Employee")
        {
            // The order here is filter first, then a full load with the default dates, then the
            // field list.
            mOrganizationFilter = GetOrganizationFilter();
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        public Hr_Employee_Leave_New_Day(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee")
        {
            mOrganizationFilter = GetOrganizationFilter();
            // Passing true skips every query, so none of the tables LoadData fills exist yet; the
            // field list is still built.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ds">Bảng thông tin </param>
        public Hr_Employee_Leave_New_Day(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Employee", true)
        {
            // No query runs, so the supplied DataSet must already hold whatever tables the caller
            // reads.
            mOrganizationFilter = GetOrganizationFilter();
            LoadFields();
        }

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ds">Bảng thông tin </param>
        public Hr_Employee_Leave_New_Day(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Hr_Employee")
        {
            // Also builds no data; only the filter and field list are set up around the caller's
            // DataSet and table name.
            mOrganizationFilter = GetOrganizationFilter();
            LoadFields();
        }

        /// <summary>
        /// Ngày bắt đầu
        /// </summary>
        public DateTime Start_date
        {
            get
            {
                return mStart_date;
            }
            set
            {
                // Setting the date does not reload anything; call LoadData afterwards to query
                // with the new value.
                mStart_date = value;
            }

        }

        /// <summary>
        /// Ngày kết thúc
        /// </summary>
        public DateTime End_date
        {
            get
            {
                return mEnd_date;
            }
            set
            {
                // Like Start_date, a new value takes effect only on the next LoadData call.
                mEnd_date = value;
            }
        }

        #region Base Method

        /// <summary>
        /// Nạp trường theo nghiệp vụ
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so repeated calls do not duplicate entries; nine
            // fields are registered, and Holiday_Amount is the only numeric one.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Shift_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Shift_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Holiday_Amount", DbType.Double, false));
        }

        /// <summary>
        /// Nạp Dữ liệu
        /// </summary>
        public override void LoadData()
        {

            #region GetChild

            // Each fragment but the last ends in AND, and joining them with newlines yields one
            // WHERE chain; the last fragment carries both the department test and the Is_ESM test,
            // so no AND is left dangling. The single Organization_ID parameter is used both as a
            // LIKE prefix and as an exact match on Pr_Department_ID.
            var tableEditFields = new[] {
                    TableName + ".IS_VISIBLE = 1 AND",
                    TableName + ".Employee_ID = @Employee_ID AND",
                    TableName + ".WORKING_STATUS <= @WorkingStatus AND",
                    TableName + ".Organization_ID LIKE @Organization_ID + '%' AND",
                    TableName + ".Is_External = '1' AND",
                    "Pr_Department_ID = @Organization_ID" +
                    " AND IsNull(" + TableName + ".Is_ESM,'0') = '0'"
                };

            // MeetKey is Employee_Code cast to varchar(10) followed by Start_date in style 103
            // (dd/mm/yyyy). Longer codes are cut to ten characters, so two codes that share their
            // first ten characters give the same key on the same date. RowNumber follows the same
            // sort order as the ORDER BY.
            string mySelectChildQuery = "SELECT row_number() over " +
                "(order by " + SortChildInfo.SortOrder + ") AS RowNumber," +
                " *, convert(varchar(10),Employee_Code) +  convert(varchar(10),Start_date,103) as MeetKey " +
                " FROM " + TableName +
                " WHERE " + String.Join(Environment.NewLine, tableEditFields) +
                " AND Start_date = @Start_date order by " + SortChildInfo.SortOrder;

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(mySelectChildQuery);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_ID", DbType.String, "");
            // Working status is capped at IS_IN_CONTRACT here, whereas the second query uses
            // ARE_FINISHED as its cap.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "WorkingStatus", DbType.Double, Hr_DOMWORKING_STATUS.IS_IN_CONTRACT);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Organization_ID", DbType.String, RoleOrganization);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Start_date", DbType.DateTime, mStart_date);
            // LoadDataSet fills into an existing table, so without this Clear, rows from an
            // earlier Start_date could remain next to the new ones.
            if (DataSet.Tables["Hr_Employee_Temp_1"] != null)
                DataSet.Tables["Hr_Employee_Temp_1"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "Hr_Employee_Temp_1");
            // The key is Employee_Code, and setting it throws if the loaded codes are duplicated
            // or null.
            DataSet.Tables["Hr_Employee_Temp_1"].PrimaryKey = new[] { DataSet.Tables["Hr_Employee_Temp_1"].Columns["Employee_Code"] };

            #endregion

            #region  Đã nghỉ

            // This has the same shape as the first query but drops the IS_VISIBLE and Is_External
            // conditions.
            var tableEditFields2 = new[] {
                    TableName + ".Employee_ID = @Employee_ID AND",
                    TableName + ".WORKING_STATUS <= @WorkingStatus AND",
                    TableName + ".Organization_ID LIKE @Organization_ID + '%' AND",
                    "Pr_Department_ID = @Organization_ID" +
                    " AND IsNull(" + TableName + ".Is_ESM,'0') = '0'"
                };

            // Sorts with SortInfo rather than SortChildInfo, unlike the other three queries.
            string mySelectChildQuery2 = "SELECT row_number() over " +
                "(order by " + SortInfo.SortOrder + ") AS RowNumber," +
                " *, convert(varchar(10),Employee_Code) +  convert(varchar(10),Start_date,103) as MeetKey " +
                " FROM " + TableName +
                " WHERE " + String.Join(Environment.NewLine, tableEditFields2) +
                " AND Start_date = @Start_date order by " + SortInfo.SortOrder;

            DbCommand dbCommand2 = GARRERIAMain.DbMain.GetSqlStringCommand(mySelectChildQuery2);

            GARRERIAMain.DbMain.AddInParameter(dbCommand2, "Employee_ID", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(dbCommand2, "WorkingStatus", DbType.Double, Hr_DOMWORKING_STATUS.ARE_FINISHED);
            GARRERIAMain.DbMain.AddInParameter(dbCommand2, "Organization_ID", DbType.String, RoleOrganization);
            GARRERIAMain.DbMain.AddInParameter(dbCommand2, "Start_date", DbType.DateTime, mStart_date);
            if (DataSet.Tables["Hr_Employee_Temp_3"] != null)
                DataSet.Tables["Hr_Employee_Temp_3"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand2, DataSet, "Hr_Employee_Temp_3");
            DataSet.Tables["Hr_Employee_Temp_3"].PrimaryKey = new[] { DataSet.Tables["Hr_Employee_Temp_3"].Columns["Employee_Code"] };

            #endregion

            #region GetChild

            // There is no Start_date equality here. Instead a row is kept when ARE_FINISHED is
            // empty, when its dd/mm/yyyy value converted to a date falls on or after the start
            // date, or when HOLIDAY_AMOUNT is positive. IS_ESM_FULL = 1 must also hold.
            var tableEditFields3 = new[] {
                    "(ARE_FINISHED = '' OR Convert(Date,ARE_FINISHED,103) >= " + "@START_DATE OR HOLIDAY_AMOUNT > 0) AND",
                    "IS_ESM_FULL = 1 AND",
                    TableName + ".IS_VISIBLE = 1 AND",
                    "Pr_Department_ID = @Organization_ID" + " AND",
                    TableName + ".Organization_ID LIKE @Organization_ID + '%' AND",
                    ("IsNull(" + TableName + ".Is_ESM,'0') = '0'")
                };

            string mySelectChildQuery3 = "SELECT row_number() over " +
                "(order by " + SortChildInfo.SortOrder + ") AS RowNumber," +
                " *, convert(varchar(10),Employee_Code) +  convert(varchar(10),Start_date,103) as MeetKey " +
                " FROM " + TableName +
                " WHERE " + String.Join(Environment.NewLine, tableEditFields3) +
                " order by " + SortChildInfo.SortOrder;

            DbCommand dbCommand3 = GARRERIAMain.DbMain.GetSqlStringCommand(mySelectChildQuery3);

            GARRERIAMain.DbMain.AddInParameter(dbCommand3, "Start_date", DbType.DateTime, mStart_date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand3, "Organization_ID", DbType.String, RoleOrganization);
            if (DataSet.Tables["Hr_Employee_Temp"] != null)
                DataSet.Tables["Hr_Employee_Temp"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand3, DataSet, "Hr_Employee_Temp");
            // Unlike the two tables above, this one is keyed on Employee_ID.
            DataSet.Tables["Hr_Employee_Temp"].PrimaryKey = new[] { DataSet.Tables["Hr_Employee_Temp"].Columns["Employee_ID"] };

            #endregion

            #region Get Child Match

            // There is no WHERE clause, so the whole Hr_Meet_Employee table is read regardless of
            // Start_date. The MeetKey formula matches the employee queries, so rows can be paired
            // by that key.
            string mySelectChildQuery4 = "SELECT row_number() over " +
                "(order by " + SortChildInfo.SortOrder + ") AS RowNumber," +
                " *, convert(varchar(10),Employee_Code) +  convert(varchar(10),Start_date,103) as MeetKey " +
                " FROM " + "Hr_Meet_Employee";

            DbCommand dbCommand4 = GARRERIAMain.DbMain.GetSqlStringCommand(mySelectChildQuery4);

            if (DataSet.Tables["Hr_Meet_Employee"] != null)
                DataSet.Tables["Hr_Meet_Employee"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand4, DataSet, "Hr_Meet_Employee");
            // MeetKey must be unique across the whole table, or setting the key throws.
            DataSet.Tables["Hr_Meet_Employee"].PrimaryKey = new[] { DataSet.Tables["Hr_Meet_Employee"].Columns["MeetKey"] };

            #endregion

            // Clearing before the reload keeps rows from an earlier date from mixing with the new
            // result.
            if (DataTable != null)
                DataTable.Clear();
            
            mySelectQuery = SqlStringUtils.GetMasterSqlString(GARRERIAMain.IdManager, TableName, GARRERIAMain.UserInfo.OrganizationID);
            // When the master id for this table and the user's organization begins with
            // RootLocalOrg, occurrences of RoleOrganization in the query are replaced by that id
            // with its RootLocalOrg part swapped for RootGlobalOrgId.
            if (GARRERIAMain.IdManager.GetMasterId(TableName, GARRERIAMain.UserInfo.OrganizationID).ToString().StartsWith(Base.Systems.BaseConstant.RootLocalOrg))
            {
                mySelectQuery = SqlStringUtils.Replace(mySelectQuery, RoleOrganization, GARRERIAMain.IdManager.GetMasterId(TableName, GARRERIAMain.UserInfo.OrganizationID).Replace(Base.Systems.BaseConstant.RootLocalOrg, Base.Systems.BaseConstant.RootGlobalOrgId));
            }

            
            mySelectQuery = SqlStringUtils.ReplaceFrom(mySelectQuery);
            

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(mySelectQuery);

            // The query gets five parameters, and End_date supplies two of them.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Status", DbType.Double, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Start_date", DbType.DateTime, mStart_date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Are_Finished_date", DbType.DateTime, mEnd_date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "END_START_TIME", DbType.DateTime, mEnd_date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Organization_ID", DbType.String, RoleOrganization);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The Employee_ID key is what lets the loop below use Rows.Find; setting it throws if
            // IDs repeat.
            DataTable.PrimaryKey = new[] { DataTable.Columns["Employee_ID"] };
            
            if (DataSet.Tables["Hr_Employee_Match"] != null)
                DataSet.Tables["Hr_Employee_Match"].Clear();
            // The same command runs again into a second table, which gives an identical row set to
            // read shift values from while the master rows are written.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "Hr_Employee_Match");
            DataSet.Tables["Hr_Employee_Match"].AcceptChanges();
            foreach (DataRow dataRowTemp in DataSet.Tables["Hr_Employee_Match"].Rows)
            {
                // Find depends on the key set above; match rows with no master counterpart are
                // skipped.
                var dataRow = DataTable.Rows.Find(dataRowTemp["Employee_ID"]);
                if (dataRow == null)
                    continue;
                // The trimmed Shift_Code is compared with LOT1, then LOT2, so values padded with
                // spaces still match. A match copies Shift_ID into the column named exactly after
                // the constant and Shift_Code into the column with "_Code" appended. Those columns
                // must exist in the master table, or the indexer throws. Codes that match neither
                // constant leave the row untouched.
                if (dataRowTemp["SHIFT_CODE"].ToString().Trim() == Hr_LOT_Status.LOT1)
                {
                    dataRow[Hr_LOT_Status.LOT1] = dataRowTemp["Shift_ID"].ToString();
                    dataRow[Hr_LOT_Status.LOT1 + "_Code"] = dataRowTemp["Shift_Code"].ToString();
                }
                else if (dataRowTemp["SHIFT_CODE"].ToString().Trim() == Hr_LOT_Status.LOT2)
                {
                    dataRow[Hr_LOT_Status.LOT2] = dataRowTemp["Shift_ID"].ToString();
                    dataRow[Hr_LOT_Status.LOT2 + "_Code"] = dataRowTemp["Shift_Code"].ToString();
                }
            }
            // After this, the copied shift values count as original values rather than pending
            // edits, and the whole DataSet reports no changes.
            DataTable.AcceptChanges();
            DataSet.AcceptChanges();
            // Lookup tables load last and only if missing, so repeated LoadData calls reuse them.
            LoadOtherDm();
        }

        /// <summary>
        /// Nạp Dữ liệu rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            // Only the master table's schema is loaded here, with no rows.
            string mySelectQuery = SqlStringUtils.GetEmptySqlString(TableName);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(mySelectQuery);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Hr_Employee_Temp
            DataTable table = new DataTable("Hr_Employee_Temp");

            // add column
            DataColumn column;

            column = new DataColumn("Employee_ID", System.Type.GetType("System.String")) { DefaultValue = "" };
            table.Columns.Add(column);

            column = new DataColumn("Employee_Code", System.Type.GetType("System.String")) { DefaultValue = "" };
            table.Columns.Add(column);

            column = new DataColumn("Employee_Name", System.Type.GetType("System.String")) { DefaultValue = "" };
            table.Columns.Add(column);

            column = new DataColumn("Is_Visible", System.Type.GetType("System.Boolean")) { DefaultValue = 1 };
            table.Columns.Add(column);

            DataSet.Tables.Add(table);

            DataSet.Tables["Hr_Employee_Temp"].PrimaryKey = new[]
                                                                {
                                                                    DataSet.Tables["Hr_Employee_Temp"].Columns[
                                                                        "Employee_ID"]
                                                                };

            // Hr_Employee_Temp_1
            DataTable tableOrg = new DataTable("Hr_Employee_Temp_1");

            // add column
            column = new DataColumn("Employee_ID", System.Type.GetType("System.String")) { DefaultValue = "" };
            tableOrg.Columns.Add(column);

            column = new DataColumn("Employee_Code", System.Type.GetType("System.String")) { DefaultValue = "" };
            tableOrg.Columns.Add(column);

            column = new DataColumn("Employee_Name", System.Type.GetType("System.String")) { DefaultValue = "" };
            tableOrg.Columns.Add(column);

            column = new DataColumn("Is_Visible", System.Type.GetType("System.Boolean")) { DefaultValue = 1 };
            tableOrg.Columns.Add(column);

            DataSet.Tables.Add(tableOrg);

            DataSet.Tables["Hr_Employee_Temp_1"].PrimaryKey = new[]
                                                                {
                                                                    DataSet.Tables["Hr_Employee_Temp_1"].Columns[
                                                                        "Employee_ID"]
                                                                };

            // Hr_Employee_Temp_3
            DataTable table1 = new DataTable("Hr_Employee_Temp_3");

            // add column
            column = new DataColumn("Employee_ID", System.Type.GetType("System.String")) { DefaultValue = "" };
            table1.Columns.Add(column);

            column = new DataColumn("Employee_Code", System.Type.GetType("System.String")) { DefaultValue = "" };
            table1.Columns.Add(column);

            column = new DataColumn("Employee_Name", System.Type.GetType("System.String")) { DefaultValue = "" };
            table1.Columns.Add(column);

            column = new DataColumn("Is_Visible", System.Type.GetType("System.Boolean")) { DefaultValue = 1 };
            table1.Columns.Add(column);

            DataSet.Tables.Add(table1);

            DataSet.Tables["Hr_Employee_Temp_3"].PrimaryKey = new[]
                                                                {
                                                                    DataSet.Tables["Hr_Employee_Temp_3"].Columns[
                                                                        "Employee_ID"]
                                                                };

            // Lookups are added here too, so an empty object still has organization, shift and
            // block tables.
            LoadOtherDm();
        }

        /// <summary>
        /// Thiết lập quyền hạn
        /// </summary>
        public override void SetRole()
        {
            // Exactly one of the two permission fields is set, chosen by IsCheckSecurityNew.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_LEAVE;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_LEAVE;
        }


        /// <summary>
        /// Nạp miền 
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when absent, so an existing Pr_Organization table is
            // never replaced.
            if (DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                // The cached table is copied because a DataTable can belong to only one DataSet at
                // a time.
                if (GARRERIAMain.TablePr_Hr_Organization != null)
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                else
                {
                    // Without a cache, the organizations are queried using both the organization
                    // filter and the Pr filter.
                    var mySelectQuery = SqlStringUtils.GetOrganizationsSqlString(GetOrganizationFilter(), GetPrOrganizationFilter());
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_Organization", "Organization_ID", "Organization_Name", mySelectQuery);
                        
                }
            }

            // create Hr_Shift table
            if (DataSet.Tables.IndexOf("Hr_Shift") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Shift", "Shift_Code", "Shift_Id");
                // Keying on Shift_Id allows rows to be looked up by shift id.
                DataSet.Tables["Hr_Shift"].PrimaryKey = new[] { DataSet.Tables["Hr_Shift"].Columns["Shift_Id"] };
            }

            if (DataSet.Tables.IndexOf("Hr_Block") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Block", "BLOCK_ID", "BLOCK_NAME");
        }


        /// <summary>
        /// Tạo lại bộ nhớ đệm
        /// </summary>
        public override void RefreshDm()
        {
            // Shift and block tables are reloaded every time, whether or not they already exist;
            // Pr_Organization is not refreshed here.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Shift", "Shift_Code", "Shift_Id");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Block", "BLOCK_ID", "BLOCK_NAME");
        }

        #endregion
    }
}
