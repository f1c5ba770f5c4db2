/*
 * Loads, edits and saves an employee's history rows, such as salary, position, payroll, document
 * and quit details, through the ObjectBase table machinery. The employee ID held in pEmployee_ID
 * picks which rows LoadData reads and is stamped on each row AddNew creates. UpdateData either
 * hands the object to Json_Data under a GUID key kept across calls, or logs each pending add, edit
 * or delete and then saves through the base class. Field metadata from LoadFields and the security
 * function from SetRole follow the ObjectBase override pattern.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.Common;
namespace GARRERIA.HRMBusiness.HR
{
    
   public class Hr_Employee_History:ObjectBase
	{
        /// <summary>
        /// When true, UpdateData writes through Json_Data and does not call UpdateHistory or
        /// base.UpdateData.
        /// </summary>
        public bool IsUsingJsonData = false;
        /// <summary>
        /// Passed to Json_Data when an existing JSON entry is updated.
        /// </summary>
        public int Step_ID = 0;
        public string pEmployee_ID = string.Empty;
        /// <summary>
        /// Stays empty until the first JSON save assigns a new GUID string; later saves reuse it,
        /// so they update that entry instead of adding another.
        /// </summary>
        public string Fr_Key_Json = string.Empty;
		/// <summary>
		/// With isempty false, LoadData runs while pEmployee_ID is still empty, so it takes the
		/// branch that compares the employee field to STRING_BOUND.
		/// </summary>
		public Hr_Employee_History(GARRERIAMain ftsmain, bool isempty)
            :base(ftsmain,GARRERIATableCollection.HR_EMPLOYEE_HISTORY)
		{
			if(!isempty)
			{
				LoadData();								
			}
			LoadFields();			
		}
		public Hr_Employee_History(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, GARRERIATableCollection.HR_EMPLOYEE_HISTORY)
        {
            pEmployee_ID = employee_id;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Works on a DataSet the caller supplies and loads the given employee's rows into its
        /// table named TableName.
        /// </summary>
        public Hr_Employee_History(GARRERIAMain ftsmain, DataSet ds, string employee_id)
            : base(ftsmain, ds, GARRERIATableCollection.HR_EMPLOYEE_HISTORY)
        {
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }
        public string Employee_ID
        {
            get { return pEmployee_ID; }
            // Setting the ID does not reload rows; call LoadData again to read the new employee's
            // history.
            set { pEmployee_ID = value; }
        }
		/// <summary>
		/// Rebuilds the field list on each call, giving each history column its DbType.
		/// </summary>
		public override void LoadFields()
		{	
			FieldCollection = new List<FieldInfo>();				
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.NAME, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.CREATEDBY, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.CREATEDDATE, DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.MODIFIEDBY, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.MODIFIEDDATE, DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.NOTE, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.EMPLOYEE_ID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.SALARY, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.LEVELORDER, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.FROMDATE, DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.TODATE, DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.DOCUMENT_ID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.OFFICIALDATE, DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.PAYROLL_ID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.POSITION_ID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.QUITDATE, DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.QUITSTATUS, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.SALARYFACTOR, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.REASONDELETE, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.ISCALCULATELOSTCASH, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.DOCUMENT_DESC, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.AMOUNTSIGNINGJOB, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.AMOUNTHOUSING, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConstants.NOTECONTRACT, DbType.String, false));			
		}
		
		public override void SetRole()
		{
			// The IsCheckSecurityNew flag selects the CRUD function for the newer security check,
			// otherwise the older function code.
			if(GARRERIAMain.IsCheckSecurityNew)
			{
				mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_HISTORY;				
			}
			else
			{
				GARRERIAFunction=GARRERIAFunctionCollection.HR_EMPLOYEE_HISTORY;
			}
		}		
		public override void LoadData()
		{
			System.Data.Common.DbCommand cm = null;
			string sqlstr = string.Empty;

            // For example, a real employee ID takes this branch and goes in as a bound parameter,
            // not as text in the SQL. The ALL value takes the next branch, and an empty ID falls
            // to the last one.
            if (pEmployee_ID.Length > 0 && pEmployee_ID != GARRERIAConstant.ALL)
            {
                sqlstr = StringTool.ReplaceParam(SqlTemplate.HummanResources_LoadDataADOWithFilter_amsamp001Condition, TableName, FieldConstants.EMPLOYEE_ID + GARRERIAConstant.EQUAL, GARRERIAMain.BuildParameterName(FieldConstants.EMPLOYEE_ID));
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
                GARRERIAMain.DbMain.AddInParameter(cm, FieldConstants.EMPLOYEE_ID, DbType.String, pEmployee_ID);
            }
            else if (pEmployee_ID == GARRERIAConstant.ALL)
            {
                // With ALL, the condition filters on the deleted flag instead of on an employee.
                sqlstr = StringTool.ReplaceParam(SqlTemplate.HummanResources_LoadDataADO_amsamp001, TableName, FieldConstants.ISDELETED + GARRERIAConstant.EQUAL + GARRERIAConstant.STRING_BOUND);
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            }
            else
            {
                sqlstr = StringTool.ReplaceParam(SqlTemplate.HummanResources_LoadDataADO_amsamp001, TableName, FieldConstants.EMPLOYEE_ID + GARRERIAConstant.EQUAL + GARRERIAConstant.STRING_BOUND);
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            }
			
			// Clearing first keeps a reload from adding the new result to rows already in the
			// table.
			if(DataTable!=null)
			{
				DataTable.Clear();
			}

			GARRERIAMain.DbMain.LoadDataSet(cm,DataSet,TableName);
			// DataTable is re-read from the DataSet so it points at the table LoadDataSet just
			// filled.
			DataTable = DataSet.Tables[TableName];
		
		}
		public override void LoadEmptyData()
		{
			// Uses the same query as LoadData's empty-ID branch, then loads the related data
			// through LoadOtherDm.
			string sqlstr = StringTool.ReplaceParam(SqlTemplate.HummanResources_LoadDataADO_amsamp001,TableName,FieldConstants.EMPLOYEE_ID + GARRERIAConstant.EQUAL + GARRERIAConstant.STRING_BOUND);

			System.Data.Common.DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			if(DataTable!=null)
			{
				DataTable.Clear();
			}
			
			GARRERIAMain.DbMain.LoadDataSet(cm,DataSet,TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}
		
		public override DataRow AddNew()
		{
            DataRow newrow = base.AddNew();
            // Ties the new row to the current employee, so set Employee_ID before adding rows.
            newrow[FieldConstants.EMPLOYEE_ID] = pEmployee_ID;
		
			// EndEdit ends the edit that setting the employee ID opened on the new row.
			newrow.EndEdit();
			return newrow;
		}				
		public override void UpdateData()
		{

            if(IsUsingJsonData)
            {
                // Business rules are checked before the JSON save, so a rule failure stops the
                // write.
                CheckBusinessRules();
                Json_Data json_Data = new Json_Data(GARRERIAMain, false);
                if (Fr_Key_Json == string.Empty)
                {
                    // The key is stored before AddToTable is called, so the next call takes the
                    // update branch.
                    Fr_Key_Json = Guid.NewGuid().ToString();
                    json_Data.AddToTable(this, TableConstant.HR_EMPLOYEE_HISTORY, string.Empty, Guid.Parse(Fr_Key_Json), true);
                }
                else
                {
                    json_Data.UpdateJsonDataFromObjectBase(this, Fr_Key_Json, Step_ID);
                }   
            }
            else
            {
                // UpdateHistory reads each row's RowState, so it runs before base.UpdateData while
                // those states still show the pending changes.
                UpdateHistory();
                base.UpdateData();
            }
		}
        /// <summary>
        /// Writes one log entry per changed row. Each entry joins the table name, log constants,
        /// employee ID, history name, user ID and client machine name, and unchanged valid rows get
        /// no entry.
        /// </summary>
        private void UpdateHistory()
        {
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (IsValidRow(dr))
                    {
                        // Added rows are logged as ADD and modified rows as EDIT.
                        if (dr.RowState == DataRowState.Added)
                        {
                            Logging.Log(GARRERIAMain, ActionType.ADD, string.Concat(new string[] { TableName, TableConstantsLog.HR_EMPLOYEE_HISTORY, dr[FieldConstants.EMPLOYEE_ID].ToString(), FieldConstantsLog.KEY_ID, dr[FieldConstants.NAME].ToString(), FieldConstantsLog.ACTION_ADD, GARRERIAMain.UserInfo.UserID, FieldConstantsLog.COMPUTERNAME, GARRERIAMain.UserInfo.ClientMachineName }), false);
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            Logging.Log(GARRERIAMain, ActionType.EDIT, string.Concat(new string[] { TableName, TableConstantsLog.HR_EMPLOYEE_HISTORY, dr[FieldConstants.EMPLOYEE_ID].ToString(), FieldConstantsLog.KEY_ID, dr[FieldConstants.NAME].ToString(), FieldConstantsLog.ACTION_EDIT, GARRERIAMain.UserInfo.UserID, FieldConstantsLog.COMPUTERNAME, GARRERIAMain.UserInfo.ClientMachineName }), false);
                        }
                    }
                    else
                    {

                        // Rows that fail IsValidRow are logged as DELETE using the Original
                        // version of the employee ID and name, the version a deleted DataRow can
                        // still return.
                        Logging.Log(GARRERIAMain, ActionType.DELETE, string.Concat(new string[] { TableName, TableConstantsLog.HR_EMPLOYEE_HISTORY, dr[FieldConstants.EMPLOYEE_ID, DataRowVersion.Original].ToString(), FieldConstantsLog.KEY_ID, dr[FieldConstants.NAME, DataRowVersion.Original].ToString(), FieldConstantsLog.ACTION_DELETE, GARRERIAMain.UserInfo.UserID, FieldConstantsLog.COMPUTERNAME, GARRERIAMain.UserInfo.ClientMachineName }), false);
                    }
                }
            }
        }

	}
}
