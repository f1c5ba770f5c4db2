/*
 * Describes the DM_TANK table: seven columns, among them PETROL_TYPE_ID and PILOT_LINE_ID, plus
 * the DM_PETROL_TYPE lookup that LoadOtherDm adds to the shared DataSet when lookups are enabled.
 * The one-argument constructor always reads rows. The other constructors read rows only when their
 * isEmpty flag is false.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dm_Tank : ObjectBase
    {
        public Dm_Tank(GARRERIAMain ftsmain) : base(ftsmain, "DM_TANK")
        {
            LoadFields();
            LoadData();
        }
        public Dm_Tank(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "DM_TANK")
        {
            // Here a false isEmpty means rows are loaded, and they load before the field list is
            // built.
            if (!isEmpty) LoadData();
            LoadFields();
        }
        /// <summary>
        /// This works like the two-argument form, but it also hands nodanhmuc to the base, which
        /// lets lookup loading be turned off.
        /// </summary>
        public Dm_Tank(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "DM_TANK", nodanhmuc)
        {
            if(!isempty) LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TANK_ID", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TANK_NAME", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_ACTIVE", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PETROL_TYPE_ID", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_DETECT_CALIBRATION", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PILOT_LINE_ID", DbType.Int32, true));
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Only DM_PETROL_TYPE is added, and only once; a DataSet that already holds it is
                // left unchanged.
                if (DataSet.Tables.IndexOf("DM_PETROL_TYPE") < 0)
                {
                    System.Data.DataTable pt = GARRERIAMain.TableManager.LoadTable(DataSet, new string[] { "DM_PETROL_TYPE" }, new string[] { "PETROL_TYPE_ID"}, null);
                }
            }
        }
    }
}
