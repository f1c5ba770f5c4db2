/*
 * Binds an ObjectBase to the Dm_Expense_Class1 table, which Dm_Expense loads for its
 * Expense_Class1 column. It has the shortest field list of these classes: Class_Name and
 * Expense_Class1, then TimeStamp and Row_ID, with no User_ID or Edit_Time. The constructors and
 * SetRole follow the same pattern as Dm_Expense_Class, with DM_EXPENSE_CLASS1 as the function.
 */
namespace GARRERIA.ShareBusiness.Acc
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Security;

	public class Dm_Expense_Class1 : ObjectBase
	{
		public Dm_Expense_Class1(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Expense_Class1")
		{
			this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// LoadData runs only when isempty is true, while LoadFields runs either way.
		/// </summary>
		public Dm_Expense_Class1(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Expense_Class1")
		{
			if (isempty == true) this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// Uses the caller's DataSet and skips LoadData.
		/// </summary>
		public Dm_Expense_Class1(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, "Dm_Expense_Class1")
		{
			this.LoadFields();
		}

		public override void LoadFields()
		{
			// 1. Load Fields
			this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			// A fresh list is created on each call, and entries keep this order, with Class_Name
			// first.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Class_Name", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Expense_Class1", DbType.String, true));

			// Default Fields  	
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeStamp", DbType.DateTime));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Row_ID", DbType.String));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_EXPENSE_CLASS1;
		}

	} // End of class
} // End of namespace
