/*
 * Describes the DM_TECHNOLOGY_ROAD table and its four columns for the ObjectBase data layer. It
 * defines no LoadOtherDm override, so no lookup tables are added here.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dm_Technology_Road : ObjectBase
    {
        public Dm_Technology_Road(GARRERIAMain ftsmain) : base(ftsmain, "DM_TECHNOLOGY_ROAD")
        {
            LoadFields();
            LoadData();
        }
        public Dm_Technology_Road(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "DM_TECHNOLOGY_ROAD")
        {
            // Rows load only when isEmpty is false, and they load before LoadFields runs; the
            // one-argument constructor builds the fields first and always loads rows.
            if (!isEmpty) LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TECHNOLOGY_ROAD_ID", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TECHNOLOGY_ROAD_NAME", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESC_TECHNOLOGY_ROAD", DbType.String, true));
        }
    }
}
