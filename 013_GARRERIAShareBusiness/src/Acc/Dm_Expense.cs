/*
 * Binds an ObjectBase to the Dm_Expense table and describes its columns to the framework. Each
 * constructor passes the table name to the base, may call LoadData, and then always calls
 * LoadFields. LoadOtherDm and RefreshDm hand the object's DataSet to
 * TableManager.LoadLocalizedTable for three related tables, whose names match the Expense_Class,
 * Expense_Class1 and Expense_Formality columns. LoadOtherDm loads only the tables it cannot find,
 * while RefreshDm loads all three every time. SetRole picks the DM_EXPENSE function entry.
 */
namespace GARRERIA.ShareBusiness.Acc
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Security;

	public class Dm_Expense : ObjectBase
	{
		/// <summary>
		/// LoadData runs before LoadFields, so the data is requested before the field list is
		/// built.
		/// </summary>
		public Dm_Expense(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Expense")
		{
			this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// LoadData runs only when isempty is true. LoadFields runs in both cases, so the field
		/// metadata exists either way.
		/// </summary>
		public Dm_Expense(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Expense")
		{
			if (isempty == true) this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// Wraps a DataSet the caller already holds, so LoadData is skipped and only the field list
		/// is built.
		/// </summary>
		public Dm_Expense(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, "Dm_Expense")
		{
			this.LoadFields();
		}

		public override void LoadFields()
		{
			// 1. Load Fields
			this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			// A new list replaces any earlier one, so calling LoadFields again does not duplicate
			// entries. Fields are added in the order written, and each passes a trailing true that
			// TimeStamp and Row_ID below do not.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Expense_Formality", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Expense_Class", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Expense_Code", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Expense_Name", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Lock", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_ID", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Edit_Time", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Expense_Class1", DbType.String, true));

			// Default Fields  	
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeStamp", DbType.DateTime));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Row_ID", DbType.String));
		}
		
		public override void LoadOtherDm()
		{
			// IndexOf returns -1 when the DataSet holds no table with this name, which meets the
			// test and triggers the load. The same check guards each of the three tables on its
			// own.
			if (this.DataSet.Tables.IndexOf("Dm_Expense_Class") <= 0)
			{
				DataTable Dm_Expense_Class_Table = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Expense_Class", "TamThuChi", "Ma_So_T");
			}

			if (this.DataSet.Tables.IndexOf("Dm_Expense_Class1") <= 0)
			{
				DataTable Dm_Expense_Class1_Table = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Expense_Class1", "TamThuChi1", "Ma_So_T");
			}

			if (this.DataSet.Tables.IndexOf("Dm_Expense_Formality") <= 0)
			{
				DataTable Dm_Expense_Formality_Table = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Expense_Formality", "Hinh_Thuc_Cong", "Ma_So_T");
			}
		}
		
		/// <summary>
		/// Unlike LoadOtherDm, this makes no existence check, so every call goes back to
		/// TableManager for all three tables.
		/// </summary>
		public override void RefreshDm()
		{
			DataTable Dm_Expense_Class_Table = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Expense_Class", "TamThuChi", "Ma_So_T");
			DataTable Dm_Expense_Class1_Table = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Expense_Class1", "TamThuChi1", "Ma_So_T");
			DataTable Dm_Expense_Formality_Table = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Expense_Formality", "Hinh_Thuc_Cong", "Ma_So_T");
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_EXPENSE;
		}

	} // End of class
} // End of namespace
