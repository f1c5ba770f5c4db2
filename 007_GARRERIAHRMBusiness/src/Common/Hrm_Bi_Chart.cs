/*
 * Builds BI chart data sets from a configuration row. The row's List_Function, Store_Name and
 * Function_Export values decide where the data comes from. When Store_Name converts to false, each
 * name split from it runs as a stored procedure: through DBFTSERP when Function_Export is true,
 * and through DbMain otherwise. When Store_Name converts to true, the names in List_Function go to
 * loader methods on BI_Data or Bi_Data_V2. The config methods also add a shared "Tables_Name"
 * table listing each source and a "Table_Schema_<name>" table per source listing its columns. The
 * bind methods load data for a given range, steered by the public fields isCompare, table_source
 * and YearCompare, which the caller sets beforehand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Common
{
    /// <summary>
    /// Chart source object over the "Exp_HRM_Bi_Sales" table of ObjectBase. The public fields below
    /// carry caller settings between calls, so one instance keeps its compare mode and selected
    /// source until they are changed.
    /// </summary>
    public class Hrm_Bi_Chart : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// When true, getBindData, getDataSource and getDataSource_V2 make an extra load for the
        /// comparison period. It is read on each call, so set it before calling them.
        /// </summary>
        public bool isCompare = false;
        /// <summary>
        /// Name of the one stored procedure getBindData runs. Names split from Store_Name that
        /// differ from it are skipped, so an empty or unmatched value loads nothing on that path.
        /// </summary>
        public string table_source = string.Empty;
        /// <summary>
        /// Year used for the comparison period. The default is taken once, when the instance is
        /// created, so an instance kept across a year change keeps the old year unless this is
        /// reset.
        /// </summary>
        public int YearCompare = DateTime.Now.Year;

        /// <summary>
        /// Loads both the data and the field list for the base table.
        /// </summary>
        public Hrm_Bi_Chart(GARRERIAMain ftsmain)
            : base(ftsmain, "Exp_HRM_Bi_Sales")
        {
            LoadData();
            LoadFields();
        }

        /// <param name="isempty">isempty = true, le no khong build datatable</param>
        public Hrm_Bi_Chart(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, "Exp_HRM_Bi_Sales", NoDanhmuc)
        {
            // With isempty true the data load is skipped, but the field list is still built, so
            // FieldCollection is ready either way.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so repeated calls don't stack duplicates.
            // List_Function, Store_Name and Function_Export, the three row values the other
            // methods read, are all registered as strings.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, (bool)true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Id", DbType.Int32, (bool)false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Title_EN", DbType.String, (bool)true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Title_VN", DbType.String, (bool)true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Function_Export", DbType.String, (bool)true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "List_Function", DbType.String, (bool)true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.Int32, (bool)false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description_VN", DbType.String, (bool)true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Store_Name", DbType.String, (bool)false));
        }

        /// <summary>
        /// Fills ds with the structure a chart setup needs: the source tables plus the Tables_Name
        /// and Table_Schema_ tables. Both dates are passed as DateTime.Now. The empty catch
        /// swallows any exception, so a failure midway leaves ds holding whatever tables were added
        /// before it.
        /// </summary>
        public void GetSourceConfig(DataSet ds, DataRow row)
        {
            try
            {
                // Used only by the loader branch below.
                BI_Data bi = new BI_Data(GARRERIAMain);

                // Splits on each character of Config.SQLSPLIT, not on the string as a whole.
                // String.Split always returns at least one element, so list_function.Length is 1
                // or more even for an empty value; the loop bound below relies on this.
                string[] list_function = row["List_Function"].ToString().Split(GARRERIA.Base.Utilities.Config.SQLSPLIT.ToCharArray());

                string mSql = string.Empty;
                GARRERIA.Base.Systems.GARRERIAMainBase mGARRERIAMain = (GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain;
                DataTable mdataTable = null;
                // The branch is chosen by converting the Store_Name value to bool. If the row
                // holds text, Convert.ToBoolean parses "True" or "False" in any case and throws
                // FormatException on other text. The false branch then splits that same value into
                // procedure names.
                if (Convert.ToBoolean(row["Store_Name"]) == false)
                {
                    string[] slipstore = row["Store_Name"].ToString().Split(GARRERIA.Base.Utilities.Config.SQLSPLIT.ToCharArray());
                    foreach (string s in slipstore)
                    {
                        mSql = s;
                        // The command is built from DbMain on both paths. Only the parameters and
                        // the load go through DBFTSERP when Function_Export is true.
                        DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(mSql);
                        // The split name is run as a stored procedure, with the parameters below
                        // bound by name.
                        cmd.CommandType = CommandType.StoredProcedure;
                        if (Convert.ToBoolean(row["Function_Export"]))
                        {
                            mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "Start_Date", DbType.DateTime, DateTime.Now);
                            mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "End_Date", DbType.DateTime, DateTime.Now);
                            mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "Factory", DbType.String, "ALL");
                            mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "ListPrOrg", DbType.String, mGARRERIAMain.UserInfo.ListPrOrganizationID);
                            mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "Language", DbType.String, mGARRERIAMain.Language);

                            // LoadDataSet fills the table named s inside ds, and the schema loop
                            // below reads it back by that name.
                            mGARRERIAMain.DBFTSERP.LoadDataSet(cmd, ds, s);

                        }
                        else
                        {
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Start_Date", DbType.DateTime, DateTime.Now);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "End_Date", DbType.DateTime, DateTime.Now);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Factory", DbType.String, "ALL");
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ListPrOrg", DbType.String, mGARRERIAMain.UserInfo.ListPrOrganizationID);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Language", DbType.String, mGARRERIAMain.Language);
                            this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, s);
                        }

                        // Tables_Name is created on first use and appended to afterwards. With
                        // procedures A and B it ends with two rows, each holding the name in both
                        // columns.
                        if (ds.Tables.IndexOf("Tables_Name") < 0)
                        {
                            DataTable mdt = new DataTable("Tables_Name");
                            DataColumn mcol_ten_ingles1 = mdt.Columns.Add("ColumnName", typeof(string));
                            DataColumn mcol_ten_ingles2 = mdt.Columns.Add("Description", typeof(string));
                            DataRow mdr = mdt.NewRow();
                            mdr["ColumnName"] = s;
                            mdr["Description"] = s;
                            mdt.Rows.Add(mdr);
                            ds.Tables.Add(mdt);
                        }
                        else
                        {
                            DataRow mdr1 = ds.Tables["Tables_Name"].NewRow();
                            mdr1["ColumnName"] = s;
                            mdr1["Description"] = s;
                            ds.Tables["Tables_Name"].Rows.Add(mdr1);
                        }
                        //table schema
                        mdataTable = new DataTable("Table_Schema_" + s);
                        // Des and Desc both get the column name; type gets the CLR type name from
                        // DataType.Name, such as String, Int32 or DateTime.
                        DataColumn col_ten_ingles1 = mdataTable.Columns.Add("Des", typeof(string));
                        DataColumn col_ten_ingles2 = mdataTable.Columns.Add("Desc", typeof(string));
                        DataColumn col_ten_ingles3 = mdataTable.Columns.Add("type", typeof(string));

                        // Reads the table just loaded under name s. If s appears twice in
                        // Store_Name, adding a second Table_Schema_ table with the same name
                        // throws DuplicateNameException, and the catch ends the method.
                        foreach (DataColumn ds_Col in ds.Tables[s].Columns)
                        {
                            DataRow datarow = mdataTable.NewRow();
                            datarow["Des"] = ds_Col.ColumnName;
                            datarow["Desc"] = ds_Col.ColumnName;
                            datarow["type"] = ds.Tables[s].Columns[ds_Col.ColumnName].DataType.Name;
                            mdataTable.Rows.Add(datarow);
                        }
                        // Each procedure name gets its own schema table, so n names give n
                        // Table_Schema_ tables beside the single Tables_Name.
                        ds.Tables.Add(mdataTable);
                    }

                }
                else
                {
                    BI_Data mdatabi = bi;
                    // Runs the loaders into bi.DataSet, with both dates as DateTime.Now and an
                    // empty filter.
                    getDataSource(mdatabi, row["List_Function"].ToString().Split(GARRERIA.Base.Utilities.Config.SQLSPLIT.ToCharArray()), DateTime.Now, DateTime.Now, mGARRERIAMain.UserInfo.ListPrOrganizationID, mGARRERIAMain.Language, String.Empty);
                    foreach (DataTable dt in bi.DataSet.Tables)
                    {
                        // The inner loop makes a single pass for every loader table, so each
                        // table's clone and schema are added once.
                        for (int i = 0; i < Math.Min(list_function.Length, 1); i++)
                        {
                            // Clone copies only the structure, so ds gets empty tables under the
                            // loader tables' names. A name already present in ds makes Add throw,
                            // which the catch swallows.
                            DataTable mdatatable = dt.Clone();
                            ds.Tables.Add(mdatatable);

                            if (ds.Tables.IndexOf("Tables_Name") < 0)
                            {
                                DataTable mdt = new DataTable("Tables_Name");
                                DataColumn mcol_ten_ingles1 = mdt.Columns.Add("ColumnName", typeof(string));
                                DataColumn mcol_ten_ingles2 = mdt.Columns.Add("Description", typeof(string));
                                DataRow mdr = mdt.NewRow();
                                mdr["ColumnName"] = dt;
                                mdr["Description"] = dt;
                                mdt.Rows.Add(mdr);
                                ds.Tables.Add(mdt);
                            }
                            else
                            {
                                DataRow mdr1 = ds.Tables["Tables_Name"].NewRow();
                                mdr1["ColumnName"] = dt;
                                mdr1["Description"] = dt;
                                ds.Tables["Tables_Name"].Rows.Add(mdr1);
                            }
                            // String concatenation calls DataTable.ToString, which gives the
                            // TableName, with the DisplayExpression appended when one is set.
                            mdataTable = new DataTable("Table_Schema_" + dt);
                            DataColumn col_ten_ingles1 = mdataTable.Columns.Add("Des", typeof(string));
                            DataColumn col_ten_ingles2 = mdataTable.Columns.Add("Desc", typeof(string));
                            DataColumn col_ten_ingles3 = mdataTable.Columns.Add("type", typeof(string));

                            // Reads the columns from the clone just added under dt.TableName;
                            // these match the loader table's columns.
                            foreach (DataColumn ds_Col in ds.Tables[dt.TableName].Columns)
                            {
                                DataRow datarow = mdataTable.NewRow();
                                datarow["Des"] = @ds_Col.ColumnName;
                                datarow["Desc"] = @ds_Col.ColumnName;
                                datarow["type"] = ds.Tables[dt.TableName].Columns[@ds_Col.ColumnName].DataType.Name;
                                mdataTable.Rows.Add(datarow);
                            }
                            ds.Tables.Add(mdataTable);
                        }
                    }

                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads data for one source into ds for the given range and filter. On the procedure path
        /// only the name equal to table_source runs. On the loader path every List_Function name
        /// runs and their tables are copied in. Nothing is caught here, so database errors reach
        /// the caller.
        /// </summary>
        public void getBindData(DataSet ds, DataRow row, string ListPrOrg, DateTime Start_Date, DateTime End_Date, string FilterStr)
        {
            BI_Data bi = new BI_Data(GARRERIAMain);

            string[] list_function = row["List_Function"].ToString().Split(GARRERIA.Base.Utilities.Config.SQLSPLIT.ToCharArray());
            string mSql = string.Empty;
            GARRERIA.Base.Systems.GARRERIAMainBase mGARRERIAMain = (GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain;
            DbCommand cmd = null;

            string[] mFliter = FilterStr.Split(Config.SQLSPLIT.ToCharArray());

            // An empty ListPrOrg falls back to the current user's organisation list. A null value
            // is not equal to string.Empty, so it is passed on unchanged.
            if (String.Equals(ListPrOrg, string.Empty))
                ListPrOrg = mGARRERIAMain.UserInfo.ListPrOrganizationID;
            if (Convert.ToBoolean(row["Store_Name"]) == false)
            {
                string[] slipstore = row["Store_Name"].ToString().Split(GARRERIA.Base.Utilities.Config.SQLSPLIT.ToCharArray());
                foreach (string s in slipstore)
                {
                    // String.Equals is ordinal and case-sensitive, so table_source must match the
                    // split name exactly.
                    if (String.Equals(s, table_source))
                    {
                        mSql = s;
                        cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
                        cmd.CommandType = CommandType.StoredProcedure;
                        if (Convert.ToBoolean(row["Function_Export"]))
                        {
                            mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "Start_Date", DbType.DateTime, Start_Date);
                            mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "End_Date", DbType.DateTime, End_Date);
                            // Unlike the config methods, this path passes FilterStr and no Factory
                            // parameter.
                            mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "FilterStr", DbType.String, FilterStr);

                            mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "ListPrOrg", DbType.String, ListPrOrg);
                            mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "Language", DbType.String, mGARRERIAMain.Language);

                            mGARRERIAMain.DBFTSERP.LoadDataSet(cmd, ds, s);
                        }
                        else
                        {
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Start_Date", DbType.DateTime, Start_Date);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "End_Date", DbType.DateTime, End_Date);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "FilterStr", DbType.String, FilterStr);

                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ListPrOrg", DbType.String, ListPrOrg);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Language", DbType.String, mGARRERIAMain.Language);
                            this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, s);
                            // The comparison load exists only on the DbMain path; with
                            // Function_Export true, isCompare has no effect here.
                            if(isCompare)
                            {
                                mSql = s;
                                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
                                cmd.CommandType = CommandType.StoredProcedure;

                                // Both ends move to YearCompare through DayStartOfMonth, keeping
                                // their months. For example, a range from any day in March to any
                                // day in June becomes DayStartOfMonth(3, YearCompare) to
                                // DayStartOfMonth(6, YearCompare), and the day parts are dropped.
                                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Start_Date", DbType.DateTime, GARRERIA.Base.Utilities.Functions.DayStartOfMonth(Start_Date.Month, YearCompare));
                                this.GARRERIAMain.DbMain.AddInParameter(cmd, "End_Date", DbType.DateTime, GARRERIA.Base.Utilities.Functions.DayStartOfMonth(End_Date.Month, YearCompare));
                                this.GARRERIAMain.DbMain.AddInParameter(cmd, "FilterStr", DbType.String, FilterStr);

                                this.GARRERIAMain.DbMain.AddInParameter(cmd, "ListPrOrg", DbType.String, ListPrOrg);
                                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Language", DbType.String, mGARRERIAMain.Language);
                                // Loaded under the procedure name plus "_Compare", for example
                                // Proc and Proc_Compare, so both periods sit side by side in ds.
                                this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, s + "_Compare");
                            }
                        }
                    }
                }
            }
            else
            {
                BI_Data mdatabi = bi;
                // Unlike the config path, the real range, organisation list and filter are passed
                // here.
                getDataSource(mdatabi, row["List_Function"].ToString().Split(GARRERIA.Base.Utilities.Config.SQLSPLIT.ToCharArray()), Start_Date, End_Date, ListPrOrg, mGARRERIAMain.Language, FilterStr);
                foreach (DataTable dt in bi.DataSet.Tables)
                {
                    // Copy takes both structure and rows. Copying is needed because a DataTable
                    // can belong to only one DataSet, and the original stays in bi.DataSet.
                    ds.Tables.Add(dt.Copy());
                }


            }

        }

        /// <summary>
        /// Dispatches each name to BI_Data loaders, in list order, and ignores names it doesn't
        /// know. Duplicate names run again. Several names call LoadDataBiHrmSummary, so a list
        /// holding both BI_HRM_Summary_StaffList and BI_HRM_Summary_Address runs it twice on the
        /// same bi.
        /// </summary>
        public void getDataSource(BI_Data bi, string[] list_function, DateTime Start_Date, DateTime End_Date, string ListPrOrg, string Language, string FilterStr)
        {
            foreach (string name_function in list_function)
            {
                if (String.Equals(name_function, "BI_HRM_Summary_StaffList"))//1.Labour summary
                {
                    // This branch passes the requested end date, like the other branches.
                    bi.LoadDataBiHrmSummary(Start_Date, End_Date, "", "", FilterStr);
                }
                else if (String.Equals(name_function, "BI_HRM_Summary_Work_Seniority"))//2.Background summary
                {
                    bi.LoadDataBiHrmSummary(Start_Date, End_Date, "", "", FilterStr);
                    bi.LoadDataBiHrmSeniority(Start_Date, End_Date, "");
                }
                else if (String.Equals(name_function, "BI_HRM_Summary_Address"))//3.Address 
                {
                    bi.LoadDataBiHrmSummary(Start_Date, End_Date, "", "", FilterStr);
                    bi.LoadDataBiAdressLevel(Start_Date, End_Date, "");
                }
                else if (String.Equals(name_function, "BI_HRM_Summary_Salary"))//3.Summary salary 
                {
                    bi.LoadDataBiSalarySummary(Start_Date, End_Date, "", "", FilterStr);
                }
                else if (String.Equals(name_function, "BI_HRM_Summary_Working_time"))//3.Summary working time 
                {
                    // This loader gets only the dates, plus four empty strings.
                    bi.LoadDataBiTimeWork(Start_Date, End_Date, "", "", "", "");
                }
                else if (String.Equals(name_function, "KPI_Classification_Level_All"))//3.KPI_Classification_Level_All
                {
                    DataTable dt = new DataTable();
                    bi.Classification_Level_All_Month(Start_Date, End_Date, out dt);
                    { //sosanh 
                        if (isCompare)
                        {
                            // bi.isCompare is set before the second call and stays true on bi
                            // afterwards, so later loads through the same bi also see it.
                            bi.isCompare = true;
                            // The comparison months follow the same DayStartOfMonth shift as
                            // getBindData. When GetSourceConfig calls this with DateTime.Now, both
                            // ends become the current month in YearCompare.
                            bi.Classification_Level_All_Month(GARRERIA.Base.Utilities.Functions.DayStartOfMonth(Start_Date.Month, YearCompare), GARRERIA.Base.Utilities.Functions.DayStartOfMonth(End_Date.Month, YearCompare), out dt);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Setup version for Bi_Data_V2. It makes the same "Tables_Name" and
        /// "Table_Schema_&lt;name&gt;" tables as GetSourceConfig, but its procedures also take
        /// EmployeeId and Staff_Code. Only GARRERIAException is caught, and it is rethrown as a
        /// plain Exception that keeps the message and drops the original type and stack.
        /// </summary>
        public void GetSourceConfig_V2(DataSet ds, DataRow row)
        {
            try
            {
                Bi_Data_V2 bi = new Bi_Data_V2(GARRERIAMain);
                // isConfig is set on bi before getDataSource_V2 runs any loader on it.
                bi.isConfig = true;
                string mSql = string.Empty;
                DbCommand cmd = null;
                DataTable mdataTable = null;
                if (Convert.ToBoolean(row["Store_Name"]) == false)
                {
                    string[] slipstore = row["Store_Name"].ToString().Split(GARRERIA.Base.Utilities.Config.SQLSPLIT.ToCharArray());
                    foreach (string s in slipstore)
                    {
                        mSql = s;
                        cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
                        cmd.CommandType = CommandType.StoredProcedure;
                        if (Convert.ToBoolean(row["Function_Export"]))
                        {
                            GARRERIAMain.DBFTSERP.AddInParameter(cmd, "Start_Date", DbType.DateTime, DateTime.Now);
                            GARRERIAMain.DBFTSERP.AddInParameter(cmd, "End_Date", DbType.DateTime, DateTime.Now);
                            GARRERIAMain.DBFTSERP.AddInParameter(cmd, "Factory", DbType.String, "ALL");
                            GARRERIAMain.DBFTSERP.AddInParameter(cmd, "ListPrOrg", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
                            GARRERIAMain.DBFTSERP.AddInParameter(cmd, "Language", DbType.String, GARRERIAMain.Language);
                            // EmployeeId comes from the current user and Staff_Code is empty;
                            // these two are added to the parameters the first version passes.
                            GARRERIAMain.DBFTSERP.AddInParameter(cmd, "EmployeeId", DbType.Guid, GARRERIAMain.UserInfo.EmployeeId);
                            GARRERIAMain.DBFTSERP.AddInParameter(cmd, "Staff_Code", DbType.String, String.Empty);

                            // LoadDataTable returns a table named s, which is added directly. A
                            // repeated name in Store_Name makes Add throw DuplicateNameException,
                            // and since that is not a GARRERIAException it passes through
                            // unchanged.
                            DataTable dt = GARRERIAMain.DBFTSERP.LoadDataTable(cmd, s);
                            ds.Tables.Add(dt);
                        }
                        else
                        {
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Start_Date", DbType.DateTime, DateTime.Now);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "End_Date", DbType.DateTime, DateTime.Now);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Factory", DbType.String, "ALL");
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ListPrOrg", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Language", DbType.String, GARRERIAMain.Language);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "EmployeeId", DbType.Guid, GARRERIAMain.UserInfo.EmployeeId);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Staff_Code", DbType.String, String.Empty);
                            DataTable mdt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, s);
                            ds.Tables.Add(mdt);
                        }

                        // Same Tables_Name bookkeeping as GetSourceConfig: one row per procedure
                        // name.
                        if (ds.Tables.IndexOf("Tables_Name") < 0)
                        {
                            DataTable mdt = new DataTable("Tables_Name");
                            DataColumn mcol_ten_ingles1 = mdt.Columns.Add("ColumnName", typeof(string));
                            DataColumn mcol_ten_ingles2 = mdt.Columns.Add("Description", typeof(string));
                            DataRow mdr = mdt.NewRow();
                            mdr["ColumnName"] = s;
                            mdr["Description"] = s;
                            mdt.Rows.Add(mdr);
                            ds.Tables.Add(mdt);
                        }
                        else
                        {
                            DataRow mdr1 = ds.Tables["Tables_Name"].NewRow();
                            mdr1["ColumnName"] = s;
                            mdr1["Description"] = s;
                            ds.Tables["Tables_Name"].Rows.Add(mdr1);
                        }
                        //table schema
                        mdataTable = new DataTable("Table_Schema_" + s);
                        DataColumn col_ten_ingles1 = mdataTable.Columns.Add("Des", typeof(string));
                        DataColumn col_ten_ingles2 = mdataTable.Columns.Add("Desc", typeof(string));
                        DataColumn col_ten_ingles3 = mdataTable.Columns.Add("type", typeof(string));

                        // Builds one schema row per column of the table just added, with the type
                        // from DataType.Name.
                        foreach (DataColumn ds_Col in ds.Tables[s].Columns)
                        {
                            DataRow datarow = mdataTable.NewRow();
                            datarow["Des"] = ds_Col.ColumnName;
                            datarow["Desc"] = ds_Col.ColumnName;
                            datarow["type"] = ds.Tables[s].Columns[ds_Col.ColumnName].DataType.Name;
                            mdataTable.Rows.Add(datarow);
                        }
                        ds.Tables.Add(mdataTable);

                    }

                }
                else
                {
                    Bi_Data_V2 mdatabi = bi;
                    // Only Language is passed, so the V2 loaders run on the state of this newly
                    // created bi with isConfig set.
                    getDataSource_V2(mdatabi, row["List_Function"].ToString().Split(GARRERIA.Base.Utilities.Config.SQLSPLIT.ToCharArray()), GARRERIAMain.Language);
                    // Here each loader table is cloned once, as in the first version.
                    foreach (DataTable dt in bi.mDataSet_Public.Tables)
                    {
                        // Only the structure is cloned, so config consumers see empty tables
                        // carrying the loaders' names.
                        DataTable mdatatable = dt.Clone();
                        ds.Tables.Add(mdatatable);

                        if (ds.Tables.IndexOf("Tables_Name") < 0)
                        {
                            DataTable mdt = new DataTable("Tables_Name");
                            DataColumn mcol_ten_ingles1 = mdt.Columns.Add("ColumnName", typeof(string));
                            DataColumn mcol_ten_ingles2 = mdt.Columns.Add("Description", typeof(string));
                            DataRow mdr = mdt.NewRow();
                            mdr["ColumnName"] = dt;
                            mdr["Description"] = dt;
                            mdt.Rows.Add(mdr);
                            ds.Tables.Add(mdt);
                        }
                        else
                        {
                            DataRow mdr1 = ds.Tables["Tables_Name"].NewRow();
                            mdr1["ColumnName"] = dt;
                            mdr1["Description"] = dt;
                            ds.Tables["Tables_Name"].Rows.Add(mdr1);
                        }
                        // The name comes from DataTable.ToString, which is the table name unless a
                        // DisplayExpression is set.
                        mdataTable = new DataTable("Table_Schema_" + dt);
                        DataColumn col_ten_ingles1 = mdataTable.Columns.Add("Des", typeof(string));
                        DataColumn col_ten_ingles2 = mdataTable.Columns.Add("Desc", typeof(string));
                        DataColumn col_ten_ingles3 = mdataTable.Columns.Add("type", typeof(string));

                        foreach (DataColumn ds_Col in ds.Tables[dt.TableName].Columns)
                        {
                            DataRow datarow = mdataTable.NewRow();
                            datarow["Des"] = ds_Col.ColumnName;
                            datarow["Desc"] = ds_Col.ColumnName;
                            datarow["type"] = ds.Tables[dt.TableName].Columns[ds_Col.ColumnName].DataType.Name;
                            mdataTable.Rows.Add(datarow);
                        }
                        ds.Tables.Add(mdataTable);
                    }

                }

            }
            catch(GARRERIAException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Loads into bi.mDataSet_Public rather than into a DataSet argument, and takes dates,
        /// filter and organisation list from bi, which the caller fills beforehand. The procedure
        /// path reads neither isCompare nor table_source, so every name in Store_Name runs.
        /// </summary>
        public void getBindData_V2(Bi_Data_V2 bi, DataRow row)
        {
            string mSql = string.Empty;
            DbCommand cmd = null;
            // Writes the default organisation list back into bi, so the caller's object keeps it
            // after the call.
            if (String.Equals(bi.ListPrOrg, string.Empty))
                bi.ListPrOrg = GARRERIAMain.UserInfo.ListPrOrganizationID;
            if (Convert.ToBoolean(row["Store_Name"]) == false)
            {
                string[] slipstore = row["Store_Name"].ToString().Split(GARRERIA.Base.Utilities.Config.SQLSPLIT.ToCharArray());
                foreach (string s in slipstore)
                {
                    mSql = s;
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
                    cmd.CommandType = CommandType.StoredProcedure;
                    if (Convert.ToBoolean(row["Function_Export"]))
                    {
                        GARRERIAMain.DBFTSERP.AddInParameter(cmd, "Start_Date", DbType.DateTime, bi.dayStart);
                        GARRERIAMain.DBFTSERP.AddInParameter(cmd, "End_Date", DbType.DateTime, bi.dayEnd);
                        GARRERIAMain.DBFTSERP.AddInParameter(cmd, "FilterStr", DbType.String, bi.FilterStr);
                        GARRERIAMain.DBFTSERP.AddInParameter(cmd, "ListPrOrg", DbType.String, bi.ListPrOrg);
                        GARRERIAMain.DBFTSERP.AddInParameter(cmd, "Language", DbType.String, GARRERIAMain.Language);
                        // This path passes UserID and dateList, where GetSourceConfig_V2 passes
                        // EmployeeId and Staff_Code; both use the current user's EmployeeId.
                        GARRERIAMain.DBFTSERP.AddInParameter(cmd, "UserID", DbType.Guid, GARRERIAMain.UserInfo.EmployeeId);
                        GARRERIAMain.DBFTSERP.AddInParameter(cmd, "dateList", DbType.String, String.Empty);

                        DataTable dt = GARRERIAMain.DBFTSERP.LoadDataTable(cmd, s);
                        // Adding fails if a table of that name is already in bi.mDataSet_Public.
                        // Calling twice with the same bi and Store_Name throws unless those tables
                        // are removed first.
                        bi.mDataSet_Public.Tables.Add(dt);

                    }
                    else
                    {
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "Start_Date", DbType.DateTime, bi.dayStart);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "End_Date", DbType.DateTime, bi.dayEnd);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "FilterStr", DbType.String, bi.FilterStr);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "ListPrOrg", DbType.String, bi.ListPrOrg);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "Language", DbType.String, GARRERIAMain.Language);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "UserID", DbType.Guid, GARRERIAMain.UserInfo.EmployeeId);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "dateList", DbType.String, String.Empty);
                        DataTable mdataTable = this.GARRERIAMain.DbMain.LoadDataTable(cmd, s);
                        bi.mDataSet_Public.Tables.Add(mdataTable);
                    }
                }
            }
            else
            {
                Bi_Data_V2 mdatabi = bi;
                // On the loader path, the V2 loaders get only Language; any dates and filters they
                // use come from bi itself.
                getDataSource_V2(mdatabi, row["List_Function"].ToString().Split(GARRERIA.Base.Utilities.Config.SQLSPLIT.ToCharArray()), GARRERIAMain.Language);
            }
        }

        /// <summary>
        /// Maps each known name to one parameterless Bi_Data_V2 loader and skips any other name.
        /// With isCompare set, the same loader is called a second time, and this method changes
        /// neither arguments nor bi's fields between the two calls.
        /// </summary>
        public void getDataSource_V2(Bi_Data_V2 bi, string[] list_function, string Language)
        {
            foreach (string name_function in list_function)
            {
                // Names are matched ordinally and case-sensitively, so "bi_MES_Org" matches
                // nothing and is skipped.
                if (String.Equals(name_function, "Bi_MES_Table_Org"))
                {
                    bi.Mes_Performance_Emp_V3();
                    if (isCompare)
                    {
                        bi.Mes_Performance_Emp_V3();
                    }
                }
                else if (String.Equals(name_function, "Bi_MES_Org"))
                {
                    bi.Mes_Performance_Org_V3();
                    if (isCompare)
                    {
                        bi.Mes_Performance_Org_V3();
                    }
                }
                else if (String.Equals(name_function, "Bi_MES_Item_By_Order"))
                {
                    bi.Mes_Performance_Item_Step();
                    if (isCompare)
                    {
                        bi.Mes_Performance_Item_Step();
                    }
                }
                else if (String.Equals(name_function, "Bi_MES_Item_Complete"))
                {
                    bi.Mes_Performance_Complete_Item();
                    if (isCompare)
                    {
                        bi.Mes_Performance_Complete_Item();
                    }
                }
                else if (String.Equals(name_function, "Bi_MES_Order_Complete"))
                {
                    bi.Mes_Performance_Complete_Order();
                    if (isCompare)
                    {
                        bi.Mes_Performance_Complete_Order();
                    }
                }
            }
        }
    }
}
