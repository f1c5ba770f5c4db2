/*
 * Binds an ObjectBase to the Dm_Expense_Class table, which Dm_Expense loads as a related table for
 * its Expense_Class column. The constructors keep the same order as the other classes here: the
 * base is given the table name, LoadData may run, and then LoadFields runs. LoadFields lists five
 * string fields plus TimeStamp and Row_ID, and SetRole chooses DM_EXPENSE_CLASS.
 */
namespace GARRERIA.ShareBusiness.Acc
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Security;

	public class Dm_Expense_Class : ObjectBase
	{
		public Dm_Expense_Class(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Expense_Class")
		{
			this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// LoadData is called only when isempty is true, and the field list is built in every case.
		/// </summary>
		public Dm_Expense_Class(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Expense_Class")
		{
			if (isempty == true) this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// Uses the caller's DataSet, so no LoadData call is made.
		/// </summary>
		public Dm_Expense_Class(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, "Dm_Expense_Class")
		{
			this.LoadFields();
		}

		public override void LoadFields()
		{
			// 1. Load Fields
			this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			// The list is rebuilt from scratch on each call. Only the five fields before the
			// Default Fields comment pass the trailing true argument.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Expense_Class", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Class_Type", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Class_Name", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_ID", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Edit_Time", DbType.String, true));

			// Default Fields  	
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeStamp", DbType.DateTime));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Row_ID", DbType.String));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_EXPENSE_CLASS;
		}

	} // End of class
} // End of namespace
