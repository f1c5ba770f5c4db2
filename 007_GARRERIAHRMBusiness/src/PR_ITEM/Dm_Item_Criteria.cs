using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Criteria list (table Dm_Item_Criteria) that FrmDm_Item_Criteria_EditDetail edits; written from that form's bindings.
    /// </summary>
    public class Dm_Item_Criteria : ObjectBase
    {
        public Dm_Item_Criteria(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, @"Dm_Item_Criteria")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"code", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"name", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"code_p", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"remarks", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"des_l", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"des_e", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"close_check", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"inactive", DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"is_empty", DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"order_no", DbType.Decimal));
        }
    }
}
