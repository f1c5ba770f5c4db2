 /*
  * Builds the Dm_Job_Component record object on ObjectBase. Each constructor passes the main
  * object and the table name to the base, then registers five string columns. Rows are read
  * through LoadData unless the caller asks for an empty object or supplies a DataSet. LoadOtherDm
  * and RefreshDm both call TableManager.LoadLocalizedTable for this same table, but LoadOtherDm
  * does so only when the DataSet lacks it.
  */
 using System;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
	public class Dm_Job_Component: ObjectBase
		{
			public Dm_Job_Component (GARRERIAMain ftsmain) : base (ftsmain,"Dm_Job_Component")
			{
				LoadData();
				LoadFields();
			}

			/// <summary>
			/// With isempty true no rows are read, but the field list is still built, so the object
			/// has its columns and no data.
			/// </summary>
			public Dm_Job_Component (GARRERIAMain ftsmain, bool isempty) : base (ftsmain, "Dm_Job_Component")
			{
				if(isempty == false)
				{
					LoadData();
				}
				LoadFields();
			}

			/// <summary>
			/// Works on the caller's DataSet and reads no rows itself.
			/// </summary>
			public Dm_Job_Component (GARRERIAMain ftsmain, DataSet ds) : base (ftsmain, ds, "Dm_Job_Component")
			{
				LoadFields();
			}

			public override void LoadFields()
			{
				FieldCollection = new System.Collections.Generic.List<FieldInfo>();
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.String, false));
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, false));
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrderNum", DbType.String, false));
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String, false));
			}

             public override void LoadOtherDm()
            {
                // A table of this name already in the DataSet is left as it is; RefreshDm skips
                // this check and always reloads.
                if (DataSet.Tables.IndexOf("Dm_Job_Component") < 0)
                {
                    DataTable Dm_Job_Component = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Job_Component", "Dm_Job_Component", "GARRERIA_LocalData");
                }

            }

            public override void RefreshDm()
            {
                DataTable Dm_Job_Component = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Job_Component", "Dm_Job_Component", "GARRERIA_LocalData");
			}

			public override void SetRole()
			{
			}
      }
}
