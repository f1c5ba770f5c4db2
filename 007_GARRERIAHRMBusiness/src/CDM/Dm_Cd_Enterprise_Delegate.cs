/*
 * Describes an enterprise delegate record to the shared ObjectBase machinery. The constructor
 * binds it to a table name and optionally loads data. It then registers five string fields, each
 * looked up through the field manager for that table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.CDM
{ 
    public class Dm_Cd_Enterprise_Delegate : ObjectBase
    {
        public Dm_Cd_Enterprise_Delegate(GARRERIAMain garreriaMain, bool isEmpty)
            : base(garreriaMain, "Dm_Cd_Enterprise_Delegate")
        {
            // When isEmpty is true no data is loaded, but the field list below is still built
            // either way.
            if (!isEmpty) LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // Assigns a new list, so each call leaves exactly these five fields in this order.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.CD_ENTERPRISE_DELEGATE_ID, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.CD_ENTERPRISE_ID, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.FULL_REPRESENT_NAME, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.DELEGATE_NAME, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.POSITION_NAME, DbType.String));
        }
    }
}
