 /*
  * Dm_Job_Item loads job items with its own SQL. LoadData reads every row sorted by component,
  * class and CodeID, and LoadEmptyData reads the same columns but no rows. The constructors choose
  * between these paths as in the other Dm objects, and a third constructor also passes nodanhmuc
  * to ObjectBase. LoadOtherDm adds related tables to the DataSet only when NoDanhmuc is false and
  * the table is still absent. SetRole picks a security constant based on IsCheckSecurityNew.
  */
 using System;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
	public class Dm_Job_Item: ObjectBase
	{
			public Dm_Job_Item (GARRERIAMain ftsmain) : base (ftsmain,"Dm_Job_Item")
			{
				LoadData();
				LoadFields();
			}

			public Dm_Job_Item (GARRERIAMain ftsmain, bool isempty) : base (ftsmain, "Dm_Job_Item")
			{
				if(isempty == false)
				{
					LoadData();
				}
				LoadFields();
			}

		/// <summary>
		/// Same as the two-argument form, except that nodanhmuc is also passed to the base
		/// constructor.
		/// </summary>
		public Dm_Job_Item (GARRERIAMain ftsmain, bool isempty,bool nodanhmuc) : base (ftsmain, "Dm_Job_Item", nodanhmuc)
		{
			if(isempty == false)
			{
				LoadData();
			}
			LoadFields();
		}
		public Dm_Job_Item (GARRERIAMain ftsmain, DataSet ds) : base (ftsmain, ds, "Dm_Job_Item")
			{
				LoadFields();
			}

			public override void LoadFields()
			{
				FieldCollection = new System.Collections.Generic.List<FieldInfo>();
				// ItemID, which both queries select, is not registered here.
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CodeID", DbType.String, false));
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NameVN", DbType.String, false));
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NameENG", DbType.String, false));
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_Job_ComponentCode", DbType.String, false));
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_Job_Component_ClassCode", DbType.String, false));
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RateHourly", DbType.String, false));
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Unit", DbType.String, false));
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UnitPrice", DbType.String, false));
				ExcludedFieldList = "CodeID";
			}

			public override void SetRole()
			{
				// Under the new security check, CRUD_DM_JOB_ITEM goes to mMIRORIAFunction;
				// otherwise DM_JOB_ITEM goes to GARRERIAFunction, so each call sets only one of
				// the two.
				if(GARRERIAMain.IsCheckSecurityNew)
				{
					mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_JOB_ITEM;
				}
				else
				{
					GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.DM_JOB_ITEM;
				}
			}


			public override void LoadOtherDm()
			{
				if (NoDanhmuc == false)
				{
					// Each table is loaded only if the DataSet has none by that name, so repeated
					// calls do not reload it; this first call passes Dm_DM together with
					// Dm_Job_Component_Class.
					if (DataSet.Tables.IndexOf("Dm_DM") < 0)
					{
						DataTable Dm_Job_Component = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_DM", "Dm_Job_Component_Class", "GARRERIA_LocalData");
					}
					if (DataSet.Tables.IndexOf("Dm_Job_Component_Class") < 0)
					{
						DataTable Dm_Job_Component_Class = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Job_Component_Class", "Dm_Job_Component_Class", "GARRERIA_LocalData");
					}
					if (DataSet.Tables.IndexOf("Dm_Job_Item") < 0)
					{
						DataTable Dm_Job_Component = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Job_Item", "Dm_Job_Item", "GARRERIA_LocalData");
					}				
				}

			}

			public override void RefreshDm()
			{
				// Reloads Dm_DM and Dm_Job_Component_Class without the presence check, and leaves
				// Dm_Job_Item alone.
				DataTable Dm_Qcct = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_DM", "Dm_Job_Component_Class", "GARRERIA_LocalData");
				DataTable Dm_Job_Component_Class = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Job_Component_Class", "Dm_Job_Component_Class", "GARRERIA_LocalData");
			}

			public override void LoadEmptyData()
			{
				// The condition 0=1 is never true, so the query returns the column layout with no
				// rows.
				string sqlSelect = @"Select ItemID,CodeID,NameVN,NameENG,Dm_Job_ComponentCode,Dm_Job_Component_ClassCode,RateHourly,Unit,UnitPrice 
                               From Dm_Job_Item where 0=1";

				System.Data.Common.DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
				LoadDataByCommand(dbcmd);
			}

			public override void LoadData()
			{
				// Rows are ordered by component code, then class code, then CodeID, so all items
				// of one component and class sit next to each other.
				string sqlSelect = @"Select ItemID,CodeID,NameVN,NameENG,Dm_Job_ComponentCode,Dm_Job_Component_ClassCode,RateHourly,Unit,UnitPrice 
                                            From Dm_Job_Item  Order By Dm_Job_ComponentCode,Dm_Job_Component_ClassCode,CodeID";

				System.Data.Common.DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
				LoadDataByCommand(dbcmd);
			}
			
   }
}
