/*
 * Describes the DM_PETRO_LINE table for the ObjectBase data layer. It registers the table's five
 * columns with the field manager and, when lookups are enabled, pulls the DM_ORGANIZATION table
 * into the same DataSet. Each constructor builds the field list and may load rows, in an order
 * that depends on which constructor is used.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dm_Petro_Line : ObjectBase
    {
        public Dm_Petro_Line(GARRERIAMain ftsmain) : base(ftsmain, "DM_PETRO_LINE")
        {
            // Fields are registered first, then rows are loaded.
            LoadFields();
            LoadData();
        }
        public Dm_Petro_Line(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "DM_PETRO_LINE")
        {
            // Rows load only when isEmpty is true, and they load before the field list is built.
            if(isEmpty) LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PILOT_LINE_ID", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LINE_NAME", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIXED_COUNTING", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESC_PILOT_LINE", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true));
        }
        public override void LoadOtherDm()
        {
            if(!NoDanhmuc)
                if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                {
                    System.Data.DataTable dm = GARRERIAMain.TableManager.LoadTable(DataSet, new string[] { "DM_ORGANIZATION" }, new string[] { "ORG_ID" }, null);
                }
        }
    }
}
