/*
 * Describes the DM_OVERTIME_REASON table as an ObjectBase with four text columns, and ties it to
 * the CRUD_DM_REASON_OFF permission through SetRole.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Overtime_Reason : ObjectBase
    {

        public Dm_Overtime_Reason(GARRERIAMain ftsmain) : base(ftsmain, "DM_OVERTIME_REASON")
        {
            // This constructor registers fields before loading rows, while the isempty constructor
            // below loads rows first and then registers fields.
            LoadFields();
            LoadData();
        }

        public Dm_Overtime_Reason(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_OVERTIME_REASON")
        {
            if (!isempty) LoadData();
            LoadFields();
        }


        public override void LoadFields()
        {
            // Every column here is a string, and building a new list on each call keeps repeated
            // calls from adding duplicate entries.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTIONS", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OP_CODE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TITLE", DbType.String, false));
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_REASON_OFF;
        }
    }
}
