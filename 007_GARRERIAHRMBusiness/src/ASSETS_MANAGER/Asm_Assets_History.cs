/*
 * Loads and builds rows of the asset history table in the DataSet held by the ObjectBase base
 * class. The constructors set the ID-check flag and register the column list. They either run the
 * filtered query at once or load an empty schema table that AddNew1 can append to. Each query
 * method builds parameterised SQL, fills the table under its table name and repoints DataTable at
 * it. The three query methods that take filters or an asset id clear the old rows before filling.
 * LoadOtherDm adds lookup tables only on the empty-schema path, and only when NoDanhmuc is false.
 */
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Global;

    /// <summary>
    /// Asset history business class
    /// </summary>
    public class Asm_Assets_History : ObjectBase
    {
        /// <summary>
        /// Filters read only by LoadData; a null or empty value adds no condition. Data is a mode
        /// code for the ICON filter, not a value matched against the DATA column.
        /// </summary>
        public string Assets_Id, Assets_Type_Id, Assets_Group_Id, Data;
        /// <summary>
        /// Applied together: a range condition is added only when both are set, so setting
        /// StartDate alone filters nothing.
        /// </summary>
        public DateTime StartDate, EndDate;
        public bool isManage;
        /// <summary>
        /// Asset history business class constructor
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public Asm_Assets_History(GARRERIAMain ftsmain)
            : base(ftsmain, "ASM_ASSETS_HISTORY")
        {
            // The filter fields still hold their defaults here, so LoadData runs with only the
            // WHERE 1=1 clause and loads every row of the table.
            IsCheckId = true;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Asset history business class constructor
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public Asm_Assets_History(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "ASM_ASSETS_HISTORY")
        {
            // Unlike the first constructor, this one loads no rows; isEmpty picks whether a
            // column-only table and its lookups are created before the field list.
            IsCheckId = false;
            if (isEmpty)
                LoadEmptyData();

            LoadFields();
        }

        /// <summary>
        /// Asset history business class constructor
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public Asm_Assets_History(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "ASM_ASSETS_HISTORY", NoDanhmuc)
        {
            // Same as the two-flag constructor, but the NoDanhmuc flag goes to the base
            // constructor, and LoadOtherDm reads it to skip the lookup tables.
            IsCheckId = false;
            if (isEmpty)
                LoadEmptyData();

            LoadFields();
        }

        /// <summary>
        /// Load fields
        /// </summary>
        public override void LoadFields()
        {
            // Khoi tao field collection.
            this.FieldCollection = new List<FieldInfo>();

            // Each column is registered by table name, column name and DbType through the shared
            // field manager, in table order.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_TYPE_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_GROUP_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_DAY", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATA", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROVIDE_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_BY", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ICON", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTIONS_REPORT", DbType.String, true));
            // Nhung field phan hinh.
            this.ExcludedFieldList = "'ORDERNO',PHOTO,THUMBNAIL_PHOTO,'THUMBNAIL_PHOTO',THUMBNAILT_PHOTO,'TEMP'";
        }

        /// <summary>
        /// Load empty data for table
        /// </summary>
        public override void LoadEmptyData()
        {
            // AddNew1 gives IDs as GUID strings, which never equal 'xxx', so this fill normally
            // yields the table's columns with no rows; NOLOCK reads without taking shared locks.
            string cmdText = "SELECT * FROM " + this.TableName + " (NOLOCK) WHERE ID ='xxx'";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(cmdText), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookups are loaded only on this empty-table path; LoadData, LoadNewestRow and
            // LoadDataByAssetID do not call it.
            LoadOtherDm();
        }

        /// <summary>
        /// Load data
        /// </summary>
        public override void LoadData()
        {
            string condition = "";
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            // WHERE 1=1 lets every optional clause below start with "and" whether or not an
            // earlier one was added.
            condition = "SELECT * FROM " + this.TableName + " (NOLOCK) WHERE 1=1 ";
            if (!string.IsNullOrEmpty(this.Assets_Id))
            {
                // Values go in as parameters rather than being concatenated into the SQL; only the
                // table name is concatenated.
                condition = condition + $"{Environment.NewLine} and {TableName}.ASSETS_ID= @ASSETS_ID";
                parameters.Add("@ASSETS_ID", Assets_Id);
            }
            if (!string.IsNullOrEmpty(this.Assets_Group_Id))
            {
                condition = condition + $"{Environment.NewLine} and {TableName}.ASSETS_GROUP_ID= @ASSETS_GROUP_ID";
                parameters.Add("@ASSETS_GROUP_ID", Assets_Group_Id);
            }
            if (!string.IsNullOrEmpty(this.Assets_Type_Id))
            {
                condition = condition + $"{Environment.NewLine} and {TableName}.ASSETS_TYPE_ID= @ASSETS_TYPE_ID";
                parameters.Add("@ASSETS_TYPE_ID", Assets_Type_Id);
            }
            if (this.StartDate != DateTime.MinValue)
            {
                if (this.EndDate != DateTime.MinValue)
                {
                    // Moves the end bound to the last second of the EndDate day, so an EndDate of
                    // day D at any time becomes D 23:59:59. The rows kept are those whose own
                    // period covers the whole requested range, not rows that merely overlap it.
                    DateTime EndDat_ = this.EndDate.Date.AddDays(1).AddSeconds(-1);
                    condition = condition + $"{Environment.NewLine} and {TableName}.START_DATE <= @START_DATE and {TableName}.END_DATE >= @END_DATE";
                    parameters.Add("@START_DATE", StartDate);
                    parameters.Add("@END_DATE", EndDat_);
                }
            }
            if (!string.IsNullOrEmpty(this.Data))
            {
               // "0" keeps only DELETE icons, "1" drops DELETE and RELEASE, "2" keeps only
               // RELEASE, and any other non-empty value drops DELETE. Under SQL null rules the !=
               // tests also drop rows whose ICON is NULL.
               if(this.Data=="0")
                {
                    condition = condition + string.Format($"{Environment.NewLine} and {TableName}.ICON = 'DELETE'");
                }
               else if (this.Data == "1")
                {
                    condition = condition + string.Format($"{Environment.NewLine} and {TableName}.ICON != 'DELETE' ");
                    condition = condition + string.Format($"{Environment.NewLine} and {TableName}.ICON != 'RELEASE' ");
                }
               else if (this.Data == "2")
                {
                    condition = condition + string.Format($"{Environment.NewLine} and {TableName}.ICON = 'RELEASE'");
                }
               else
                {
                    condition = condition + string.Format($"{Environment.NewLine} and {TableName}.ICON != 'DELETE' ");
                }
            }

            // Parameters are attached in the same order their conditions were appended.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(condition);
            foreach (KeyValuePair<string, object> parameter in parameters)
                AddParameter(dbCommand, parameter.Key, parameter.Value);
            // Clearing first makes a reload replace the previous rows instead of merging new rows
            // into them.
            if (DataSet.Tables[this.TableName] != null)
                DataSet.Tables[this.TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Load other dm
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is added to the DataSet only if it is not already present, so
            // repeated calls do not load it twice.
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("ASM_ASSETS_GROUP") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASM_ASSETS_GROUP", this.TableName, "ASSETS_GROUP_ID");
                if (this.DataSet.Tables.IndexOf("ASM_ASSETS_TYPE") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASM_ASSETS_TYPE", this.TableName, "ASSETS_TYPE_ID");
                if (this.DataSet.Tables.IndexOf("ASM_ASSETS_LIST") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASM_ASSETS_LIST", this.TableName, "ASSETS_ID");
                if (this.DataSet.Tables.IndexOf("DMST_DEPARTMENT") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DMST_DEPARTMENT", this.TableName, "DEPARTMENT_ID");
                if (this.DataSet.Tables.IndexOf("HRM_EMPLOYEE") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_EMPLOYEE", this.TableName, "CREATE_BY");
                if (this.DataSet.Tables.IndexOf("ASM_SUPPLIERS") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASM_SUPPLIERS", this.TableName, "SUPPLIERS_ID");
            }
        }

        public void LoadNewestRow(string asset_id)
        {
            // Returns at most the most recently created history row for the asset, or no rows if
            // it has none. In SQL Server a NULL CREATE_DATE sorts last under DESC, so such a row
            // is picked only when no dated row exists.
            string Condition = "SELECT TOP 1 * FROM " + this.TableName + " (NOLOCK) where ASSETS_ID= @ASSETS_ID order by CREATE_DATE DESC";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Condition);
            AddParameter(dbCommand, "@ASSETS_ID", asset_id);
            if (DataSet.Tables[this.TableName] != null)
                DataSet.Tables[this.TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Add new row
        /// </summary>
        /// <returns></returns>
        public DataRow AddNew1(DataRow rowM)
        {
            // DataTable must already be loaded, for example by LoadEmptyData or a query, and rowM
            // must contain every copied column. Only type, group, asset id and TOTAL_DAY are taken
            // from rowM. The id is a fresh GUID, and the other columns start as null or blank.
            DataRow rowData = this.DataTable.NewRow();
            rowData["ID"] = Guid.NewGuid().ToString();
            rowData["ASSETS_TYPE_ID"] = rowM["ASSETS_TYPE_ID"];
            rowData["ASSETS_GROUP_ID"] = rowM["ASSETS_GROUP_ID"];
            rowData["ASSETS_ID"] = rowM["ASSETS_ID"];
            rowData["START_DATE"] = DBNull.Value;
            rowData["END_DATE"] = DBNull.Value;
            rowData["TOTAL_DAY"] = rowM["TOTAL_DAY"];
            rowData["DATA"] = "";
            rowData["PROVIDE_DATE"] = DBNull.Value;
            rowData["NOTE"] = "";
            rowData["CREATE_BY"] = 0;
            rowData["CREATE_DATE"] = DBNull.Value;
            rowData["UPDATE_BY"] = "";
            rowData["UPDATE_DATE"] = DBNull.Value;
            rowData["ICON"] = "";
            rowData["DESCRIPTIONS_REPORT"] = "";
            // The row joins the table in the Added state, and the caller receives it to fill in
            // dates and notes.
            this.DataTable.Rows.Add(rowData);
            return rowData;
        }

        /// <summary>
        /// Load data by asset id
        /// </summary>
        /// <param name="assetsid"></param>
        public void LoadDataByAssetID(string assetsid)
        {
            // Rows come back oldest START_DATE first, giving the asset's history in order.
            string cmdText = "SELECT * FROM " + this.TableName + " (NOLOCK) WHERE ASSETS_ID = @ASSETS_ID ORDER BY  START_DATE";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            AddParameter(dbCommand, "@ASSETS_ID", assetsid);
            if (DataSet.Tables[this.TableName] != null)
                DataSet.Tables[this.TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// A null value becomes an empty string, so a null asset id matches ASSETS_ID = '' rather
        /// than NULL rows. The provider infers the parameter type from the value.
        /// </summary>
        private static void AddParameter(DbCommand dbCommand, string name, object value)
        {
            DbParameter parameter = dbCommand.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? string.Empty;
            dbCommand.Parameters.Add(parameter);
        }

    }
}
