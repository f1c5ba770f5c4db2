/*
 * Loads, filters and saves rows of the Hr_Plan_EmployeeOvertimeRegister_Item database table for a
 * range of overtime days, as a data object built on ObjectBase. A constructor fills
 * FieldCollection through LoadFields and, unless asked for an empty object, runs LoadData.
 * LoadData builds a SQL query from the public filter fields, fills the DataSet table named
 * TableName and points DataTable at it. LoadEmptyData fills the same table without the name joins
 * and then adds lookup tables through LoadOtherDm. To get a different set of rows, callers set
 * Day_Start, Day_End, Fr_Key, Pr_Organization_Id and isAdmin and then call LoadData again.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
	/// <summary>
	/// Holds overtime register rows together with employee and organization names joined in for
	/// display, plus the filter values that decide which rows are loaded.
	/// </summary>
	public class Hr_Plan_Overtime_Item : ObjectBase
	{
		#region Properties

		/// <summary>
		/// Day_Start and Day_End bound the inclusive Between filter on Day_Overtime. Field
		/// initializers run before any constructor body, so a constructor that loads at once
		/// queries with both set to the construction time. If both are about 09:00:00, only rows
		/// stamped at that exact instant can match.
		/// </summary>
		public DateTime Day_Start = DateTime.Now;
		public DateTime Day_End = DateTime.Now;
		/// <summary>
		/// Restricts rows to one Pr_OrganizationId, but only when Fr_Key is empty and isAdmin is
		/// false.
		/// </summary>
		public string Pr_Organization_Id = string.Empty;
		public bool isAdmin;
		/// <summary>
		/// When not empty, Fr_Key is matched as a prefix and replaces both the status filter and
		/// the organization filter. For example, "AB" matches "AB01" and "ABX".
		/// </summary>
		public string Fr_Key = string.Empty;
		#endregion
		
		#region Constructor
		
		public Hr_Plan_Overtime_Item(GARRERIAMain ftsmain): base(ftsmain, "Hr_Plan_Overtime_Item")
		{
			// The one-argument constructor always queries at once, using the construction-time
			// date range described on Day_Start.
			LoadData();
			LoadFields();
		}
		
		public Hr_Plan_Overtime_Item(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Plan_Overtime_Item")
		{
			// With isempty true, no query runs, but the field list is still built so the object
			// can be used later.
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		
		/// <summary>
		/// NoDanhMuc goes to the base class, and LoadOtherDm reads it back as NoDanhmuc to decide
		/// whether to add lookup tables.
		/// </summary>
		public Hr_Plan_Overtime_Item(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc) : base(ftsmain, "Hr_Plan_Overtime_Item", NoDanhMuc)
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}		

		public override void LoadFields()
		{
			// A new list is built on each call, so calling this again replaces the field metadata
			// rather than appending duplicates.
			FieldCollection = new List<FieldInfo>();
			// Each entry ties a column of TableName to its DbType through the shared FieldManager.
			// The last argument is true for the optional detail columns and false for the key and
			// date columns.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hr_Plan_EmployeeOvertimeRegister_Item_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Day_Overtime" , DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_OrganizationId" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_Employee_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_Org_Position_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_Org_Role_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hr_JobId" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hr_JobPosition_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hr_JobObjective_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hr_JobBonusPenalty_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_Company_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_Division_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_Unit_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_Team_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_Group_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_Module_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_Job_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Src_Hr_Organization_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Src_Pr_Division_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Src_Pr_Unit_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Src_Pr_Team_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Src_Pr_Group_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Src_Pr_Module_Id" , DbType.Guid, false));
			// Both Pr_OrganizationId and Pr_Organization_Id are registered. The SQL in this class
			// filters on Pr_OrganizationId.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_Organization_Id" , DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Day_Start" , DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Day_End" , DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Begin_BreakTime" , DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hour_BreakTime" , DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ProductLine_Code" , DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ProductLine_Name" , DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "C_Price" , DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "D_Price" , DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "E_Price" , DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "F_Price" , DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Computer_Code" , DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Row_Color" , DbType.String, false));
			// Row_Color is registered like the other fields but also named in ExcludedFieldList.
			// Keep the comma-terminated format when adding names.
			ExcludedFieldList = "Row_Color," ;
		}

		public override void LoadOtherDm()
		{
			// When the object was built with NoDanhMuc true, no lookup tables are added at all.
			if(!NoDanhmuc)
			{
				// Each lookup is added only if the DataSet has no table of that name yet, so
				// repeated calls neither duplicate nor reload it.
				if(DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
				{
					// A copy is added because a DataTable can belong to only one DataSet, and the
					// shared table on GARRERIAMain must stay unchanged.
					DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
				}

				if(DataSet.Tables.IndexOf("Hr_Plan_EmployeeOvertimeRegister_Item") < 0)
				{
					// The text from GetPrOrganizationFilter has Pr_Organization_Id rewritten to
					// Pr_OrganizationId, the column name this table uses. The three filters are
					// joined into one where-clause string, and rows with Status 200 or above are
					// left out.
					DataTable o_Hr_Plan_EmployeeOvertimeRegister_Item = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Plan_EmployeeOvertimeRegister_Item", string.Empty, GetOrganizationFilter() + " And Status < 200" + GetPrOrganizationFilter().Replace("Pr_Organization_Id","Pr_OrganizationId"));
				} 
				
				if(DataSet.Tables.IndexOf("Pr_Employee") < 0)
				{
					// Only employees with Status 2 are loaded, ordered or keyed by Employee_Code.
					DataTable o_Pr_Employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Pr_Employee", "Employee_Code", "Status = 2");
				}
				
				if(DataSet.Tables.IndexOf("Pr_Group") < 0)
				{
					DataTable o_Pr_Group = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Pr_Group", "Employee_Code", "Status = 2");
				}
			}
		}

		public override void LoadData()
		{
			// Each name column comes from a separate alias of Pr_Hr_Organization. S_ aliases
			// resolve the Src_ ids and T_ aliases resolve the current ids. The module names are
			// reached through the group row's Pr_Module_Id, not through a column of A. Left joins
			// keep a row even when an id has no match, which leaves its name null.
			string s_Sql = @"Select A.*
			                        ,D.Employee_Code
									,D.Employee_Name
			                        ,S_Pr_Organization.Name As Src_Organization_Name
			                        ,S_Pr_Division.Name As Src_Division_Name	
			                        ,S_Pr_Unit.Name As Src_Unit_Name	
			                        ,S_Pr_Team.Name As Src_Team_Name
			                        ,S_Pr_Group.Name As Src_Group_Name
			                        ,S_Pr_Group.Pr_Module_Id As Src_Module_Id	
			                        ,S_Pr_Module.Name As Src_Module_Name								
			                        ,T_Pr_Organization.Name As Pr_Organization_Name
			                        ,T_Pr_Division.Name As Division_Name	
			                        ,T_Pr_Unit.Name As Unit_Name	
			                        ,T_Pr_Team.Name As Team_Name
			                        ,T_Pr_Group.Name As Group_Name	
			                        ,T_Pr_Module.Name As Module_Name									
			                   From Hr_Plan_EmployeeOvertimeRegister_Item A
							   Left Join Pr_Employee D On D.Pr_Employee_Id = A.Pr_Employee_Id
			                   Left Join Pr_Hr_Organization S_Pr_Organization On S_Pr_Organization.Hr_Organization_Id = A.Src_Hr_Organization_Id
			                   Left Join Pr_Hr_Organization S_Pr_Division On S_Pr_Division.Hr_Organization_Id = A.Src_Pr_Division_Id
			                   Left Join Pr_Hr_Organization S_Pr_Unit On S_Pr_Unit.Hr_Organization_Id = A.Src_Pr_Unit_Id
			                   Left Join Pr_Hr_Organization S_Pr_Team On S_Pr_Team.Hr_Organization_Id = A.Src_Pr_Team_Id
			                   Left Join Pr_Hr_Organization S_Pr_Group On S_Pr_Group.Hr_Organization_Id = A.Src_Pr_Group_Id
			                   Left Join Pr_Hr_Organization S_Pr_Module On S_Pr_Module.Hr_Organization_Id = S_Pr_Group.Pr_Module_Id
			                   Left Join Pr_Hr_Organization T_Pr_Organization On T_Pr_Organization.Hr_Organization_Id = A.Hr_Organization_Id
			                   Left Join Pr_Hr_Organization T_Pr_Division On T_Pr_Division.Hr_Organization_Id = A.Pr_Division_Id
			                   Left Join Pr_Hr_Organization T_Pr_Unit On T_Pr_Unit.Hr_Organization_Id = A.Pr_Unit_Id
			                   Left Join Pr_Hr_Organization T_Pr_Team On T_Pr_Team.Hr_Organization_Id = A.Pr_Team_Id
			                   Left Join Pr_Hr_Organization T_Pr_Group On T_Pr_Group.Hr_Organization_Id = A.Pr_Group_Id
			                   Left Join Pr_Hr_Organization T_Pr_Module On T_Pr_Module.Hr_Organization_Id = T_Pr_Group.Pr_Module_Id
			                   Where Day_Overtime Between @Day_Start And @Day_End";
			
			if(! string.IsNullOrEmpty(Fr_Key))
			{
				// LIKE still treats any % or _ inside Fr_Key as a wildcard, because the value is
				// only prefixed and not escaped.
				s_Sql = s_Sql + " And Fr_Key like @Fr_Key + '%'";
			}	
			else
			{
				// Keeps statuses below 200 and exactly 201. For example, 150 and 201 pass, while
				// 200 and 202 are dropped.
				s_Sql = s_Sql + " And (A.Status < 200 or A.Status = 201) ";
			
				if(! string.IsNullOrEmpty(Pr_Organization_Id) && ! isAdmin)
				{
					s_Sql = s_Sql + " And A.Pr_OrganizationId = @Pr_Organization_Id";
				}
			}
			
			// Clearing first makes a reload replace the rows already held instead of adding to
			// them, because filling an existing table adds to it.
			if(DataSet.Tables[TableName] != null)
			{
				DataSet.Tables[TableName].Clear();
			}

			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s_Sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, Day_Start);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, Day_End);
			// These conditions must stay in step with the SQL branches above. A placeholder with
			// no matching parameter fails when the command runs.
			if(! string.IsNullOrEmpty(Fr_Key))
			{
				GARRERIAMain.DbMain.AddInParameter(cmd, "Fr_Key", DbType.String, Fr_Key);
			}
			else if(! string.IsNullOrEmpty(Pr_Organization_Id) && ! isAdmin)
			{
				GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Organization_Id", DbType.String, Pr_Organization_Id);
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			// DataTable is re-pointed after every load so other members work on the table that was
			// just filled.
			DataTable = DataSet.Tables[TableName];
		}	
		
		public override void LoadEmptyData()
		{	
			// Returns the register columns plus typed null placeholders for the name columns. This
			// gives a grid the same named columns to bind to without running the joins. No Fr_Key,
			// status or organization filter is applied here, only the date range.
			string s_Sql = @"Select A.*
							       ,Cast ( NULL As nvarchar(50)) As Employee_Code 
								   , Cast ( NULL As nvarchar(250)) As Employee_Name 
									,Cast ( NULL As nvarchar(250)) As  Organization_Name
			                        ,Cast ( NULL As nvarchar(250)) As  Src_Organization_Name
			                        ,Cast ( NULL As nvarchar(250)) As  Src_Division_Name	
			                        ,Cast ( NULL As nvarchar(250)) As  Src_Unit_Name	
			                        ,Cast ( NULL As nvarchar(250)) As  Src_Team_Name
			                        ,Cast ( NULL As nvarchar(250)) As  Src_Group_Name
			                        ,Cast ( NULL As nvarchar(250)) As  Src_Module_Name								
			                        ,Cast ( NULL As nvarchar(250)) As  Pr_Organization_Name
			                        ,Cast ( NULL As nvarchar(250)) As  Division_Name	
			                        ,Cast ( NULL As nvarchar(250)) As  Unit_Name	
			                        ,Cast ( NULL As nvarchar(250)) As  Team_Name
			                        ,Cast ( NULL As nvarchar(250)) As  Group_Name	
			                        ,Cast ( NULL As nvarchar(250)) As  Module_Name							   
			                   From Hr_Plan_EmployeeOvertimeRegister_Item A 
			                   Where Day_Overtime Between @Day_Start And @Day_End";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s_Sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, Day_Start);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, Day_End);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			// Lookup tables are loaded only on this path; LoadData does not call LoadOtherDm.
			LoadOtherDm ();	
		}
		#endregion	

		#region Methods
		public override void SetRole()
		{
			// Ties this object to the CRUD_HR_PLAN_OVERTIME_ITEM entry, which the base class holds
			// in mMIRORIAFunction.
			mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_PLAN_OVERTIME_ITEM;
		}

		public override void UpdateData()
		{
			string reportMsg = string.Empty;
			// CheckSysFormCalculation runs over DataTable before base.UpdateData saves it, so the
			// check sees the rows as they stand before the save.
			bool bEnoughTime = CheckSysFormCalculation(DataTable, ref reportMsg, false, false);

			base.UpdateData();		
		}	
		#endregion
	}
}
