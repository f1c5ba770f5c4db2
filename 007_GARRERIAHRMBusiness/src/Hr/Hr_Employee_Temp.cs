/*
 * Maps the "Hr_Employee_Temp" table onto a record object built on ObjectBase, with one entry for
 * each column and its database type. Each constructor hands the fixed name "Hr_Employee_Temp" to
 * the base class, either alone or with a caller-supplied DataSet. Each constructor then builds the
 * field list with LoadFields. Only the constructors that receive no DataSet may call the inherited
 * LoadData first. UpdateData runs EndEdit, then CheckBusinessRules, then the base update, and
 * turns any exception from those steps into a false result.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
namespace GARRERIA.HRMBusiness.HR
{
	public partial class Hr_Employee_Temp : GARRERIA.Base.Classes.ObjectBase
	{
		#region Constructors and Destructors
		/// <summary>
		/// Calls LoadData and then LoadFields, so an instance made this way has gone through both
		/// before the caller sees it.
		/// </summary>
		public Hr_Employee_Temp(GARRERIAMain ftsmain)
							: base(ftsmain, "Hr_Employee_Temp")
		{
			LoadData();
			LoadFields();
			
		}
		public Hr_Employee_Temp(GARRERIAMain ftsmain, bool isempty)
							: base(ftsmain, "Hr_Employee_Temp")
		{
			// Passing isempty as true skips LoadData, but LoadFields still runs, so
			// FieldCollection is filled however the object is built.
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		public Hr_Employee_Temp(GARRERIAMain ftsmain, DataSet ds):
							base(ftsmain,ds, "Hr_Employee_Temp")
		{
			
			// No LoadData call here: the object works with the DataSet passed to the base
			// constructor rather than fetching anything itself.
			LoadFields();
		}
		public Hr_Employee_Temp(GARRERIAMain ftsmain, DataSet ds, string tablename )
							: base(ftsmain, ds, tablename, "Hr_Employee_Temp")
		{
			
			// The base constructor receives both the caller's table name and the fixed name. Every
			// lookup in LoadFields uses this.TableName, so the fields resolve against whichever
			// name the base class stores there.
			LoadFields();
		} 
		#endregion
		
		#region Methods
		public override void LoadFields()
		{
			// Assigns a fresh list on every call, so calling LoadFields again replaces the
			// previous entries rather than adding duplicates.
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			// Each entry comes from the shared FieldManager, keyed by table name and column name,
			// and carries the column's DbType. All 58 calls below pass false as the last argument.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeOtherName", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeSurName", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GenderXID", DbType.Int32, false));
		
			// Date columns such as this one are registered as DbType.DateTime, while the XID
			// columns are Int32 and the free-text and code columns are String.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeBirthDate", DbType.DateTime, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeShortCode", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JobXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MedicalHistoryXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BranchXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StaffTypeXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StaffContractXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StaffPositionXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StaffGroupXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CUSFXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CurrencyXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DutyLevelXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeCategoryXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeSignatureXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeStatusXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExpatriateXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HRMReportXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LevelXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LocationXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LocCityXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BankBranchXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ReferredToXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CountryXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RelationXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RespDeptXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RespUserXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RespWorkCenterXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM3XID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StaffPositionClassXID", DbType.Int32, false));
		
			// EmployeeAge is registered as its own Int32 column, separate from EmployeeBirthDate.
			// Nothing in this class works out one from the other.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeAge", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeSrcRefDate", DbType.DateTime, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ContractStartDate", DbType.DateTime, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ContractEndDate", DbType.DateTime, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EndOfProbation", DbType.DateTime, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeConfirmDate", DbType.DateTime, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveStartEntitlement", DbType.Int32, false));
		
			// Link and number columns such as this one are plain String fields, with nothing here
			// limiting their length or format.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PassportLink", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OriPassportLink", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SignatureLink", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeePayrollNumber", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeGPFNumber", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeGuarantorPhone", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeOldNumber", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LandLordFirstCode", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LandLordLastCode", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BankSortCode", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BankAccount", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LocHomeTown", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeOldPayrollNumber", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JobGradeXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StaffRetireeXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeCostCentre", DbType.String, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BudgetCodeXID", DbType.Int32, false));
		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StateXID", DbType.Int32, false));
		}
		#endregion

		/// <summary>
		/// Overrides SetRole with an empty body, so a call on this type does nothing.
		/// </summary>
		public override void SetRole()
		{
		}

		/// <summary>
		/// Returns true only when all three steps below finish without throwing. A caller gets a
		/// bool instead of an exception and cannot tell which step failed.
		/// </summary>
		public bool UpdateData()
		{
			try
			{
				// The order is fixed: EndEdit first, then CheckBusinessRules, then
				// base.UpdateData. If the rule check throws, the base update is never reached.
				EndEdit();
				CheckBusinessRules();
				// The bool result of this wrapper depends only on whether this call throws.
				base.UpdateData();
				return true;
			}
			catch
			{
				// Any exception from any of the three steps ends up here and is not rethrown, so
				// its message and type are lost to the caller.
				return false;
			}
		}
	}
}
