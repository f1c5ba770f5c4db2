/*
 * Binds an ObjectBase to the Dm_Expense_Content table, whose fields place Voucher_ID_Voucher_ID
 * alongside Expense_Class and Expense_Class1. The constructors follow the usual order: the base is
 * given the table name, LoadData may run, and then LoadFields runs. LoadOtherDm and RefreshDm
 * fetch one related table, Dm_Expense_Voucher, through TableManager using this object's DataSet.
 * The first does so only when that table is not found, and the second on every call.
 */
namespace GARRERIA.ShareBusiness.Acc
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Security;

	public class Dm_Expense_Content : ObjectBase
	{
		public Dm_Expense_Content(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Expense_Content")
		{
			this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// LoadData runs only when isempty is true, and the field list is built in both cases.
		/// </summary>
		public Dm_Expense_Content(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Expense_Content")
		{
			if (isempty == true) this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// Takes the caller's DataSet, so LoadData is not called.
		/// </summary>
		public Dm_Expense_Content(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, "Dm_Expense_Content")
		{
			this.LoadFields();
		}

		public override void LoadFields()
		{
			// 1. Load Fields
			this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			// The list is rebuilt on each call. Voucher_ID_Voucher_ID is passed to FieldManager
			// under exactly that name.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Voucher_ID_Voucher_ID", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Expense_Class", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Expense_Class1", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_ID", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Edit_Time", DbType.String, true));

			// Default Fields  	
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeStamp", DbType.DateTime));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Row_ID", DbType.String));
		}
		
		public override void LoadOtherDm()
		{
			// IndexOf yields -1 when no table named Dm_Expense_Voucher exists, so the load happens
			// then. It is skipped when the table is found at an index above zero.
			if (this.DataSet.Tables.IndexOf("Dm_Expense_Voucher") <= 0)
			{
				DataTable Dm_Expense_Voucher_Table = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Expense_Voucher", "TamThuChi_CT", "Ma_So_T");
			}
		}
		
		public override void RefreshDm()
		{
			// Reloads Dm_Expense_Voucher without checking whether it is already present.
			DataTable Dm_Expense_Voucher_Table = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Expense_Voucher", "TamThuChi_CT", "Ma_So_T");
		}

		public override void SetRole()
		{
		}

	} // End of class
} // End of namespace
