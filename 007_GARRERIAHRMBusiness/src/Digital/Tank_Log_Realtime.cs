/*
 * Keeps one data table of realtime tank log rows, each carrying a tank ID, a QUA_TRINH value, pass
 * and message text, an endpoint, a retry count and audit stamps. The base ObjectBase class is
 * bound to the TANK_LOG_REALTIME table, and LoadFields describes the columns to the field manager.
 * AddNew appends a row with default values, and LoadDataByQuaTrinh fills the table from a mapped
 * SQL query. SetRole sets the permission value MIRORIA_NOT_PERMISSION.
 */
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Tank_Log_Realtime : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// DateTime.Today gives midnight of the current day, so both bounds start at the same
        /// instant until a caller sets them.
        /// </summary>
        public DateTime mStart_day = DateTime.Today;
        public DateTime mEnd_day = DateTime.Today;
        public string typeLog = string.Empty;

        /// <summary>
        /// The field list is built before the data is loaded.
        /// </summary>
        public Tank_Log_Realtime(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, (Int32)CommonTableName.TANK_LOG_REALTIME)
        {
            this.LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// When isEmpty is true no rows are loaded, but the field list is still built. When isEmpty
        /// is false, LoadData runs before LoadFields, the reverse of the other constructor.
        /// </summary>
        public Tank_Log_Realtime(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, (Int32)CommonTableName.TANK_LOG_REALTIME)
        {
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // Only ID passes true as the last argument. Every other column passes the constant
            // compared with itself by !=, which gives false for an integer or string constant.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, (Int32)CommonFieldName.ID, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, (Int32)CommonFieldName.TANK_ID, DbType.Int32, Constants.FTSP_ZERO != Constants.FTSP_ZERO));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, (Int32)CommonFieldName.QUA_TRINH, DbType.Int32, Constants.FTSP_ZERO != Constants.FTSP_ZERO));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, (Int32)CommonFieldName.PASS, DbType.String, Constants.FTSP_ZERO != Constants.FTSP_ZERO));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, (Int32)CommonFieldName.MESSAGE, DbType.String, Constants.FTSP_ZERO != Constants.FTSP_ZERO));   
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, (Int32)CommonFieldName.ENDPOINT, DbType.String, Constants.FTSP_ZERO != Constants.FTSP_ZERO));    
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, (Int32)CommonFieldName.RETRY_TIMES, DbType.Int32, Constants.FTSP_ZERO != Constants.FTSP_ZERO));    
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, (Int32)CommonFieldName.TIME, DbType.DateTime, Constants.FTSP_ZERO != Constants.FTSP_ZERO));    
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, (Int32)CommonFieldName.CREATE_DATE, DbType.DateTime, Constants.FTSP_ZERO != Constants.FTSP_ZERO));    
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, (Int32)CommonFieldName.UPDATE_DATE, DbType.DateTime, Constants.FTSP_ZERO != Constants.FTSP_ZERO));    
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, (Int32)CommonFieldName.CREATE_BY, DbType.Int32, Constants.FTSP_ZERO != Constants.FTSP_ZERO));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, (Int32)CommonFieldName.UPDATE_BY, DbType.Int32, Constants.FTSP_ZERO != Constants.FTSP_ZERO));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, (Int32)CommonFieldName.STATUS, DbType.Int32, Constants.FTSP_ZERO != Constants.FTSP_ZERO));
        }

        /// <summary>
        /// The new row is added to DataTable before it is returned, so it is already in the table
        /// when the caller fills in real values.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = this.DataTable.NewRow();
            // Each enum value is cast to int and used as a column position, so the table's columns
            // must appear in the same order as these CommonFieldName values.
            newRow[(Int32)CommonFieldName.ID] = Guid.NewGuid();
            newRow[(Int32)CommonFieldName.ENDPOINT] = string.Empty;
            newRow[(Int32)CommonFieldName.PASS] = string.Empty;
            newRow[(Int32)CommonFieldName.RETRY_TIMES] = Constants.FTSP_ZERO;
            // TIME, CREATE_DATE and UPDATE_DATE each read DateTime.Now separately, so they can
            // differ by a few ticks.
            newRow[(Int32)CommonFieldName.TIME] = DateTime.Now;
            newRow[(Int32)CommonFieldName.CREATE_DATE] = DateTime.Now;
            newRow[(Int32)CommonFieldName.UPDATE_DATE] = DateTime.Now;
            newRow[(Int32)CommonFieldName.TANK_ID] = Constants.FTSP_ZERO;
            newRow[(Int32)CommonFieldName.QUA_TRINH] = Constants.FTSP_ZERO;
            newRow[(Int32)CommonFieldName.CREATE_BY] = Constants.FTSP_ZERO;
            newRow[(Int32)CommonFieldName.UPDATE_BY] = Constants.FTSP_ZERO;
            newRow[(Int32)CommonFieldName.STATUS] = Constants.FTSP_ZERO;
            newRow[(Int32)CommonFieldName.MESSAGE] = string.Empty;
            this.DataTable.Rows.Add(newRow);
            return newRow;
        }

        public void LoadDataByQuaTrinh(string ListQuaTrinh)
        {
            // The SQL text comes from MapQuery, keyed by the select helper, this table's name and
            // the LOAD_BY_QUA_TRINH query ID.
            string sql = MapQuery.GetStringSql(Utility.Get_Sql_Select, this.TableName, Query.LOAD_BY_QUA_TRINH);
            System.Data.Common.DbCommand dbQuery = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The whole list is sent as one string parameter, and the mapped SQL decides how it is
            // split or matched.
            this.GARRERIAMain.DbMain.AddInParameter(dbQuery, "@LIST_QUA_TRINH", DbType.String, ListQuaTrinh);
            this.GARRERIAMain.DbMain.LoadDataSet(dbQuery, this.DataSet, this.TableName);
            // DataTable is pointed back at the table in DataSet under this name, so later reads
            // use the table the load just filled.
            this.DataTable = DataSet.Tables[this.TableName];
        }
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
    }
}
