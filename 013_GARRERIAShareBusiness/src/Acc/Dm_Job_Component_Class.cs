 /*
  * Dm_Job_Component_Class follows the same pattern as Dm_Job_Component. Its constructors pass the
  * table name to ObjectBase and load rows unless isempty is true or a DataSet is given. Each
  * constructor then registers four string columns, one of them Dm_Job_ComponentCode.
  */
 using System;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
	public class Dm_Job_Component_Class: ObjectBase
		{
			public Dm_Job_Component_Class (GARRERIAMain ftsmain) : base (ftsmain,"Dm_Job_Component_Class")
			{
				LoadData();
				LoadFields();
			}

			public Dm_Job_Component_Class (GARRERIAMain ftsmain, bool isempty) : base (ftsmain, "Dm_Job_Component_Class")
			{
				if(isempty == false)
				{
					LoadData();
				}
				LoadFields();
			}

			public Dm_Job_Component_Class (GARRERIAMain ftsmain, DataSet ds) : base (ftsmain, ds, "Dm_Job_Component_Class")
			{
				LoadFields();
			}

			public override void LoadFields()
			{
				FieldCollection = new System.Collections.Generic.List<FieldInfo>();
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.String, false));
				// Dm_Job_Item registers a column with this same name.
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_Job_ComponentCode", DbType.String, false));
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, false));
				FieldCollection.Add( GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
			}

			/// <summary>
			/// Left empty, so no security function is assigned here, unlike in Dm_Job_Item.
			/// </summary>
			public override void SetRole()
			{
			}
     
      }
}
