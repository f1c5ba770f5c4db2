/*
 * Maps one record of the Hr_Plan_OverTime_New_V1_Date table onto an ObjectBase subclass holding an
 * organisation id and a start date. Each constructor passes the table name to the base, may call
 * LoadData, and then calls LoadFields, which rebuilds the field list for the base.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public class Hr_Plan_OverTime_New_V1_Date : ObjectBase	
	{
        public string Pr_Org_Id = string.Empty;
        /// <summary>
        /// Start_Date is held as a string, matching the DbType.String it is registered with in
        /// LoadFields.
        /// </summary>
        public string Start_Date = string.Empty;
        public Hr_Plan_OverTime_New_V1_Date(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Plan_OverTime_New_V1_Date")
		{ 
			LoadData();
			LoadFields();
		}
		/// <summary>
		/// When isempty is true, the instance skips LoadData and only gets its field list.
		/// </summary>
		public Hr_Plan_OverTime_New_V1_Date(GARRERIAMain ftsmain,bool isempty) : base(ftsmain, "Hr_Plan_OverTime_New_V1_Date")
		{ 
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}		
		/// <summary>
		/// Behaves like the constructor above, but also passes nodanhmuc on to the base
		/// constructor.
		/// </summary>
		public Hr_Plan_OverTime_New_V1_Date(GARRERIAMain ftsmain,bool isempty,bool nodanhmuc) : base(ftsmain, "Hr_Plan_OverTime_New_V1_Date",nodanhmuc)
		{ 
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		
		#region ObjectBase Members
		public override void LoadFields()
		{
			// A new list replaces any earlier one, so calling LoadFields again does not add
			// duplicate entries.
			base.FieldCollection = new List<FieldInfo>();
			base.FieldCollection.Add((this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Is_System", DbType.Boolean, false));
			// The fourth argument evaluates to false because 10 == 1 is false, and the other N ==
			// 1 arguments below are false in the same way.
			base.FieldCollection.Add((this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Sys_Created_By", DbType.String, 10 == 1));
			base.FieldCollection.Add((this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Sys_Created_Date", DbType.DateTime, false));
			base.FieldCollection.Add((this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Sys_Created_Time", DbType.String, 8 == 1));
			base.FieldCollection.Add((this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Sys_Modified_By", DbType.String, 10 == 1));
			base.FieldCollection.Add((this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Sys_Modified_Date", DbType.DateTime, false));
			base.FieldCollection.Add((this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Pr_Org_Id", DbType.String, 50 == 1));
			base.FieldCollection.Add((this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Start_Date", DbType.String, 20 == 1));
			this.ExcludedFieldList = "";
		}
		#endregion
	}
}
