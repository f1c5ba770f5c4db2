/*
 * Loads and describes the DT_STATEMENT_INCIDENT table through an ObjectBase-derived business
 * object. Each constructor hands the table name to the base, may run LoadData, and then always
 * runs LoadFields to register column metadata. The data loaders share one pattern: build SQL from
 * a key via GetSql, bind EMPLOYEE_ID from the public employee_id field, and fill DataSet under
 * TableName. LoadOtherDm adds the violation content lookup table to the same DataSet unless
 * NoDanhmuc is set.
 */
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
    public partial class Dt_Statement_Incident : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Bound as the EMPLOYEE_ID parameter by every query here, with an empty value sent as
        /// DBNull. It is still empty when a constructor runs LoadData, so filtering by one employee
        /// needs this field set and LoadData called again.
        /// </summary>
        public string employee_id = string.Empty;
        /// <summary>
        /// LoadData runs before LoadFields, so FieldCollection is not yet built during the first
        /// query.
        /// </summary>
        public Dt_Statement_Incident(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "DT_STATEMENT_INCIDENT")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true no query runs and only the field metadata is prepared.
        /// </summary>
        public Dt_Statement_Incident(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DT_STATEMENT_INCIDENT")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// nodanhmuc goes to the base constructor; LoadOtherDm skips the lookup table whenever
        /// NoDanhmuc is true.
        /// </summary>
        public Dt_Statement_Incident(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "DT_STATEMENT_INCIDENT", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list on each call keeps repeated calls from duplicating field entries.
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // The last argument is a constant comparison that evaluates to true, so every field in
            // this list passes true.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", System.Data.DbType.Int64, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHUCDANH_KY", System.Data.DbType.AnsiString, 50 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", System.Data.DbType.Int64, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_MAKE", System.Data.DbType.DateTime, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PLACE", System.Data.DbType.String, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_OCCUR", System.Data.DbType.DateTime, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERIOD_BEFORE", System.Data.DbType.DateTime, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERIOD_AFTER", System.Data.DbType.DateTime, 2147483647 != 0));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VIP_ID", System.Data.DbType.Int64, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VIOLATION_ID", System.Data.DbType.Int64, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WFTYPE_ID", System.Data.DbType.Int64, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTENT", System.Data.DbType.String, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIEULUAT", System.Data.DbType.String, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GIAI_TRINH", System.Data.DbType.String, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "KL_ADVISE", System.Data.DbType.String, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DORG_ID", System.Data.DbType.Int64, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECORD_STATUS_ID", System.Data.DbType.Int64, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY", System.Data.DbType.String, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", System.Data.DbType.DateTime, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAST_MODIFIED_BY", System.Data.DbType.String, 2147483647 != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAST_MODIFIED_DATE", System.Data.DbType.DateTime, 2147483647 != 0));
            // Lists three of the registered columns as a comma-separated string.
            this.ExcludedFieldList = "ID,CHUCDANH_KY,EMPLOYEE_ID";
        }

        /// <summary>
        /// Substitutes the given key, such as "EP_DT_STATEMENT_INCIDENT_BY_EMP_SELECT", into the
        /// EP_SELECT template through ExpReplace to produce the command text.
        /// </summary>
        private string GetSql(string table_name)
        {
            return Global.Lib.RegisterLib.ExpReplace(EP_SELECT, table_name);
        }
        public override void LoadData()
        {
            // A null result from GetSql becomes empty command text rather than null.
            string sQry = GetSql("EP_DT_STATEMENT_INCIDENT_BY_EMP_SELECT") ?? "";
            // DataTable is null on the first load from a constructor; on later loads clearing it
            // keeps old rows from mixing with the new result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sQry);
            // The value is a string while the parameter type is Int64, so the conversion is left
            // to the database layer.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", System.Data.DbType.Int64, string.IsNullOrEmpty(this.employee_id) ? (object)System.DBNull.Value : this.employee_id.ToString());
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Lookup tables are loaded, then RefreshDm runs, only after the main rows are in the
            // DataSet.
            LoadOtherDm();
            RefreshDm();
        }
        public override void LoadEmptyData()
        {
            // ExpFilter adds the condition 1 = 0, which no row satisfies, so the fill brings back
            // the column structure with zero rows.
            string sQry = Global.Lib.RegisterLib.ExpFilter(GetSql("EP_DT_STATEMENT_INCIDENT"), "1 = 0");
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sQry);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", System.Data.DbType.Int64, string.IsNullOrEmpty(this.employee_id) ? (object)System.DBNull.Value : this.employee_id.ToString());
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Points DataTable at the table the fill just created or refreshed.
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string sQry = GetSql("EP_DT_STATEMENT_INCIDENT_SELECT_FIELD_ID") ?? "";
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sQry);
            // fr_key.ToString() throws on a null key before any query runs.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ID", System.Data.DbType.Int64, fr_key.ToString());
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", System.Data.DbType.Int64, string.IsNullOrEmpty(this.employee_id) ? (object)System.DBNull.Value : this.employee_id.ToString());
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 when the table is absent, so the lookup table is loaded once
                // per DataSet and later calls reuse it.
                if (this.DataSet.Tables.IndexOf(TN_VIOLATION_CONTENT) < 0)
                {
                    // The localized table is chosen using the database product from the current
                    // connection info.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TN_VIOLATION_CONTENT, this.GARRERIAMain.ConnectionRegInfo.DatabaseProduct, EP_ST_VIOLATION_CONTENT);
                }
            }
        }
    }
}
