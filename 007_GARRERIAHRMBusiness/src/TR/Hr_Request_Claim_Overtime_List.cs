/*
 * Holds an overtime request or claim list as a table-backed business object whose data source
 * depends on a type string given at construction. The constructor stores that type and loads data
 * only when isempty is false. It then always registers the column metadata. The load methods use
 * the exact value "TangCa" to choose between two command names, and any other value picks the
 * second. CheckBusinessRules scans pending row changes and throws on the first added or modified
 * row whose DepartmentID is empty.
 */
using GARRERIA.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.TR {
	/// <summary>
	///  Class Hr_Request_Claim_Overtime_List 
	/// 
	/// </summary>
	public partial class Hr_Request_Claim_Overtime_List:ObjectBase {
		#region Private and public members
		/// <summary>
		/// Compared with "TangCa" using ordinary case-sensitive string equality; "tangca", an empty
		/// string or any other value selects the non-claim command names.
		/// </summary>
		string _Type = string.Empty;

		#endregion
		#region Constructor
		/// <summary>
		/// Constructor begin
		/// </summary>
		/// <param name="ftsmain">GARRERIAMain</param>
		/// <param name="isempty">Do create data or not</param>
		/// <param name="type">Type of overtime</param>
		public Hr_Request_Claim_Overtime_List(GARRERIAMain ftsmain,bool isempty, string type):base(ftsmain,"TR.DB.ST_SP_HR_REQUEST_CLAIM_OVERTIME_LISTWhereKeyNotLogin.C") {
			// Must be set before LoadData runs, because LoadData reads it to choose which command
			// to run.
			_Type = type;
			// When isempty is true nothing is loaded here, and LoadEmptyData is not called either,
			// so the table is left to whatever the base constructor produced.
			if(isempty==false) {
				LoadData();
			}
			// Runs after any data load, so the field metadata is built whether or not rows were
			// fetched.
			LoadFields();
		}
		#endregion
		#region Override from objectbase
		/// <summary>
		/// Replaces the collection with a new list on each call, so calling it again does not
		/// duplicate entries.
		/// </summary>
		public override void LoadFields() {
			FieldCollection=new List<FieldInfo>();
			// Every field is registered against the same TableName with the same usage value from
			// UsageInsertExport(), and each DbType here is passed to GetFieldInfo for that column.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"WorkingDay",DbType.DateTime,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Shift",DbType.AnsiString,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PersonnelID",DbType.AnsiString,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PersonnelName",DbType.String,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"WorkplaceID",DbType.AnsiString,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"WorkplaceName",DbType.String,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"BranchID",DbType.AnsiString,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"BranchName",DbType.String,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DepartmentID",DbType.AnsiString,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DepartmentName",DbType.String,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DateStart",DbType.DateTime,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DateEnd",DbType.DateTime,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Status",DbType.Int32,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"StatusName",DbType.String,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"IsNearDepartment",DbType.Boolean,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SendDepartmentID",DbType.AnsiString,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SendDepartmentName",DbType.String,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DepartmentToID",DbType.AnsiString,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DepartmentToName",DbType.String,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Reason",DbType.String,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RequestDate",DbType.DateTime,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TotalHour",DbType.Double,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"IsCompensatorTime",DbType.Boolean,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"IsHoliday",DbType.Boolean,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ClaimPaid",DbType.Boolean,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"IsTimeBetween",DbType.Boolean,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TypeData",DbType.Int32,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RequestID",DbType.AnsiString,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TypeOfSalaryPolicy",DbType.Int32,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ManHourRegimeID",DbType.String,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PolicyRegimeWorkingDayID",DbType.AnsiString,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PaidRestTime",DbType.Double,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ID",DbType.AnsiString,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"IsRepeatWeekly",DbType.Boolean,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"WeekDays",DbType.String,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"EndRepeat",DbType.Int32,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"EndDate",DbType.DateTime,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TimeRepeat",DbType.Int32,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TimeRepeatChecked",DbType.Int32,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"EndDateMonth",DbType.DateTime,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"IsPayRollClose",DbType.Boolean,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"IsWorkingHoliday",DbType.Boolean,UsageInsertExport()));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"checkOT",DbType.Int32,UsageInsertExport()));
			// A semicolon-separated list with a trailing separator that names three columns
			// registered above: WorkingDay, PersonnelID and Shift.
			ExcludedFieldList="WorkingDay;PersonnelID;Shift;";
		} // End LoadFields

		/// <summary>
		/// Loads no related data; LoadData still calls it after its own load, so anything added
		/// here will run on every full load.
		/// </summary>
		public override void LoadOtherDm() {
		}

		/// <summary>
		/// Intentionally does nothing for this object.
		/// </summary>
		public override void RefreshDm() {
		} // End RefreshDm

		/// <summary>
		/// Uses the same "TangCa" rule as LoadData but with the GetEmpty variant of each name,
		/// giving an empty table shaped like the data query.
		/// </summary>
		public override void LoadEmptyData() {
			string sSheetName=string.Empty;
			if(_Type=="TangCa"){
				sSheetName="TR.DB.ST_SP_HR_REQUEST_CLAIM_OVERTIME_LISTWhereKeyNotLogin.GetEmpty";
			}else{
				sSheetName="TR.DB.ST_SP_HR_REQUEST_OVERTIME_LISTWhereKeyNotLogin.GetEmpty";
			}
			// The name string is passed as the command text, and LoadDataByCommand executes it and
			// fills the object's table.
			DbCommand dbCommand=GARRERIAMain.DbMain.GetSqlStringCommand(sSheetName);
			LoadDataByCommand(dbCommand);
		} // End LoadEmptyData

		/// <summary>
		/// Loads the full list from whichever GetData command the type selects, then calls
		/// LoadOtherDm.
		/// </summary>
		public override void LoadData() {
			string sSheetName=string.Empty;
			if (_Type=="TangCa") {
				sSheetName="TR.DB.ST_SP_HR_REQUEST_CLAIM_OVERTIME_LISTWhereKeyNotLogin.GetData";
			}else{
				sSheetName="TR.DB.ST_SP_HR_REQUEST_OVERTIME_LISTWhereKeyNotLogin.GetData";
			}
			DbCommand dbCommand=GARRERIAMain.DbMain.GetSqlStringCommand(sSheetName);
			LoadDataByCommand(dbCommand);
			// Runs only after the main table is filled, so a later LoadOtherDm can rely on
			// DataTable rows already being present.
			LoadOtherDm();
		} // End LoadData

		/// <summary>
		/// Checks only rows in the Added or Modified state. Unchanged rows are skipped by the if
		/// statement, and Deleted or Detached rows fall through the switch, so removing a row with
		/// no department never raises an error.
		/// </summary>
		public override void CheckBusinessRules() {
			foreach(DataRow currentRow in DataTable.Rows) {
				if(currentRow.RowState!=DataRowState.Unchanged) {
					switch(currentRow.RowState) {
						case DataRowState.Added:
						case DataRowState.Modified:
						   // A DBNull value turns into an empty string through ToString, so both
						   // null and "" fail this check. A value made only of spaces, such as "
						   // ", is not equal to string.Empty and passes.
						   if(currentRow["DepartmentID"].ToString()==string.Empty) {
							   // Throws on the first bad row it finds, so the remaining rows are
							   // not checked and nothing reports how many rows failed.
							   throw new GARRERIAException("Writing the values of Department cannot leave empty");
						   } // End if
						   break;
					}// End switch
				}//End if
			} // End foreach
		} //End CheckBuinessRule

		#endregion
	} // End class Hr_Request_Claim_Overtime_List
} // End namespace GARRERIA.HRMBusiness.TR
