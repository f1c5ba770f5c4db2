using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// The lock dates (SYS_LOCK) as Sys_Lock_2_Tmp writes them back: one row per organization,
    /// target organization and module, found by that key.
    /// </summary>
    public class Sys_Lock_2 : ObjectBase
    {
        public Sys_Lock_2(GARRERIAMain ftsmain)
            : base(ftsmain, "SYS_LOCK")
        {
            LoadFields();
            LoadData();
            DataTable.PrimaryKey = new DataColumn[]
            {
                DataTable.Columns["ORGANIZATION_ID"],
                DataTable.Columns["DES_ORGANIZATION_ID"],
                DataTable.Columns["MODULE_ID"]
            };
        }

        public override void LoadFields()
        {
            IdField = "PR_KEY";
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DES_ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODULE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_DATE", DbType.DateTime, true));
        }
    }
}
