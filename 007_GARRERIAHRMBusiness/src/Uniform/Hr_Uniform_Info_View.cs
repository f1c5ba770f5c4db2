/*
 * Loads uniform allocation rows for a chosen status, checks them against the uniform catalog, and
 * writes them on to a separate Hr_Uniform_Info object. LoadData picks a branch by
 * mUniform_Info_Status. The Not_Allocated branch adds one row for each pair of loaded employee row
 * and matching catalog entry. The Eviction branch deletes loaded rows that a catalog entry
 * matches. Both branches need LoadOtherDm to have built the catalog table first, because that
 * table supplies the matching rules and the computed Quantity_dm. CheckBusinessRules validates
 * rows, and InsertUpdateData then copies or updates the rows whose Status is 2 in an
 * Hr_Uniform_Info object and saves it once.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;


namespace GARRERIA.HRMBusiness.Uniform
{
    /// <summary>
    /// Keeps the filter state (org list, position list, status, employee) in fields, because
    /// LoadData, AddNew and InsertUpdateData read it after construction instead of taking
    /// parameters.
    /// </summary>
    public class Hr_Uniform_Info_View : ObjectBase
    {
        // thuộc tính
        private string mUniform_Info_Status = string.Empty;
        /// <summary>
        /// Cache of the last GetQuantity_rq result; it is overwritten on every lookup, including
        /// the fallback to 0.
        /// </summary>
        private int mQuantity_rq;
        /// <summary>
        /// Source rows for AddNew_All, which walks this table and copies a fixed set of columns
        /// from each row.
        /// </summary>
        private DataTable mUniformList;
        /// <summary>
        /// Default employee id that the parameterless AddNew writes into each new row.
        /// </summary>
        private string mEmployee_id = string.Empty;
        /// <summary>
        /// Spliced as raw text after an "in" keyword in the SQL built by LoadData, so it has to be
        /// a complete SQL list expression, parentheses included.
        /// </summary>
        private string mList_Org_ID = string.Empty;
        private string mList_Position_ID = string.Empty;
        /// <summary>
        /// Reference time for the issue-date check in CheckBusinessRules; only the first
        /// constructor replaces this client-clock default with server time.
        /// </summary>
        private DateTime mNgay_hien_tai = DateTime.Now;
        public string UniformList = string.Empty;

        #region khoi tao, huy

        /// <summary>
        /// Full constructor: stores the filters first, because LoadData reads them, then loads data
        /// unless isempty is true, and builds the field list last.
        /// </summary>
        public Hr_Uniform_Info_View(GARRERIAMain garreriaMain, string List_Org_ID, string List_Position_ID, string _Uniform_Info_Status,
            string _employee_id, bool isempty)
            : base(garreriaMain, Resources.Hr_Uniform_Info_TABLE)
        {
            mList_Org_ID            = List_Org_ID;
            this.List_Position_ID   = List_Position_ID;
            mUniform_Info_Status    = _Uniform_Info_Status;
            mEmployee_id            = _employee_id;
            // Server time is used so the "issue date not in the future" rule does not depend on
            // the local machine clock.
            mNgay_hien_tai          = Functions.GetDateTimeServer(GARRERIAMain);

            // When isempty is true, no query runs and the object holds only field definitions
            // until LoadData or LoadEmptyData is called.
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }
        /// <summary>
        /// Sets only the employee id; the status stays empty, so a LoadData call from here runs
        /// neither status branch before reaching AcceptChanges.
        /// </summary>
        public Hr_Uniform_Info_View(GARRERIAMain garreriaMain, string _employee_id, bool _is_add_all)
            : base(garreriaMain, Resources.Hr_Uniform_Info_TABLE)
        {
            mEmployee_id = _employee_id;
            // With _is_add_all set, loading is skipped, leaving the table to be filled through
            // AddNew_All or AddNew instead.
            if (!_is_add_all)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Builds the object with no filters; LoadData runs only when isempty is false.
        /// </summary>
        public Hr_Uniform_Info_View(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Resources.Hr_Uniform_Info_TABLE)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }


        /// <summary>
        /// Builds only the field definitions; no query runs.
        /// </summary>
        public Hr_Uniform_Info_View(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, Resources.Hr_Uniform_Info_TABLE)
        {

            LoadFields();
        }

        #endregion
        #region thuoc tinh

        public string Uniform_Info_Status
        {
            get { return mUniform_Info_Status; }
            set { mUniform_Info_Status = value; }
        }


        public Int32 Quantity_rq
        {
            get { return mQuantity_rq; }
            set { mQuantity_rq = value; }
        }

        public string Employee_id
        {
            get { return mEmployee_id; }
            set { mEmployee_id = value; }
        }
        public string List_Org_ID
        {
            get { return mList_Org_ID; }
            set { mList_Org_ID = value; }
        }

        public string List_Position_ID
        {
            get { return mList_Position_ID; }
            set { mList_Position_ID = value; }
        }
        #endregion

        #region method
        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, so calling it again replaces the
        /// list rather than appending duplicates.
        /// </summary>
        public override void LoadFields()
        {
            // Tạo các field
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            
            // Status is declared Int16, which matches the Convert.ToInt16 test for the value 2 in
            // InsertUpdateData.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Status, DbType.Int16, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info_view.Employee_id, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info_view.Quantity_rq, DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Quantity_dk, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Quantity_yc, DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Quantity_sd, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Quantity_dk_zz, DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Quantity_tt, DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Ngay_tra_tt, DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Ngay_at, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Ngay_at_dutoan, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Position_id, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Org_id, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Uniform_Code, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Uniform_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Unit_Count, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Unit_Price, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Uniform_Info.Get_durability, DbType.Int32, false));

        }

        /// <summary>
        /// Loads rows for the current status. Not_Allocated builds rows from catalog matches,
        /// Eviction removes rows that match the catalog, and any other status loads nothing; all
        /// three end by committing the table.
        /// </summary>
        public override void LoadData()
        {
            string strSql = string.Empty;

            // The catalog table has to exist before the matching loop below, so LoadOtherDm runs
            // before the query.
            if (Functions.ObjectEqual(mUniform_Info_Status, Hr_Uniform_Info_Status.Not_Allocated))
            {
                // Load dữ liệu cho bảng loại đồng phục 
                LoadOtherDm();

                // The current-date system variable is formatted into the base query text; the org
                // filter and the closing fragment are appended after it, in that order.
                strSql = Functions.BuildString(HrmSql.fr_Hr_Uniform_Info_view_Load_Not_Allocated,
                    Convert.ToString(GARRERIAMain.SystemVars.GetSystemVar(GARRERIAVariables.Current_Date)));
                if (Functions.StringNotEmpty(List_Org_ID))
                {
                    // Applied only when an org list was given; an empty list leaves the query
                    // unfiltered by org.
                    strSql = Functions.StringAppend(strSql, " and emp.org_id in ", List_Org_ID);
                }
                strSql = Functions.StringAppend(strSql, HrmSql.Hr_Uniform_Info_view_Load_Not_Allocated1);


                // Load về mã loại đồng phục
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // Clears any earlier result for this table, so a reload does not leave old rows
                // next to the new ones.
                if (DataSet.Tables[Hr_Uniform_Info_view.TableName] != null)
                    DataSet.Tables[Hr_Uniform_Info_view.TableName].Clear();

                // Binds the employee parameter from the logged-in user's system variable, not from
                // mEmployee_id.
                GARRERIAMain.DbMain.AddInParameter(cmd, Employee.Employee_id, DbType.String, GARRERIAMain.SystemVars[GARRERIAVariables.Employee_ID].ToString());
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Hr_Uniform_Info_view.TableName);

                // For each loaded row, every catalog row is checked. There is no break, so one
                // loaded row that matches several catalog entries adds one new row per match.
                foreach (DataRow dr in DataSet.Tables[Hr_Uniform_Info_view.TableName].Rows)
                {
                    foreach (DataRow drdanhmuc in DataSet.Tables[Hr_Uniform_Dmtypelist.DMTableName].Rows)
                    {
                        // Each catalog restriction (org, position, gender) passes when the catalog
                        // column is empty or when InList accepts the loaded value against it; the
                        // uniform ids must also be equal after trimming and upper-casing.
                        if (
                            Functions.StringNotEmpty(drdanhmuc[Hr_Uniform.Org_id].ToString()) == false
                            || Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dr[Hr_Uniform.Org_id].ToString(), drdanhmuc[Hr_Uniform.Org_id].ToString())
                            )
                        {
                            if (Functions.StringNotEmpty(drdanhmuc[Hr_Uniform.Position_id].ToString()) == false
                                || Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dr[Hr_Uniform.Position_id].ToString(), drdanhmuc[Hr_Uniform.Position_id].ToString())
                                )
                            {
                                if ((Functions.StringNotEmpty(drdanhmuc[Employee.Gender].ToString()) == false
                                    || Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dr[Employee.Gender].ToString(), drdanhmuc[Employee.Gender].ToString()))
                                    && dr[Hr_Uniform.Uniform_id].ToString().Trim().ToUpper().Equals(drdanhmuc[Hr_Uniform_Info.Uniform_id].ToString().Trim().ToUpper())
                                    )
                                {

                                    try
                                    {
                                        // AddNew fills Position_id through a database lookup, and
                                        // the copy two lines below then overwrites it with the
                                        // loaded row's value.
                                        DataRow row = AddNew();
                                        row[Hr_Uniform_Info_view.Employee_id] = dr[Hr_Uniform.Employee_id];
                                        row[Hr_Uniform_Info.Uniform_Code] = dr[Hr_Uniform.Uniform_Code];
                                        row[Hr_Uniform_Info.Uniform_Name] = dr[Hr_Uniform.Uniform_Name];
                                        row[Hr_Uniform_Info.Unit_Count] = dr[Hr_Uniform.Unit_Count];
                                        row[Hr_Uniform_Info.Unit_Price] = dr[Hr_Uniform.Unit_Price];
                                        row[Hr_Uniform_Info.Org_id] = dr[Hr_Uniform.Org_id];
                                        row[Hr_Uniform_Info.Position_id] = dr[Hr_Uniform.Position_id];
                                        row[Hr_Uniform_Info.Uniform_id] = dr[Hr_Uniform.Uniform_id];
                                        // The current position and org come from the catalog
                                        // entry, not from the loaded employee row.
                                        row[Hr_Uniform_Info.Position_ID_hiendai] = drdanhmuc[Hr_Uniform_Dmtypelist.Position_ID_hiendai];
                                        row[Hr_Uniform_Info.Org_id_hiendai] = drdanhmuc[Hr_Uniform_Dmtypelist.Org_ID_hiendai];
                                        // All three quantity columns start from the catalog's
                                        // Quantity_sd value for this uniform.
                                        row[Hr_Uniform_Info.Quantity_dk] = drdanhmuc[Hr_Uniform_Dmtypelist.Quantity_sd];
                                        row[Hr_Uniform_Info.Quantity_sd] = drdanhmuc[Hr_Uniform_Dmtypelist.Quantity_sd];
                                        row[Hr_Uniform_Info.Quantity_sd1] = drdanhmuc[Hr_Uniform_Dmtypelist.Quantity_sd];
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (Functions.ObjectEqual(mUniform_Info_Status, Hr_Uniform_Info_Status.Eviction))
            {
                // The Eviction query loads straight into this object's own table; an org list adds
                // a where clause.
                strSql = Hr_Uniform_Info_View_SQL.Hr_Uniform_Info_view_Ztbh;

                if (Functions.StringNotEmpty(List_Org_ID))
                {
                    strSql = Functions.StringAppend(strSql, " where org_id in ", List_Org_ID);
                }

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                // Clears the existing table before the fill, so rows from a previous load are not
                // kept alongside the new ones.
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

                // Re-reads the table reference after the fill, since LoadDataSet may have created
                // it.
                DataTable = DataSet.Tables[TableName];

                // Loaded after the main query, but still before the loop that reads the catalog
                // rows.
                LoadOtherDm();

                // The same org, position and gender rules as the Not_Allocated branch; a match
                // here deletes the row instead of adding one.
                foreach (DataRow dr in DataTable.Rows)
                {
                    foreach (DataRow drdanhmuc in DataSet.Tables[Hr_Uniform_Dmtypelist.DMTableName].Rows)
                    {
                        if (Functions.StringNotEmpty(drdanhmuc[Hr_Uniform.Org_id].ToString()) == false
                            || Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dr[Hr_Uniform.Org_id].ToString(), drdanhmuc[Hr_Uniform.Org_id].ToString()))
                        {
                            if (Functions.StringNotEmpty(drdanhmuc[Hr_Uniform.Position_id].ToString()) == false
                                || Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dr[Hr_Uniform.Position_id].ToString(), drdanhmuc[Hr_Uniform.Position_id].ToString()))
                            {
                                if (Functions.StringNotEmpty(drdanhmuc[Employee.Gender].ToString()) == false
                                    || Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dr[Employee.Gender].ToString(), drdanhmuc[Employee.Gender].ToString()))
                                {
                                    if (dr[Hr_Uniform_Info.Uniform_id].ToString().ToUpper().Trim().Equals(drdanhmuc[Hr_Uniform_Info.Uniform_id].ToString().Trim().ToUpper()))
                                    {
                                        // Delete only marks a freshly loaded row, so the loop over
                                        // Rows can go on; break stops at the first matching
                                        // catalog entry for this row.
                                        dr.Delete();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // All catalog tables already exist at this point, so this second call finds them
                // and loads nothing.
                LoadOtherDm();
            }


            // Commits the result: rows added in the Not_Allocated branch become Unchanged, and
            // rows marked deleted in the Eviction branch are removed from the table.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Loads the empty-data query into this object's table and then makes sure the lookup and
        /// catalog tables are present, without any status branching.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSql = string.Empty;
            var currentDate = DateTime.Today;

            strSql = HrmSql.Hr_Uniform_Info_view_Load_Empty_Data;

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            if (DataTable != null)
                DataTable.Clear();
            // Clearing first means a repeated call replaces the rows rather than adding to them.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void SetRole()
        {
        }

        // Load dữ liệu cho bảng loại đồng phục 
        public override void LoadOtherDm()
        {
            // Load tất cả dữ liệu của loại đồng phục
            if (DataSet.Tables.IndexOf(Hr_Uniform.TableName) < 0)
            {
                // Each lookup table is loaded only if the DataSet lacks it, so repeated calls are
                // cheap; RefreshDm is the method that forces a reload.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Uniform.TableName, Hr_Uniform.Uniform_id, Hr_Uniform.Uniform_Code);
            }

            // Load tất cả dữ liệu của bảng cơ cấu tổ chức
            if (DataSet.Tables.IndexOf(Hr_Org_Structure.TableName) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Org_Structure.TableName, Hr_Org_Structure.Org_ID, Hr_Org_Structure.Org_Code);
            }
            if (DataSet.Tables.IndexOf(Hr_Position_list.TableName) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Position_list.TableName, Hr_Position_list.Position_ID, Hr_Position_list.Position_Code);
            }
            if (DataSet.Tables.IndexOf(Hr_Org_Structure_Link_Position_View.TableName) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Org_Structure_Link_Position_View.TableName, Hr_Position_list.Position_ID, Hr_Position_list.Position_Code);
            }
            // Load dữ liệu vào bang danh mục loại đòng phục
            if (DataSet.Tables.IndexOf(Hr_Uniform_Dmtypelist.DMTableName) < 0)
            {
                // The month of this server date drives the Quantity_dm allowance computed below.
                DateTime currentDate = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(GARRERIAMain);
                String strSql = Hr_Uniform_Dmtypelist_View_SQL.Load_Db;

                // Only catalog entries not flagged as deleted are loaded.
                strSql = Functions.StringAppend(strSql, " WHERE a.is_delete = 0");

                // Load về mã loại đồng phục
                if (DataSet.Tables[Hr_Uniform_Dmtypelist.DMTableName] != null)
                    DataSet.Tables[Hr_Uniform_Dmtypelist.DMTableName].Clear();

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // Fills the catalog table that both LoadData branches scan row by row.
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Hr_Uniform_Dmtypelist.DMTableName);

                DataTable dt = DataSet.Tables[Hr_Uniform_Dmtypelist.DMTableName];

                DataColumn[] dataColumns = new DataColumn[1];

                dataColumns[0] = DataSet.Tables[Hr_Uniform_Dmtypelist.DMTableName].Columns[Hr_Uniform_Info.Uniform_id];

                // Uniform_id becomes the primary key, so the query result must hold each uniform
                // id once and never null; otherwise setting the key throws.
                dt.PrimaryKey = dataColumns;

                foreach (DataRow dr in DataSet.Tables[Hr_Uniform_Dmtypelist.DMTableName].Rows)
                {
                    // Quantity_dm works out to Quantity times the month number divided by
                    // FinAggregatedValue, rounded up. For example, value 12 in month 3 gives
                    // Quantity; value 5 in month 12 gives remainder 2 and quotient 2, so Quantity
                    // × 3; value 5 in month 10 gives Quantity × 2.
                    if (Convert.ToInt32(dr[Hr_Uniform_Dmtypelist.FinAggregatedValue]) >= currentDate.Month)
                    {
                        dr[Hr_Uniform_Dmtypelist.Quantity_dm] = dr[Hr_Uniform_Dmtypelist.Quantity];
                    }
                    else
                    {
                        // A FinAggregatedValue of 0 reaches this branch in every month, and the
                        // modulo then throws DivideByZeroException.
                        int sodulau_nd = Convert.ToInt32(currentDate.Month) % Convert.ToInt32(dr[Hr_Uniform_Dmtypelist.FinAggregatedValue]);

                        int sonamlau_nd = Convert.ToInt32(currentDate.Month) / Convert.ToInt32(dr[Hr_Uniform_Dmtypelist.FinAggregatedValue]);

                        if (sodulau_nd > 0)
                        {
                            // A nonzero remainder means a period has started but not finished, so
                            // it counts as a whole extra allowance.
                            dr[Hr_Uniform_Dmtypelist.Quantity_dm] = Convert.ToInt32(dr[Hr_Uniform_Dmtypelist.Quantity]) * (sonamlau_nd + 1);
                        }
                        else
                        {
                            dr[Hr_Uniform_Dmtypelist.Quantity_dm] = Convert.ToInt32(dr[Hr_Uniform_Dmtypelist.Quantity]) * sonamlau_nd;
                        }
                    }
                }

                // Marks the computed Quantity_dm values as committed, so they are not treated as
                // pending edits.
                DataSet.Tables[Hr_Uniform_Dmtypelist.DMTableName].AcceptChanges();
            }
        }

        /// <summary>
        /// Reloads the uniform, org, position and org-position lookup tables unconditionally,
        /// unlike LoadOtherDm; the catalog table is not refreshed here.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dtUniform = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Uniform.TableName, Hr_Uniform.Uniform_id, Hr_Uniform.Uniform_Code);

            DataTable dtOrg = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Org_Structure.TableName, Hr_Org_Structure.Org_ID, Hr_Org_Structure.Org_Code);

            DataTable dtPosition = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Position_list.TableName, Hr_Position_list.Position_ID, Hr_Position_list.Position_Code);

            DataTable dtPosition_Link_Org = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Org_Structure_Link_Position_View.TableName, Hr_Position_list.Position_ID, Hr_Position_list.Position_Code);
        }

        /// <summary>
        /// Fills the employee from mEmployee_id and Position_id from GetPosition_Current, which
        /// returns the employee's status column as text.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row[Hr_Uniform_Info_view.Employee_id] = mEmployee_id;
            row[Hr_Uniform_Info.Position_id] = GetPosition_Current(mEmployee_id);
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Creates a fresh row in this object's table and copies the allocation columns from the
        /// given row, including its Position_id, instead of looking it up.
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            DataRow r = base.AddNew();
            r[Hr_Uniform_Info_view.Employee_id] = row[Hr_Uniform_Info_view.Employee_id];
            r[Hr_Uniform_Info.Uniform_id] = row[Hr_Uniform_Info.Uniform_id];
            r[Hr_Uniform_Info.Position_id] = row[Hr_Uniform_Info.Position_id];
            r[Hr_Uniform_Info.Ngay_at] = row[Hr_Uniform_Info.Ngay_at];
            r[Hr_Uniform_Info.Ngay_at_dutoan] = row[Hr_Uniform_Info.Ngay_at_dutoan];
            r[Hr_Uniform_Info_view.Quantity_rq] = row[Hr_Uniform_Info_view.Quantity_rq];
            r[Hr_Uniform_Info.Quantity_tt] = row[Hr_Uniform_Info.Quantity_tt];
            r[Hr_Uniform_Info.Quantity_sd] = row[Hr_Uniform_Info.Quantity_sd];
            r[Hr_Uniform_Info.Quantity_dk] = row[Hr_Uniform_Info.Quantity_dk];
            r[Hr_Uniform_Info.Quantity_yc] = row[Hr_Uniform_Info.Quantity_yc];
            r[Hr_Uniform_Info.Ngay_tra_tt] = row[Hr_Uniform_Info.Ngay_tra_tt];
            r[Hr_Uniform_Info.Org_id_hiendai] = row[Hr_Uniform_Info.Org_id_hiendai];
            r.EndEdit();
            return r;
        }

        /// <summary>
        /// Hàm thêm mới tất cả dòng trong dataset
        /// </summary>
        public void AddNew_All()
        {
            // Each source row costs three database round trips: one for the quantity, one for the
            // status, and one for the position id.
            foreach (DataRow dr in mUniformList.Rows)
            {
                DataRow row = base.AddNew();
                row[Hr_Uniform_Info_view.Employee_id] = dr[Hr_Uniform_Info_view.Employee_id];
                row[Hr_Uniform_Info.Employee_Code] = dr[Hr_Uniform_Info.Employee_Code];
                row[Hr_Uniform_Info.Uniform_id] = dr[Hr_Uniform_Info.Uniform_id];
                row[Hr_Uniform_Info.Uniform_Code] = dr[Hr_Uniform_Info.Uniform_Code];
                row[Hr_Uniform_Info.Uniform_Name] = dr[Hr_Uniform_Info.Uniform_Name];
                row[Hr_Uniform_Info.Unit_Count] = dr[Hr_Uniform_Info.Unit_Count];
                row[Hr_Uniform_Info.Unit_Price] = dr[Hr_Uniform_Info.Unit_Price];
                // The id values are trimmed before the lookups; a missing quantity record yields
                // 0.
                row[Hr_Uniform_Info_view.Quantity_rq] = GetQuantity_rq(dr[Hr_Uniform_Info_view.Employee_id].ToString().Trim(), dr[Hr_Uniform_Info.Uniform_id].ToString().Trim());
                row[Hr_Uniform_Info.Position_id] = GetPosition_Current(dr[Hr_Uniform_Info_view.Employee_id].ToString().Trim());
                row[Hr_Uniform_Info.Position_ID_hiendai] = GetPosition_Current_Name(dr[Hr_Uniform_Info_view.Employee_id].ToString().Trim());
                row.EndEdit();
            }
        }


        /// <summary>
        /// Returns the quantity for one employee and uniform pair, limited to rows with is_system =
        /// 1, and also stores it in mQuantity_rq.
        /// </summary>
        public int GetQuantity_rq(string Employee_Id, string Uniform_Id)
        {
            // The ids are quoted SQL literals, so the first fragment must end with an opening
            // quote and the literal text closes each quote.
            string[] strSqlParts = new string[5];

            strSqlParts[0] = HrmSql.Hr_Uniform_Info_Func_Lay_SL;
            strSqlParts[1] = EscapeSql(Employee_Id);
            strSqlParts[2] = "' AND a.uniform_id = '";
            strSqlParts[3] = EscapeSql(Uniform_Id);
            strSqlParts[4] = "' and (a.is_system = 1)";

            // Example: ids E1 and U'2 give the text ...E1' AND a.uniform_id = 'U''2' and
            // (a.is_system = 1).
            string strSql = Functions.StringAppend(strSqlParts);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            object objQuantity = GARRERIAMain.DbMain.ExecuteScalar(cmd);

            // Both a missing row (null) and a NULL column (DBNull) fall through to 0.
            if (objQuantity != null)
            {
                if (objQuantity != DBNull.Value)
                {
                    mQuantity_rq = Convert.ToInt32(objQuantity);
                    return mQuantity_rq;
                }
            }
            mQuantity_rq = 0;
            return mQuantity_rq;
        }


        /// <summary>
        /// Returns the status column of the matching employee as text, or an empty string when no
        /// row or a NULL is found; the left joins do not filter out any rows.
        /// </summary>
        public string GetPosition_Current(string Employee_Id)
        {
            // The employee id is quote-escaped before it is put into the literal; the where clause
            // also requires is_system = 1.
            string myChucvu = Functions.BuildString(@"select a.status as status
				from hr_employee a
                left join hr_org_structure c on c.org_id = a.org_id
                left join hr_org_d m on m.org_id = a.org_id 
                left join hr_position_list b on b.position_id = a.position_id 
                left join hr_grade_position d on d.grade_position_id = a.grade_position_id
                left join hr_grade_job o on o.grade_job_id = a.grade_job_id
                left join hr_grade_salary p on p.grade_salary_id = a.grade_salary_id
                where a.employee_id ='", EscapeSql(Employee_Id), "' and (a.is_system = 1)");

            DbCommand cmdPosition = GARRERIAMain.DbMain.GetSqlStringCommand(myChucvu);

            object objPosition = GARRERIAMain.DbMain.ExecuteScalar(cmdPosition);

            if (objPosition != null)
            {
                if (objPosition != DBNull.Value)
                {
                    return objPosition.ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the employee's position_id as text, or an empty string when no row or a NULL is
        /// found.
        /// </summary>
        public string GetPosition_Current_Name(string Employee_Id)
        {
            string strSql = Functions.StringAppend(@"select a.position_id as position_id_hiendai
				from hr_employee a
                left join hr_org_structure c on c.org_id = a.org_id
                left join hr_org_d m on m.org_id = a.org_id 
                left join hr_position_list b on b.position_id = a.position_id 
                left join hr_grade_position d on d.grade_position_id = a.grade_position_id
                left join hr_grade_job o on o.grade_job_id = a.grade_job_id
                left join hr_grade_salary p on p.grade_salary_id = a.grade_salary_id
                where a.employee_id ='", EscapeSql(Employee_Id) , "' and (a.is_system = 1)");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            object objPosition = GARRERIAMain.DbMain.ExecuteScalar(cmd);

            if (objPosition != null)
            {
                if (objPosition != DBNull.Value)
                {
                    return objPosition.ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Saves the rows whose Status is 2 through a new Hr_Uniform_Info object built with this
        /// object's filters; nothing is written when the table is empty or no row has Status 2.
        /// </summary>
        public void InsertUpdateData()
        {
            try
            {
                if (DataTable.Rows.Count > 0)
                {
                    // Runs before the loop, so the row states seen below are the ones left after
                    // this object's AcceptChanges.
                    AcceptChanges();
                    // Building dm with the same org, position and status filters determines which
                    // existing rows the Eviction lookup can find.
                    Hr_Uniform_Info dm = new Hr_Uniform_Info(GARRERIAMain, List_Org_ID, List_Position_ID, mUniform_Info_Status);
                    int iLen = 0;
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            // Only rows with status 2 are saved; other statuses are skipped and
                            // not counted.
                            if ((Convert.ToInt16(dr[Hr_Uniform_Info.Status]) == 2))
                            {
                                #region Sửa dữ liệu chưa được cấp(trạng thái = 2)
                                // Not_Allocated and Expired copy the same set of columns into a
                                // new dm row; only Eviction changes existing rows.
                                if (Functions.ObjectEqual(mUniform_Info_Status, Hr_Uniform_Info_Status.Not_Allocated))
                                {
                                    DataRow drsave = dm.AddNew();
                                    drsave[Hr_Uniform_Info_view.Employee_id] = dr[Hr_Uniform_Info_view.Employee_id];
                                    drsave[Hr_Uniform_Info.Uniform_id] = dr[Hr_Uniform_Info.Uniform_id];
                                    drsave[Hr_Uniform_Info.Position_id] = dr[Hr_Uniform_Info.Position_id];
                                    drsave[Hr_Uniform_Info.Ngay_at] = dr[Hr_Uniform_Info.Ngay_at];
                                    drsave[Hr_Uniform_Info.Ngay_at_dutoan] = dr[Hr_Uniform_Info.Ngay_at_dutoan];
                                    drsave[Hr_Uniform_Info_view.Quantity_rq] = dr[Hr_Uniform_Info_view.Quantity_rq];
                                    drsave[Hr_Uniform_Info.Quantity_tt] = dr[Hr_Uniform_Info.Quantity_tt];
                                    drsave[Hr_Uniform_Info.Quantity_sd] = dr[Hr_Uniform_Info.Quantity_sd];
                                    drsave[Hr_Uniform_Info.Quantity_dk] = dr[Hr_Uniform_Info.Quantity_dk];
                                    drsave[Hr_Uniform_Info.Quantity_yc] = dr[Hr_Uniform_Info.Quantity_yc];
                                    drsave[Hr_Uniform_Info.Ngay_tra_tt] = dr[Hr_Uniform_Info.Ngay_tra_tt];
                                    drsave[Hr_Uniform_Info.Org_id_hiendai] = dr[Hr_Uniform_Info.Org_id_hiendai];

                                    drsave.EndEdit();
                                }
                                #endregion

                                else if (Functions.ObjectEqual(mUniform_Info_Status, Hr_Uniform_Info_Status.Expired))
                                {
                                    DataRow drsave = dm.AddNew();
                                    drsave[Hr_Uniform_Info_view.Employee_id] = dr[Hr_Uniform_Info_view.Employee_id];
                                    drsave[Hr_Uniform_Info.Uniform_id] = dr[Hr_Uniform_Info.Uniform_id];
                                    drsave[Hr_Uniform_Info.Position_id] = dr[Hr_Uniform_Info.Position_id];
                                    drsave[Hr_Uniform_Info.Ngay_at] = dr[Hr_Uniform_Info.Ngay_at];
                                    drsave[Hr_Uniform_Info.Ngay_at_dutoan] = dr[Hr_Uniform_Info.Ngay_at_dutoan];
                                    drsave[Hr_Uniform_Info_view.Quantity_rq] = dr[Hr_Uniform_Info_view.Quantity_rq];
                                    drsave[Hr_Uniform_Info.Quantity_tt] = dr[Hr_Uniform_Info.Quantity_tt];
                                    drsave[Hr_Uniform_Info.Quantity_sd] = dr[Hr_Uniform_Info.Quantity_sd];
                                    drsave[Hr_Uniform_Info.Quantity_dk] = dr[Hr_Uniform_Info.Quantity_dk];
                                    drsave[Hr_Uniform_Info.Quantity_yc] = dr[Hr_Uniform_Info.Quantity_yc];
                                    drsave[Hr_Uniform_Info.Ngay_tra_tt] = dr[Hr_Uniform_Info.Ngay_tra_tt];
                                    drsave[Hr_Uniform_Info.Org_id_hiendai] = dr[Hr_Uniform_Info.Org_id_hiendai];

                                    drsave.EndEdit();
                                }
                                else if (Functions.ObjectEqual(mUniform_Info_Status, Hr_Uniform_Info_Status.Eviction))
                                {
                                    // The key order (employee, uniform, issue date) must match the
                                    // primary key of dm's table for Rows.Find to work.
                                    object[] keyvalues = new object[3];

                                    keyvalues[0] = dr[Hr_Uniform_Info_view.Employee_id];
                                    keyvalues[1] = dr[Hr_Uniform_Info.Uniform_id];
                                    keyvalues[2] = dr[Hr_Uniform_Info.Ngay_at];

                                    // When no dm row has this key, the row is skipped, but it is
                                    // still counted below.
                                    DataRow row = dm.DataTable.Rows.Find(keyvalues);
                                    if (row != null)
                                    {
                                        row[Hr_Uniform_Info.Pay_Amount] = dr[Hr_Uniform_Info.Amount];
                                        row[Hr_Uniform_Info.Remark] = dr[Hr_Uniform_Info.Loaidonggop];
                                        row.EndEdit();
                                    }
                                }

                                // Counts the rows processed so that UpdateData runs once, and only
                                // when at least one row was handled.
                                iLen = iLen + 1;
                            }
                        }
                    }
                    if (iLen > 0)
                    {
                        dm.UpdateData();
                    }
                }
            }
            catch (Exception exc)
            {
                // The error is passed to the shared database exception handler with this table's
                // context, then rethrown with its original stack trace.
                GARRERIAMain.ExceptionManager.HandlingDbException(exc, DataTable, TableNameOrig, IdField);
                throw;
            }
        }

        /// <summary>
        /// Kiểm tra trường bắt buộc nhập, số lượng, ngày
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first; the row checks below then stop at the first failure in each
            // row, in this order: employee, uniform, quantity, issue date.
            base.CheckBusinessRules();
            // Starts at 2 and rises for every row, deleted ones included, so the number stays tied
            // to each row's position in the table.
            int iRow = 2;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Kiểm tra trường bắt buộc nhập
                    if (Functions.ObjectEqual(dr[Hr_Uniform_Info_view.Employee_id].ToString().Trim(), string.Empty))
                    {
                        // A null id also fails here, since its ToString is empty.
                        throw new GARRERIAException(null, Dictionary.Employee_Code, TableName, Hr_Uniform_Info_view.Employee_id, iRow);
                    }
                    else if (Functions.ObjectEqual(dr[Hr_Uniform_Info.Uniform_id].ToString().Trim(), string.Empty))
                    {
                        throw new GARRERIAException(null, Dictionary.Uniform_Code, TableName, Hr_Uniform_Info.Uniform_id, iRow);
                    }
                    else if (Convert.ToInt32(dr[Hr_Uniform_Info.Quantity_tt]) < 0)
                    {
                        // A negative assigned quantity fails; a DBNull value would instead make
                        // Convert.ToInt32 throw InvalidCastException.
                        throw new GARRERIAException(null, Dictionary.Quantity_Assigned, TableName, Hr_Uniform_Dmtypelist.Quantity, iRow);
                    }
                    else if (Convert.ToDateTime(dr[Hr_Uniform_Info.Ngay_at]).CompareTo(mNgay_hien_tai) > 0)
                    {
                        // An issue date later than mNgay_hien_tai fails; the current time itself
                        // passes.
                        throw new GARRERIAException(null, Dictionary.Ngay_Cap_Phat_NG_Phai_Nho_Hon_Hoa_Tan_Ngay_Hien_Tai, TableName, Hr_Uniform_Info.Ngay_at, iRow);
                    }
                }
                // Placed outside the deleted-row test, so deleted rows still take up a row number.
                iRow = iRow + 1;
            }
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, for example
        /// ab'c becomes ab''c; null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
