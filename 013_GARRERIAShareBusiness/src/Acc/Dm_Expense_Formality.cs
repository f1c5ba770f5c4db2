/*
 * Binds an ObjectBase to the Dm_Expense_Formality table, which Dm_Expense loads for its
 * Expense_Formality column. The constructors give the base the table name, then may call LoadData,
 * then call LoadFields. LoadFields lists Expense_Class1, Expense_Formality, User_ID and Edit_Time
 * before TimeStamp and Row_ID. This class defines no LoadOtherDm or RefreshDm of its own.
 */
namespace GARRERIA.ShareBusiness.Acc
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Security;

	public class Dm_Expense_Formality : ObjectBase
	{
		public Dm_Expense_Formality(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Expense_Formality")
		{
			this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// LoadData is skipped unless isempty is true, and LoadFields always runs.
		/// </summary>
		public Dm_Expense_Formality(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Expense_Formality")
		{
			if (isempty == true) this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// Takes the caller's DataSet, so no LoadData call is made here.
		/// </summary>
		public Dm_Expense_Formality(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, "Dm_Expense_Formality")
		{
			this.LoadFields();
		}

		public override void LoadFields()
		{
			// 1. Load Fields
			this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			// A fresh list replaces the old one on each call. The four fields here pass true as
			// the last argument, and the two after the Default Fields comment do not.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Expense_Class1", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Expense_Formality", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_ID", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Edit_Time", DbType.String, true));

			// Default Fields  	
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeStamp", DbType.DateTime));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Row_ID", DbType.String));
		}

		public override void SetRole()
		{
		}

	} // End of class
} // End of namespace
