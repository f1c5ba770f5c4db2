/*
 * Keeps the DM_DEVELOP_POLITICS rows for one employee, and optionally one type. It declares the
 * table's columns, loads rows, brings in the classification, employee and development-type lookup
 * tables, stamps new rows, and saves them either to the database or as JSON data. LoadData builds
 * its SELECT from EMPLOYEE_ID and Type_id, so both must be set before it runs, and it calls
 * LoadOtherDm at its end. UpdateData takes one of two paths chosen by isUsingJsonData: database
 * saves log each pending change first, while JSON saves keep a GUID in Fr_Key_Json so that later
 * calls update the same record.
 */
using System;
using System.Data;
using System.Collections.Generic;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.HRMBusiness.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Develop_Politics : ObjectBase
    {
        /// <summary>
        /// When true, UpdateData writes through Json_Data instead of logging and calling the base
        /// database save.
        /// </summary>
        public bool isUsingJsonData = false;
        /// <summary>
        /// Passed with Fr_Key_Json when an existing JSON record is updated; not used on the first
        /// JSON save.
        /// </summary>
        public int Step_ID = 0;
        private string _EMPLOYEE_ID = string.Empty;
        /// <summary>
        /// Empty until the first JSON save generates a GUID here; once set, later JSON saves update
        /// by this key instead of adding a new record.
        /// </summary>
        public string Fr_Key_Json = string.Empty;
        /// <summary>
        /// With isempty true no rows are read, but the field list is still built after the optional
        /// load.
        /// </summary>
        public Dm_Develop_Politics(GARRERIAMain ftsmain, bool isempty) : base(ftsmain,TableNameConstant.DM_DEVELOP_POLITICS)
		{
            if (!isempty)
                LoadData();

            LoadFields();
		}

        /// <summary>
        /// Passes nodanhmuc to the base constructor; LoadOtherDm loads no lookup tables while
        /// NoDanhmuc is true.
        /// </summary>
        public Dm_Develop_Politics(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, TableNameConstant.DM_DEVELOP_POLITICS, nodanhmuc)
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }
        /// <summary>
        /// Works on the supplied DataSet, so LoadOtherDm only loads the lookup tables that DataSet
        /// does not already hold; fields are built before the rows are read here.
        /// </summary>
        public Dm_Develop_Politics(GARRERIAMain ftsmain, DataSet ds, string employee_id)
            : base(ftsmain, ds, TableNameConstant.DM_DEVELOP_POLITICS)
        {
            this._EMPLOYEE_ID = employee_id;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// The employee id is set before LoadData because LoadData filters on it; Type_id is still
        /// empty at that point, so only the employee filter applies.
        /// </summary>
        public Dm_Develop_Politics(GARRERIAMain ftsmain, string employee_id, string type_cell)
            : base(ftsmain, TableNameConstant.DM_DEVELOP_POLITICS)
        {
            this._EMPLOYEE_ID = employee_id;
            LoadData();
            LoadFields();
        
        }
        private string _Type_id = string.Empty;
        public string Type_id
        {
            get
            {
                return _Type_id;
            }
            set
            {
                _Type_id = value;
            }
        }

        public string EMPLOYEE_ID
        {
            get
            {
                return _EMPLOYEE_ID;
            }
            set
            {
                _EMPLOYEE_ID = value;
            }
        }
        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, giving each column its DbType: the
        /// four date columns are DateTime, IS_PAID is Int32, TOTAL_MONEY is Decimal and the rest
        /// are strings.
        /// </summary>
        public override void LoadFields()
		{	
			this.FieldCollection = new List<FieldInfo>();			
		    this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,FieldNameConstant.DEVELOP_CODE,DbType.String, false));	
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,FieldNameConstant.EMPLOYEE_ID,DbType.String, false));		
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,FieldNameConstant.TYPE_ID,DbType.String, false));			
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameConstant.GROUP_ID, DbType.String, false));	
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,FieldNameConstant.SESSION_ID,DbType.String, false));		
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,FieldNameConstant.WORKPLACE_ID,DbType.String, false));		
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,FieldNameConstant.REMARK,DbType.String, false));			
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,FieldNameConstant.CURRENCY_ID,DbType.String, false));			
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,FieldNameConstant.DEVELOP_TYPE,DbType.String, false));		
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,FieldNameConstant.DEVELOP_MANY,DbType.String, false));			
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,FieldNameConstant.STATUS,DbType.String, false));		
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,FieldNameConstant.CREATED_BY,DbType.String, false));		
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,FieldNameConstant.CREATED_DATE,DbType.DateTime, false));		
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,FieldNameConstant.MODIFIED_BY,DbType.String, false));		
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,FieldNameConstant.MODIFIED_DATE,DbType.DateTime, false));			
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameConstant.FROM_DATE, DbType.DateTime, false));			
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameConstant.TO_DATE, DbType.DateTime, false));			
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameConstant.ATTACH_FILE_1, DbType.String, false));			
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameConstant.ATTACH_FILE_2, DbType.String, false));			
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameConstant.ATTACH_FILE_3, DbType.String, false));			
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameConstant.NOTE_1, DbType.String, false));			
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameConstant.NOTE_2, DbType.String, false));			
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameConstant.NOTE_3, DbType.String, false));			
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameConstant.IS_PAID, DbType.Int32, false));			
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameConstant.TOTAL_MONEY, DbType.Decimal, false));
		}

		public override void LoadOtherDm()
		{
            // Each lookup table is loaded only when the DataSet lacks a table of that name, so
            // repeated LoadData calls do not reload them.
            if (!this.NoDanhmuc)
			{
                if (this.DataSet.Tables.IndexOf(TableNameConstant.DM_PROG_REWARD_CLASSIFY) < 0)
                    this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, TableNameConstant.DM_PROG_REWARD_CLASSIFY, TableNameConstant.DM_PROG_REWARD_WARE);
                if (this.DataSet.Tables.IndexOf(TableNameConstant.DM_EMPLOYEE) < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableNameConstant.DM_EMPLOYEE, TableNameConstant.ALL, TableNameConstant.DM_PROG_REWARD_WARE);
               
                if (this.DataSet.Tables.IndexOf(TableNameConstant.DM_EMPLOYEE_DEVELOP_TYPE) < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableNameConstant.DM_EMPLOYEE_DEVELOP_TYPE, TableNameConstant.ALL, Constant.ACTIVE_CONDITION);
			}
		}

        public override void RefreshDm()
        {
            // Quotes in Type_id are doubled before being placed in the literal; for example A'B
            // becomes CLASSIFY_ID = 'A''B'.
            string classifyFilter = string.IsNullOrEmpty(this.Type_id) ? string.Empty :
                FieldNameConstant.CLASSIFY_ID + " = '" + this.Type_id.Replace("'", "''") + "'";

            // Unlike LoadOtherDm, these loads run whether or not the tables are already present,
            // so they refresh the lookups for the current Type_id.
            DataTable dmc = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, TableNameConstant.DM_PROG_REWARD_CLASSIFY,
                string.IsNullOrEmpty(this.Type_id) ? Constant.DEFAULT_CONDITION : classifyFilter);

            // With no type the employee lookup uses the DM_PROG_REWARD_TOTAL condition; with a
            // type it uses the same classify filter as the table above.
            DataTable dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableNameConstant.DM_EMPLOYEE, 
                TableNameConstant.ALL, 
                string.IsNullOrEmpty(this.Type_id) ? TableNameConstant.DM_PROG_REWARD_TOTAL : classifyFilter); 

            DataTable dmedt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableNameConstant.DM_EMPLOYEE_DEVELOP_TYPE, TableNameConstant.ALL, Constant.DEFAULT_CONDITION);
        
        }
        public override void SetRole()
		{
							        
		}

        public override void LoadData()
		{
            DbCommand cmd;
            // Three query shapes: employee and type both set, employee only, or neither (all
            // rows). Only an empty string counts as unset here.
            if ((this.EMPLOYEE_ID != string.Empty))
            {
                if ((this._Type_id != string.Empty))
                {
                    // An employee id equal to the DM_EMPLOYEE constant selects every row with no
                    // parameters instead of filtering by one employee.
                    if (this._EMPLOYEE_ID.Equals(TableNameConstant.DM_EMPLOYEE))
                    {
                        string strSql = SqlManager.Select(TableNameConstant.ALL, this.TableName, WhereType.INNER);
                        cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    }
                    else
                    {
                        // The five parts are joined by SqlManager.Combine into a SELECT that
                        // filters on TYPE_ID and EMPLOYEE_ID, with both values bound as parameters
                        // rather than concatenated.
                        string[] sqlSelectWhere = new string[5];
                        sqlSelectWhere[0] = TableNameConstant.ALL;
                        sqlSelectWhere[1] = this.TableName;
                        sqlSelectWhere[2] = Constant.WHERE;
                        sqlSelectWhere[3] = this.GARRERIAMain.BuildParameterName(FieldNameConstant.EMPLOYEE_ID);
                        sqlSelectWhere[4] = SqlManager.Equal(this.GARRERIAMain.BuildParameterName(FieldNameConstant.TYPE_ID), Constant.INPUT_PARMS) + SqlManager.AND +
                            SqlManager.Equal(this.GARRERIAMain.BuildParameterName(FieldNameConstant.EMPLOYEE_ID), Constant.INPUT_PARMS);
                        string strSql = SqlManager.Combine(sqlSelectWhere);
                        cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, FieldNameConstant.EMPLOYEE_ID, DbType.String,
                            this._EMPLOYEE_ID);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, FieldNameConstant.TYPE_ID, DbType.String,
                            this._Type_id);
                    }
                }
                else
                {
                    // With no type set, only EMPLOYEE_ID is filtered, bound as a single parameter.
                    string strSql = SqlManager.Where(SqlManager.Select(TableNameConstant.ALL, this.TableName, WhereType.INNER), FieldNameConstant.EMPLOYEE_ID + SqlManager.Equal(Constant.INPUT_PARMS));
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, FieldNameConstant.EMPLOYEE_ID, DbType.String,
                        this._EMPLOYEE_ID);
                }
            }
            else
            {
                string strSql = string.Empty;
                strSql = SqlManager.Select(TableNameConstant.ALL, this.TableName);
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            }
			
			// Existing rows are cleared first so the fresh load replaces them instead of being
			// merged into the previous result.
			if(this.DataTable!=null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,this.TableName);	
            // DataTable is re-pointed at the DataSet's table after the load, then the lookups are
            // ensured.
            this.DataTable = this.DataSet.Tables[this.TableName];	
		    LoadOtherDm();
		}

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // New rows take the object's current employee and type, so they match the filter
            // LoadData used.
            dr[FieldNameConstant.EMPLOYEE_ID] = this._EMPLOYEE_ID;
            dr[FieldNameConstant.TYPE_ID] = this._Type_id;
            // EndEdit commits the stamped values to the row.
            dr.EndEdit();
            
            return dr;
        }

        public override void UpdateData()
        {
            // Database path: the log is written before base.UpdateData because SaveLogsTable reads
            // each row's pending RowState.
            if (!isUsingJsonData)
            {
                SaveLogsTable();
                base.UpdateData();
            }
            else
            {
                // JSON path: business rules are checked before anything is written.
                CheckBusinessRules();
                Json_Data _jsonData = new Json_Data(GARRERIAMain, true);
                // First save: a new GUID is stored in Fr_Key_Json and the object is added under
                // that key. Later saves take the else branch and update it.
                if (string.IsNullOrEmpty(Fr_Key_Json))
                {
                    Fr_Key_Json = Guid.NewGuid().ToString();
                    _jsonData.AddToTable(this, "", "", Guid.Parse(Fr_Key_Json), true);
                }
                else
                {
                    _jsonData.UpdateJsonDataFromObjectBase(this, Fr_Key_Json, Step_ID);
                }
            }
        }
        /// <summary>
        /// Writes one log entry per changed row, keyed by DEVELOP_CODE, with the user id and client
        /// machine name.
        /// </summary>
        private void SaveLogsTable()
        {
            if ((this.DataTable.Rows.Count > 0))
            {
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    // Valid rows log ADD when Added and EDIT when Modified; unchanged valid rows
                    // log nothing.
                    if (IsValidRow(dr))
                    {
                        if ((dr.RowState == DataRowState.Added))
                        {
                            GARRERIA.Base.Security.Logging.Log(this.GARRERIAMain, GARRERIA.Base.Security.ActionType.ADD, SqlManager.Combine(this.TableName, FieldNameConstant.DEVELOP_CODE, dr[FieldNameConstant.DEVELOP_CODE].ToString(), SqlManager.Values, this.GARRERIAMain.UserInfo.UserID, SqlManager.SQL_DATE, this.GARRERIAMain.UserInfo.ClientMachineName));
                        }
                        else if ((dr.RowState == DataRowState.Modified))
                        {
                            GARRERIA.Base.Security.Logging.Log(this.GARRERIAMain, GARRERIA.Base.Security.ActionType.EDIT, SqlManager.Combine(this.TableName, FieldNameConstant.DEVELOP_CODE, dr[FieldNameConstant.DEVELOP_CODE].ToString(), SqlManager.Set, this.GARRERIAMain.UserInfo.UserID, SqlManager.SQL_DATE, this.GARRERIAMain.UserInfo.ClientMachineName));
                        }

                    }
                    else
                    {
                        // Rows rejected by IsValidRow are logged as DELETE, reading DEVELOP_CODE
                        // from the Original version because a deleted DataRow's current values
                        // cannot be read.
                        GARRERIA.Base.Security.Logging.Log(this.GARRERIAMain, GARRERIA.Base.Security.ActionType.DELETE, SqlManager.Combine(this.TableName, FieldNameConstant.DEVELOP_CODE, dr[FieldNameConstant.DEVELOP_CODE, DataRowVersion.Original].ToString(), SqlManager.SQL_FROM, this.GARRERIAMain.UserInfo.UserID, SqlManager.SQL_DATE, this.GARRERIAMain.UserInfo.ClientMachineName));
                    }
                }
            }
        }
    }
}
