/*
 * Wraps the Item_Pump table as a data object built on ObjectBase. The constructors either load
 * rows or take a ready DataSet, and then register the field list. LoadData reads every pump row
 * and also exposes four columns under alias names. LoadOtherDm adds the unit, engine and user
 * lookup tables to the same DataSet, while SetRole is left empty so no security function is set
 * here.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.ShareBusiness.Acc
{
	public class Dm_Item_Pump : GARRERIA.Base.Classes.ObjectBase
	{
		#region " Constructors "

		public Dm_Item_Pump (GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Item_Pump")
		{
			LoadData();
			LoadFields();
		}

		public Dm_Item_Pump(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Item_Pump")
		{
			// Rows are read only when isempty is true; with false the object gets its field list
			// but LoadData is not called here.
			if (isempty == true)
			{
				LoadData();
			}

			LoadFields();
		}

         /// <summary>
         /// Takes the caller's DataSet, so no query runs here and only the field list is
         /// registered.
         /// </summary>
         public Dm_Item_Pump(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Item_Pump")
		{
			LoadFields();
		}	
		#endregion

		#region " Functions - override "

		public override void LoadFields()
		{

			this.FieldCollection = new List<FieldInfo>();
			// The four field names match the aliases in LoadData's SELECT, not the raw Item_Pump
			// column names.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsLock", DbType.Boolean, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsDefault", DbType.Boolean, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeLock", DbType.DateTime, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeUnlock", DbType.DateTime, false));
			this.ExcludedFieldList = "IsLock IsDefault";
		}

		public override void SetRole()
		{
		}

		public override void LoadOtherDm()
		{
			// Each lookup table is loaded only when the DataSet lacks it, so repeated calls or a
			// shared DataSet do not load it twice.
			if (this.DataSet.Tables.IndexOf("Dm_Unit1") == -1)
			{
				DataTable dm4 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Unit1", "", "Unit");
			}

            if (this.DataSet.Tables.IndexOf("Dm_Engine") == -1)
            {
				DataTable dm5 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Engine", "", "Engine");

			}

			if (this.DataSet.Tables.IndexOf("Dm_User") == -1)
			{
				DataTable dm12 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_User", "", "LockUser");
			}
		}

		public override void RefreshDm()
		{
			// Reloads the unit and engine lookups unconditionally; Dm_User is not refreshed here.
			DataTable dm1 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Unit1", "", "Unit");
			DataTable dm2 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Engine", "", "Engine");
		}

		public override void LoadEmptyData()
		{
			// WHERE 1=0 matches no row, so the load yields the Item_Pump columns with zero rows.
			string cmdString = "SELECT * FROM Item_Pump WHERE 1=0";
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdString);
			LoadDataByCommand(cmd);
		}

		public override void LoadData()
		{
			// Because Item_Pump.* follows the aliases, locked, isdefault, datelockefrom and
			// dateunlockfrom each come back twice, once under the alias and once under the
			// original name.
			string cmdString = @"SELECT Item_Pump.locked IsLock, Item_Pump.isdefault IsDefault, Item_Pump.datelockefrom TimeLock, 
Item_Pump.dateunlockfrom TimeUnlock, Item_Pump.* ";
			cmdString = cmdString + @"FROM Item_Pump ";
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdString);
			LoadDataByCommand(cmd);
		}
		#endregion

	}
}
