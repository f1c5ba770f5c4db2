/*
 * Wraps the temporary employee-position table as an ObjectBase record set. Each constructor sets
 * up the base, either on the caller's DataSet or on its own, and registers the column list through
 * LoadFields. It then loads rows either for one employee (LoadData) or by a Guid key
 * (LoadDataByFrkey). LoadData reads pEmployee_ID as its query parameter, so that field must be set
 * before the call. LoadData returns only rows whose position type is the default type constant,
 * and it replaces any rows already held for the table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Position_Temp_Web : ObjectBase
    {
        /// <summary>
        /// Constructors that take no employee_id leave this empty, so a later LoadData call on them
        /// queries with an empty employee id.
        /// </summary>
        public string pEmployee_ID = string.Empty;
        /// <summary>
        /// Shares the caller's DataSet. The employee id is assigned before LoadData because the
        /// query binds it as its parameter.
        /// </summary>
        public Hr_Employee_Position_Temp_Web(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, Hr_Employee_Position_Temp.TABLE_NAME)
        {
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData(); 
        }

        /// <summary>
        /// The key is turned into a Guid through its text form. A null key throws
        /// NullReferenceException, and text that is not a Guid throws FormatException. pEmployee_ID
        /// stays empty here.
        /// </summary>
        public Hr_Employee_Position_Temp_Web(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, object pr_key)
            : base(ftsmain, ds, nodanhmuc, Hr_Employee_Position_Temp.TABLE_NAME)
        { 
            LoadFields();
            LoadDataByFrkey(new Guid(pr_key.ToString()));
        }

        /// <summary>
        /// Same steps as the DataSet overload, but the base builds its own storage from the table
        /// name alone.
        /// </summary>
        public Hr_Employee_Position_Temp_Web(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, Hr_Employee_Position_Temp.TABLE_NAME)
        {
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData(); 
        }

        /// <summary>
        /// If isemty is true, no rows are loaded and only the field list is built. If it is false,
        /// LoadData runs before LoadFields and with pEmployee_ID still empty.
        /// </summary>
        public Hr_Employee_Position_Temp_Web(GARRERIAMain ftsmain, bool isemty)
            : base(ftsmain, Hr_Employee_Position_Temp.TABLE_NAME)
        { 
            if (!isemty) LoadData(); 
            LoadFields();
        }

        /// <summary>
        /// Here nodanhmuc goes to the base as its third argument, unlike the DataSet overloads,
        /// where it comes second.
        /// </summary>
        public Hr_Employee_Position_Temp_Web(GARRERIAMain ftsmain, bool nodanhmuc, object pr_key)
            : base(ftsmain, Hr_Employee_Position_Temp.TABLE_NAME, nodanhmuc)
        { 
            LoadFields();
            LoadDataByFrkey(new Guid(pr_key.ToString()));
        }

        /// <summary>
        /// A new list is created on each call, so calling this again replaces the field set instead
        /// of appending to it. Each entry pairs a column name with its DbType. EFFECTIVE_DATE and
        /// EXPIRED_DATE are DateTime, POSITION_STATUS is Int32, and all other columns are strings.
        /// Every entry passes false as the last argument.
        /// </summary>
        public override void LoadFields()
        { 
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.EMPLOYEE_ID    , DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.EFFECTIVE_DATE  , DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.EXPIRED_DATE    , DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.POSITION_ID     , DbType.String, false)); 
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.POSITION_STATUS , DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.JOB_TITLE_ID    , DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.WORK_PLACE_ID   , DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.WORK_UNIT_ID    , DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.LOCATION        , DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.JOB_GROUP_ID    , DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.SALARY_LEVEL_ID , DbType.String, false)); 
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.LEVEL_ID        , DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.JOB_POSITION_ID , DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.POSITION_NAME   , DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.POSITION_TYPE   , DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.MA_CHUC_VU     , DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.MANAGER_ID     , DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.MANAGER_ASSIST_ID , DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.WEBTV_SITECODE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.ENTITY_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.DEPARTMENT_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.TEAM_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.GROUP_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.CONG_CU_DUNG_CHUNG, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.TIMEKEEPING_NO_CARD_GROUPID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.PROFESIONAL_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.CASHIER_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.WORK_HOUR_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.VUNG, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.ADMINISTRATIVE_LEVEL, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Position_Temp.DIRECT_LEADER, DbType.String, false));
        }

        public override void LoadData()
        {
            // The table name and the position-type value are placed into the SQL text by
            // string.Format, while the employee id is bound as a parameter. For employee "E01",
            // only rows with EMPLOYEE_ID "E01" and POSITION_TYPE equal to the default constant are
            // returned.
            string sql = string.Format("SELECT * FROM {0} WHERE EMPLOYEE_ID = @EMPLOYEE_ID AND {1} = '{2}'", Hr_Employee_Position_Temp.TABLE_NAME, Hr_Employee_Position_Temp.POSITION_TYPE, Hr_Employee_Position_Temp_Type.DEFAULT);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, this.pEmployee_ID);

            // The null check covers the first load, when the DataSet may not yet contain this
            // table. Clearing first keeps rows from an earlier load from staying mixed with the
            // new result.
            if (this.DataSet.Tables[this.TableName] != null) this.DataSet.Tables[this.TableName].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Re-read after loading, because the table may have been created by the load itself.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

    }
}
