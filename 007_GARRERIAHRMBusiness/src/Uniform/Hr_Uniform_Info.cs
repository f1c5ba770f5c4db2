/*
 * Manages uniform issue records on top of ObjectBase. It loads an employee's records into
 * DataTable, keeps uniform, organization and unit lookup tables in the shared DataSet, creates new
 * rows, checks pending changes before saving and computes a deposit amount. Constructors set their
 * filters and then call LoadData before LoadFields, so employeeId must be known at construction or
 * set before a later LoadData call. LoadOtherDm runs at the start of LoadData. It either loads the
 * whole uniform list or, once Row_uni_info is set, trims that list to uniforms with a positive
 * count in that row. CheckBusinessRules and Check_Add_Edit look only at rows that are neither
 * Unchanged nor Deleted, and Calculator_Money_Deposit works on its own query results and a
 * separate temporary uniform table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Uniform
{
    // EMPLOYEE UNIFORM APPLICATION
    public partial class Hr_Uniform_Info : ObjectBase
    {
        #region Field Variables
        /// <summary>
        /// Every GetQuantity_rq call overwrites this with its scalar result, or with 0 when the
        /// query yields nothing. The value is exposed through Quantity_rq.
        /// </summary>
        private int quantityRq; // so luong quan ao
        /// <summary>
        /// Set only by the second constructor. When true, that constructor skips LoadData, so no
        /// records are queried for the employee.
        /// </summary>
        private bool isAddAll = false; // cap phat cho moi nguoi
        /// <summary>
        /// AddNew_All iterates the rows of this table, so it must hold a table with employee,
        /// uniform, date and position columns before that call.
        /// </summary>
        private DataTable additionalUniformTable; // table de xac dinh nhan vien cap them dong phuc sau khi cap lan dau
        /// <summary>
        /// Source row for LoadOtherDm, LoadOtherDm_Uniform and AddNew. A column named after a
        /// uniform id marks that uniform as present, and the column with Resources.ColNum appended
        /// holds its count. Employee columns are copied from it into new rows.
        /// </summary>
        private DataRow uniformInfoRow; // row tu table cap them dong phuc
        /// <summary>
        /// LoadData queries records only when this is non-empty, and AddNew copies employee data
        /// only when it is non-empty.
        /// </summary>
        private string employeeId = string.Empty;    //Employee_id
        private string uniformInfoStatus = string.Empty;  // trang thai cap phat
        public string UniformList = string.Empty;
        private string listOrgId = string.Empty; // danh sach don vi
        private string listPositionId = string.Empty;    // danh sach vi tri
        /// <summary>
        /// Only the first constructor sets this from the server clock; the other constructors keep
        /// the construction time from this initializer. CheckBusinessRules rejects any Date_Supply
        /// later than this instant.
        /// </summary>
        private DateTime serverDate = DateTime.Now;    // ngay hien tai tren may chu
        /// <summary>
        /// Day_start and Day_end both default to the moment of construction. Constructors call
        /// LoadData before a caller can change them, so a chosen date range only takes effect on a
        /// later LoadData call.
        /// </summary>
        private DateTime dayStart = DateTime.Now;
        private DateTime dayEnd = DateTime.Now;
        
        #endregion
        #region Constructor

        /// <summary>
        /// Stores the org and position filters and the status, and reads the server time.
        /// employeeId stays empty here, so the LoadData call only runs LoadOtherDm and leaves
        /// DataTable without employee records.
        /// </summary>
        public Hr_Uniform_Info(GARRERIAMain garreriaMain, string List_Org_ID, string List_Position_ID, string Uniform_Info_Status) :
            base(garreriaMain, Resources.Hr_Uniform_Info_TABLE)
        {
            listOrgId = List_Org_ID;
            this.List_Position_ID = List_Position_ID;
            serverDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            uniformInfoStatus = Uniform_Info_Status;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Loads the given employee's records unless _is_add_all is true. In that case only the
        /// field list is built.
        /// </summary>
        public Hr_Uniform_Info(GARRERIAMain garreriaMain, string _employee_id, bool _is_add_all) :
            base(garreriaMain, Resources.Hr_Uniform_Info_TABLE)
        {
            employeeId = _employee_id;
            isAddAll = _is_add_all;
            if (_is_add_all == false)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs; only FieldCollection and ExcludedFieldList are set up.
        /// </summary>
        public Hr_Uniform_Info(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, Resources.Hr_Uniform_Info_TABLE)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Builds only the field list; nothing is loaded here.
        /// </summary>
        public Hr_Uniform_Info(GARRERIAMain ftsmain, DataSet ds):base(ftsmain,Resources.Hr_Uniform_Info_TABLE)
        {
            LoadFields();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Callers set this before calling LoadOtherDm, LoadOtherDm_Uniform or AddNew. It switches
        /// those methods from loading everything to per-row behaviour; see the backing field for
        /// the column layout.
        /// </summary>
        public DataRow Row_uni_info
        {
            get { return uniformInfoRow; }
            set { uniformInfoRow = value; }
        }

        // So luong quan ao
        public int Quantity_rq
        {
            get { return quantityRq; }
            set { quantityRq = value; }
        }

        /// <summary>
        /// Setting this and calling LoadData again reloads records for that employee. An empty
        /// value makes LoadData do nothing beyond LoadOtherDm.
        /// </summary>
        public string Employee_id
        {
            get { return employeeId; }
            set { employeeId = value; }
        }
        public string List_Org_ID
        {
            get { return listOrgId; }
            set { listOrgId = value; }
        }
        public string List_Position_ID
        {
            get { return listPositionId; }
            set { listPositionId = value; }
        }

        /// <summary>
        /// Day_start and Day_end are bound as the two date parameters of LoadData whenever
        /// G.HasData accepts them. The same check guards both the SQL text and the parameters.
        /// </summary>
        public DateTime Day_start
        {
            get { return dayStart; }
            set { dayStart = value; }
        }
        public DateTime Day_end
        {
            get { return dayEnd; }
            set { dayEnd = value; }
        }
        #endregion
        #region Methods
        // Load fields var table them mới
        public override void LoadFields()
        {
            // A new list is created on every call, so calling LoadFields again replaces the
            // registered fields instead of appending duplicates.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            // Each entry asks FieldManager for the metadata of one column of TableName with the
            // given DbType. The list mixes uniform columns with employee columns named by the
            // Hr_Employee_info resources.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_Qtty_Real, DbType.Int32, false)); // So luong quan ao
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Employee_info_Employee_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_PR_Key, DbType.Int32, false));  //
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Employee_info_Employee_id, DbType.String, false)); //Employee_id
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_Uniform_id, DbType.String, false));  //Uniform_id
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_Uniform_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Employee_info_Position_ID, DbType.String, false));  // Employee_Position
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Employee_info_Effective_Date, DbType.DateTime, false));  //Effective_Date
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_Date_Supply, DbType.DateTime, false)); // ngày được phát     
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_Uniform_Status, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_TotalQty, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_Quantity_Real, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Unit_Price, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_Quantity_Init, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_Date_Supply1, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_Time_Depreciation, DbType.Int32, false)); // Time_Depreciation
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Employee_info_Org_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_Unit_Price, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_Money_Deposit, DbType.Decimal, false)); // Số tiền cần bồi thường
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Employee_info_Quitjob_Date, DbType.DateTime, false)); // Ngày nghỉ việc
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_Effective_Date, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_Date_Companyy, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_Position_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Employee_info_Department_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Uniform_Info_IsActive, DbType.Byte, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Employee_info_Status, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resources.Hr_Employee_info_Description, DbType.String, false));

            // Two column names, each qualified with the table name and followed by a comma, so the
            // list ends with a trailing comma.
            ExcludedFieldList = Resources.Hr_Uniform_Info_TABLE + ".Note,"       
                                + Resources.Hr_Uniform_Info_TABLE + ".Effective_Date,"                           
                                ;
        }
        // Load data
        public override void LoadData()
        {
            // Lookups are loaded first, even when employeeId is empty and no record query follows.
            LoadOtherDm();
            string sqlCommand = string.Empty;
            if (G.IsNotNullOrEmpty(employeeId))
            {
                // Only the parameter name is appended to the SQL text. The employee id itself is
                // bound as a parameter below.
                sqlCommand = String.Concat(Resources.Hr_Uniform_Info_LOADDATA_SQL, GARRERIAMain.BuildParameterName(Resources.Hr_Employee_info_Employee_id));

                // kiem tra ngày tính toán cho áp dụng
                if (G.HasData(Day_start, Day_end))
                {
                    // Inserts the date-range condition between the employee filter and the
                    // order-by clause, with placeholders for both dates.
                    string[] sqlParts = new string[] { sqlCommand, Resources.Hr_Uniform_Info_Condition, GARRERIAMain.BuildParameterName(Resources.Hr_Uniform_Info_Date_Start), Resources.Hr_Uniform_Info_Condition_And, GARRERIAMain.BuildParameterName(Resources.Hr_Uniform_Info_Date_End) };
                    sqlCommand = String.Concat(sqlParts);

                }
                // The order-by text always goes last, after any date condition.
                sqlCommand = String.Concat(sqlCommand, Resources.Hr_Uniform_Info_LOADDATA_ORDER_BY);

                var command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(command, Resources.Hr_Employee_info_Employee_id, DbType.String, employeeId);
                // This check must give the same answer as the one that built the SQL text, so that
                // every placeholder has a parameter and no parameter is left without a
                // placeholder.
                if (G.HasData(Day_start, Day_end))
                {
                    GARRERIAMain.DbMain.AddInParameter(command, Resources.Hr_Uniform_Info_Date_Start, DbType.DateTime, Day_start);
                    GARRERIAMain.DbMain.AddInParameter(command, Resources.Hr_Uniform_Info_Date_End, DbType.DateTime, Day_end);
                }
                // Clears old rows so the reload into the shared DataSet table starts empty.
                if (DataTable != null) DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(command, DataSet,TableName);
                // DataTable is taken again from the DataSet so it refers to the table LoadDataSet
                // filled.
                DataTable = DataSet.Tables[TableName];

                // k holds the Uniform_id of the last row that was marked. Each row is compared
                // only with that value, so the outcome depends on the row order the query returns.
                string k = "";
                foreach (DataRow row in DataTable.Rows)
                {
                    // xoa bot những đồng phục trùng lập , chi lấy dòng đầu tiên , auto add = 0
                    if (G.StringNE(k, row[Resources.Hr_Uniform_Info_Uniform_id].ToString()))
                    {
                        k = row[Resources.Hr_Uniform_Info_Uniform_id].ToString();
                        row[Resources.Hr_Uniform_Info_IsActive] = 0;
                        row.EndEdit();
                    }
                }

                // Accepts the IsActive edits so the loaded rows count as Unchanged.
                // CheckBusinessRules and Check_Add_Edit skip Unchanged rows; rows left Modified
                // would be checked as pending changes.
                AcceptChanges();
            }
        }
        // Load empty data
        public override void LoadEmptyData()
        {
            string sqlCommand = string.Empty;
            // Loads only the structure from the empty-data query. LoadOtherDm runs after the load
            // here, while LoadData runs it first.
            sqlCommand = Resources.Hr_Uniform_Info_LOADEMPTYDATA_SQL;

            var command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        // Set role
        public override void SetRole()
        {
        }
        // Load other dm tren man hinh , hoac table dm
        public override void LoadOtherDm()
        {
            // Nap loai dong phuc
            if (DataSet.Tables.IndexOf(Resources.Hr_Uniform_TABLE) < 0 || Row_uni_info != null)
            {
                // xac dinh uniform dc cap phat cho nhan vien
                if (Row_uni_info == null)
                {
                    // Reached only when the uniform table is not yet in DataSet and Row_uni_info
                    // is null. It loads the full list and keys it on Uniform_id.
                    string sqlCommand = Resources.Hr_Uniform_LOADDM_SQL;
                    sqlCommand = String.Concat(sqlCommand, Resources.Hr_Uniform_SQL_END);
                    if (DataSet.Tables[Resources.Hr_Uniform_TABLE] != null)
                        DataSet.Tables[Resources.Hr_Uniform_TABLE].Clear();
                    var command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Resources.Hr_Uniform_TABLE);
                    DataTable gc = DataSet.Tables[Resources.Hr_Uniform_TABLE];
                    DataColumn[] gd = { DataSet.Tables[Resources.Hr_Uniform_TABLE].Columns[Resources.Hr_Uniform_Info_Uniform_id] };
                    // The Uniform_id key lets rows of this table be found by id.
                    gc.PrimaryKey = gd;
                }
                else
                {
                    // With Row_uni_info set, the uniform table already in DataSet is trimmed, not
                    // reloaded, so it must be loaded before Row_uni_info is assigned. Example: if
                    // Row_uni_info has a U1 column and a U1 count of 3, U1 stays with Quantity 3;
                    // a count of 0, or no U1 column, deletes it. After trimming, a later call with
                    // Row_uni_info null finds the table present and leaves the trimmed list in
                    // place.
                    foreach (DataRow uniformRow in DataSet.Tables[Resources.Hr_Uniform_TABLE].Rows)
                    {
                        string uniformId = uniformRow[Resources.Hr_Uniform_Info_Uniform_id].ToString();
                        if (Row_uni_info.Table.Columns.Contains(uniformId))
                        {
                            // The count column is read only when G.StringNE reports it differs
                            // from an empty string. Otherwise the uniform is deleted.
                            if (G.StringNE(Row_uni_info[uniformId + Resources.ColNum].ToString(), string.Empty))
                            {
                                // A count text that is not numeric makes Convert.ToInt32 throw
                                // FormatException, which is not caught here.
                                if (Convert.ToInt32(Row_uni_info[uniformId + Resources.ColNum]) > 0)
                                {
                                    uniformRow[Resources.Hr_Uniform_Quantity] = Row_uni_info[uniformId + Resources.ColNum];
                                }
                                else
                                {
                                    // For rows loaded as Unchanged, Delete only marks them
                                    // Deleted, so the loop can keep enumerating. The AcceptChanges
                                    // after the loop removes them.
                                    uniformRow.Delete();
                                }
                            }
                            else
                            {
                                uniformRow.Delete();
                            }
                        }
                        else
                        {
                            uniformRow.Delete();
                        }
                    }

                    DataSet.Tables[Resources.Hr_Uniform_TABLE].AcceptChanges();
                }
            }
            // load don vi cap phat dong phuc:
            if (DataSet.Tables.IndexOf(Resources.Common_Org_TABLE) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Resources.Common_Org_TABLE, Resources.Common_OrgID, Resources.Common_OrgName);
            }
            // load unit common
            if (DataSet.Tables.IndexOf(Resources.Common_Unit_TABLE) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Resources.Common_Unit_TABLE, Resources.Common_OrgID, Resources.Common_Unit_Name);
            }
        }
        // Refresh dm
        public override void RefreshDm()
        {
            // Calls the localized loader for uniforms, organizations and units with no check for
            // an existing table, unlike LoadOtherDm. No primary key is set on the uniform table
            // here.
            DataTable nhom = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Resources.Hr_Uniform_TABLE, Resources.Hr_Uniform_ID, Resources.Hr_Uniform_Name);
            DataTable org = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Resources.Common_Org_TABLE, Resources.Common_OrgID, Resources.Common_OrgName);
            DataTable unit = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Resources.Common_Unit_TABLE, Resources.Common_OrgID, Resources.Common_Unit_Name);
        }
        /// <summary>
        /// Thêm 1 row mới có thông số default
        /// </summary>
        public override DataRow AddNew()
        {
            // Employee columns are filled only when both employeeId and Row_uni_info are set;
            // otherwise the row keeps what base.AddNew gave it. Uniform_id is never copied, so the
            // caller must set it.
            var nri = base.AddNew();
            if (G.IsNotNullOrEmpty(employeeId))
            {
                if (Row_uni_info != null)
                {
                    // Employee_id comes from the employeeId field, while all the other columns
                    // come from Row_uni_info.
                    nri[Resources.Hr_Employee_info_Employee_id] = employeeId;
                    nri[Resources.Hr_Employee_info_Employee_Name] = Row_uni_info[Resources.Hr_Employee_info_Employee_Name];
                    nri[Resources.Hr_Employee_info_Effective_Date] = Row_uni_info[Resources.Hr_Employee_info_Effective_Date];
                    nri[Resources.Hr_Uniform_Info_Position_ID] = Row_uni_info[Resources.Hr_Uniform_Info_Position_ID];
                    nri[Resources.Hr_Uniform_Info_Effective_Date] = Row_uni_info[Resources.Hr_Uniform_Info_Effective_Date];
                    nri[Resources.Hr_Uniform_Info_Date_Companyy] = Row_uni_info[Resources.Hr_Uniform_Info_Date_Companyy];
                    nri[Resources.Hr_Employee_info_Position_ID] = Row_uni_info[Resources.Hr_Employee_info_Position_ID];
                    nri[Resources.Hr_Employee_info_Quitjob_Date] = Row_uni_info[Resources.Hr_Employee_info_Quitjob_Date];

                }
            }

            // EndEdit commits the assignments on the new row.
            nri.EndEdit();
            return nri;
        }
        /// <summary>
        /// Thêm 1 row mới có thông số từ các row ở bên ngoài để renew 
        /// </summary>

        public override DataRow AddNew(DataRow row)
        {
            // Copies issue values from the given row into a new row: employee, uniform, position,
            // supply dates, status, quantities, price, depreciation time and org. Employee name,
            // effective dates and quit-job date are not copied, and employeeId and Row_uni_info
            // are not used.
            var nri = base.AddNew();
            nri[Resources.Hr_Employee_info_Employee_id] = row[Resources.Hr_Employee_info_Employee_id];
            nri[Resources.Hr_Uniform_Info_Uniform_id] = row[Resources.Hr_Uniform_Info_Uniform_id];
            nri[Resources.Hr_Employee_info_Position_ID] = row[Resources.Hr_Employee_info_Position_ID];
            nri[Resources.Hr_Uniform_Info_Date_Supply] = row[Resources.Hr_Uniform_Info_Date_Supply];
            nri[Resources.Hr_Uniform_Info_Uniform_Status] = row[Resources.Hr_Uniform_Info_Uniform_Status];
            nri[Resources.Hr_Uniform_Info_TotalQty] = row[Resources.Hr_Uniform_Info_TotalQty];
            nri[Resources.Hr_Uniform_Info_Quantity_Real] = row[Resources.Hr_Uniform_Info_Quantity_Real];
            nri[Resources.Hr_Uniform_Unit_Price] = row[Resources.Hr_Uniform_Unit_Price];
            nri[Resources.Hr_Uniform_Info_Quantity_Init] = row[Resources.Hr_Uniform_Info_Quantity_Init];
            nri[Resources.Hr_Uniform_Info_Date_Supply1] = row[Resources.Hr_Uniform_Info_Date_Supply1];
            nri[Resources.Hr_Uniform_Info_Time_Depreciation] = row[Resources.Hr_Uniform_Info_Time_Depreciation];
            nri[Resources.Hr_Employee_info_Org_ID] = row[Resources.Hr_Employee_info_Org_ID];

            nri.EndEdit();
            return nri;
        }
        /// <summary>
        /// Thêm tất cả mẫu dữ liệu để cập nhật cho nhân viên
        /// </summary>
        public void AddNew_All()
        {
            // Creates one new row per source row. Each iteration runs three scalar queries on the
            // trimmed employee id, so the number of round trips grows with the row count.
            foreach (DataRow sourceRow in additionalUniformTable.Rows)
            {
                var newRow = base.AddNew();
                newRow[Resources.Hr_Employee_info_Employee_id] = sourceRow[Resources.Hr_Employee_info_Employee_id];
                newRow[Resources.Hr_Employee_info_Employee_Name] = sourceRow[Resources.Hr_Employee_info_Employee_Name];
                newRow[Resources.Hr_Uniform_Info_Uniform_id] = sourceRow[Resources.Hr_Uniform_Info_Uniform_id];
                newRow[Resources.Hr_Uniform_Info_Uniform_Name] = sourceRow[Resources.Hr_Uniform_Info_Uniform_Name];
                newRow[Resources.Hr_Uniform_Info_Effective_Date] = sourceRow[Resources.Hr_Uniform_Info_Effective_Date];
                newRow[Resources.Hr_Uniform_Info_Date_Companyy] = sourceRow[Resources.Hr_Uniform_Info_Date_Companyy];
                newRow[Resources.Hr_Uniform_Info_Position_ID] = sourceRow[Resources.Hr_Uniform_Info_Position_ID];
                // TotalQty comes from GetQuantity_rq, which also overwrites quantityRq. After the
                // loop, Quantity_rq holds the value for the last source row.
                newRow[Resources.Hr_Uniform_Info_TotalQty] = GetQuantity_rq(sourceRow[Resources.Hr_Employee_info_Employee_id].ToString().Trim(), sourceRow[Resources.Hr_Uniform_Info_Uniform_id].ToString().Trim());
                // Both position columns come from fresh queries, not from the source row, while
                // Hr_Uniform_Info_Position_ID is copied as it is.
                newRow[Resources.Hr_Employee_info_Position_ID] = GetPosition_Current(sourceRow[Resources.Hr_Employee_info_Employee_id].ToString().Trim());
                newRow[Resources.Hr_Employee_info_Position_Name] = GetPosition_Current_Name(sourceRow[Resources.Hr_Employee_info_Employee_id].ToString().Trim());

                newRow.EndEdit();
            }

        }

        // trả về số lượng quần áo được phát trong lần trước
        public int GetQuantity_rq(string Employee_Id, string Uniform_Id)
        {
            // Employee and uniform ids are quoted into the SQL text through EscapeSqlValue instead
            // of being bound as parameters like in LoadData.
            string[] sqlParts = {Resources.Hr_Uniform_Info_GET_QUANTITY_RQ_SQL, EscapeSqlValue(Employee_Id), Resources.Hr_Uniform_Info_GET_QUANTITY_RQ_UNIFORM, EscapeSqlValue(Uniform_Id), Resources.Hr_Uniform_Info_ORDER_BY};
            string sqlCommand = String.Concat(sqlParts);
            var command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // ExecuteScalar returns the first column of the first row. A null result (no row) and
            // DBNull both lead to 0.
            var obj = GARRERIAMain.DbMain.ExecuteScalar(command);
            if (obj != null)
            {
                if (obj != DBNull.Value)
                {
                    // A value that Convert.ToInt32 cannot convert throws, and the exception
                    // reaches the caller.
                    quantityRq = Convert.ToInt32(obj);
                    return quantityRq;
                }
            }
            quantityRq = 0;
            return quantityRq;
        }

        // trả về Vi tri hien tai ke hop nhan vien va ngay hieu luc
        public string GetPosition_Current(string Employee_Id)
        {
            // A missing row or DBNull yields an empty string instead of null, so AddNew_All can
            // store the result directly.
            string sqlCommand = String.Concat(Resources.Hr_Uniform_Info_GET_POSITION_ID_SQL, EscapeSqlValue(Employee_Id), Resources.Hr_Uniform_Info_GET_POSITION_ID_SQL_END);
            var command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            var obj = GARRERIAMain.DbMain.ExecuteScalar(command);
            if (obj != null)
            {
                if (obj != DBNull.Value)
                {
                    return obj.ToString();
                }
            }
            return "";
        }

        // trả về ten Vi tri hien tai ke hop nhan vien va ngay hieu luc
        public string GetPosition_Current_Name(string Employee_Id)
        {
            // Ends its query with the same ORDER_BY resource as GetQuantity_rq.
            string sqlCommand = String.Concat(Resources.Hr_Uniform_Info_GET_POSITION_NAME_SQL, EscapeSqlValue(Employee_Id), Resources.Hr_Uniform_Info_ORDER_BY);
            var command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            var obj = GARRERIAMain.DbMain.ExecuteScalar(command);
            if (obj != null)
            {
                if (obj != DBNull.Value)
                {
                    return obj.ToString();
                }
            }
            return "";
        }

        // Nhan doi dau nhay don trong gia tri dua vao cau lenh SQL
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote, so AB'C becomes AB''C. Null stays null, and String.Concat
            // then adds nothing for it.
            return value == null ? null : value.Replace("'", "''");
        }

        // Kiem tra rule truoc khi luu:
        public override void CheckBusinessRules()
        {
            // Base checks run first, and any exception they throw stops the checks below.
            base.CheckBusinessRules();
            // errorrow starts at Resources.Integer_one and grows for every row, including skipped
            // Unchanged and Deleted rows, so the reported position counts all rows of DataTable.
            int errorrow = Resources.Integer_one;
            // Copy followed by Clear keeps the columns but no rows. The key on employee, uniform
            // and Date_Supply makes ImportRow throw for a second pending row with the same three
            // values. Example: two new rows for one employee and one uniform with the same
            // Date_Supply fail on the second, reported as a duplicate at its position. Only
            // pending rows are compared with each other, never with rows that are Unchanged.
            DataTable checkdataTable = this.DataTable.Copy();
            checkdataTable.TableName = Resources.Hr_Uniform_Info_CHECK_TABLE;
            checkdataTable.Clear();
            DataColumn[] checkKey = { checkdataTable.Columns[Resources.Hr_Employee_info_Employee_id], checkdataTable.Columns[Resources.Hr_Uniform_Info_Uniform_id], checkdataTable.Columns[Resources.Hr_Uniform_Info_Date_Supply] };
            checkdataTable.PrimaryKey = checkKey;
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Unchanged
                    && row.RowState != DataRowState.Deleted)
                {
                    try
                    {
                        // Deleted rows are skipped above, so they are not imported. ImportRow
                        // copies the row state along with the values.
                        checkdataTable.ImportRow(row);
                    }
                    catch (Exception)
                    {
                        throw new GARRERIAException(null, Resources.Hr_Uniform_Info_DUPLICATE_ROW,
                            TableName, Resources.Hr_Uniform_Info_Date_Supply, errorrow);
                    }
                    // Checks run in order: duplicate, empty employee id, empty uniform id,
                    // quantity not above the limit, supply date in the future. The first failure
                    // throws with the current errorrow and ends the check.
                    if (row[Resources.Hr_Employee_info_Employee_id].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, Resources.Hr_Uniform_Info_EMPTY_ROW,
                            TableName, Resources.Hr_Employee_info_Employee_id, errorrow);
                    }
                    if (row[Resources.Hr_Uniform_Info_Uniform_id].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, Resources.Hr_Uniform_Info_EMPTY_UNIFORM,
                            TableName,  Resources.Hr_Uniform_Info_Uniform_id, errorrow);
                    }
                    // Quantity_Real must be above Resources.Integer_default. A DBNull value makes
                    // Convert.ToInt32 throw InvalidCastException instead of this check's error.
                    if (Convert.ToInt32(row[Resources.Hr_Uniform_Info_Quantity_Real]) <= Resources.Integer_default)
                    {
                        throw new GARRERIAException(null, Resources.CHECK_IS_DataNumber,
                           TableName,Resources.Hr_Uniform_Info_Quantity_Real, errorrow);
                    }
                    // serverDate includes the time of day, so any Date_Supply later than that
                    // instant fails.
                    if (Convert.ToDateTime(row[Resources.Hr_Uniform_Info_Date_Supply]).CompareTo(serverDate) > Resources.Integer_default)
                    {
                        throw new GARRERIAException(null, Resources.Hr_Uniform_Info_CHECK_INVALID_DAY, 
                            TableName, Resources.Hr_Uniform_Info_Date_Supply, errorrow);
                    }
                }
                errorrow += Resources.Integer_one;
            }
        }

        /// <summary>
        /// Tra ve so renbevan đồng phục nên nợ
        /// </summary>
        /// <param name="Employee_Id">ID nhan vien</param>
        /// <param name="Uniform_Id">ID đồng phục</param>
        /// <returns></returns>
        public decimal Calculator_Money_Deposit(string Employee_Id, string Uniform_Id, decimal quantity_real, DateTime Date_Company, DateTime Date_Supply, string pr_key, ref decimal quantity_rq, ref decimal unit_price, ref decimal time_depreciation)
        {
            // The whole calculation runs inside a try. Any failure, such as a DBNull date, a
            // failed cast or a duplicate key, returns zero and leaves the ref arguments unchanged,
            // because they are assigned only at the end.
            decimal _money_deposit = Resources.DECIMAL_ZEZO;
            try
            {
                decimal _qty_error = Resources.DECIMAL_ZEZO;
                decimal _price = Resources.DECIMAL_ZEZO;
                decimal _quantity_real = Resources.DECIMAL_ZEZO;
                decimal _unit_price = Resources.DECIMAL_ZEZO;
                int time = Resources.Integer_ZEZO;

                // The first query binds WorkingYear under the COMID parameter name, plus pr_key,
                // employee, uniform and supply date. The rows it returns supply the quantities,
                // depreciation time and quit-job date read below.
                string[] sqlParts = {
                                   Resources.Hr_Uniform_Info_SQL_Select_QTTY1,
                                   GARRERIAMain.BuildParameterName(Resources.Hr_Uniform_Info_SQL_COMID),
                                   Resources.Hr_Uniform_Info_SQL_Date_Supply1,
                                   GARRERIAMain.BuildParameterName(Resources.Hr_Uniform_Info_Date_Supply),
                                   Resources.Hr_Uniform_Info_SQL_PR_Key1,
                                   GARRERIAMain.BuildParameterName(Resources.Hr_Uniform_Info_PR_Key),
                                   Resources.Hr_Uniform_Info_EmployeeID1,
                                   GARRERIAMain.BuildParameterName(Resources.Hr_Employee_info_Employee_id),
                                   Resources.Hr_Uniform_Info_SQL_UniformID1,
                                   GARRERIAMain.BuildParameterName(Resources.Hr_Uniform_Info_Uniform_id)
                               };
                string sqlCommand = String.Concat(sqlParts);
                sqlCommand = String.Concat(sqlCommand, Resources.Hr_Uniform_Info_SQL_Select_QTTY2);
                var qtyCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(qtyCommand, Resources.Hr_Uniform_Info_SQL_COMID, DbType.Int32, GARRERIAMain.WorkingYear);
                GARRERIAMain.DbMain.AddInParameter(qtyCommand, Resources.Hr_Employee_info_Employee_id, DbType.String, Employee_Id);
                GARRERIAMain.DbMain.AddInParameter(qtyCommand, Resources.Hr_Uniform_Info_Uniform_id, DbType.String, Uniform_Id);
                GARRERIAMain.DbMain.AddInParameter(qtyCommand, Resources.Hr_Uniform_Info_Date_Supply, DbType.DateTime, Date_Supply);
                GARRERIAMain.DbMain.AddInParameter(qtyCommand, Resources.Hr_Uniform_Info_PR_Key, DbType.String, pr_key);
                DataTable qty = GARRERIAMain.DbMain.LoadDataTable(qtyCommand, Resources.Hr_Uniform_Info_QTY);
                // Setting the employee and uniform key throws if the query returned two rows with
                // the same pair, which ends in the catch and returns zero.
                DataColumn[] qtyKey = { qty.Columns[Resources.Hr_Employee_info_Employee_id], qty.Columns[Resources.Hr_Uniform_Info_Uniform_id] };
                qty.PrimaryKey = qtyKey;

                // Only today's Month is used, to compute the TimeYear figures.
                DateTime today = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(GARRERIAMain);
                // The second query loads uniform definitions for the supply date into a separate
                // temp table, cleared first, so the uniform table kept by LoadOtherDm is not
                // touched.
                sqlCommand = String.Concat(Resources.Hr_Uniform_Info_Select_Uniform, GARRERIAMain.BuildParameterName(Resources.Hr_Uniform_Info_Date_Supply_Pamram), Resources.Hr_Uniform_Info_Select_Uniform_Where);
                sqlCommand = String.Concat(sqlCommand, Resources.Hr_Uniform_SQL_END);
                if (DataSet.Tables[Resources.Hr_Uniform_TABLE_TEMP] != null)
                {
                    DataSet.Tables[Resources.Hr_Uniform_TABLE_TEMP].Clear();
                }

                var uniformCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(uniformCommand, Resources.Hr_Uniform_Info_Date_Supply_Pamram, DbType.DateTime, Date_Supply);
                GARRERIAMain.DbMain.LoadDataSet(uniformCommand, DataSet, Resources.Hr_Uniform_TABLE_TEMP);
                DataTable uniform = DataSet.Tables[Resources.Hr_Uniform_TABLE_TEMP];
                DataColumn[] uniformKey = { DataSet.Tables[Resources.Hr_Uniform_TABLE_TEMP].Columns[Resources.Hr_Uniform_Info_Uniform_id] };
                // Keyed on Uniform_id so both branches below can look rows up with Rows.Find.
                uniform.PrimaryKey = uniformKey;
                //time chuyển thành tháng

                foreach (DataRow uniformRow in DataSet.Tables[Resources.Hr_Uniform_TABLE_TEMP].Rows)
                {
                    // When Period is at least the current month, TimeYear is simply Quantity; for
                    // example, Period 12 gives Quantity in any month.
                    if (Convert.ToInt32(uniformRow[Resources.Hr_Uniform_Period]) >= today.Month)
                    {
                        uniformRow[Resources.Hr_Uniform_Info_TimeYear] = uniformRow[Resources.Hr_Uniform_Quantity];
                    }
                    else
                    {
                        // Otherwise the month is divided by the period. For example, in month 8
                        // with period 3 and Quantity 2: quotient 2, remainder 2, so TimeYear =
                        // 2*(2+1) = 6. In month 6: quotient 2, remainder 0, so TimeYear = 2*2 = 4. A
                        // remainder adds one more period's Quantity. A Period of zero
                        // throws DivideByZeroException, which is caught and yields zero.
                        int phan_du = Convert.ToInt32(today.Month) % Convert.ToInt32(uniformRow[Resources.Hr_Uniform_Period]);
                        int phan_nguyen = Convert.ToInt32(today.Month) / Convert.ToInt32(uniformRow[Resources.Hr_Uniform_Period]);
                        if (phan_du > Resources.Integer_ZEZO)
                        {
                            uniformRow[Resources.Hr_Uniform_Info_TimeYear] = Convert.ToInt32(uniformRow[Resources.Hr_Uniform_Quantity]) * (phan_nguyen + Resources.Integer_one);
                        }
                        else
                        {
                            uniformRow[Resources.Hr_Uniform_Info_TimeYear] = Convert.ToInt32(uniformRow[Resources.Hr_Uniform_Quantity]) * phan_nguyen;
                        }
                    }

                }

                DataSet.Tables[Resources.Hr_Uniform_TABLE_TEMP].AcceptChanges();

                G.Zezo(ref _qty_error);
                G.Zezo(ref _quantity_real);
                G.Zezo(ref _price);
                G.Zezo(ref _unit_price);
                time = Resources.Integer_ZEZO;
                // time_diff stays zero if neither branch below assigns it.
                int time_diff = Resources.Integer_ZEZO;


                // With history rows from the first query, the figures come from those rows;
                // without them, they come from the uniform definition alone.
                if (qty.Rows.Count > Resources.Integer_Common_Num_Default_Int_Zezo)
                {
                    // Each qty row overwrites the working values, so with several rows only the
                    // last row's figures reach the result. TotalQty and Unit_Price are refreshed
                    // from the temp table only when the uniform is found there; otherwise the
                    // row's own values are used.
                    foreach (DataRow qtyRow in qty.Rows)
                    {
                        DataRow uniformRow = DataSet.Tables[Resources.Hr_Uniform_TABLE_TEMP].Rows.Find(qtyRow[Resources.Hr_Uniform_Info_Uniform_id].ToString());
                        if (uniformRow != null)
                        {
                            qtyRow[Resources.Hr_Uniform_Info_TotalQty] = uniformRow[Resources.Hr_Uniform_Info_TimeYear];
                            qtyRow[Resources.Hr_Uniform_Unit_Price] = uniformRow[Resources.Hr_Uniform_Unit_Price];
                            qtyRow[Resources.Hr_Uniform_Info_Quantity_Real] = qtyRow[Resources.Hr_Uniform_Info_Quantity_Real];
                            qtyRow.EndEdit();
                            qty.AcceptChanges();
                        }
                        // _qty_error takes TotalQty, _quantity_real takes Quantity_Real and time
                        // takes Time_Depreciation; _price is then built from them with G.Subtract
                        // and G.Divide.
                        _qty_error = Convert.ToDecimal(qtyRow[Resources.Hr_Uniform_Info_TotalQty]);
                        _quantity_real = Convert.ToDecimal(qtyRow[Resources.Hr_Uniform_Info_Quantity_Real]);
                        time = Convert.ToInt32(qtyRow[Resources.Hr_Uniform_Info_Time_Depreciation]);
                        _price = G.Divide(G.Subtract(_qty_error, _quantity_real), time);
                        // time_diff is the year difference times Resources.MONTH plus the month
                        // difference between the quit-job date and the supply date; the day of
                        // month is ignored. A DBNull quit-job date throws and ends in the catch.
                        var nam = Date_Supply.Year - Convert.ToDateTime(qtyRow[Resources.Hr_Employee_info_Quitjob_Date]).Year;
                        var thag = Date_Supply.Month - Convert.ToDateTime(qtyRow[Resources.Hr_Employee_info_Quitjob_Date]).Month;
                        time_diff = nam * Resources.MONTH + thag;
                        _unit_price = Convert.ToDecimal(qtyRow[Resources.Hr_Uniform_Unit_Price]);
                    }
                }
                else
                {
                    // Without history, Uniform_Id is looked up in the temp table. TimeYear feeds
                    // _price, time_diff is measured from Date_Company, and time stays zero. If the
                    // uniform is not found, every working value stays zero.
                    DataRow uniformRow = DataSet.Tables[Resources.Hr_Uniform_TABLE_TEMP].Rows.Find(Uniform_Id);
                    if (uniformRow != null)
                    {
                        _qty_error = Convert.ToDecimal(uniformRow[Resources.Hr_Uniform_Info_TimeYear]);
                        G.Zezo(ref _quantity_real);
                        _price = G.Subtract(_qty_error, _quantity_real);
                        time_diff = (Date_Supply.Year - Date_Company.Year) * Resources.MONTH + (Date_Supply.Month - Date_Company.Month);
                        _unit_price = Convert.ToDecimal(uniformRow[Resources.Hr_Uniform_Unit_Price]);
                        time = Resources.Integer_ZEZO;
                    }
                }

                // Tinh ra so renbevan cần phạt nếu làm không đủ hạn định mỗi nhân viên
                if (G.IsEQ(_price, decimal.Zero))
                {
                    // The branch is chosen first by G.IsEQ of _price against zero, then by
                    // time_diff above Integer_Common_Num_Default_Int_Zezo, then by G.IsGE of
                    // _price against quantity_real. Only this first branch ignores time_diff. Here
                    // quantity_real is the argument, not the _quantity_real read from the rows.
                    _money_deposit = G.Subtract(_unit_price, quantity_real);
                }
                else if (time_diff > Resources.Integer_Common_Num_Default_Int_Zezo)
                {
                    if (G.IsGE(_price, quantity_real))
                    {
                        G.Zezo(ref _money_deposit);
                    }
                    else
                    {
                        _money_deposit = G.Subtract(_unit_price, G.Subtract(quantity_real, _price));
                    }
                }
                else if (G.IsGE(_price, quantity_real))
                {
                    // Hr_Uniform_Info_Deposit_Divisor is turned into a decimal before the G.Divide
                    // call; the last branch below uses the same divided price.
                    _money_deposit = G.Subtract(G.Divide(_unit_price, new decimal(Resources.Hr_Uniform_Info_Deposit_Divisor)), quantity_real);
                }
                else
                {
                    _money_deposit = G.Divide(G.Subtract(G.Divide(_unit_price, new decimal(Resources.Hr_Uniform_Info_Deposit_Divisor)), _price),
                                                           G.Subtract(_unit_price, G.Subtract(quantity_real, _price)));
                }
                // quantity_rq receives the TotalQty or TimeYear figure, unit_price the unit price,
                // and time_depreciation the Time_Depreciation value, which is zero when there is
                // no history.
                quantity_rq = _qty_error;
                unit_price = _unit_price;
                time_depreciation = time;
                return _money_deposit;
            }
            catch (Exception)
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Nạp lại thông tin uniform dc cập nhật
        /// </summary>
        /// <param name="Date_Supply">Ngày cấp phát</param>
        public void LoadOtherDm_Uniform(DateTime Date_Supply)
        {
            // Reloads the main uniform table from the database for the given supply date and keys
            // it on Uniform_id, then trims it by Row_uni_info as LoadOtherDm does. Row_uni_info
            // must be set, because it is read for every uniform row.
            string sqlCommand = String.Concat(Resources.Hr_Uniform_Load_Uniform, GARRERIAMain.BuildParameterName(Resources.Hr_Uniform_Info_Date_Supply), Resources.Hr_Uniform_Load_Uniform_Where);
            sqlCommand = String.Concat(sqlCommand, Resources.Hr_Uniform_SQL_END);
            if (DataSet.Tables[Resources.Hr_Uniform_TABLE] != null)
            {
                DataSet.Tables[Resources.Hr_Uniform_TABLE].Clear();
            }
            var command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(command, Resources.Hr_Uniform_Info_Date_Supply, DbType.DateTime, Date_Supply);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Resources.Hr_Uniform_TABLE);
            DataTable gf = DataSet.Tables[Resources.Hr_Uniform_TABLE];
            DataColumn[] gg = { DataSet.Tables[Resources.Hr_Uniform_TABLE].Columns[Resources.Hr_Uniform_Info_Uniform_id] };
            gf.PrimaryKey = gg;
            foreach (DataRow uniformRow in DataSet.Tables[Resources.Hr_Uniform_TABLE].Rows)
            {
                string uniformId = uniformRow[Resources.Hr_Uniform_Info_Uniform_id].ToString();
                if (Row_uni_info.Table.Columns.Contains(uniformId))
                {
                    // Unlike LoadOtherDm, there is no empty check on the count here. An empty
                    // string makes Convert.ToInt32 throw FormatException, and DBNull throws
                    // InvalidCastException.
                    if (Convert.ToInt32(Row_uni_info[uniformId + Resources.ColNum]) > Resources.Integer_Common_Num_Default_Int_Zezo)
                    {
                        uniformRow[Resources.Hr_Uniform_Quantity] = Row_uni_info[uniformId + Resources.ColNum];
                    }
                    else
                    {
                        // As in LoadOtherDm, freshly loaded rows are only marked Deleted here and
                        // are removed by the AcceptChanges after the loop.
                        uniformRow.Delete();
                    }
                }
                else
                {
                    uniformRow.Delete();
                }
            }

            DataSet.Tables[Resources.Hr_Uniform_TABLE].AcceptChanges();
        }
        /// <summary>
        /// Returns Common_Status_True when a pending row (neither Unchanged nor Deleted) has the
        /// same Uniform_id and either G.StringNE reports a different PR_Key or date_supply is
        /// earlier than that row's Date_Supply. Otherwise it returns Common_Status_False. Uniform
        /// must not be null, because Equals is called on it.
        /// </summary>
        public Boolean Check_Add_Edit(string Uniform, string Pr_key, DateTime date_supply)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Unchanged
                    && row.RowState != DataRowState.Deleted)
                {
                    // check trùng hai dong phuc cap phat trong 1 lan
                    if (Uniform.Equals(row[Resources.Hr_Uniform_Info_Uniform_id].ToString()))
                    {
                        if (G.StringNE(Pr_key, row[Resources.Hr_Uniform_Info_PR_Key].ToString())
                            || date_supply.CompareTo(Convert.ToDateTime(row[Resources.Hr_Uniform_Info_Date_Supply]))<Resources.Integer_Common_Num_Default_Int_Zezo)
                        {
                            return Resources.Common_Status_True;
                        }
                    }
                }
            }
            return Resources.Common_Status_False;
        }
        #endregion
    }
}
