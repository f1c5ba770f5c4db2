/*
 * Business object for the HR_CALCULATE_TIMER table, built on ObjectBase. Each constructor either
 * loads rows from the database through LoadData or works with a DataSet passed in, and then
 * registers the table's field metadata through LoadFields. LoadOtherDm adds two lookup tables to
 * the same DataSet, but only when they are not already there. GetTimeCalculate is separate from
 * the table data: it reads one time value from HR_CALCULATETIMELOG.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;


namespace GARRERIA.HRMBusiness.TimeKeeping
{
	/// <summary>
	/// <para>Class Name	: HR_CALCULATE_TIMER</para>
	/// </summary>
	public class Hr_Calculate_Timer : ObjectBase
	{

		#region Constructors
		
		/// <summary>
		/// Initial class business Object
		/// </summary>
		/// <param name="ftsmain"></param>
		public Hr_Calculate_Timer(GARRERIAMain ftsmain) : base (ftsmain, "HR_CALCULATE_TIMER")
		{
			// Rows are fetched before the field metadata is registered.
			LoadData();
			LoadFields();
		} 

		/// <summary>
		/// Initial class business object with isempty if true nodata
		/// </summary>
		/// <param name="ftsmain"></param>
		/// <param name="isempty"></param>
		public Hr_Calculate_Timer(GARRERIAMain ftsmain, bool isempty) : base (ftsmain, "HR_CALCULATE_TIMER")
		{
			// When isempty is true no query runs and the DataSet gets no rows, but the fields are
			// still registered.
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		} 

		/// <summary>
		/// Initial Business object with dataset 
		/// </summary>
		/// <param name="ftsmain"></param>
		/// <param name="ds"></param>
		public Hr_Calculate_Timer(GARRERIAMain ftsmain, DataSet ds) : base (ftsmain, ds, "HR_CALCULATE_TIMER")
		{
			// No query runs here, so the object works with whatever rows ds already holds.
			LoadFields();
		} 

		/// <summary>
		/// Initialize Business Object with DataSet and tablename for special usage
		/// </summary>
		/// <param name="ftsmain"></param>
		/// <param name="ds"></param>
		/// <param name="tablename"></param>
		public Hr_Calculate_Timer(GARRERIAMain ftsmain, DataSet ds, string tablename) : base (ftsmain, ds, tablename, "HR_CALCULATE_TIMER")
		{
			// As with the DataSet overload, only the field metadata is set up and nothing is read
			// from the database.
			LoadFields();
		}

		#endregion

		public override void LoadFields()
		{
			// Each field is registered with its DbType. RECORDNUMBER is Decimal, the three IN/OUT
			// pairs are DateTime and the identifier columns are Int32.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECORDNUMBER",System.Data.DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MELTATIA_ID",System.Data.DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKADTID",System.Data.DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKADT",System.Data.DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKTYPEID",System.Data.DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERIODADTID",System.Data.DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERFORMINGID",System.Data.DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IN1",System.Data.DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OUT1",System.Data.DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IN2",System.Data.DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OUT2",System.Data.DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IN3",System.Data.DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OUT3",System.Data.DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUSID",System.Data.DbType.Int32,true));
		}	


		#region SetRole
		/// <summary>
		/// Override function SetRole to set security role
		/// </summary>
		public override void SetRole()
		{
			// Only one of the two function identifiers is assigned per call, chosen by
			// IsCheckSecurityNew.
			if (GARRERIAMain.IsCheckSecurityNew)			
				mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_CALCULATE_TIMER; 			
			else
				GARRERIAFunction = GARRERIAFunctionCollection.HR_CALCULATE_TIMER;
			
		}
		#endregion


		#region UpdateData
		/// <summary>
		/// Update Data to database
		/// </summary>
		public override void UpdateData( )
		{			
			// Adds nothing to the base save.
			base.UpdateData();
		}
		#endregion UpdateData


		#region LoadData

		/// <summary>
		/// Load Data when inital business with Results() Empty
		/// </summary>		
		public override void LoadData()
		{
			// LoadSQL runs twice. The text built from ConfigurationExpand.GetDefaultValue in the
			// first call becomes the input of the second call.
			string sqlCommand = LoadSQL(ConfigurationExpand.GetDefaultValue, TableName);
			sqlCommand = LoadSQL(sqlCommand, TableName);

			// All current rows are removed before the fill, so old rows do not stay mixed with the
			// new ones. The null check covers a table that has not been created yet.
			if (this.DataTable != null)
				this.DataTable.Clear();

			GARRERIAMain.DbMain.LoadDataSet( GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), DataSet, TableName );
		}

		/// <summary>
		/// Load Data when inital business with Results() Empty
		/// </summary>
		public void LoadDataForServiceCalculate()
		{
			// The body is the same as LoadData, but this method is not an override, so it can be
			// called directly.
			string sqlCommand = LoadSQL(ConfigurationExpand.GetDefaultValue, TableName);
			sqlCommand = LoadSQL(sqlCommand, TableName);

			if (this.DataTable != null)
				this.DataTable.Clear();

			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), DataSet, TableName);
		}

		#endregion LoadData


		#region LoadOtherDm
		/// <summary>
		/// Load orther table as a data model for DropdownListControl
		/// </summary>
		public override void LoadOtherDm()
		{
            // IndexOf returns -1 when the table is missing. Each lookup is loaded at most once per
            // DataSet, with the filter 1=1 taking all rows.
            if (DataSet.Tables.IndexOf("Hr_StatusCalculateTimerDM") < 0)
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_StatusCalculateTimerDM", "Hr_StatusCalculateTimer", "1=1", "");

            // Rows for this lookup come from V_HR_TIMEKEEPINGRECORD and are stored under the name
            // Hr_TimeKeepingRecordDM.
            if (DataSet.Tables.IndexOf("Hr_TimeKeepingRecordDM") < 0)
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_TimeKeepingRecordDM", "V_HR_TIMEKEEPINGRECORD", "1=1", "");

        }
		#endregion LoadOtherDm

		#region LogMethoding
		/// <summary>
		/// Insert Log when change data
		/// </summary>
		private void WriteLog()
		{
			if(DataTable.Rows.Count > 0)
			{
				foreach(DataRow aRow in DataTable.Rows)
				{
					// Rows that pass IsValidRow are logged as ADD or EDIT according to their
					// RowState, and valid Unchanged rows are not logged. Every row that fails
					// IsValidRow is logged as DELETE.
					if(IsValidRow(aRow))
					{
						if(aRow.RowState == DataRowState.Added)
						{
							// For added rows, ManagementUnitID and ActionID are written as the
							// literal "0" rather than read from the row.
							Logging.Log( GARRERIAMain, ActionType.ADD, this.GetType().Name, new string[] { " TABLE ", 
										TableName,
										" MELTATIA_ID = ",
										aRow["MELTATIA_ID"].ToString() ,
										" WORKADTID = ",
										aRow["WORKADTID"].ToString() ,
										" WORKADT = ",
										aRow["WORKADT"].ToString() ,
										" WORKTYPEID = ",
										aRow["WORKTYPEID"].ToString() ,
										" PERIODADTID = ",
										aRow["PERIODADTID"].ToString() ,
										" PERFORMINGID = ",
										aRow["PERFORMINGID"].ToString() ,
										" STATUSID = ",
										aRow["STATUSID"].ToString() ,
										" SECURITYDELETE = ",
										" ManagementUnitID = ",
										"0" ,
										" ActionID = ",
										"0" }, true );
						}
						else if (aRow.RowState == DataRowState.Modified)
						{
							// For edited rows, ManagementUnitID and ActionID come from the
							// Original version, so the log shows their values before the edit,
							// next to the current values of the other columns.
							Logging.Log( GARRERIAMain, ActionType.EDIT, this.GetType().Name, new string[] { " TABLE ", 
										TableName,
										" MELTATIA_ID = ",
										aRow["MELTATIA_ID"].ToString() ,
										" WORKADTID = ",
										aRow["WORKADTID"].ToString() ,
										" WORKADT = ",
										aRow["WORKADT"].ToString() ,
										" WORKTYPEID = ",
										aRow["WORKTYPEID"].ToString() ,
										" PERIODADTID = ",
										aRow["PERIODADTID"].ToString() ,
										" PERFORMINGID = ",
										aRow["PERFORMINGID"].ToString() ,
										" STATUSID = ",
										aRow["STATUSID"].ToString() ,
										" SECURITYDELETE ",
										"",
										" ManagementUnitID = ",
										aRow["ManagementUnitID",DataRowVersion.Original].ToString(),
										" ActionID ",
										aRow["ActionID",DataRowVersion.Original].ToString() }, true );
						}
					}
					else
					{
						// Only the Original version is read here, because ADO.NET throws when
						// current values are read from a deleted row.
						Logging.Log( GARRERIAMain, ActionType.DELETE, this.GetType().Name, new string[] { " TABLE ", 
									TableName,
									" MELTATIA_ID = ",
									aRow["MELTATIA_ID",DataRowVersion.Original].ToString() ,
									" ManagementUnitID = ",
									aRow["ManagementUnitID",DataRowVersion.Original].ToString(),
									" ActionID ",
									aRow["ActionID",DataRowVersion.Original].ToString() }, true );
					}
				}
			}
		}
		#endregion

		#region GetTimeCalculate

		/// <summary>
		/// Get current module time
		/// </summary>
		/// <returns></returns>
		public object GetTimeCalculate()
		{
			try
			{
				// The query collects candidate times from rows with STATUSID = 10. IN1 is taken as
				// it is, and each non-empty OUT1, OUT2 and OUT3 is also taken as IN1, paired with
				// the same time plus one minute. UNION removes duplicate pairs, and DESC puts the
				// latest time first. For example, a row with IN1 08:00 and OUT3 17:30 gives the
				// candidates 08:00 and 17:30, and the result is 17:30.
				string sqlCommand = @"  SELECT * FROM (
										SELECT IN1, OUT1 FROM HR_CALCULATETIMELOG WHERE STATUSID = 10 AND IN1 IS NOT NULL AND IN1 <> '' 
										UNION
										SELECT OUT3 AS IN1, DATEADD(MINUTE, 1, OUT3) AS OUT1 FROM HR_CALCULATETIMELOG WHERE STATUSID = 10 AND OUT3 IS NOT NULL AND OUT3 <> ''
										UNION
										SELECT OUT2, DATEADD(MINUTE, 1, OUT2) FROM HR_CALCULATETIMELOG WHERE STATUSID = 10 AND OUT2 IS NOT NULL AND OUT2 <> ''
										UNION
										SELECT OUT1, DATEADD(MINUTE, 1, OUT1) FROM HR_CALCULATETIMELOG WHERE STATUSID = 10 AND OUT1 IS NOT NULL AND OUT1 <> ''
										) DA ORDER BY DA.IN1 DESC";

				DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
				// ExecuteScalar returns only the first column of the first row, which is the
				// latest IN1.
				object oValue =  GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
				// No row and a database NULL both end up as null.
				if (oValue != null && oValue != DBNull.Value)
					return oValue;
				return null;
			}
			catch
			{
				// Any exception also returns null, so callers see the same value for a failure and
				// for having no data.
				return null;
			}
		}
		#endregion
	}
}
